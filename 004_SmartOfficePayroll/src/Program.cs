using System;
using System.Windows.Forms;
using TorroTec.DataAccessLayer;
using TorroTec.Models;

namespace SmartOfficePayroll
{
    static class Program
    {
        /// <summary>
        /// The attendance suite starts this program with the logged-in user's login name. That
        /// user's admin flag and companies, and the last created payroll month, are set in
        /// LoginModule before the main window opens.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SystemUser objSystemUser = new SystemUser();
            objSystemUser.CompanyIds = new System.Collections.ArrayList();
            if (args.Length > 0)
            {
                new TestManagement().GetPermission(objSystemUser, args[0]);
            }
            LoginModule.IsAdmin = objSystemUser.IsAdmin;
            LoginModule.CompanyIds = objSystemUser.strCompanyIds;
            LoginModule.SelectedPayrollMonth = new PRoll_MonthManagement().GetLastMonthOfCreatedPayrollMonth().ToString("MMM-yyyy");

            Application.Run(new frmMain());
        }
    }
}
