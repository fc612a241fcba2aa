using System;
using System.Windows.Forms;

namespace SQutiLGUI
{
    static class Program
    {
        /// <summary>
        /// The main window, reached by controls that open tabs in it (ctlReferences).
        /// </summary>
        public static frmMain fMain;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            fMain = new frmMain();
            Application.Run(fMain);
        }
    }
}
