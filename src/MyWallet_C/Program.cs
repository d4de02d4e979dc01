using System;
using System.Windows.Forms;

namespace MyWallet_C
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.AddMessageFilter(new HelpKeyFilter());
            // Runs the message loop until Form1 closes.
            Application.Run(new Form1());
        }
    }

    /// <summary>
    /// The device turns F1 into a help request that reaches the HelpRequested of the form with the
    /// focus; Mono does so only when the form itself has the focus, so this filter does it when a
    /// control of the form has it.
    /// </summary>
    internal class HelpKeyFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN || (Keys)(int)m.WParam != Keys.F1)
                return false;
            Control Focused = Control.FromHandle(m.HWnd);
            Form Target = Focused == null ? null : Focused.FindForm();
            if (Target == null || Target == Focused)
                return false;
            typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Target, new object[] { new HelpEventArgs(Control.MousePosition) });
            return true;
        }
    }
}
