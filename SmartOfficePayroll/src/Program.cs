using System;
using System.Windows.Forms;
using TorroTec;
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

            // The licence check of the attendance login (frmLogin), on LoginDAL's figures: an
            // unexpired trial within its counts, or a valid key with the counts in range and the
            // licence not expired; and the payroll licence not expired. Otherwise nothing opens.
            pelteLin_Library.ClassObj.MasterDetail objMasterDetail = new pelteLin_Library.ClassObj.MasterDetail();
            new pelteLin_Library.Data_Access_Layler.LoginDAL().CheckLicenseKey(ref objMasterDetail);
            string strMessage = "";
            if (objMasterDetail.IsTrialVersion && objMasterDetail.ExpiredDate > DateTime.Now)
            {
                if (!objMasterDetail.IsValidEmployeeCount || !objMasterDetail.IsValidDeviceCount)
                    strMessage = "Employee count or Device count is exceeding than number of default count.";
                else if (CommonFunction.DateDiff(DateInterval.Day, DateTime.Now, objMasterDetail.ExpiredDate) > 365)
                    strMessage = "License key is not valid. Please update the genuine license key.";
            }
            else if (!objMasterDetail.IsValidLicenseKey)
                strMessage = "License key is not valid. Please update the genuine license key.";
            else if (!objMasterDetail.IsValidEmployeeCount)
                strMessage = "Employee count is exceeding than number of licensed employee.";
            else if (!objMasterDetail.IsValidDeviceCount)
                strMessage = "Device count is exceeding than number of licensed employee.";
            else if (objMasterDetail.IsAttendanceLicenseExpired)
                strMessage = "Your License has been expired. Please renew it.";
            if (strMessage == "" && objMasterDetail.IsPayrollLicenseExpired)
                strMessage = "Your License has been expired. Please renew it.";
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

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
