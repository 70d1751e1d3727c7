/*
 * Logs a user in and then checks the license before the main application may start. The login
 * handler encrypts the password, asks the data layer to check the name and password, reports the
 * client's biometric device details to a license web service, and stores the returned block
 * status. It then applies the trial or full license rules, and may run an automatic database
 * backup. Last, it publishes the user and license details through shared static holders and starts
 * leave crediting. A loading window stays open during the slow steps and is closed on every exit
 * path.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using pelteLin.DownloadUpdate;
using System.Configuration;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library.ClassObj;
using pelteLin_Library;
using Data_Access_Layler = pelteLin_Library.Data_Access_Layler;
using TorroTec;
using System.Threading.Tasks;
using System.Diagnostics;

namespace pelteLin
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A missing IsOthers setting converts to false, so the default background and title are
        /// kept; when it is true, the image file must exist under the Images folder or loading the
        /// form throws.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["IsOthers"]))
            {
                this.BackgroundImage = System.Drawing.Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "Images\\Others_Login.jpg");
                this.Text = "Login";
            }
        }

        /// <summary>
        /// Each early return leaves the form open so the user can try again or fix the license.
        /// Only the full path reaches Close, which hands control to whatever shows the main window
        /// once this dialog is gone.
        /// </summary>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            LoginDAL objLogin = new LoginDAL();
            SystemUser objSystemUser = new SystemUser();
            MasterDetail objMasterDetail = new MasterDetail();

            objSystemUser.LoginName = txt_Login.Text;
            // UserLogin gets the encrypted form of the password, never the typed text.
            objSystemUser.LoginPassword = CommonFunction.Encrypt(txt_Password.Text);
            LoadingWindow objLoad = new LoadingWindow();
            objLoad.Show();
            // Lets the loading window paint before the blocking database call below.
            Application.DoEvents();

            string strMessage = objLogin.UserLogin(ref objSystemUser,ref objMasterDetail,false,false);
            // A non-empty message means the login query itself failed; it is shown and nothing
            // else runs.
            if (strMessage != "")
            {
                objLoad.Close();
                MessageBox.Show(strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DatabaseGlobal.strLogedInUserCompanyIds = "";
            // UserLogin takes the user by ref, so it can replace it; a null result counts as a
            // wrong name or password (else branch).
            if (objSystemUser != null)
            {
                // Any exception from the web service ends this block early, and login goes on to
                // the local license checks with the stored AppStatus left as it was.
                try
                {
                    Application.DoEvents();
                    WebService1 obj = new WebService1();
                    // Timeout is in milliseconds, so each service call waits up to 14 seconds.
                    obj.Timeout = 14000;
                    obj.Url = "http://license.example/elicense/webservice1.asmx";
                    objMasterDetail.Version = objMasterDetail.Version.Replace("Identix", "SmartOffice");

                    string PopupNotificationURL = "";
                    PopupNotificationURL = obj.PayrollNotification_URL();
                    if (!string.IsNullOrWhiteSpace(PopupNotificationURL))
                    {
                        frm_PayrollNotification objPayrollNotification = new frm_PayrollNotification();
                        objPayrollNotification.PopupNotificationURL = PopupNotificationURL;
                        objPayrollNotification.ShowDialog();
                    }
                    SettingsDAL objsetting = new SettingsDAL();
                    ClientBiometricInfo objClientBiometricInfo = new LicenseDAL().GetClientBiometricInfoDetails();

                    // The counts and serial numbers come from the local database and are sent with
                    // the activation code and key. The service's string reply decides the stored
                    // AppStatus.
                    string strResult = obj.InsertClientBiometriDetailsWithBlockStatus(objMasterDetail.Activationcode, objMasterDetail.LiecenceKey, objClientBiometricInfo.BMXDeviceCount, objClientBiometricInfo.SSLDevCount, objClientBiometricInfo.GKTechDevCount, objClientBiometricInfo.ServerURL, objClientBiometricInfo.AllSerialNumber, objClientBiometricInfo.BMXDeviceSerialNumber, objClientBiometricInfo.SSLSerialNumber, objClientBiometricInfo.GKTechSerialNumber);

                    if (strResult == "true")
                        objsetting.UpdateSettingsScaler("SMSSettings", "AppStatus", "1", "");
                    else
                        objsetting.UpdateSettingsScaler("SMSSettings", "AppStatus", "0", "");

                    // The block decision is read back from settings rather than taken from
                    // strResult, so it reflects the value just written, or an older one if the
                    // write was skipped.
                    if (objsetting.GetBlockAppStatus() == "1")
                    {
                        objLoad.Close();
                        MessageBox.Show("Since the License Key has been reissued for the other Activation Code on behalf of this Activation Code So, the Activation Code  " + objMasterDetail.Activationcode + " has been blocked to use more than 500 Employees or 10 Devices.", "Block Activation Code", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception Ex)
                {
                }
                objLoad.Close();
                // The license details are stored in the shared static holder before the checks, so
                // forms such as frmEditLicense opened below can read them.
                Data_Access_Layler.User.objMasterDetail = objMasterDetail;
                // Only an unexpired trial takes this branch; an expired trial falls to the
                // full-license checks in the else branch.
                if (objMasterDetail.IsTrialVersion && objMasterDetail.ExpiredDate > DateTime.Now)
                {
                    if (!objMasterDetail.IsValidEmployeeCount)
                    {
                        MessageBox.Show("Employee count or Device count is exceeding than number of default count.", "Trial Version-License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                        return;
                    }
                    else if (!objMasterDetail.IsValidDeviceCount)
                    {
                        MessageBox.Show("Employee count or Device count is exceeding than number of default count.", "Trial Version-License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                        return;
                    }

                    // Example: ExpiredDate is 5 days away, so the count is 5, the reminder shows
                    // (≤7), the edit form does not (>2), and login continues. At 1 day, both show
                    // and login still continues. Above 365, login stops.
                    int LeftDaysCount= Convert.ToInt16(CommonFunction.DateDiff(DateInterval.Day, DateTime.Now, objMasterDetail.ExpiredDate));
                    if (LeftDaysCount <= 7)
                    {
                        MessageBox.Show("You are using trial version. Please update the license key." + Environment.NewLine + LeftDaysCount.ToString() + " days are remaining.", "License Key", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (LeftDaysCount <= 2)
                    {
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                    }
                    else if (LeftDaysCount > 365)
                    {
                        MessageBox.Show("License key is not valid. Please update the genuine license key.", "License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                        return;
                    }
                }
                else
                {
                    // The checks run in order and only the first failing one is reported; each one
                    // opens the license editor and stops the login.
                    if (!objMasterDetail.IsValidLicenseKey)
                    {
                        MessageBox.Show("License key is not valid. Please update the genuine license key.", "License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                        return;
                    }
                    else if (!objMasterDetail.IsValidEmployeeCount)
                    {
                        MessageBox.Show("Employee count is exceeding than number of licensed employee.", "License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                        return;
                    }
                    else if (!objMasterDetail.IsValidDeviceCount)
                    {
                        MessageBox.Show("Device count is exceeding than number of licensed employee.", "License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                        return;
                    }
                    else if (objMasterDetail.IsAttendanceLicenseExpired)
                    {
                        MessageBox.Show("Your License has been expired. Please renew it.");
                        frmEditLicense objfmrv = new frmEditLicense();
                        objfmrv.ShowDialog();
                        return;
                    }
                }
                // Written onto the shared holder set above, so that assignment must come first.
                Data_Access_Layler.User.objMasterDetail.OptionalHolidayType = objLogin.GetOptionalHolidayType();
                try
                {
                    // A failed backup only warns; login still completes.
                    TakeDatabaseBackup();
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Execution continues after Close, so the shared user state below is set after the
                // form has begun closing.
                Close();

                Data_Access_Layler.User.objSystemUser = objSystemUser;
                // Credits leave by default when the setting is absent; a present value must parse
                // as a boolean or Convert throws.
                bool IsCreditLeaveAtLogin = true;
                if (ConfigurationManager.AppSettings["IsCreditLeaveAtLogin"] != null)
                {
                    IsCreditLeaveAtLogin = Convert.ToBoolean(ConfigurationManager.AppSettings["IsCreditLeaveAtLogin"]);
                }
                PartnerDAL objPartnerDAL = new PartnerDAL();
                objPartnerDAL.SaveLMSFirsttimeLogin();
                objPartnerDAL.GetPartnerDetails();
                objPartnerDAL.GetLMSLoginEmail();
                objPartnerDAL.GetEndUserEmail();
                objPartnerDAL.GetLMSFirstTimeLogin();

                if (objMasterDetail.TotalEmployeeCount > 12000)
                {
                    // The flag is true when no process with that name exists, so the external
                    // crediting program is started only if it is not already running.
                    bool IsProcessRunning = (System.Diagnostics.Process.GetProcessesByName("ConsoleAppLeaveAutoCredit").Length == 0);
                    if (IsProcessRunning)
                    {
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                        startInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "ConsoleAppLeaveAutoCredit.exe";
                        try
                        {
                            System.Diagnostics.Process.Start(startInfo);
                        }
                        catch (Exception Ex) { }
                    }
                }
                else
                {
                    if (IsCreditLeaveAtLogin)
                    {
                        // The task runs on a worker thread and login does not wait for it; any
                        // exception inside it is dropped.
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                    EmployeeLeaveEntryDAL objEmployeeLeaveEntry = new EmployeeLeaveEntryDAL();
                                    objEmployeeLeaveEntry.CreditEmployeeLeaveBalance(0);
                            }
                            catch (Exception Ex) { }
                        });
                        
                    }
                }

                // A non-admin user with company IDs is limited to those companies; otherwise the
                // empty value set earlier means no company filter.
                if (!Convert.ToBoolean(Data_Access_Layler.User.objSystemUser.IsAdmin) && Data_Access_Layler.User.objSystemUser.strCompanyIds != "")
                {                   
                    DatabaseGlobal.strLogedInUserCompanyIds = objSystemUser.strCompanyIds;
                }
                DatabaseGlobal.IsLoginUserAdmin = Convert.ToBoolean(Data_Access_Layler.User.objSystemUser.IsAdmin);
                objLoad.Close();
            }
            else
            {
                // This pair only adds a notice about the changed default credentials before the
                // usual error.
                if (txt_Login.Text == "torrania" && txt_Password.Text == "torrania")
                {
                    MessageBox.Show("Default Login Name password has been changed to username - smart & password - smart");
                }
                objLoad.Close();
                MessageBox.Show("Please enter valid LoginName and Password", "Login Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Backs up the database when auto backup is on and at least BackupDays days have passed
        /// since LastBackUpDate, then records today as the new backup date.
        /// </summary>
        private void TakeDatabaseBackup()
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            MasterDetail objMasterDetail = objSettingsDAL.GetMasterSettingsDetails("");
            DatabaseSettingsDAL objDAL = new DatabaseSettingsDAL();
            string databaseVersion = objDAL.GetDatabaseType();
            if (Convert.ToBoolean(objMasterDetail.IsAutoBackUp))
            {
                // With no recorded date, the last backup is taken as 7 days ago, so any BackupDays
                // of 7 or less triggers a backup now.
                if (objMasterDetail.LastBackUpDate == "")
                {
                    objMasterDetail.LastBackUpDate = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
                }
                // Example: BackupDays is 3 and the last backup was 4 days ago; 4 ≥ 3, so a backup
                // runs.
                if (CommonFunction.DateDiff_int(DateInterval.Day,
                    objMasterDetail.LastBackUpDate, DateTime.Now.ToString("yyyy-MMM-dd"))
                    >= Convert.ToInt16(objMasterDetail.BackupDays))
                {
                    if (databaseVersion.Equals("MS Access"))
                    {
                        string strSourcePath = objDAL.GetMsAccessDBPath();
                        // The file name holds only the date, so a second backup on the same day
                        // overwrites the first.
                        string strBackUpPath = objMasterDetail.AutoBackuppath + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".mdb";
                        System.IO.File.Copy(strSourcePath, strBackUpPath, true);
                    }
                    else if (databaseVersion.Equals("SQL Server"))
                    {
                        string strBackUpPath = objMasterDetail.AutoBackuppath + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".bak";
                        // The database is shrunk before the SQL Server backup file is written to
                        // the configured path.
                        objDAL.ShrinkDatabase();
                        objDAL.BackupSQLServerDatabase(strBackUpPath);
                    }
                    // The date is updated after either backup type, and also when the type matches
                    // neither, in which case no file is written.
                    Hashtable htUpdate = new Hashtable();
                    htUpdate.Add("LastBackUpDate", DateTime.Now.ToString("yyyy-MMM-dd"));
                    objSettingsDAL.UpdateSettings(htUpdate, "MasterSettings");
                }
            }
        }

        /// <summary>
        /// Opens the database settings modally so the connection can be changed before logging in.
        /// </summary>
        private void lnk_DatabaseSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frm_DatabaseSettings objDBSettings = new frm_DatabaseSettings();
            objDBSettings.ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Exits the whole application, not just this form; as the form's CancelButton, Escape
            // triggers it too.
            Application.Exit();
        }
    }
}
