/*
 * Drives the wallet program end to end through its forms and checks both what they show and the
 * bytes of the saved wallet file. Each test begins with Ui.Reset before starting or opening
 * anything, since the tests share the home folder and the registry key. Byte 240 of a wallet file
 * is read as the file version, 241 as the password flag, 242 to 245 as a big-endian password hash
 * and 190 to 239 as the NUL-padded hint. The internal static helpers at the end read the tree's
 * names, add cards and answer message boxes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MyWallet_C.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsChooserListingWalletsAndF1AsksForHelp()
        {
            Ui.Reset();
            // One wallet sits in a subfolder and one file has another extension, so a list of
            // exactly one item named "two" shows three things: subfolders are searched, other
            // extensions are skipped and the extension is dropped from the shown name.
            Directory.CreateDirectory(Path.Combine(Ui.Home, "sub"));
            File.WriteAllText(Path.Combine(Ui.Home, "sub", "two.cwl"), "");
            File.WriteAllText(Path.Combine(Ui.Home, "other.txt"), "");
            Form1 main = Ui.Start();
            Assert.True(Ui.Shown(main.F2));
            // The first child control of the documentList1 field is expected to be the ListView;
            // the cast throws if that layout differs.
            ListView list = (ListView)((Control)Ui.Field(main.F2, "documentList1")).Controls[0];
            // The test waits for the count to reach 1 rather than reading the list right away.
            Ui.Pump(() => list.Items.Count == 1);
            Assert.Equal("two", list.Items[0].Text);

            // F1: Mono's Help.ShowHelp starts the viewer named in MONO_HELP_VIEWER with the page.
            string dir = Path.Combine(Ui.Home, "help"), asked = Path.Combine(dir, "asked");
            Directory.CreateDirectory(dir);
            File.Delete(asked);
            string viewer = Path.Combine(dir, "viewer");
            // The script writes its arguments to a temporary file and then renames it, so the
            // File.Exists wait below never sees a half-written file.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > '" + asked + ".tmp' && mv '" + asked + ".tmp' '" + asked + "'\n");
            // WaitForExit makes sure the script is executable before the environment variable
            // points at it.
            System.Diagnostics.Process.Start("chmod", "+x \"" + viewer + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                // The key goes through the F1 filter that Program.Main registers.
                Message f1 = Message.Create(Ui.Controls(main.F2).OfType<ListView>().First().Handle, 0x0100, (IntPtr)Keys.F1, IntPtr.Zero);
                // 0x0100 is the Win32 WM_KEYDOWN message; sent with Keys.F1 to a child ListView,
                // the filter must claim it by returning true.
                Assert.True(new HelpKeyFilter().PreFilterMessage(ref f1));
                Ui.Pump(() => File.Exists(asked));
                // With the form itself focused Mono raises HelpRequested already: one request, not two.
                Message own = Message.Create(main.F2.Handle, 0x0100, (IntPtr)Keys.F1, IntPtr.Zero);
                // The same key aimed at the form's own handle must pass through, so the filter
                // returns false here.
                Assert.False(new HelpKeyFilter().PreFilterMessage(ref own));
            }
            finally { Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null); }
            // The help page the filter asked for arrives as a script argument, so it appears in
            // the file the script wrote.
            Assert.Contains("TalvaNor.htm", File.ReadAllText(asked));
        }

        [Fact]
        public void NewSavesAnEmptyEncryptedWalletThatTheListShows()
        {
            Ui.Reset();
            Form1 main = Ui.Start();
            string path = Path.Combine(Ui.Home, "home.cwl");
            Ui.Dialog d = Ui.SaveAs(path);
            Ui.Press(main.F2, 0);
            Assert.True(d.Seen);
            byte[] file = File.ReadAllBytes(path);
            // A newly created wallet is written with version 2 at byte 240.
            Assert.Equal(2, file[240]);
            // The dataset name must not appear anywhere in the file read as ASCII, which is how
            // the test tells that the content is encrypted.
            Assert.DoesNotContain("DataSet1", System.Text.Encoding.ASCII.GetString(file));
            ListView list = (ListView)((Control)Ui.Field(main.F2, "documentList1")).Controls[0];
            // The new file must show up in the list under its name without the extension.
            Ui.Pump(() => list.Items.Count == 1 && list.Items[0].Text == "home");
        }

        [Fact]
        public void OpenWalletWithoutPasswordShowsTreeWithRootNamedAfterFile()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("home");
            // The first name in the tree is the root category, named after the file without its
            // extension.
            Assert.Equal("home", Tree(main)[0]);
            AddCard(main, "Visa");
            // Closing F3 writes the wallet, so the card added only in memory must come back when
            // it is opened again.
            main.F3.Close();
            Ui.Pump(() => Ui.Shown(main.F2));
            Ui.Activate(main, "home");
            Ui.Pump(() => Ui.Shown(main.F3));
            Assert.Equal("home", Tree(main)[0]);
            Assert.Equal("Visa", main.dataSet11.Cards[0].s_Name);
        }

        [Fact]
        public void OpenWalletWithPasswordAsksForIt()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("safe");
            AddCard(main, "Visa");
            // Setting MainPass and PassHint before the close makes the saved file carry a
            // password, so the next open goes to F12 instead of F3.
            main.MainPass = "pw";
            main.PassHint = "my hint";
            main.F3.Close();
            Ui.Pump(() => Ui.Shown(main.F2));

            Ui.Activate(main, "safe");
            Ui.Pump(() => Form.ActiveForm == main.F12);
            Assert.False(Ui.Shown(main.F3));
            TextBox pass = (TextBox)Ui.Field(main.F12, "textBox1");
            pass.Text = "typed";
            // Pressing index 1 on F12 must leave the wallet closed: WorkFileName is empty and the
            // typed text is cleared.
            Ui.Press(main.F12, 1);
            Ui.Pump(() => Ui.Shown(main.F2) && !Ui.Shown(main.F12));
            Assert.Equal("", main.WorkFileName);
            Assert.Equal("", pass.Text);

            Ui.Activate(main, "safe");
            Ui.Pump(() => Form.ActiveForm == main.F12);
            pass.Text = "wrong";
            // A wrong password must bring up a message whose text includes the stored hint, and F3
            // must stay hidden.
            Ui.Dialog d = Ui.Answer(DialogResult.OK);
            Ui.Press(main.F12, 0);
            Assert.Contains("my hint", d.Text);
            Assert.False(Ui.Shown(main.F3));
            pass.Text = "pw";
            Ui.Press(main.F12, 0);
            Ui.Pump(() => Ui.Shown(main.F3));
            Assert.Equal("Visa", main.dataSet11.Cards[0].s_Name);

            // Opened again, the box is empty and Ok is refused.
            Assert.Equal("", pass.Text);
            main.F3.Close();
            Ui.Activate(main, "safe");
            Ui.Pump(() => Ui.Shown(main.F12));
            Assert.Equal("", pass.Text);
            // With the box left empty, Ok is handled like a wrong password: the hint is shown and
            // the wallet stays closed.
            d = Ui.Answer(DialogResult.OK);
            Ui.Press(main.F12, 0);
            Assert.Contains("my hint", d.Text);
            Assert.False(Ui.Shown(main.F3));
            Ui.Wait(main.F12);
            pass.Text = "pw";
            Ui.Press(main.F12, 0);
            Ui.Pump(() => Ui.Shown(main.F3));

            // After Lock the next start asks for the password again.
            Ui.Press(main.F3, 0);
            main = Ui.Start();
            Assert.True(Ui.Shown(main.F12));
            Assert.False(Ui.Shown(main.F3));
        }

        [Fact]
        public void SetAndRemovePasswordWithForm11()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("pw");
            string path = main.WorkFileName;
            Ui.Press(main.F3, 1, 10);
            Ui.Pump(() => Form.ActiveForm == main.F11);
            CheckBox none = (CheckBox)Ui.Field(main.F11, "MyCheckBox");
            // A new wallet has no password, so MyCheckBox starts checked; Click runs its handler
            // as a user click would.
            Assert.True(none.Checked);
            Click(none);
            ((TextBox)Ui.Field(main.F11, "textBox1")).Text = "secret";
            ((TextBox)Ui.Field(main.F11, "textBox2")).Text = "secreT";
            ((TextBox)Ui.Field(main.F11, "textBox3")).Text = "the hint";
            // The two entries differ in case ("secret" against "secreT"), so Ok must be refused
            // with a message and F11 must stay open.
            Ui.Dialog d = Ui.Answer(DialogResult.OK);
            Ui.Press(main.F11, 0);
            Assert.True(d.Seen && Ui.Shown(main.F11));
            ((TextBox)Ui.Field(main.F11, "textBox2")).Text = "secret";
            Ui.Press(main.F11, 0);
            Ui.Pump(() => Ui.Shown(main.F3));
            main.F3.Close();
            Ui.Pump(() => Ui.Shown(main.F2));
            byte[] file = File.ReadAllBytes(path);
            // Byte 241 becomes 1 once a password is stored.
            Assert.Equal(1, file[241]);
            // The hint is kept in a 50-byte field starting at offset 190, padded with NUL
            // characters that TrimEnd removes.
            Assert.Equal("the hint", System.Text.Encoding.ASCII.GetString(file, 190, 50).TrimEnd('\0'));
            // Bytes 242 to 245 hold string.GetHashCode of the password, most significant byte
            // first; the comparison is against the hash this same process computes.
            Assert.Equal("secret".GetHashCode(), (file[242] << 24) | (file[243] << 16) | (file[244] << 8) | file[245]);

            Ui.Activate(main, "pw");
            Ui.Pump(() => Form.ActiveForm == main.F12);
            ((TextBox)Ui.Field(main.F12, "textBox1")).Text = "secret";
            Ui.Press(main.F12, 0);
            Ui.Pump(() => Ui.Shown(main.F3));
            Ui.Press(main.F3, 1, 10);
            Ui.Pump(() => Form.ActiveForm == main.F11);
            Assert.False(none.Checked);
            // Clearing the password needs confirmation; answering Yes must leave the box checked.
            d = Ui.Answer(DialogResult.Yes);
            Click(none);
            Assert.True(d.Seen && none.Checked);
            Ui.Press(main.F11, 0);
            Ui.Pump(() => Ui.Shown(main.F3));
            main.F3.Close();
            Ui.Pump(() => Ui.Shown(main.F2));
            // Byte 241 is back to 0, and the wallet must now open straight into F3 without asking.
            Assert.Equal(0, File.ReadAllBytes(path)[241]);
            Ui.Activate(main, "pw");
            Ui.Pump(() => Ui.Shown(main.F3));
        }

        [Fact]
        public void LockRemembersTheWalletAndClosingGoesBackToChooser()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("work");
            AddCard(main, "Locked");
            Ui.Press(main.F3, 0);
            // Locking disposes the main form and stores the wallet path in the registry value
            // DataFile; the next Ui.Start must reopen that wallet with its card.
            Assert.True(main.IsDisposed);
            Assert.Equal(main.WorkFileName, (string)Registry.GetValue(Ui.RegistryKey, "DataFile", ""));

            main = Ui.Start();
            Assert.True(Ui.Shown(main.F3));
            Assert.Equal("Locked", main.dataSet11.Cards[0].s_Name);
            AddCard(main, "Closed");
            main.F3.Close();
            Ui.Pump(() => Ui.Shown(main.F2) && !Ui.Shown(main.F3));
            // Closing instead of locking clears WorkFileName, and the card added after the restart
            // must be saved as well, which gives a count of two.
            Assert.Equal("", main.WorkFileName);
            Ui.Activate(main, "work");
            Ui.Pump(() => Ui.Shown(main.F3));
            Assert.Equal(2, main.dataSet11.Cards.Count);
        }

        [Fact]
        public void OldVersionOneWalletIsConvertedWhenOpened()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("old");
            DataSet1 ds = main.dataSet11;
            int card = AddCard(main, "Bank").ID;
            // This card points to group 999, which does not exist; after the conversion it must
            // belong to the first group.
            int lost = ds.Cards.AddCardsRow(1, 999, "Lost", "", 11, true, false, false, false, false, 0, 14, 0, "").ID;
            // Five field rows that the conversion must cut down: the rows for 200 and 4242 and the
            // first of the two 105 rows must go, and only "kept" and "last" stay.
            ds.CardReq.AddCardReqRow(card, 100, "kept");
            ds.CardReq.AddCardReqRow(card, 200, "other template");
            ds.CardReq.AddCardReqRow(card, 105, "double");
            ds.CardReq.AddCardReqRow(card, 105, "last");
            ds.CardReq.AddCardReqRow(4242, 100, "no card");
            // With FileVersion set to 1, the close writes 1 at byte 240, as an old file would
            // have.
            main.FileVersion = 1;
            main.F3.Close();
            Ui.Pump(() => Ui.Shown(main.F2));
            Assert.Equal(1, File.ReadAllBytes(Path.Combine(Ui.Home, "old.cwl"))[240]);

            Ui.Activate(main, "old");
            Ui.Pump(() => Ui.Shown(main.F3));
            Assert.Equal(2, main.FileVersion);
            // Deleted rows stay in a DataTable until their changes are accepted, so rows whose
            // RowState is Deleted are filtered out before the values are compared.
            string[] values = ds.CardReq.Cast<DataSet1.CardReqRow>().Where(r => r.RowState != System.Data.DataRowState.Deleted).Select(r => r.s_Value).ToArray();
            Assert.Equal(new[] { "kept", "last" }, values);
            Assert.Equal(ds.CardGroups[0].ID, ds.Cards.FindByID(lost).i_Group);
            main.F3.Close();
            Ui.Pump(() => Ui.Shown(main.F2));
            // The converted wallet is written back as version 2 when it is closed.
            Assert.Equal(2, File.ReadAllBytes(Path.Combine(Ui.Home, "old.cwl"))[240]);
        }

        [Fact]
        public void FirstStartAfterInstallMovesTheInstallersWallet()
        {
            Ui.Reset();
            // The installer's wallet is looked for as TalvaNor.001 next to the program's assembly.
            string installed = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "TalvaNor.001");
            try
            {
                Form1 main = Ui.Start();
                // A genuine saved wallet is created first and moved into place, so the file found
                // at start is a valid one.
                Ui.SaveAs(Path.Combine(Ui.Home, "seed.cwl"));
                Ui.Press(main.F2, 0);
                File.Move(Path.Combine(Ui.Home, "seed.cwl"), installed);
                Ui.Reset();
                // The registry value named 03 is set to 1 before the start that must pick up the
                // installed file.
                Registry.SetValue(Ui.RegistryKey, "03", 1);
                main = Ui.Start();
                Assert.True(Ui.Shown(main.F3));
                // The file is moved, not copied: it is gone from the assembly folder, exists as
                // TalvaNor.cwl in DataFolder and opens with the root named TalvaNor.
                Assert.False(File.Exists(installed));
                Assert.True(File.Exists(Path.Combine(Ui.DataFolder, "TalvaNor.cwl")));
                Assert.Equal("TalvaNor", Tree(main)[0]);
            }
            finally { File.Delete(installed); }
        }

        [Fact]
        public void DesignerUtilAnswersForTheRunningRuntime()
        {
            // Builds the upper-case hex public key token of the assembly that defines int.
            string token = string.Concat(typeof(int).Assembly.GetName().GetPublicKeyToken().Select(b => b.ToString("X2")));
            // FullName ends with the token, so upper-casing it lets the hex strings compare.
            Assert.EndsWith(token, typeof(int).Assembly.FullName.ToUpper());
            // The test knows only these two tokens and fails on any other; each DesignerUtil must
            // report design time for the first one and run time for the second.
            bool design = token == "B77A5C561934E089", run = token == "969DB8053D3322AC";
            Assert.True(design || run, "unknown runtime " + typeof(int).Assembly.FullName);
            Assert.Equal(design, DataSet1Util.DesignerUtil.IsDesignTime());
            Assert.Equal(run, DataSet1Util.DesignerUtil.IsRunTime());
            Assert.Equal(design, DataSet2Util.DesignerUtil.IsDesignTime());
            Assert.Equal(run, DataSet2Util.DesignerUtil.IsRunTime());
        }

        internal static string[] Tree(Form1 main)
        {
            NewListBox tree = (NewListBox)Ui.Field(main.F3, "NewListBox");
            // The list box holds two items per line, and the odd-index item is the line's name.
            return tree.Items.Cast<object>().Where((o, i) => i % 2 == 1).Select(o => o.ToString()).ToArray();
        }

        internal static DataSet1.CardsRow AddCard(Form1 main, string name)
        {
            // Adds a card to the first group with fixed column values and returns the row, so
            // callers can read its ID.
            return main.dataSet11.Cards.AddCardsRow(1, main.dataSet11.CardGroups[0].ID, name, "", 11, true, false, false, false, false, 0, 14, 0, "");
        }

        /// <summary>Runs the action, answering every message box it shows with OK; returns their texts.</summary>
        internal static System.Collections.Generic.List<string> AnswerAll(Action act)
        {
            var texts = new System.Collections.Generic.List<string>();
            // A WinForms Timer ticks on the UI thread, so it still runs inside the modal loop a
            // message box opens and can close that box.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Only a visible modal form that has no DialogResult yet is taken, so a box that
                // is already answered is not read twice.
                Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
                if (m == null) return;
                texts.Add((string)Ui.Field(m, "msgbox_text"));
                // Setting DialogResult on a modal form ends its modal loop and returns OK to the
                // code that showed it.
                m.DialogResult = DialogResult.OK;
            };
            t.Start();
            // Disposing the timer in finally stops the ticks even when the action throws.
            try { act(); } finally { t.Dispose(); }
            return texts;
        }

        private static void Click(Control c)
        {
            // OnClick is protected, so it is called through reflection to raise Click; DoEvents
            // then lets the queued work run.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
