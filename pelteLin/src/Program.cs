using System;
using System.Windows.Forms;
using log4net.Config;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    static class Program
    {
        /// <summary>
        /// frmLogin closes itself once the login passes and sets User.objSystemUser; only then the
        /// main window opens.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new frmLogin().ShowDialog();
            if (User.objSystemUser != null)
            {
                Application.Run(new frmMain());
            }
        }
    }
}
