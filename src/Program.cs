using System;
using System.Windows.Forms;

namespace Lormevex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any window is created, or controls keep the
            // classic look.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the main form closes, so Main ends when that form does.
            Application.Run(new MainApplication());
        }
    }
}
