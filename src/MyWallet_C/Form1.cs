/*
 * Runs the program's main form, which holds the settings, key material and data sets, and passes
 * itself to each child form it creates. The constructor reads settings from a LocalMachine
 * registry key, sizes the Rijndael key and IV buffers, opens a placeholder file in the data folder
 * and measures the row height. The first activation starts LoadTimer, whose tick either loads the
 * working file and shows Form3, shows Form12 for a protected file, or shows Form2 when no file is
 * set. A data file is a 255-byte plain header (hint, version, password flag, four hash bytes)
 * followed by dataSet11 as XML through a Rijndael stream keyed by repeating the pass bytes.
 * FormCardTemplates fills dataSet12 with the built-in templates, ConvertToSecond uses them to
 * prune version 1 data, and CloseApplication writes the settings back before ending the message
 * loop.
 */
namespace MyWallet_C {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using Microsoft.Win32;

  public class Form1 : System.Windows.Forms.Form {

	#region Form Variables
	private System.ComponentModel.IContainer components;
    /// <summary>
    /// Opened by the constructor with File.OpenWrite on zpoint.mwt in the data folder and held open
    /// until CloseApplication closes it; if opening fails, the constructor calls Application.Exit.
    /// </summary>
    public System.IO.FileStream TempWriteFile = null;

	/// <summary>
	/// F2, F3 and F12 are created here on first need, with this form passed in, and then reused, so
	/// a null field means that form has not been created yet.
	/// </summary>
	public Form2 F2 = null;
	public Form3 F3 = null;
	public Form4 F4 = null;
	public Form5 F5 = null;
	public Form6 F6 = null;
	public Form7 F7 = null;
	public Form8 F8 = null;
	public Form9 F9 = null;
	public Form10 F10 = null;
	public Form11 F11 = null;
	public Form12 F12 = null;
    public Form13 F13 = null;
    public Form14 F14 = null;
    public Form15 F15 = null;
	/// <summary>
	/// Holds the user's cards; LoadData fills it from the file, SaveAllData writes it back, and
	/// ConvertToSecond prunes its CardReq and Cards tables.
	/// </summary>
	public DataSet1 dataSet11;
	public System.Windows.Forms.ImageList Images_16;
	public System.Windows.Forms.ImageList Images_32;
	private System.Windows.Forms.MainMenu mainMenu1;
	private System.Windows.Forms.MenuItem menuItem1;
	private System.Windows.Forms.MenuItem menuItem2;
	/// <summary>
	/// Holds a full key name, LocalMachine's hive name followed by the Software subkey, because the
	/// static Registry.GetValue and SetValue calls take the hive inside the path.
	/// </summary>
	public string RegistryPath;
    /// <summary>
    /// Sized in InitKeyArrays to MyKeySize and MyBlockSize bytes; SaveAllData and LoadData
    /// overwrite their contents from the pass string before every use.
    /// </summary>
    public byte[] MyKey, MyIV;
	/// <summary>
	/// Key length in bytes, kept in registry value "01"; 0 at start makes InitKeyArrays pick the
	/// largest legal size, and SaveAllData and LoadData multiply it by 8 for Rijndael.KeySize.
	/// </summary>
	public int MyKeySize;
	/// <summary>
	/// Block and IV length in bytes, kept in registry value "02", with the same 0 rule as
	/// MyKeySize.
	/// </summary>
	public int MyBlockSize;

    public int TextBorderWidth;
    public int EthalonHeight;
    public int BorderHeight;
    public int EthalonClientHeight;
    public int EthalonTextHeight;

	/// <summary>
	/// Length of MyPicNames and MyPicID; FillImages tries resource numbers 0 through this value
	/// inclusive, one more than the array length.
	/// </summary>
	public int MyPicCount = 52;
	/// <summary>
	/// Null until FillColors builds it; 64 entries in eight groups of eight, the entry for a shade
	/// being (group &lt;&lt; 3) + shade.
	/// </summary>
	public Color[] ColorsTable = null;
	/// <summary>
	/// Header byte 240: CheckPassExist sets it from the file, ConvertToSecond raises it to 2, and
	/// SaveAllData writes whatever it holds.
	/// </summary>
	public byte FileVersion = 1;

	/// <summary>
	/// Full path of the data file, or "" when none is set; LoadTimer_Tick chooses between LoadFile
	/// and Form2 on exactly that test.
	/// </summary>
	public string WorkFileName;
	/// <summary>
	/// File name without folder or extension, refreshed by ChangeShortFileName on each LoadFile.
	/// </summary>
	public string ShortFileName;
	/// <summary>
	/// "" means no password, in which case SaveAllData and LoadData derive the key from a fixed
	/// default string instead.
	/// </summary>
	public string MainPass;
	/// <summary>
	/// Stored as at most 50 ASCII bytes at header offset 190; CheckPassExist reads it back only for
	/// protected files.
	/// </summary>
	public string PassHint;

	public string[] MyPicNames;
	public byte[] MyPicID;
	/// <summary>
	/// Set by CalcOneRowHeight to 16, 32 or a larger multiple of 32.
	/// </summary>
	public int OneRowHeight;
	/// <summary>
	/// Ticks every 10 ms once enabled; Form1_Activated enables it once and its first tick disables
	/// it again.
	/// </summary>
	private Timer LoadTimer;
	/// <summary>
	/// Next TemplatesReq ID; FormCardTemplates sets it before each group of fields and AddCardReq
	/// advances it.
	/// </summary>
	private int TempReqID;
    /// <summary>
    /// True from construction until the first activation, so the load timer starts only once.
    /// </summary>
    private bool FastStart;
	
	/// <summary>
	/// Read in the constructor and written back in CloseApplication under "BackupPath", with
	/// MakeBackup under "04".
	/// </summary>
	private string BackupPath;
	public int MakeBackup;
	public string PicturesPath;

	/// <summary>
	/// 0 means the file checked by LoadFile has no password; otherwise it holds the four hash bytes
	/// from the header packed into one int.
	/// </summary>
	public int CheckPass;
	/// <summary>
	/// Kept in registry value "05", read in the constructor and written back in CloseApplication.
	/// </summary>
	public string PassSet;
    /// <summary>
    /// Registry value "07", defaulting to 1 when missing or unreadable.
    /// </summary>
    public int RemOpenGroups;
    /// <summary>
    /// When set, Form1_Resize stretches it to the primary screen's working area.
    /// </summary>
    private PictureBox MyPicture;
    private string MyPicText;
    /// <summary>
    /// Holds the built-in card templates and their fields, filled by FormCardTemplates.
    /// </summary>
    public DataSet2 dataSet12;
	#endregion

	public Form1() {
		// Must come first: it creates dataSet11, dataSet12, the image lists and LoadTimer, and
		// CalcOneRowHeight below needs the form and its Font for CreateGraphics.
		InitializeComponent();
		try { RegistryPath = Registry.LocalMachine.Name + "\\Software\\TalvaNor";
		} catch (Exception) {
			try { Registry.LocalMachine.CreateSubKey(Registry.LocalMachine.Name + "\\Software\\TalvaNor"); } catch (Exception) {}
		}
		// Registry.GetValue returns null when the key itself is missing, and casting null to int
		// throws, so the catch gives the same 0 as a missing value name.
		try { MyKeySize = (int)Registry.GetValue(RegistryPath, "01", 0); } catch (Exception) { MyKeySize = 0; }
		try { MyBlockSize = (int)Registry.GetValue(RegistryPath, "02", 0); } catch (Exception) { MyBlockSize = 0; }
		// Casting null to string does not throw, so WorkFileName can end up null here; the
		// File.Exists test at the end of the constructor turns that into "".
		try { WorkFileName = (string)Registry.GetValue(RegistryPath, "DataFile", ""); } catch (Exception) { WorkFileName = ""; }
		try { BackupPath = (string)Registry.GetValue(RegistryPath, "BackupPath", ""); } catch (Exception) { BackupPath = ""; }
		try { MakeBackup = (int)Registry.GetValue(RegistryPath, "04", 0); } catch (Exception) { MakeBackup = 0; }
		try { PassSet = (string)Registry.GetValue(RegistryPath, "05", ""); } catch (Exception) { PassSet = ""; }
        // Uses the Personal folder, falling back to CommonStartMenu only if that comes back empty;
        // if the first call throws, PicturesPath stays null and the suffix added below becomes the
        // whole path.
        try { PicturesPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); if (PicturesPath == "") { PicturesPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonStartMenu); } } catch (Exception) {}
        try { RemOpenGroups = (int)Registry.GetValue(RegistryPath, "07", 1); } catch (Exception) { RemOpenGroups = 1; }
		PicturesPath += "\\TalvaNor\\Pictures";
		// Runs after MyKeySize and MyBlockSize are read, so stored sizes are kept and only zeros
		// start the search for a legal size.
		InitKeyArrays();
		MainPass = "";
		PassHint = "";
		// GetDataFolder returns "" when it cannot create the folder, so the paths built from it
		// then begin with a bare backslash.
		string FolderName = GetDataFolder();
        // Application.Exit does not stop this constructor, so the steps below still run after a
        // failed open.
        try { TempWriteFile = System.IO.File.OpenWrite(FolderName + "\\zpoint.mwt"); } catch (Exception) { Application.Exit(); }
		CalcOneRowHeight();
        FastStart = true;

		int i;
		try {
			// CloseApplication always writes 0 to value "03", so the move below runs only when
			// that value is positive at start.
			i = (int)Registry.GetValue(RegistryPath, "03", 0);
		} catch (Exception) { i = 0; }
		if (i > 0) 
			try {
				// When the data folder has no .cwl data file yet, a .001 file from the program
				// folder is moved there under the data file's name, and becomes the work file if
				// none is configured.
				if (!System.IO.File.Exists(FolderName + "\\TalvaNor.cwl")) {
					// The first module's FullyQualifiedName is the executable's path, so this
					// yields the program's own folder.
					string AppFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
					if (System.IO.File.Exists(AppFolder + "\\TalvaNor.001")) {
						System.IO.File.Move(AppFolder + "\\TalvaNor.001", FolderName + "\\TalvaNor.cwl");
						if (WorkFileName == "") WorkFileName = FolderName + "\\TalvaNor.cwl";
					}
				}
			} catch (Exception) { }
		// Clears a stale or null path, so a missing file leads to Form2 instead of a failed load.
		if (!System.IO.File.Exists(WorkFileName)) WorkFileName = "";
	}

	/// <summary>
	/// Writes the eight shades of one color group into ColorsTable from index ColorGroup * 8; BitR,
	/// BitG and BitB are 0 or 1 and choose which channels are on.
	/// </summary>
	private void AddColors(int BitR, int BitG, int BitB, int ColorGroup) {
		unchecked {
			int i;
			int Count;
			int R;
			int G;
			int B;
			Count = 0;
			for (i = 0; i <= 7; i++) {
				if (ColorGroup==0) {
					// Group 0 is a gray ramp: i = 1 gives 255 / 7 = 36 in integer division and i =
					// 7 gives 255.
					R = i * 255 / 7;
					G = R;
					B = R;
				} else 	if (i <= 3) {
						// Shades 0 to 3 darken the chosen channels, 49, 99, 149 and 199 for i = 0
						// to 3, with the other channels at 0.
						R = BitR * (50 * (i + 1) - 1);
						G = BitG * (50 * (i + 1) - 1);
						B = BitB * (50 * (i + 1) - 1);
				} else {
						// Shades 4 to 7 hold the chosen channels at 255 and raise the others
						// through 49, 99, 149, 199; for red only at i = 5 this gives (255, 99,
						// 99).
						R = Math.Max(BitR * 255, (i - 3) * 50 - 1);
						G = Math.Max(BitG * 255, (i - 3) * 50 - 1);
						B = Math.Max(BitB * 255, (i - 3) * 50 - 1);
				}
				ColorsTable[(ColorGroup << 3) + i] = Color.FromArgb(R, G, B);
			}
		}
	}

	public void FillColors() {
		// Builds the table only once; later calls keep the existing colors.
		if (ColorsTable == null) {
			ColorsTable = new Color[8*8];
			// Groups 0 to 6 split i into three bits, red highest: i = 5 gives BitR 1, BitG 0, BitB
			// 1, and i = 0 gives the gray ramp; group 7, entries 56 to 63, is not filled and keeps
			// the default Color.
			for (int i = 0; i <= 6; i++) {
				int x = i;
				int BitR = x / 4;
				x -= BitR * 4;
				int BitG = x / 2;
				x -= BitG * 2;
				int BitB = x;
				AddColors(BitR, BitG, BitB, i);
			}
		}
	}
	
	/// <summary>
	/// Replaces WorkFileName with the plain header followed by the encrypted XML of dataSet11; the
	/// key is rebuilt from MainPass here, so MainPass has to be set before the call.
	/// </summary>
	public void SaveAllData() {
		string FileName;
		System.IO.FileStream MyFile;
		System.Security.Cryptography.CryptoStream Stream1;
		System.Security.Cryptography.Rijndael Enc = System.Security.Cryptography.Rijndael.Create();

		// Header buffer; bytes 0 to 189 stay zero.
		byte[] data = new byte[256];
		// With no work file, nothing is written and no message is shown.
		if (WorkFileName == "")
			return;

		int i;
		int ofs;
		int n = PassHint.Length;
		char[] HintChars = PassHint.ToCharArray();
		byte[] HintBytes = System.Text.Encoding.ASCII.GetBytes(HintChars);
		// Copies the first 50 hint characters to offsets 190 to 239 and zero-fills the rest; ASCII
		// encoding gives one byte per character, turning any non-ASCII character into '?'.
		for (i = 0; i <= 49; i++)
			if (i >= n)
				data[190 + i] = 0;
			else
				data[190 + i] = HintBytes[i];

		data[240] = FileVersion;
		string KeyPass;
		// Offset 241 is the password flag CheckPassExist tests; an empty MainPass stores 0 and
		// encrypts with the fixed default string instead.
		if (MainPass != "") {
			data[241] = 1;
			KeyPass = MainPass;
		} else {
			data[241] = 0;
			KeyPass = "123";
		}
		n = KeyPass.Length;
		char[] PassChars = KeyPass.ToCharArray();
		byte[] PassBytes = System.Text.Encoding.ASCII.GetBytes(PassChars);
		// Key and IV both repeat the pass bytes from the start: a pass of "abc" and a 4-byte key
		// give a, b, c, a; n is never 0 because an empty pass was replaced above.
		for (i = 0; i < MyKey.Length; i++) {
			ofs = i % n;
			MyKey[i] = PassBytes[ofs];
		}
		for (i = 0; i <= MyIV.Length - 1; i++) {
			ofs = i % n;
			MyIV[i] = PassBytes[ofs];
		}
		// Stores KeyPass.GetHashCode() as four bytes, highest first, at offsets 242 to 245, which
		// CheckPassExist packs back with GetIntFromByte; the hash is written for the default
		// string too, but read only when the flag is 1.
		data[242] = GetHashValue(KeyPass, 0);
		data[243] = GetHashValue(KeyPass, 1);
		data[244] = GetHashValue(KeyPass, 2);
		data[245] = GetHashValue(KeyPass, 3);
		FileName = WorkFileName;
		try {
			// FileMode.Create truncates any existing file before the header is written.
			MyFile = System.IO.File.Open(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			// Writes 255 bytes, offsets 0 to 254, so the encrypted part starts at offset 255,
			// where LoadData begins decrypting.
			MyFile.Write(data, 0, 255);
			// Sizes are kept in bytes and turned into bits here; LoadData has to use the same
			// values, which persist through registry values "01" and "02".
			Enc.KeySize = MyKeySize * 8;
			Enc.BlockSize = MyBlockSize * 8;
			Stream1 = new System.Security.Cryptography.CryptoStream(MyFile, Enc.CreateEncryptor(MyKey, MyIV), System.Security.Cryptography.CryptoStreamMode.Write);
			try {
				// WriteXml without a mode argument writes the data only, without an inline schema.
				dataSet11.WriteXml(Stream1);
				i = 1;
			} catch (Exception e2) {
				MessageBox.Show("Error with file save. " + e2.Message, "Warning");
			} finally {
				// Closing the CryptoStream first flushes the final padded block into MyFile;
				// closing MyFile first would cut the encrypted data short.
				Stream1.Close();
				MyFile.Close();
			}
		} catch (Exception e) {
			// Reached when the file cannot be created or the encryptor rejects the key or IV size;
			// the XML write has its own catch above.
			MessageBox.Show("Error with file create. " + FileName + " " + e.Message);
		}
	}

	/// <summary>
	/// Builds a resource name from a picture number: 7 and 16 give "p007_16", any size other than
	/// 16 gives the _32 name, and numbers above 999 are not cut, so 1000 gives "p1000_16".
	/// </summary>
	public string GetPicName(int PicID, int PicSize) {
		string rstr = PicID.ToString().Trim();
		if (PicSize == 16)
			rstr = "p" + rstr.PadLeft(3, '0') + "_16";
		else
			rstr = "p" + rstr.PadLeft(3, '0') + "_32";
		return rstr;
	}

	/// <summary>
	/// Returns the full path of the .cwl data file in the data folder; when GetDataFolder returns
	/// "", the result begins with a bare backslash.
	/// </summary>
	private string GetDataFile() {
		string rstr;
		try {
			rstr = GetDataFolder();
			rstr += "\\TalvaNor.cwl";
		} catch (Exception) {
			rstr = "TalvaNor.cwl";
		}
		return rstr;
	}

	/// <summary>
	/// Takes the first non-empty path of Personal, ApplicationData and Programs and appends the
	/// program's folder name; when all are empty it falls back to that folder name alone, relative
	/// to the current directory.
	/// </summary>
	private string GetDataFolder() {
		string Result = "";
        try { Result = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); } catch (Exception) { }
        if (Result == "")
            try { Result = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData); } catch (Exception) { }
        if (Result == "")
            try { Result = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs); } catch (Exception) { }
		if (Result == "")
			Result = "TalvaNor";
		else
			Result += "\\TalvaNor";
		// Creates the folder when missing; if creation fails the method returns "", which callers
		// join with a file name as is.
		if (!System.IO.Directory.Exists(Result)) {
			try {System.IO.Directory.CreateDirectory(Result);
			} catch (Exception) {Result = ""; }
		}

		return Result;
	}

	/// <summary>
	/// Each setting is written in its own try, so one failed write does not skip the rest.
	/// </summary>
	public void CloseApplication(bool SaveFileName) {
		try {
			Registry.SetValue(RegistryPath, "01", MyKeySize);
		} catch (Exception) { }
		try {
			Registry.SetValue(RegistryPath, "02", MyBlockSize);
		} catch (Exception) { }
		try {
			// Resetting "03" to 0 turns off the constructor's move of the .001 file on later
			// starts.
			Registry.SetValue(RegistryPath, "03", 0);
		} catch (Exception) { }
		try {
			Registry.SetValue(RegistryPath, "BackupPath", BackupPath);
		} catch (Exception) { }
		try {
			Registry.SetValue(RegistryPath, "04", MakeBackup);
		} catch (Exception) { }
		try {
			Registry.SetValue(RegistryPath, "05", PassSet);
		} catch (Exception) { }
        try {
            Registry.SetValue(RegistryPath, "07", RemOpenGroups);
        } catch (Exception) { }
        try {
			string FileW;
			// With SaveFileName false the stored path is cleared, so the next start finds
			// WorkFileName empty and shows Form2; Form1_Closing always passes false.
			if (SaveFileName) FileW = WorkFileName; else FileW = "";
			Registry.SetValue(RegistryPath, "DataFile", FileW);
        } catch (Exception) { }
        // Releases the handle on zpoint.mwt opened by the constructor.
        if (TempWriteFile != null) TempWriteFile.Close();
		// Ends the message loop without raising the forms' Closing events, which would call
		// back into this method and cancel the exit.
		Application.ExitThread();
	}

	private void InitKeyArrays() {
		try {
			int i,n;
			bool t;
			System.Security.Cryptography.Rijndael Enc = System.Security.Cryptography.Rijndael.Create();
			// Searches for the largest legal size: n is halved before each test, so 256 is tried
			// first, then 128 and so on, and the first n inside any MinSize to MaxSize range wins,
			// without looking at SkipSize; a range of 128 to 256 bits gives 256 bits, stored as 32
			// bytes.
			if (MyKeySize == 0) {
				System.Security.Cryptography.KeySizes[] KS = Enc.LegalKeySizes;
				n=512;
				t=false;
				while (((n > 1)&(!t))) {
					n /= 2;
					for (i=0; i < KS.Length; i++)
						if ((KS[i].MinSize <= n)&(KS[i].MaxSize >= n))
							t = true;
				}
				// If no power of two from 256 down to 1 fits any range, 256 bits is used.
				if (!t) n=256;
				MyKeySize = n/8;
			}
			// Same search over the legal block sizes, which sets the IV length.
			if (MyBlockSize == 0) {
				System.Security.Cryptography.KeySizes[] KS = Enc.LegalBlockSizes;
				n=512;
				t=false;
				while (((n > 1)&(!t))) {
					n /= 2;
					for (i=0; i < KS.Length; i++)
						if ((KS[i].MinSize <= n)&(KS[i].MaxSize >= n))
							t = true;
				}
				if (!t) n=256;
				MyBlockSize = n / 8;
			}
			// The arrays start zeroed; d0 and d1 hold 32 bytes, so a stored size above 32 makes
			// the copy throw and land in the catch with a CryptErr message.
			Byte[] d0 = new Byte[32];
			Byte[] d1 = new Byte[32];
			MyKey = new Byte[MyKeySize];
			MyIV = new Byte[MyBlockSize];
			for (i=0; i < MyKey.Length; i++)
				MyKey[i] = d0[i];
			for (i=0; i < MyIV.Length; i++)
				MyIV[i] = d1[i];
			// Assigning the sizes makes Rijndael check them: a registry size it does not allow
			// throws here and is reported the same way.
			Enc.KeySize = MyKeySize * 8;
			Enc.BlockSize = MyBlockSize * 8;
		} catch (Exception e) { MessageBox.Show("CryptErr " + e.Message); }
	}

	/// <summary>
	/// Cancels the close and leaves shutdown to CloseApplication; passing false clears the stored
	/// DataFile path.
	/// </summary>
	private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
        e.Cancel = true;
		CloseApplication(false);
	}

	/// <summary>
	/// Fills both image lists and the picture name tables only while Images_16 is empty, so
	/// repeated calls do nothing.
	/// </summary>
	public void FillImages() {
		int a;
		if (Images_16.Images.Count == 0) {
			// Tries numbers 0 to MyPicCount, 53 in all; an exception from a lookup or an Add skips
			// the rest of that number and moves on to the next.
			for (a = 0; a <= MyPicCount; a++) {
				try {
					Images_16.Images.Add((Image)(MyWallet_C.Properties.Resources.ResourceManager.GetObject(GetPicName(a, 16))));
					Images_32.Images.Add((Image)(MyWallet_C.Properties.Resources.ResourceManager.GetObject(GetPicName(a, 32))));
				} catch (Exception) { }
			}
			// The two arrays run in parallel, one name and one picture number per position; from
			// position 21 on they part from the position, since position 21 carries picture 51 and
			// position 22 carries picture 21.
			MyPicNames = new string[MyPicCount];
			MyPicID = new byte[MyPicCount];
			a = 0; MyPicNames[a] = "Blank"; MyPicID[a] = 0; a++;
			MyPicNames[a] = "Line"; MyPicID[a] = 1; a++;
			MyPicNames[a] = "Line"; MyPicID[a] = 2; a++;
			MyPicNames[a] = "Line"; MyPicID[a] = 3; a++;
			MyPicNames[a] = "Line"; MyPicID[a] = 4; a++;
			MyPicNames[a] = "Line"; MyPicID[a] = 5; a++;
			MyPicNames[a] = "Line"; MyPicID[a] = 6; a++;
			MyPicNames[a] = "Line"; MyPicID[a] = 7; a++;
			MyPicNames[a] = "Blank"; MyPicID[a] = 8; a++;
			MyPicNames[a] = "Header"; MyPicID[a] = 9; a++;
			MyPicNames[a] = "Folder"; MyPicID[a] = 10; a++;
			MyPicNames[a] = "Bank Account"; MyPicID[a] = 11; a++;
			MyPicNames[a] = "Calling Card"; MyPicID[a] = 12; a++;
			MyPicNames[a] = "Car"; MyPicID[a] = 13; a++;
			MyPicNames[a] = "Cellular Phone"; MyPicID[a] = 14; a++;
			MyPicNames[a] = "Clothes Sizes"; MyPicID[a] = 15; a++;
			MyPicNames[a] = "Combination Lock"; MyPicID[a] = 16; a++;
			MyPicNames[a] = "Contact Card"; MyPicID[a] = 17; a++;
			MyPicNames[a] = "Contact Lens"; MyPicID[a] = 18; a++;
			MyPicNames[a] = "Visa Card"; MyPicID[a] = 19; a++;
			MyPicNames[a] = "Master Card"; MyPicID[a] = 20; a++;
            MyPicNames[a] = "American Express"; MyPicID[a] = 51; a++;
			MyPicNames[a] = "Driver's License"; MyPicID[a] = 21; a++;
			MyPicNames[a] = "MailBox"; MyPicID[a] = 22; a++;
			MyPicNames[a] = "Emergency"; MyPicID[a] = 23; a++;
			MyPicNames[a] = "Health Numbers"; MyPicID[a] = 24; a++;
			MyPicNames[a] = "House"; MyPicID[a] = 25; a++;
			MyPicNames[a] = "ID Card"; MyPicID[a] = 26; a++;
			MyPicNames[a] = "Money"; MyPicID[a] = 27; a++;
			MyPicNames[a] = "Insurance"; MyPicID[a] = 28; a++;
			MyPicNames[a] = "Internet Settings"; MyPicID[a] = 29; a++;
			MyPicNames[a] = "Library"; MyPicID[a] = 30; a++;
			MyPicNames[a] = "Membership Info"; MyPicID[a] = 31; a++;
			MyPicNames[a] = "Note Card"; MyPicID[a] = 32; a++;
			MyPicNames[a] = "Passport"; MyPicID[a] = 33; a++;
			MyPicNames[a] = "Key"; MyPicID[a] = 34; a++;
			MyPicNames[a] = "Personal Card"; MyPicID[a] = 35; a++;
			MyPicNames[a] = "Prescription"; MyPicID[a] = 36; a++;
			MyPicNames[a] = "Serial Number"; MyPicID[a] = 37; a++;
			MyPicNames[a] = "Social Security Number"; MyPicID[a] = 38; a++;
			MyPicNames[a] = "Software Serial Number"; MyPicID[a] = 39; a++;
			MyPicNames[a] = "Voice Mail"; MyPicID[a] = 40; a++;
			MyPicNames[a] = "Voter Card"; MyPicID[a] = 41; a++;
			MyPicNames[a] = "Web Site"; MyPicID[a] = 42; a++;
			MyPicNames[a] = "Info"; MyPicID[a] = 43; a++;
			MyPicNames[a] = "Favorites 1"; MyPicID[a] = 44; a++;
			MyPicNames[a] = "Favorites 2"; MyPicID[a] = 45; a++;
			MyPicNames[a] = "Liner"; MyPicID[a] = 46; a++;
			MyPicNames[a] = "Dollar"; MyPicID[a] = 47; a++;
			MyPicNames[a] = "Euro"; MyPicID[a] = 48; a++;
			MyPicNames[a] = "Pound"; MyPicID[a] = 49; a++;
			MyPicNames[a] = "Yen"; MyPicID[a] = 50; a++;
        }
	}

	private void CalcOneRowHeight() {
		int TextHeight, RowHeight;
        Graphics g;
        g = this.CreateGraphics();
        // Height of one line of the form's font plus 10 percent, rounded up.
        TextHeight = (int)Math.Ceiling(g.MeasureString("A", this.Font).Height * 1.1);

        // Snaps to the 16 and 32 pixel image sizes: 14 gives 16, 20 gives 32, and 40 rounds up to
        // 64.
        if (TextHeight <= 16)
            RowHeight = 16;
        else if ((17 <= TextHeight) & (TextHeight <= 32))
            RowHeight = 32;
        else
            RowHeight = (int)(Math.Ceiling((double)TextHeight / 32) * 32);
        OneRowHeight = RowHeight;
		// Releases the Graphics obtained from CreateGraphics.
		g.Dispose();
	}

	/// <summary>
	/// Defers loading to LoadTimer so it starts after this event returns, and only on the first
	/// activation.
	/// </summary>
	private void Form1_Activated(object sender, System.EventArgs e) {
		if (FastStart) {
			LoadTimer.Enabled = true;
            FastStart = false;
        }
    }

	/// <summary>
	/// Brings version 1 data into line with the built-in templates by removing CardReq rows that do
	/// not fit and moving cards out of unknown groups, then marks the data as version 2.
	/// </summary>
	private void ConvertToSecond() {
		// The TemplatesReq lookups below need dataSet12 filled first.
		FormCardTemplates();
		int i = 0;
		int FirstCard, CurTemplate;
		// Count is read again on each pass since rows are deleted inside the loop, and i moves on
		// only when the row at i was kept.
		while (i < dataSet11.CardReq.Count) {
			bool IsDel = false;
			int CardID = dataSet11.CardReq[i].i_Card;
			int ReqID = dataSet11.CardReq[i].i_TemplateReq;
			// A card ID with no Cards row makes FindByID return null, and reading its property
			// throws, so the catch deletes this CardReq row; -789 only fills the variable.
			try { FirstCard = dataSet11.Cards.FindByID(CardID).i_CardTemplate; } catch (Exception) { dataSet11.CardReq[i].Delete(); IsDel = true; FirstCard = -789; }
			if (!IsDel) {
				// A field ID unknown to TemplatesReq gets -987, which matches no template, so the
				// row is deleted below; a field of another template goes too, for instance field
				// 105 of template 1 on a card of template 2.
				try { CurTemplate = dataSet12.TemplatesReq.FindByID(ReqID).i_CardTemplate; } catch (Exception) { CurTemplate = -987; };
				if (FirstCard != CurTemplate) { dataSet11.CardReq[i].Delete(); IsDel = true; }
			}
			if (!IsDel) {
				// CurTemplate is reused as a scan index over the later rows; when a later row
				// repeats the same card and field, this one is deleted, so the last copy of each
				// pair survives.
				CurTemplate = i + 1;
				bool HaveDouble = false;
				while (CurTemplate < dataSet11.CardReq.Count) {
					if ((dataSet11.CardReq[CurTemplate].i_Card == CardID) & (dataSet11.CardReq[CurTemplate].i_TemplateReq == ReqID))
						HaveDouble = true;
					CurTemplate++;
				}
				if (HaveDouble) { dataSet11.CardReq[i].Delete(); IsDel = true; }
			}
			if (!IsDel) i++;
		}
		i = 0;
		while (i < dataSet11.Cards.Count) {
			FirstCard = dataSet11.Cards[i].i_Group;
			// Only the lookup matters: a group ID with no CardGroups row throws, and the card
			// moves to the group in the first CardGroups row.
			try { CurTemplate = dataSet11.CardGroups.FindByID(FirstCard).ID; } catch (Exception) { dataSet11.Cards[i].i_Group = dataSet11.CardGroups[0].ID; }
			i++;
		}
		// Marks the data as converted, so SaveAllData writes version 2 and later loads skip this
		// method.
		FileVersion = 2;
	}

	/// <summary>
	/// Returns true when a form was shown, Form3 after loading an unprotected file or Form12 for a
	/// protected one, and false only when loading an unprotected file failed.
	/// </summary>
	public bool LoadFile() {
		bool Result;
        bool Result2 = false;
		ChangeShortFileName();
		// Must run before the test below: it sets CheckPass, FileVersion and, for protected files,
		// PassHint from the header.
		CheckPassExist();
		if (CheckPass == 0) {
			// Both strings are cleared so LoadData uses the default key for an unprotected file.
			MainPass = "";
			PassHint = "";
			Result = LoadData();
			if (Result)	{
				// FileVersion was just set from the header by CheckPassExist.
				if (FileVersion == 1)
					ConvertToSecond();
				if (F3 == null)
					F3 = new Form3(this);
				F3.Show();
				this.Visible = false;
				if ((F2 != null) && F2.Visible)
					F2.Hide();
                Result2 = true;
            }
		} else {
			// A protected file is not read here; Form12 is shown and this form hidden instead.
			if (F12 == null)
				F12 = new Form12(this);
			F12.Show();
			if ((F2 != null) && F2.Visible)
				F2.Hide();
			this.Hide();
            Result2 = true;
        }
        return Result2;
    }

	/// <summary>
	/// Strips the folder and the last extension, so C:\Data\wallet.cwl gives wallet; a forward
	/// slash is searched only when the path has no backslash.
	/// </summary>
	private void ChangeShortFileName() {
		string fn = this.WorkFileName;
		try {
			int i = fn.LastIndexOf(@"\");
			if (i < 0)
				i = fn.LastIndexOf('/');
			if (i >= 0)
				fn = fn.Substring(i + 1);
			i = fn.LastIndexOf('.');
			if (i >= 0)
				fn = fn.Substring(0, i);
		} catch (Exception) { this.ShortFileName = ""; }
		this.ShortFileName = fn;
	}

	/// <summary>
	/// Reads only the header to learn whether WorkFileName is protected; CheckPass stays 0 when the
	/// file is missing, unreadable, of an unknown version or unprotected.
	/// </summary>
	private void CheckPassExist() {
		int PassHash;
		byte[] data = new byte[256];
		CheckPass = 0;
		try {
			string FileName2 = WorkFileName;
			if (System.IO.File.Exists(FileName2)) {
				System.IO.FileStream MyFile = System.IO.File.Open(FileName2, System.IO.FileMode.OpenOrCreate);
				try {
					MyFile.Read(data, 0, 255);
					// FileVersion takes the header byte even for an unknown version, though only 1
					// and 2 go on to the flag test.
					FileVersion = data[240];
					if (FileVersion == 1 || FileVersion == 2) {
						if (data[241] == 1) {
							PassHash = GetIntFromByte(data[242], data[243], data[244], data[245]);
							// Reads all 50 hint bytes, so a shorter hint comes back with trailing
							// '\0' characters from the zero padding.
							this.PassHint = System.Text.Encoding.ASCII.GetString(data, 190, 50);
							CheckPass = PassHash;
						}
					}
				} catch (Exception) {
				} finally {
					MyFile.Close();
				}
			}
		} catch (Exception) {	}
	}

	/// <summary>
	/// Replaces dataSet11 with the decrypted file and returns false with a message on any failure;
	/// when the file does not exist it returns true and leaves dataSet11 untouched.
	/// </summary>
	public bool LoadData() {
		bool Result = true;
		int i;
		int ofs;
		int n;
		System.Security.Cryptography.Rijndael Enc;
		byte[] data = new byte[256];
		try {
			Enc = System.Security.Cryptography.Rijndael.Create();
			Enc.KeySize = MyKeySize * 8;
			Enc.BlockSize = MyBlockSize * 8;
			string KeyPass;
			// The key is derived exactly as in SaveAllData, so MainPass must hold the pass the
			// file was saved with; a wrong pass makes decryption or parsing fail inside ReadXml.
			if (MainPass != "") KeyPass = MainPass; else KeyPass = "123";
			n = KeyPass.Length;
			char[] PassChars = KeyPass.ToCharArray();
			byte[] PassBytes = System.Text.Encoding.ASCII.GetBytes(PassChars);
			for (i = 0; i < MyKey.Length; i++) {
				ofs = i % n;
				MyKey[i] = PassBytes[ofs];
			}
			for (i = 0; i < MyIV.Length; i++) {
				ofs = i % n;
				MyIV[i] = PassBytes[ofs];
			}

			string FileName2 = WorkFileName;
			if (System.IO.File.Exists(FileName2)) {
				System.IO.FileStream MyFile = System.IO.File.Open(FileName2, System.IO.FileMode.OpenOrCreate);
				// Reading the header moves the stream to offset 255, where SaveAllData began
				// encrypting.
				MyFile.Read(data, 0, 255);
				System.Security.Cryptography.CryptoStream Stream1 = new System.Security.Cryptography.CryptoStream(MyFile, Enc.CreateDecryptor(MyKey, MyIV), System.Security.Cryptography.CryptoStreamMode.Read);
				try {
					// dataSet11 is cleared before reading, so a failed read leaves it empty or
					// partly filled rather than holding the old data.
					dataSet11.Clear();
					dataSet11.ReadXml(Stream1, System.Data.XmlReadMode.ReadSchema);
				} catch (Exception e1) {
					Result = false;
					MessageBox.Show(e1.Message);
				} finally {
					Stream1.Close();
					MyFile.Close();
				}
			}
		} catch (Exception e) { 
			Result = false;
			MessageBox.Show(e.Message);
		}
		return Result;
	}

	/// <summary>
	/// Packs four bytes big-endian, the reverse of GetHashValue for i = 0 to 3: 1, 2, 3, 4 gives
	/// 0x01020304, and a first byte of 128 or more yields a negative int.
	/// </summary>
	private int GetIntFromByte(byte a, byte b, byte c, byte d) {
		int rr;
		rr = a;
		rr = rr << 8;
		rr += b;
		rr = rr << 8;
		rr += c;
		rr = rr << 8;
		rr += d;
		return rr;
	}

	/// <summary>
	/// Disabled first so this runs only once.
	/// </summary>
	private void LoadTimer_Tick(object sender, System.EventArgs e) {
		LoadTimer.Enabled = false;
		if (WorkFileName != "") {
			LoadFile();
		} else {
			if (F2 == null)
				F2 = new Form2(this);
			F2.Show();
			this.Visible = false;
		}
	}

    public void FormCardTemplates() {
        // BeginLoadData suspends notifications, index maintenance and constraints on both tables
        // until the EndLoadData calls at the end.
        dataSet12.CardTemplates.BeginLoadData();
        dataSet12.TemplatesReq.BeginLoadData();
        int FTemplate;
        // Each template and its fields are added only when the template ID is absent, so a second
        // call adds nothing for templates already present.
        if (FindTemplate(1) == -1)
        {
            FTemplate = AddCardTemplate(1, "Bank Account", 11, true, false, false, false, false, 0, 14, 0, "");
                // Field IDs follow one scheme: template N's placed fields start at N * 100, its
                // unplaced extras at 10000 + N * 100, and its nine details at 10000 + N * 100 +
                // 90, stepping 5 for fields and 1 for details; template 1 gets 100 to 125, 10100
                // to 10130 and 10190 to 10198. Saved CardReq rows refer to these numbers, and
                // ConvertToSecond checks them against this table.
                TempReqID = 100;
                AddCardReq(FTemplate, "Bank Name", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Telephone", 10, 20, "LHP");
                AddCardReq(FTemplate, "Account Type", 10, 20, "RH");
                AddCardReq(FTemplate, "Account Number", 10, 40, "CBH");
                AddCardReq(FTemplate, "PIN", 50, 60, "SL");
                AddCardReq(FTemplate, "Other Information", 10, 85, "8HL");
            TempReqID = 10100;
            AddCardReq(FTemplate, "Sort Code");
            AddCardReq(FTemplate, "SWIFT Code");
            AddCardReq(FTemplate, "ABA/Routing");
            AddCardReq(FTemplate, "PIN2", 0, 0, "S");
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            TempReqID = 10190;
            // Takes IDs 10190 to 10198 for Detail 1 to Detail 9.
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(2) == -1) {
                FTemplate = AddCardTemplate(2, "Calling Card", 12, true, false, false, false, false, 0, 14, 7, "%pf%calling_card.gif");
                TempReqID = 200;
                AddCardReq(FTemplate, "Provider", 10, 10, "LBHT");
                AddCardReq(FTemplate, "Access Number", 40, 48, "BD");
                AddCardReq(FTemplate, "Card Number", 40, 25, "BD");
                AddCardReq(FTemplate, "PIN", 10, 27, "LS");
                AddCardReq(FTemplate, "Notes and Instructions", 40, 82, "8H");
                AddCardReq(FTemplate, "Phone #", 40, 70, "8P");
            TempReqID = 10200;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            TempReqID = 10290;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(3) == -1) {
                FTemplate = AddCardTemplate(3, "Car Info", 13, true, false, false, false, true, 0, 14, 7, "%pf%car.gif");
                TempReqID = 300;
                AddCardReq(FTemplate, "Year", 10, 1, "RBH");
                AddCardReq(FTemplate, "Make", 10, 1, "LBHT");
                AddCardReq(FTemplate, "Model", 10, 1, "CBH");
                AddCardReq(FTemplate, "License Number", 10, 13, "8LD");
                AddCardReq(FTemplate, "Expires on", 10, 35, "8LD");
                AddCardReq(FTemplate, "Vehicle Number", 10, 35, "8RD");
                AddCardReq(FTemplate, "Cylinders", 10, 13, "8RD");
                AddCardReq(FTemplate, "Insurance Company", 10, 57, "8LD");
                AddCardReq(FTemplate, "Policy Number", 10, 57, "8RD");
                AddCardReq(FTemplate, "Insurance Phone", 10, 79, "8LDP");
                AddCardReq(FTemplate, "Expires on", 50, 79, "8RD");
            TempReqID = 10300;
            AddCardReq(FTemplate, "Inspection Expires on");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            TempReqID = 10390;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(4) == -1) {
                FTemplate = AddCardTemplate(4, "Cellular Phone", 14, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 400;
                AddCardReq(FTemplate, "Manufacturer", 10, 5, "LBHT");
                AddCardReq(FTemplate, "Model", 10, 5, "CBH");
                AddCardReq(FTemplate, "Phone Number", 10, 20, "CBHP");
                AddCardReq(FTemplate, "PIN", 30, 35, "S");
                AddCardReq(FTemplate, "Password", 30, 47, "S");
                AddCardReq(FTemplate, "Security Code", 30, 59, "S");
                AddCardReq(FTemplate, "Help Phone Number", 10, 85, "8LP");
            TempReqID = 10400;
            AddCardReq(FTemplate, "SIM");
            AddCardReq(FTemplate, "IMEI/ESN");
            AddCardReq(FTemplate, "Carrier");
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Site Password", 0, 0, "S");
            TempReqID = 10490;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(5) == -1) {
                FTemplate = AddCardTemplate(5, "Clothes Sizes", 15, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 500;
                AddCardReq(FTemplate, "Sizes For", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Suit", 10, 19, "8LD");
                AddCardReq(FTemplate, "Waist", 10, 19, "8CD");
                AddCardReq(FTemplate, "Inseam", 10, 19, "8RD");
                AddCardReq(FTemplate, "Shoe", 10, 41, "8LD");
                AddCardReq(FTemplate, "Pants", 10, 41, "8CD");
                AddCardReq(FTemplate, "Skirt", 10, 41, "8RD");
                AddCardReq(FTemplate, "Shirt", 10, 63, "8LD");
                AddCardReq(FTemplate, "Neck", 10, 63, "8CD");
                AddCardReq(FTemplate, "Glove", 10, 63, "8RD");
                AddCardReq(FTemplate, "Other", 50, 85, "8LH");
            // This template has no unplaced extras; only its details follow, from 10590.
            TempReqID = 10590;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(6) == -1) {
                FTemplate = AddCardTemplate(6, "Combination Lock", 16, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 600;
                AddCardReq(FTemplate, "Lock", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Location", 10, 30, "L");
                AddCardReq(FTemplate, "Combination", 10, 50, "LS");
                AddCardReq(FTemplate, "Other", 10, 80, "8LH");
            TempReqID = 10690;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(7) == -1) {
                FTemplate = AddCardTemplate(7, "Contact", 17, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 700;
                AddCardReq(FTemplate, "Name", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Company", 40, 18, "E");
                AddCardReq(FTemplate, "Telephone 1", 40, 30, "EP");
                AddCardReq(FTemplate, "Telephone 2", 40, 42, "EP");
                AddCardReq(FTemplate, "Telephone 3", 40, 54, "EP");
                AddCardReq(FTemplate, "Email", 40, 66, "EM");
                AddCardReq(FTemplate, "Other Information", 10, 85, "8LH");
            TempReqID = 10700;
            AddCardReq(FTemplate, "Web Site", 0, 0, "U");
            TempReqID = 10790;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(8) == -1) {
                FTemplate = AddCardTemplate(8, "Contact Lens Prescription", 18, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 800;
                AddCardReq(FTemplate, "Rigth (O.D.) Power", 10, 5, "8RD");
                AddCardReq(FTemplate, "Right Base Curve", 10, 25, "8RD");
                AddCardReq(FTemplate, "Right Diameter", 10, 45, "8RD");
                AddCardReq(FTemplate, "Left (O.S.) Power", 10, 5, "8LD");
                AddCardReq(FTemplate, "Left Base Curve", 10, 25, "8LD");
                AddCardReq(FTemplate, "Left Diameter", 10, 45, "8LD");
                AddCardReq(FTemplate, "Doctor's Name", 7, 65, "8");
                AddCardReq(FTemplate, "Doctor's Phone", 7, 75, "8P");
                AddCardReq(FTemplate, "Other Information", 7, 85, "8H");
            TempReqID = 10800;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            AddCardReq(FTemplate, "Lens Type");
            AddCardReq(FTemplate, "Store");
            AddCardReq(FTemplate, "Cost");
            AddCardReq(FTemplate, "Right Add");
            AddCardReq(FTemplate, "Right Base");
            AddCardReq(FTemplate, "Right Prism");
            AddCardReq(FTemplate, "Left Add");
            AddCardReq(FTemplate, "Left Base");
            AddCardReq(FTemplate, "Left Prism");
            TempReqID = 10890;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(9) == -1) {
                FTemplate = AddCardTemplate(9, "Credit Card", 19, true, false, false, false, false, 0, 14, 7, "%pf%visa.gif");
                TempReqID = 900;
                AddCardReq(FTemplate, "Card Provider", 10, 5, "LBHT");
                AddCardReq(FTemplate, "Card Type", 10, 20, "LBH");
                AddCardReq(FTemplate, "Card Number", 10, 50, "ACBH");
                AddCardReq(FTemplate, "Expires", 10, 63, "L");
                AddCardReq(FTemplate, "PIN", 10, 63, "SR");
                AddCardReq(FTemplate, "Name on Card", 10, 75, "LBH");
                AddCardReq(FTemplate, "Phone Number", 10, 87, "8LP");
            TempReqID = 10900;
            AddCardReq(FTemplate, "Start Date");
            AddCardReq(FTemplate, "3-digit CVC#");
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            TempReqID = 10990;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(10) == -1) {
                FTemplate = AddCardTemplate(10, "Driver's License", 21, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 1000;
                AddCardReq(FTemplate, "Driver's License Number", 10, 5, "CBHA");
                AddCardReq(FTemplate, "City/Location", 10, 25, "L");
                AddCardReq(FTemplate, "Date Issued", 10, 40, "L");
                AddCardReq(FTemplate, "Expiration Date", 10, 55, "L");
                AddCardReq(FTemplate, "Other Info", 10, 85, "8HL");
            TempReqID = 11000;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "State/Province");
            AddCardReq(FTemplate, "Class");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 11090;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(11) == -1) {
                FTemplate = AddCardTemplate(11, "Email Account", 22, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 1100;
                AddCardReq(FTemplate, "System", 10, 2, "CBT");
                AddCardReq(FTemplate, "User Name", 10, 14, "8L");
                AddCardReq(FTemplate, "Password", 10, 26, "8SL");
                AddCardReq(FTemplate, "Outgoing SMTP Server", 10, 38, "8L");
                AddCardReq(FTemplate, "Incoming Pop Server", 10, 50, "8L");
                AddCardReq(FTemplate, "Access Phone Number", 10, 62, "8LP");
                AddCardReq(FTemplate, "Support Url", 10, 74, "8LU");
                AddCardReq(FTemplate, "Support Phone Number", 10, 86, "8LP");
            TempReqID = 11190;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(12) == -1) {
                FTemplate = AddCardTemplate(12, "Emergency Number", 23, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 1200;
                AddCardReq(FTemplate, "Title", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Fire", 40, 18, "EP");
                AddCardReq(FTemplate, "Ambulance", 40, 31, "EP");
                AddCardReq(FTemplate, "Police", 40, 44, "EP");
                AddCardReq(FTemplate, "Doctor", 40, 57, "EP");
                AddCardReq(FTemplate, "Poison", 40, 70, "EP");
            TempReqID = 11200;
            AddCardReq(FTemplate, "Number1", 0, 0, "P");
            AddCardReq(FTemplate, "Number2", 0, 0, "P");
            AddCardReq(FTemplate, "Number3", 0, 0, "P");
            TempReqID = 11290;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(13) == -1) {
                FTemplate = AddCardTemplate(13, "Health Numbers", 24, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 1300;
                AddCardReq(FTemplate, "Card Title", 10, 5, "CBHT");
                AddCardReq(FTemplate, "ID Number", 10, 20);
                AddCardReq(FTemplate, "Group", 10, 32);
                AddCardReq(FTemplate, "Plan", 10, 44);
                AddCardReq(FTemplate, "Telephone", 10, 56, "P");
                AddCardReq(FTemplate, "Plan Sponsor", 10, 68);
                AddCardReq(FTemplate, "Other", 10, 85, "8LH");
            TempReqID = 11300;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            TempReqID = 11390;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(14) == -1) {
                FTemplate = AddCardTemplate(14, "ID Card", 26, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 1400;
                AddCardReq(FTemplate, "Card Title", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Country or Organization", 10, 22, "L");
                AddCardReq(FTemplate, "ID Number", 10, 37, "L");
                AddCardReq(FTemplate, "Name", 10, 52, "L");
            TempReqID = 11400;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 11490;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(15) == -1) {
                FTemplate = AddCardTemplate(15, "Insurance Policy", 28, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 1500;
                AddCardReq(FTemplate, "Insurance Company", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Policy Number", 47, 20, "E");
                AddCardReq(FTemplate, "Type", 47, 32, "E");
                AddCardReq(FTemplate, "Expiration Date", 47, 44, "E");
                AddCardReq(FTemplate, "Phone Number", 47, 56, "EP");
                AddCardReq(FTemplate, "Other Information", 10, 85, "8LH");
            TempReqID = 11500;
            AddCardReq(FTemplate, "Agent");
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            TempReqID = 11590;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(16) == -1) {
                FTemplate = AddCardTemplate(16, "Internet Settings", 29, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 1600;
                AddCardReq(FTemplate, "ISP/System", 10, 4, "CBHT");
                AddCardReq(FTemplate, "Access Phone Number", 45, 83, "L8P");
                AddCardReq(FTemplate, "User Name", 45, 17, "E8");
                AddCardReq(FTemplate, "Password", 45, 28, "E8S");
                AddCardReq(FTemplate, "URL", 45, 39, "E8U");
                AddCardReq(FTemplate, "IP Address", 45, 50, "E8");
                AddCardReq(FTemplate, "Hostname", 45, 61, "E8");
                AddCardReq(FTemplate, "Mail Server", 45, 72, "E8");
            TempReqID = 11600;
            AddCardReq(FTemplate, "News Server");
            AddCardReq(FTemplate, "Support Email", 0, 0, "M");
            AddCardReq(FTemplate, "Netmask");
            AddCardReq(FTemplate, "Default Gateway");
            AddCardReq(FTemplate, "Name Server");
            TempReqID = 11690;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(17) == -1) {
                FTemplate = AddCardTemplate(17, "Lens Prescription", 18, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 1700;
                AddCardReq(FTemplate, "Rigth (O.D.) SPH", 10, 2, "R8D");
                AddCardReq(FTemplate, "Right CYL", 10, 22, "R8D");
                AddCardReq(FTemplate, "Right AXIS", 10, 42, "R8D");
                AddCardReq(FTemplate, "Left (O.S.) SPH", 10, 2, "L8D");
                AddCardReq(FTemplate, "Left CYL", 10, 22, "L8D");
                AddCardReq(FTemplate, "Left AXIS", 10, 42, "L8D");
                AddCardReq(FTemplate, "Pupil Distance (mm)", 55, 60, "C8");
                AddCardReq(FTemplate, "Doctor's Name", 55, 70, "8C");
                AddCardReq(FTemplate, "Doctor's Phone #", 55, 80, "8CP");
                AddCardReq(FTemplate, "Other Information", 55, 90, "H8L");
            TempReqID = 11700;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "Username");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            AddCardReq(FTemplate, "Lens Type");
            AddCardReq(FTemplate, "Frame Type");
            AddCardReq(FTemplate, "Store");
            AddCardReq(FTemplate, "Cost");
            AddCardReq(FTemplate, "Right Add");
            AddCardReq(FTemplate, "Right Base");
            AddCardReq(FTemplate, "Right Prism");
            AddCardReq(FTemplate, "Left Add");
            AddCardReq(FTemplate, "Left Base");
            AddCardReq(FTemplate, "Left Prism");
            TempReqID = 11790;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(18) == -1) {
                FTemplate = AddCardTemplate(18, "Library Card", 30, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 1800;
                AddCardReq(FTemplate, "Library Name", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Library Card Number", 10, 22, "CBHA");
                AddCardReq(FTemplate, "URL", 37, 40, "EU");
                AddCardReq(FTemplate, "User Name", 37, 52, "E");
                AddCardReq(FTemplate, "Password", 37, 64, "SE");
                AddCardReq(FTemplate, "Other Information", 10, 85, "L8H");
            TempReqID = 11800;
            AddCardReq(FTemplate, "PIN", 0, 0, "S");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 11890;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(19) == -1) {
                FTemplate = AddCardTemplate(19, "Membership Info", 31, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 1900;
                AddCardReq(FTemplate, "Organization", 10, 5, "CBHT");
                AddCardReq(FTemplate, "ID Number", 47, 25, "E");
                AddCardReq(FTemplate, "Phone Number", 47, 40, "EP");
                AddCardReq(FTemplate, "Expiration Date", 47, 55, "E");
                AddCardReq(FTemplate, "Other Information", 10, 85, "L8H");
            TempReqID = 11900;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "Username");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            AddCardReq(FTemplate, "PIN", 0, 0, "S");
            AddCardReq(FTemplate, "Points / Miles to Date");
            TempReqID = 11990;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(20) == -1) {
                FTemplate = AddCardTemplate(20, "Passport Info", 33, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 2000;
                AddCardReq(FTemplate, "Type", 10, 2, "8LD");
                AddCardReq(FTemplate, "Code of issuing state", 10, 2, "8RD");
                AddCardReq(FTemplate, "Passport No.", 40, 21, "E");
                AddCardReq(FTemplate, "Surname", 40, 31, "E");
                AddCardReq(FTemplate, "Sex", 10, 21, "R8");
                AddCardReq(FTemplate, "Given Names", 40, 41, "E");
                AddCardReq(FTemplate, "Date of birth", 5, 51, "L8D");
                AddCardReq(FTemplate, "Place of birth", 32, 51, "C8D");
                AddCardReq(FTemplate, "Nationality", 30, 51, "8DR");
                AddCardReq(FTemplate, "Date of issue", 10, 70, "L8D");
                AddCardReq(FTemplate, "Date of expiration", 10, 70, "R8D");
                AddCardReq(FTemplate, "Authority", 50, 89, "L8");
            TempReqID = 12000;
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 12090;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(21) == -1) {
                FTemplate = AddCardTemplate(21, "Password", 34, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 2100;
                AddCardReq(FTemplate, "System", 10, 8, "CBHT");
                AddCardReq(FTemplate, "User Name", 40, 25, "E");
                AddCardReq(FTemplate, "Password", 40, 40, "ES");
                AddCardReq(FTemplate, "URL", 40, 55, "EU");
                AddCardReq(FTemplate, "Other", 10, 85, "L8H");
            TempReqID = 12100;
            AddCardReq(FTemplate, "PIN", 0, 0, "S");
            AddCardReq(FTemplate, "Account Type");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 12190;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(22) == -1) {
                FTemplate = AddCardTemplate(22, "Prescription", 36, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 2200;
                AddCardReq(FTemplate, "Drug Name", 40, 5, "CBT");
                AddCardReq(FTemplate, "Amount", 40, 18, "8E");
                AddCardReq(FTemplate, "When to Take", 40, 29, "8E");
                AddCardReq(FTemplate, "Brand", 40, 40, "8E");
                AddCardReq(FTemplate, "Purchase Date", 40, 51, "8E");
                AddCardReq(FTemplate, "Pharmacy", 40, 62, "8E");
                AddCardReq(FTemplate, "Doctor", 40, 73, "8E");
                AddCardReq(FTemplate, "Doctor's Phone", 40, 84, "8EP");
            TempReqID = 12200;
            AddCardReq(FTemplate, "Pharmacy Phone Number", 0, 0, "P");
            AddCardReq(FTemplate, "Generic For");
            AddCardReq(FTemplate, "Expiration");
            AddCardReq(FTemplate, "Rx Number");
            AddCardReq(FTemplate, "Number of Refills");
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            AddCardReq(FTemplate, "Type");
            AddCardReq(FTemplate, "Date Started");
            AddCardReq(FTemplate, "Date Stopped");
            TempReqID = 12290;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(23) == -1) {
                FTemplate = AddCardTemplate(23, "Serial Number", 37, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 2300;
                AddCardReq(FTemplate, "Product", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Brand", 47, 20, "8E");
                AddCardReq(FTemplate, "Serial Number", 47, 32, "8E");
                AddCardReq(FTemplate, "Model Number", 47, 44, "8E");
                AddCardReq(FTemplate, "Purchase Location", 47, 56, "8E");
                AddCardReq(FTemplate, "Purchase Date", 47, 68, "8E");
                AddCardReq(FTemplate, "Other Information", 40, 85, "8LH");
            TempReqID = 12300;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "Warranty");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            AddCardReq(FTemplate, "Registered Name");
            TempReqID = 12390;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(24) == -1) {
                FTemplate = AddCardTemplate(24, "Social Security Account Number", 38, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 2400;
                AddCardReq(FTemplate, "Type", 10, 5, "L8");
                AddCardReq(FTemplate, "Social Security Number", 10, 35, "CBHA");
                AddCardReq(FTemplate, "Name", 10, 70, "CBH8");
            TempReqID = 12400;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 12490;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(25) == -1) {
                FTemplate = AddCardTemplate(25, "Software Serial Number", 39, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 2500;
                AddCardReq(FTemplate, "Title", 10, 2, "8CBHT");
                AddCardReq(FTemplate, "Manufacturer", 40, 12, "8E");
                AddCardReq(FTemplate, "Version", 40, 22, "8E");
                AddCardReq(FTemplate, "Number", 40, 32, "8E");
                AddCardReq(FTemplate, "Name", 40, 42, "8E");
                AddCardReq(FTemplate, "Key", 40, 52, "8E");
                AddCardReq(FTemplate, "Purchase Date", 10, 62, "8D");
                AddCardReq(FTemplate, "Purchased from", 53, 62, "8D");
                AddCardReq(FTemplate, "Support Information", 10, 87, "L8H");
            TempReqID = 12500;
            AddCardReq(FTemplate, "Part Number");
            AddCardReq(FTemplate, "Location");
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "User Name");
            AddCardReq(FTemplate, "Password", 0, 0, "S");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 12590;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(26) == -1) {
                FTemplate = AddCardTemplate(26, "Voice Mail Info", 40, true, false, false, false, true, 0, 14, 0, "");
                TempReqID = 2600;
                AddCardReq(FTemplate, "Access Number", 10, 5, "8D");
                AddCardReq(FTemplate, "Password", 65, 5, "8D");
                AddCardReq(FTemplate, "Play", 5, 25, "8LD");
                AddCardReq(FTemplate, "Delete", 45, 25, "8CD");
                AddCardReq(FTemplate, "Save", 75, 25, "8RD");
                AddCardReq(FTemplate, "Record", 5, 47, "8LD");
                AddCardReq(FTemplate, "Next", 45, 47, "8CD");
                AddCardReq(FTemplate, "Prev", 75, 47, "8RD");
                AddCardReq(FTemplate, "Rewind", 5, 69, "8LD");
                AddCardReq(FTemplate, "FFwd", 45, 69, "8CD");
                AddCardReq(FTemplate, "Help", 75, 69, "8RD");
                AddCardReq(FTemplate, "Other", 10, 89, "8LH");
            TempReqID = 12690;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(27) == -1) {
                FTemplate = AddCardTemplate(27, "Voter Card", 41, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 2700;
                AddCardReq(FTemplate, "Name", 10, 5, "CBH8T");
                AddCardReq(FTemplate, "Voter Number", 12, 17, "L8");
                AddCardReq(FTemplate, "Ward", 10, 29, "8DL");
                AddCardReq(FTemplate, "Precinct", 37, 29, "8D");
                AddCardReq(FTemplate, "Issue Date", 70, 29, "8D");
                AddCardReq(FTemplate, "Voting Location", 30, 51, "8L");
                AddCardReq(FTemplate, "Congress", 10, 63, "8DL");
                AddCardReq(FTemplate, "State Senate", 37, 63, "8D");
                AddCardReq(FTemplate, "State Rep.", 70, 63, "8D");
            TempReqID = 12700;
            AddCardReq(FTemplate, "URL", 0, 0, "U");
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 12790;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(28) == -1) {
                FTemplate = AddCardTemplate(28, "Web Site", 42, true, false, false, false, true, 0, 14, 0, "%pf%website.gif");
                TempReqID = 2800;
                AddCardReq(FTemplate, "Site Name", 35, 5, "CBHT");
                AddCardReq(FTemplate, "User Name", 37, 25, "E");
                AddCardReq(FTemplate, "Password", 37, 40, "ES");
                AddCardReq(FTemplate, "URL", 37, 55, "EU");
                AddCardReq(FTemplate, "Other", 10, 85, "8LH");
            TempReqID = 12800;
            AddCardReq(FTemplate, "Phone Number", 0, 0, "P");
            TempReqID = 12890;
            AddCardDetails(FTemplate);
        }
        if (FindTemplate(29) == -1) {
                FTemplate = AddCardTemplate(29, "General Purpose", 35, true, false, false, false, false, 0, 14, 0, "");
                TempReqID = 2900;
                AddCardReq(FTemplate, "Title", 10, 5, "CBHT");
                AddCardReq(FTemplate, "Info1", 10, 20);
                AddCardReq(FTemplate, "Info2", 10, 32);
                AddCardReq(FTemplate, "Info3", 10, 44);
                AddCardReq(FTemplate, "Info4", 10, 56);
                AddCardReq(FTemplate, "Info5", 10, 68);
                AddCardReq(FTemplate, "Info6", 10, 80);
            TempReqID = 12990;
            AddCardDetails(FTemplate);
        }
        // Template 99 gets one field, ID 9900, and no extras or details.
        if (FindTemplate(99) == -1) {
                FTemplate = AddCardTemplate(99, "Note Card", 32, true, false, false, false, true, 0, 14, 0, "%pf%notecard.gif");
                TempReqID = 9900;
                AddCardReq(FTemplate, "Note", 10, 10);
        }

        // Ends load mode, which rebuilds the indexes and turns the constraints back on.
        dataSet12.CardTemplates.EndLoadData();
        dataSet12.TemplatesReq.EndLoadData();
    }

	/// <summary>
	/// Returns the template's own ID when present; FindByID returns null for a missing ID, reading
	/// ID from null throws, and the catch turns that into -1.
	/// </summary>
	private int FindTemplate(int TemplateID) {
        try {
            return dataSet12.CardTemplates.FindByID(TemplateID).ID;
        } catch {
			return -1;
		}
	}

	/// <summary>
	/// Returns the ID just passed in, so FTemplate in FormCardTemplates always equals the template
	/// number being added.
	/// </summary>
	private int AddCardTemplate(int TemplateID, string TemplateName, int IconID, bool BorderType, bool ShowIcon, bool ScrollBars, bool FlexView, bool SquareCorner, byte ShowHidden, byte CardColorNum, byte TextColorNum, string PicName) {
		int Result;
		Result = dataSet12.CardTemplates.AddCardTemplatesRow(TemplateID, TemplateName, IconID, BorderType, ShowIcon, ScrollBars, FlexView, SquareCorner, ShowHidden, CardColorNum, TextColorNum, PicName).ID;
		return Result;
	}

	/// <summary>
	/// Adds one field under the current TempReqID and advances it by IDStep; the shorter overloads
	/// below pass position 0, 0, an empty flag string and a step of 5.
	/// </summary>
	private void AddCardReq(int TemplateID, string FieldName, int X, int Y, string AddReq, int IDStep) {
        dataSet12.TemplatesReq.AddTemplatesReqRow(TempReqID, TemplateID, FieldName, X, Y, AddReq);
		TempReqID += IDStep;
    }

	private void AddCardReq(int TemplateID, string FieldName) { AddCardReq(TemplateID, FieldName, 0, 0, "", 5); }

	private void AddCardReq(int TemplateID, string FieldName, int X, int Y) { AddCardReq(TemplateID, FieldName, X, Y, "", 5); }

	private void AddCardReq(int TemplateID, string FieldName, int X, int Y, string AddReq) { AddCardReq(TemplateID, FieldName, X, Y, AddReq, 5); }

	/// <summary>
	/// Adds nine rows, Detail 1 to Detail 9, with step 1, so it uses nine consecutive IDs from
	/// TempReqID.
	/// </summary>
	private void AddCardDetails (int TemplateID) {
		int i = 1;
		do {
			AddCardReq(TemplateID, "Detail " + i.ToString().Trim(), 0, 0, "", 1);
			i++;
		} while (i <= 9);
    }

    /// <summary>
    /// Returns byte i of the string's hash, counting from the highest: the left shift by 8 * i
    /// moves it to the top and the arithmetic shift right by 24 brings it down with sign; hash
    /// 0x12345678 and i = 1 give 0x34, and a top byte of 0x80 shifts to -128, which adding 256
    /// turns into 128.
    /// </summary>
    private byte GetHashValue(string s, int i) {
        int hash = s.GetHashCode();
        int l1 = hash << (8 * i);
        l1 = l1 >> 24;
        if (l1 < 0)
            l1 += 256;
        byte Result = (byte)l1;
        return Result;
    }

    /// <summary>
    /// Picks a byte table by StrNum; any number without its own table gets the one-byte default.
    /// </summary>
    public string get_string(int StrNum) {
        string Result = "";
        byte[] G;
        int i;
        if (StrNum == 1) {
            G = new byte[] { 42, 22, 21, 11, 94, 24, 25, 29, 10, 9, 12, 25, 94, 21, 11, 94, 29, 8, 29, 21, 18, 29, 28, 18, 25, 94, 21, 16, 94, 10, 22, 25, 94, 46, 12, 15, 24, 25, 11, 11, 21, 15, 16, 29, 18, 94, 8, 25, 12, 11, 21, 15, 16, 94, 15, 24, 94, 10, 22, 25, 94, 14, 12, 15, 23, 12, 29, 17, 80, 94, 37, 15, 9, 94, 27, 29, 16, 94, 26, 15, 7, 16, 18, 15, 29, 26, 94, 21, 10, 94, 24, 12, 15, 17, 94, 15, 9, 12, 94, 11, 21, 10, 25, 94, 7, 7, 7, 80, 59, 12, 5, 14, 10, 15, 39, 29, 18, 18, 25, 10, 80, 27, 15, 17 };
        } else if (StrNum == 2) {
            G = new byte[] { 37, 15, 9, 94, 11, 22, 15, 9, 18, 26, 94, 12, 25, 23, 21, 11, 10, 25, 12, 94, 10, 22, 25, 94, 14, 12, 15, 23, 12, 29, 17, 94, 10, 15, 94, 9, 11, 25, 94, 10, 22, 21, 11, 94, 24, 25, 29, 10, 9, 12, 25, 80, 94, 46, 18, 25, 29, 11, 25, 82, 94, 27, 22, 15, 15, 11, 25, 94, 17, 25, 16, 9, 21, 10, 25, 17, 94, 61, 28, 15, 9, 10, 80 };
        } else if (StrNum == 6) {
            G = new byte[] { 53, 16, 24, 15, 12, 17, 29, 10, 21, 15, 16 };
        } else if (StrNum == 9) {
            G = new byte[] { 48, 15, 94, 27, 22, 29, 12, 29, 27, 10, 25, 12, 11, 94, 29, 12, 25, 94, 29, 18, 18, 15, 7, 25, 26, 80, 94, 46, 18, 25, 29, 11, 25, 94, 27, 22, 25, 27, 19, 94, 11, 15, 17, 25, 94, 15, 24, 94, 10, 22, 25, 94, 92, 61, 18, 18, 15, 7, 25, 26, 94, 59, 22, 29, 12, 29, 27, 10, 25, 12, 11, 92, 94, 27, 22, 25, 27, 19, 28, 15, 6, 25, 11, 80 };
        } else if (StrNum == 14) {
            G = new byte[] { 37, 15, 9, 94, 27, 29, 16, 94, 27, 15, 16, 10, 21, 16, 9, 25, 94, 7, 15, 12, 19, 94, 29, 24, 10, 25, 12, 94, 12, 25, 11, 10, 29, 12, 10, 94, 10, 22, 25, 94, 14, 12, 15, 23, 12, 29, 17, 80 };
        } else if (StrNum == 15) {
            G = new byte[] { 59, 12, 5, 14, 10, 15, 39, 29, 18, 18, 25, 10 };
        } else if (StrNum == 16) {
            G = new byte[] { 54, 21, 16, 10 };
        } else if (StrNum == 17) {
            G = new byte[] { 42, 22, 29, 10, 94, 21, 11, 94, 16, 15, 10, 94, 10, 22, 25, 94, 27, 15, 12, 12, 25, 27, 10, 94, 14, 29, 11, 11, 7, 15, 12, 26, 80, 94, 43, 22, 15, 7, 94, 22, 21, 16, 10, 94, 63 };
        } else {
            G = new byte[] { 37 };
        }
        // Maps each byte b to (b + 1) XOR 127 before ASCII decoding; the tables are built fresh on
        // each call, so repeated calls give the same text.
        for (i = 0; i < G.Length; i++) {
            G[i] = (byte)((G[i] + 1) ^ 127);
        }
        try {
            Result = System.Text.Encoding.ASCII.GetString(G, 0, G.Length);
        } catch (Exception) { Result = "Err "; }
        return Result;
    }

    /// <summary>
    /// Opens the help file at a fixed path and anchor; any failure is shown in a message box
    /// instead of being thrown.
    /// </summary>
    public void CallHelp() {
        try { Help.ShowHelp(this, "\\windows\\TalvaNor.htm#talvanor"); } catch (Exception e) { MessageBox.Show(e.Message); }
    }

    private void Form1_Resize(object sender, EventArgs e) {
        // Stretches MyPicture to the primary screen's working area less 6 pixels each way, then
        // repaints it.
        if (MyPicture != null) {
            MyPicture.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width - 6, Screen.PrimaryScreen.WorkingArea.Height - 6);
            MyPicture.Refresh();
        }
    }

	/// <summary>
	/// Releases the components container only on an explicit dispose, then lets Form release the
	/// rest.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null))
			components.Dispose();
		base.Dispose(disposing);
	}
    
	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.Images_16 = new System.Windows.Forms.ImageList();
			this.Images_32 = new System.Windows.Forms.ImageList();
			this.LoadTimer = new System.Windows.Forms.Timer();
			this.dataSet11 = new DataSet1();
			this.dataSet12 = new DataSet2();
			this.SuspendLayout();
			// 
			// Images_16
			// 
			this.Images_16.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// Images_32
			// 
			this.Images_32.ImageSize = new System.Drawing.Size(32, 32);
			// 
			// LoadTimer
			// 
			this.LoadTimer.Interval = 10;
			this.LoadTimer.Tick += new System.EventHandler(this.LoadTimer_Tick);
			// 
			// dataSet11
			// 
			this.dataSet11.DataSetName = "DataSet1";
			this.dataSet11.Locale = new System.Globalization.CultureInfo("en");
			this.dataSet11.Prefix = "";
			this.dataSet11.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dataSet12
			// 
			this.dataSet12.DataSetName = "DataSet2";
			this.dataSet12.Locale = new System.Globalization.CultureInfo("en");
			this.dataSet12.Prefix = "";
			this.dataSet12.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// Form1
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = "TalvaNor";
			this.Activated += new System.EventHandler(this.Form1_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.ResumeLayout(false);

	}
	#endregion
  }
}
