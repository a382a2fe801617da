using FileSystem.Replication.Server.Forms;
using System;
using System.Windows.Forms;

namespace FileSystem.Replication.Server
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Returns when MainForm closes.
            Application.Run(new MainForm());
        }
    }
}
