using System;
using System.Windows.Forms;

namespace MyGarage
{
    /// <summary>
    /// The program's start.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Regional settings and labels must be in place before any vehicle is read.
            General.Startup.DoStartup();
            Application.Run(new Forms.MainForm());
        }
    }
}
