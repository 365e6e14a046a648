using System;
using System.Windows.Forms;

namespace CALDEREN
{
    static class Program
    {
        /// <summary>
        /// Start of the program: the menu (MainSelection) with the command line arguments
        /// ("-iolink" or "-modbus" open that window at once).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainSelection(args));
        }
    }
}
