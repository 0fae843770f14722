using System;
using System.Windows.Forms;

namespace HeatMap
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Standard WinForms start-up: visual styles and GDI+ text rendering are set before any
            // form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HeatMap());
        }
    }
}
