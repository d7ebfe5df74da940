using System;
using System.Windows.Forms;

namespace HerbertDotNet.Visualizer
{
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application. MainForm_Load reads the command line itself.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
