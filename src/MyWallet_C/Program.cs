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
            // Runs the message loop until Form1 closes.
            Application.Run(new Form1());
        }
    }
}
