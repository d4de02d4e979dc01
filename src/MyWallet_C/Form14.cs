/*
 * Lets the user choose password-generation settings, generate a random password and hand both back
 * to the main form. On activation the settings string in MainForm.PassSet is parsed into the
 * controls. Generate fills textBox2 from a cryptographic random source. Apply, or closing the
 * window, writes the settings back to PassSet, stores the chosen text in NewText, shows
 * MainForm.F9 and hides this form. Only the a-z option and lengths up to 6 can be kept: the other
 * character boxes uncheck themselves after a message, and larger lengths are reset to 6.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace MyWallet_C
{
	public class Form14 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.NumericUpDown MyUpDown;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox2;
		private MyButton myButton1;
		private MyButton myButton2;
		private System.ComponentModel.IContainer components;
		private Form1 MainForm;
		/// <summary>
		/// Text handed back by Click_Ok: the generated or typed password, or the fixed value sent
		/// when the window is closed.
		/// </summary>
		public string NewText;
		private bool ShowMes;

		public Form14(Form1 TempForm)
		{
			InitializeComponent();
			MainForm=TempForm;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MyUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.myButton2 = new MyWallet_C.MyButton();
            this.myButton1 = new MyWallet_C.MyButton();
            this.SuspendLayout();
            // 
            // MyUpDown
            // 
            this.MyUpDown.Location = new System.Drawing.Point(50, 3);
            this.MyUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.MyUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MyUpDown.Name = "MyUpDown";
            this.MyUpDown.Size = new System.Drawing.Size(47, 22);
            this.MyUpDown.TabIndex = 0;
            this.MyUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MyUpDown.ValueChanged += new System.EventHandler(this.MyUpDown_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 19);
            this.label1.Text = "Length";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(105, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(45, 20);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "a-z";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(147, 6);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(47, 20);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "A-Z";
            this.checkBox2.Click += new System.EventHandler(this.checkBox2_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(192, 6);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(45, 20);
            this.checkBox3.TabIndex = 4;
            this.checkBox3.Text = "0-9";
            this.checkBox3.Click += new System.EventHandler(this.checkBox3_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(3, 31);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(94, 20);
            this.checkBox4.TabIndex = 5;
            this.checkBox4.Text = "Punctuation";
            this.checkBox4.CheckStateChanged += new System.EventHandler(this.checkBox4_CheckStateChanged);
            this.checkBox4.Click += new System.EventHandler(this.checkBox4_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(103, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(134, 21);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "!@#$%^&*()-+=";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 18);
            this.label2.Text = "Password:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(62, 68);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(174, 21);
            this.textBox2.TabIndex = 8;
            // 
            // myButton2
            // 
            this.myButton2.ButtonText = "Apply";
            this.myButton2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.myButton2.Location = new System.Drawing.Point(166, 95);
            this.myButton2.Name = "myButton2";
            this.myButton2.Size = new System.Drawing.Size(70, 23);
            this.myButton2.TabIndex = 10;
            this.myButton2.Click += new System.EventHandler(this.myButton2_Click);
            // 
            // myButton1
            // 
            this.myButton1.ButtonText = "Generate";
            this.myButton1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.myButton1.Location = new System.Drawing.Point(86, 95);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(70, 23);
            this.myButton1.TabIndex = 9;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // Form14
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.myButton2);
            this.Controls.Add(this.myButton1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MyUpDown);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Form14";
            this.Text = "CryptoWallet";
            this.Activated += new System.EventHandler(this.Form14_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form14_Closing);
            this.ResumeLayout(false);

		}
		#endregion

		private void Form14_Activated(object sender, System.EventArgs e)
		{
			// ShowMes is set just before each message box, so the Activated event raised when the
			// box closes returns here instead of reloading settings over the user's choices.
			if (ShowMes) 
			{
				ShowMes=false;
				return;
			}
			try
			{
				// PassSet layout is four 0/1 flags (a-z, A-Z, 0-9, punctuation), then a two-digit
				// length, then the punctuation set. For example, "100008!@#" checks a-z, gives
				// length 8 (clamped below to 6) and sets the punctuation to "!@#".
				string TempStr=MainForm.PassSet;
				checkBox1.Checked=(int.Parse(TempStr.Substring(0,1))==1);
				// Only the first flag is read; the other three boxes are always cleared.
				checkBox2.Checked=false;
				checkBox3.Checked=false;
				checkBox4.Checked=false;
				if (int.Parse(TempStr.Substring(4,2))>6)
				{
					MyUpDown.Value=6;
				}
				else
				{
					MyUpDown.Value=int.Parse(TempStr.Substring(4,2));
				}
				textBox1.Text=TempStr.Substring(6,TempStr.Length-6);
			}
			catch (Exception Err)
			{
				// A missing, too-short or non-numeric PassSet ends up here and falls back to the
				// defaults.
				MyUpDown.Value=6;
				checkBox1.Checked=true;
				checkBox2.Checked=false;
				checkBox3.Checked=false;
				checkBox4.Checked=false;
				textBox1.Text="!@#$%^&*()-+=";
			}
			textBox2.Text="";
			// Runs on both paths so that textBox1's enabled state matches checkBox4.
			UpdatePunctuation();
		}

		private void Form14_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The form is hidden rather than closed, so it can be shown again; Click_Ok does the
			// hiding.
			e.Cancel=true;
			// Closing hands back "adgjl579", which Form9 takes as no new password.
			Click_Ok("adgjl579");
		}

		private void myButton2_Click(object sender, System.EventArgs e)
		{
			Click_Ok(textBox2.Text);
		}

		private void Click_Ok(string TempText)
		{
			string NewPassSet="";
			NewPassSet+=(checkBox1.Checked?"1":"0");
			NewPassSet+=(checkBox2.Checked?"1":"0");
			NewPassSet+=(checkBox3.Checked?"1":"0");
			NewPassSet+=(checkBox4.Checked?"1":"0");
			// The length is zero-padded to two digits, so the punctuation set always starts at
			// index 6, where Form14_Activated reads it.
			NewPassSet+=MyUpDown.Value.ToString().PadLeft(2,'0');
			NewPassSet+=textBox1.Text;
			MainForm.PassSet=NewPassSet;
			NewText=TempText;

			// PassSet and NewText are already set by the time F9 is shown and ActivateControl
			// runs.
			MainForm.F9.Show();
			this.Hide();
			MainForm.F9.ActivateControl();
		}


		private void myButton1_Click(object sender, System.EventArgs e)
		{
			// With no option selected, no byte could ever be accepted, so the loop would end only
			// when the timeout runs out.
			if (!checkBox1.Checked && !checkBox2.Checked && !checkBox3.Checked && !checkBox4.Checked)
			{
				ShowMes=true;
				MessageBox.Show(MainForm.get_string(9),"CryptoWallet",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				return;
			}

			int RndVal,StartTick;
			byte[] Str=new byte[1];
			bool NotInPattern;
			byte StartVal,EndVal;
			string NewSymb;
			string NewPass;

			RNGCryptoServiceProvider RndGenerator=new RNGCryptoServiceProvider();
			byte[] RndByte=new byte[1];
			NewPass="";
			StartTick=System.Environment.TickCount;

			// Each position draws random bytes (0–255) until one falls in a selected range. For
			// example, with only a-z, bytes 97–122 are kept and the other 230 values are redrawn,
			// so every allowed character is equally likely.
			for (int i=0;i<MyUpDown.Value;i++)
			{
				NotInPattern=true;
				// All positions share one 1000 ms budget counted from StartTick. Once it runs out,
				// the remaining positions are skipped, so the password can be shorter than
				// MyUpDown.Value.
				while (NotInPattern && System.Environment.TickCount<StartTick+1000)
				{
					RndGenerator.GetBytes(RndByte);
					RndVal=RndByte[0];
					if (checkBox1.Checked)
					{
						// GetBytes returns a new one-byte array, so Str stays length 1 and the
						// later Str[0] writes stay in range.
						Str=System.Text.Encoding.ASCII.GetBytes("a".ToCharArray());
						StartVal=Str[0];
						Str=System.Text.Encoding.ASCII.GetBytes("z".ToCharArray());
						EndVal=Str[0];
						if (RndVal>=StartVal && RndVal<=EndVal)
						{
							NotInPattern=false;
						}
					}
					if (checkBox2.Checked)
					{
						Str=System.Text.Encoding.ASCII.GetBytes("A".ToCharArray());
						StartVal=Str[0];
						Str=System.Text.Encoding.ASCII.GetBytes("Z".ToCharArray());
						EndVal=Str[0];
						if (RndVal>=StartVal && RndVal<=EndVal)
						{
							NotInPattern=false;
						}
					}
					if (checkBox3.Checked)
					{
						Str=System.Text.Encoding.ASCII.GetBytes("0".ToCharArray());
						StartVal=Str[0];
						Str=System.Text.Encoding.ASCII.GetBytes("9".ToCharArray());
						EndVal=Str[0];
						if (RndVal>=StartVal && RndVal<=EndVal)
						{
							NotInPattern=false;
						}
					}
					if (checkBox4.Checked)
					{
						// Punctuation is tested by turning the byte into a one-character string
						// and searching textBox1's set for it.
						Str[0]=(byte) RndVal;
						NewSymb=System.Text.Encoding.ASCII.GetString(Str, 0, 1);
						if (textBox1.Text.IndexOf(NewSymb)>=0)
						{
							NotInPattern=false;
						}
					}
					// NotInPattern is false only when some check matched, which also ends the
					// while loop for this position.
					if (!NotInPattern)
					{
						Str[0]=(byte) RndVal;
						NewSymb=System.Text.Encoding.ASCII.GetString(Str, 0, 1);
						NewPass+=NewSymb;
					}
				}
			}
			RndGenerator.Dispose();
			textBox2.Text=NewPass;
		}

		private void UpdatePunctuation()
		{
			if (checkBox4.Checked)
			{
				textBox1.Enabled=true;
				textBox1.ForeColor=Color.Black;
			}
			else
			{
				textBox1.Enabled=false;
				textBox1.ForeColor=Color.Gray;
			}
		}

		private void checkBox4_CheckStateChanged(object sender, System.EventArgs e)
		{
			UpdatePunctuation();
		}

		private void checkBox2_Click(object sender, System.EventArgs e)
		{
			// Each of these three options is refused: a message is shown and the box is unchecked
			// again.
			ShowMes=true;
			MessageBox.Show(MainForm.get_string(1),"CryptoWallet",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			checkBox2.Checked=false;
		}

		private void checkBox3_Click(object sender, System.EventArgs e)
		{
			ShowMes=true;
			MessageBox.Show(MainForm.get_string(1),"CryptoWallet",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			checkBox3.Checked=false;
		}

		private void checkBox4_Click(object sender, System.EventArgs e)
		{
			ShowMes=true;
			MessageBox.Show(MainForm.get_string(1),"CryptoWallet",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			checkBox4.Checked=false;
		}

		private void MyUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			// Values above 6 are pushed back to 6. Setting Value raises this handler again, but 6
			// passes the check, so the recursion stops there.
			if (MyUpDown.Value>6)
			{
				ShowMes=true;
				MessageBox.Show(MainForm.get_string(1),"CryptoWallet",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				MyUpDown.Value=6;
			}
		}
	}
}
