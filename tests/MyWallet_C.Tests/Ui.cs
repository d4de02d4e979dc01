using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyWallet_C.Tests
{
    /// <summary>
    /// Drives the program as a user would: starts Form1 as Program.Main does, pumps the message
    /// loop until a screen shows, presses menus, and answers message boxes.
    /// </summary>
    internal static class Ui
    {
        public static string Home
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        public static string DataFolder
        {
            get { return Path.Combine(Home, "TalvaNor"); }
        }

        public const string RegistryKey = "HKEY_LOCAL_MACHINE\\Software\\TalvaNor";

        /// <summary>
        /// Closes what the previous test left, forgets the remembered wallet and removes the
        /// wallet files, so each test starts like a first start.
        /// </summary>
        public static void Reset()
        {
            // An answer that a failed test left waiting must not answer the next test's dialogs.
            foreach (System.Windows.Forms.Timer t in Answers) t.Dispose();
            Answers.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // The lock file that Form1 holds open would refuse the next start.
                if (f is Form1 && ((Form1)f).TempWriteFile != null) ((Form1)f).TempWriteFile.Close();
                f.Dispose();
            }
            try { Registry.LocalMachine.DeleteSubKeyTree("Software\\TalvaNor"); } catch (Exception) { }
            foreach (string file in Directory.GetFiles(Home, "*.cwl", SearchOption.AllDirectories))
                File.Delete(file);
        }

        /// <summary>
        /// Exceptions that escaped an event handler into the message loop, where the program
        /// would show an error box; Pump fails the test with the first of them.
        /// </summary>
        public static readonly System.Collections.Generic.List<Exception> LoopErrors = new System.Collections.Generic.List<Exception>();

        static Ui()
        {
            Application.ThreadException += (s, e) => LoopErrors.Add(e.Exception);
        }

        public static Form1 Start()
        {
            LoopErrors.Clear();
            Form1 main = new Form1();
            main.Show();
            Pump(() => Shown(main.F2) || Shown(main.F3) || Shown(main.F12));
            Wait(Shown(main.F2) ? (Form)main.F2 : Shown(main.F3) ? (Form)main.F3 : main.F12);
            return main;
        }

        /// <summary>
        /// Makes a wallet with "New" in the chooser and opens it from the list, as a user does;
        /// returns with the tree shown.
        /// </summary>
        public static Form1 OpenNewWallet(string name)
        {
            Form1 main = Start();
            SaveAs(Path.Combine(Home, name + ".cwl"));
            Press(main.F2, 0);
            Activate(main, name);
            Wait(main.F3);
            return main;
        }

        /// <summary>
        /// Activates the named wallet in the chooser's list, as a double-click does.
        /// </summary>
        public static void Activate(Form1 main, string name)
        {
            // A user's double-click in the list makes the chooser the active window first.
            Wait(main.F2);
            ListView list = (ListView)((Control)Field(main.F2, "documentList1")).Controls[0];
            Pump(() => list.Items.Cast<ListViewItem>().Any(i => i.Text == name));
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == name);
            item.Selected = true;
            item.Focused = true;
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Waits until the form is shown and is the window system's active window, so that its
        /// Activated has run, and then for the condition. Mono's Form.ActiveForm is often null
        /// here, and the window manager may leave a form that was shown while another hid
        /// inactive; then the form is activated as a user's tap on it would.
        /// </summary>
        public static void Wait(Form f, Func<bool> done = null)
        {
            MethodInfo active = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("GetActive", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            Pump(() => Shown(f));
            DateTime tap = DateTime.Now.AddMilliseconds(300);
            Pump(delegate
            {
                if ((IntPtr)active.Invoke(null, null) == f.Handle) return done == null || done();
                if (DateTime.Now > tap)
                {
                    f.Activate();
                    tap = DateTime.Now.AddMilliseconds(500);
                }
                return false;
            });
        }

        public static bool Shown(Form f)
        {
            return f != null && f.Visible;
        }

        /// <summary>
        /// Runs the message loop until the condition holds, failing after five seconds.
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!until())
            {
                if (LoopErrors.Count > 0) throw new Exception("error in the message loop", LoopErrors[0]);
                Assert.True(DateTime.Now < end, "timed out waiting for the screen");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            if (LoopErrors.Count > 0) throw new Exception("error in the message loop", LoopErrors[0]);
        }

        public static void Press(Form f, params int[] path)
        {
            Menu.MenuItemCollection items = f.Menu.MenuItems;
            for (int i = 0; i < path.Length - 1; i++) items = items[path[i]].MenuItems;
            items[path[path.Length - 1]].PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// What a dialog showed: its caption and, for a message box, its text.
        /// </summary>
        public class Dialog
        {
            public bool Seen;
            public string Caption;
            public string Text;
        }

        /// <summary>
        /// Answers the next modal dialog (a message box or a file dialog) with the result, or with
        /// the given action, once it shows.
        /// </summary>
        private static readonly System.Collections.Generic.List<System.Windows.Forms.Timer> Answers = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

        public static Dialog Answer(DialogResult result, Action<Form> act = null)
        {
            Dialog d = new Dialog();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            Answers.Add(t);
            t.Interval = 50;
            t.Tick += delegate
            {
                Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (m == null) return;
                t.Stop();
                t.Dispose();
                d.Seen = true;
                d.Caption = m.Text;
                FieldInfo text = m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null) d.Text = (string)text.GetValue(m);
                if (act != null) act(m); else m.DialogResult = result;
            };
            t.Start();
            return d;
        }

        /// <summary>
        /// Answers the next save dialog by typing the path as the file name and pressing Save.
        /// </summary>
        public static Dialog SaveAs(string path)
        {
            return Answer(DialogResult.OK, delegate (Form m)
            {
                Control[] all = Controls(m).ToArray();
                all.OfType<ComboBox>().First(c => c.Text == "").Text = path;
                all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
        }

        public static System.Collections.Generic.IEnumerable<Control> Controls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Controls(x)) yield return y;
            }
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }
    }
}
