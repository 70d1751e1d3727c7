/*
 * Lets an operator pick attendance devices and employees and then write employee records (name,
 * password, card number, privilege and fingerprint templates) to each chosen device through the
 * AnvizNew calls, or delete those employees from it. On load the filter combos are filled from
 * ListDAL, then PopulateDataGrids turns the current filter choices into two filter expressions and
 * refills the device grid and the employee grid. PopulateEmployees merges each employee's bio rows
 * into one grid row, packing the fingerprint templates and their indexes into '*'-separated
 * strings. Upload and delete go through the checked devices in grid order: TestConnection
 * registers the device, the per-user calls run, and CKT_Disconnect closes the connection before
 * the next device starts. Progress is written to the device row's unbound Status cell.
 */
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using TimeAttendance;
using log4net;
using System.Configuration;

namespace pelteLin
{
    public partial class frmUploadUsersTodevice_Anviz : Form
    {

        #region Declarations
        int ReaderNo;
        int[] IDS;
        string ReaderIpAddress;
        AnvizNew.CLOCKINGRECORD clocking;
        /// <summary>
        /// Declare a logging
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Rebuilt from scratch on every PopulateDataGrids call and passed to DataGridDAL as the
        /// device filter.
        /// </summary>
        string DeviceFilterExpression = string.Empty;
        /// <summary>
        /// Built alongside DeviceFilterExpression and used for both the Employees and EmployeesBio
        /// queries, so the two tables are filtered the same way.
        /// </summary>
        string EmployeeBioFilterExpression = string.Empty;
        /// <summary>
        /// Replaced by each PopulateEmployees call and bound to dg_EmployeesBio; its column names
        /// match the grid columns' DataPropertyName values.
        /// </summary>
        DataTable objEmployeeBioDatatable;
        /// <summary>
        /// Filled from the EmployeeCustomText app setting in SetCustomText.
        /// </summary>
        string EmployeeCustomText = "";

        #endregion

        #region Native Functions
        // AnvizNew.RtlMoveMemory()
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern bool RtlMoveMemory(ref AnvizNew.CLOCKINGRECORD Destination, int Source, int Length);
        /// <summary>
        /// Each overload copies Length bytes from a raw address, passed as an int, into the given
        /// struct, int or byte array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern bool RtlMoveMemory(ref AnvizNew.PERSONINFO Destination, int Source, int Length);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]

        public static extern bool RtlMoveMemory(ref AnvizNew.PERSONINFOEX Destination, int Source, int Length);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern bool RtlMoveMemory(ref int Destination, int Source, int Length);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern bool RtlMoveMemory(byte[] Destination, int Source, int Length);

        /// <summary>
        /// Fills the SYSTEMTIME struct with the machine's local time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "GetLocalTime")]
        public static extern void GetLocalTime(ref AnvizNew.SYSTEMTIME lpSystemTime);
        // End AnvizNew.RtlMoveMemory()
        #endregion

        public frmUploadUsersTodevice_Anviz()
        {
            // Creates the controls and wires their events, including the Load handler below.
            InitializeComponent();
        }
        private void frmUploadUsersTodevice_Load(object sender, EventArgs e)
        {
            // With generation off, only the designer columns are shown, bound by DataPropertyName,
            // so any extra columns returned by the Device query stay hidden.
            dg_EmployeesBio.AutoGenerateColumns = false;
            DG_Devices.AutoGenerateColumns = false;

            // The combos must be filled before PopulateDataGrids, which reads their Text and
            // SelectedValue to build the filters.
            LoadCompany();
            LoadDepartment();
            LoadEmployeeLocation();
            LoadDeviceLocation();
            LoadDevices();
            PopulateDataGrids();

            SetCustomText();
            // Runs last so the permission result is the final state of the two action buttons.
            CheckPermissions();
        }
        /// <summary>
        /// Admins keep both buttons as the designer set them. For anyone else, both buttons are
        /// first disabled and then re-enabled only if the matching permission id is in the user's
        /// list, so a user with neither id can do neither action.
        /// </summary>
        private void CheckPermissions()
        {
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) == true)
            {
                btn_Upload.Enabled = false;
                btn_DeleteUsersFromDevice.Enabled = false;
                foreach (var item in User.objSystemUser.PermissionIds)
                {
                    if (item.ToString() == "199")  //Add Users
                    {
                        btn_Upload.Enabled = true;
                    }
                    if (item.ToString() == "200")  // Delete Users
                    {
                        btn_DeleteUsersFromDevice.Enabled = true;
                    }

                }
            }
        }
        private void SetCustomText()
        {
            // A missing app setting returns null, which leaves the label empty.
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            EmployeeCustomText = ConfigurationManager.AppSettings["EmployeeCustomText"];
            // string.Replace with a null replacement removes the matched text rather than
            // throwing, so a missing EmployeeCustomText setting deletes "Employee" from the title.
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);

            foreach (DataGridViewColumn item in dg_EmployeesBio.Columns)
            {
                // Renames matching column headers to the configured wording; a header without the
                // phrase is left unchanged.
                item.HeaderText = item.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                item.HeaderText = item.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            }
        }
        private void LoadEmployeeLocation()
        {
            // Each loader builds a new ListDAL and fills one combo by list key, passing the same
            // flags for all five lists.
            new ListDAL().GetItems_ComboBox("EmpLocation", drp_EmployeeLocation, "", true, false, "", false);
        }
        private void LoadCompany()
        {
            new ListDAL().GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
        }

        private void LoadDepartment()
        {
            new ListDAL().GetItems_ComboBox("Department", drp_Departments, "", true, false, "", false);
        }
        private void LoadDeviceLocation()
        {
            new ListDAL().GetItems_ComboBox("DeviceLocation", drp_FilterLocations, "", true, false, "", false);
        }
        private void LoadDevices()
        {
            new ListDAL().GetItems_ComboBox("Device", drp_FilterDevices, "", true, false, "", false);
        }

        /// <summary>
        /// Reads EmployeesBio and Employees with the same filter, plus unfiltered Company and
        /// CompanyDepartment tables used only to look up names. It then produces one row per
        /// distinct device code.
        /// </summary>
        public void PopulateEmployees(string filterExpression)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();
            DataTable objEmployeesBioDataTable = objDataGridDAL.getDataGridRecords("EmployeesBio", filterExpression, "", "", "");
            DataTable objEmployeesDataTable = objDataGridDAL.getDataGridRecords("Employees", filterExpression, "", "", "");
            DataTable objCompanyDataTable = objDataGridDAL.getDataGridRecords("Company", "", "", "", "");
            DataTable objDepartmentDataTable = objDataGridDAL.getDataGridRecords("CompanyDepartment", "", "", "", "");

            // Columns added by name only are string typed, so FPCount and IsFace are stored as
            // text, for example "2" and "False".
            objEmployeeBioDatatable = new DataTable();
            objEmployeeBioDatatable.Columns.Add("EmployeeCodeInDevice");
            objEmployeeBioDatatable.Columns.Add("EmployeeName");
            objEmployeeBioDatatable.Columns.Add("Company");
            objEmployeeBioDatatable.Columns.Add("Department");
            objEmployeeBioDatatable.Columns.Add("Privilege");
            objEmployeeBioDatatable.Columns.Add("DetailedPrivilege");
            objEmployeeBioDatatable.Columns.Add("FPCount");
            objEmployeeBioDatatable.Columns.Add("IsPassword");
            objEmployeeBioDatatable.Columns.Add("CardNumber");
            objEmployeeBioDatatable.Columns.Add("BioPassword");
            objEmployeeBioDatatable.Columns.Add("FPs");
            objEmployeeBioDatatable.Columns.Add("FPIndexes");
            objEmployeeBioDatatable.Columns.Add("IsFace");

            // ToTable(true, ...) returns distinct codes, so an employee code that appears in
            // several Employees rows still gives a single grid row, and the first matching row
            // supplies the name and ids.
            foreach (DataRow dr in objEmployeesDataTable.DefaultView.ToTable(true, "EmployeeCodeInDevice").Rows)
            {
                string EmployeeName = "";
                string Company = "";
                string Department = "";
                string EmployeeCodeInDevice = dr["EmployeeCodeInDevice"].ToString();
                // The code comes from this same table, so the lookup finds the row that produced
                // it.
                DataRow drCurrentEmployee = objEmployeesDataTable.Select("EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'").FirstOrDefault();
                EmployeeName = drCurrentEmployee["EmployeeName"].ToString();
                string EmployeeCode = drCurrentEmployee["EmployeeCode"].ToString();
                string CompanyId = drCurrentEmployee["CompanyId"].ToString();
                string DepartmentId = drCurrentEmployee["DepartmentId"].ToString();

                // An id with no matching company or department leaves that cell blank.
                DataRow objCompanyDR = objCompanyDataTable.Select("CompanyId=" + CompanyId).FirstOrDefault();
                DataRow objDepartmentDR = objDepartmentDataTable.Select("DepartmentId=" + DepartmentId).FirstOrDefault();

                if (objCompanyDR != null)
                {
                    Company = objCompanyDR["CompanySName"].ToString();
                }
                if (objDepartmentDR != null)
                {
                    Department = objDepartmentDR["DepartmentSName"].ToString();
                }

                DataRow objNewEmployeeRow = objEmployeeBioDatatable.NewRow();
                objNewEmployeeRow["EmployeeCodeInDevice"] = EmployeeCodeInDevice;
                // Every bio row for this employee, for example one row per enrolled finger.
                DataRow[] drArrayEmp = objEmployeesBioDataTable.Select("EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'");
                string fp = "";
                string IndexNos = "";
                int TotalFPCount = 0;
                int CountedFPCount = 0;
                string DetailedPrivilege = "";
                string Privilege = "";
                string CardNumber = "";
                string BioPassword = "";
                string IsPassword = "";
                bool isFace = false;
                List<int> BioIndexList = new List<int>();

                foreach (DataRow drCurrentEmployeeBio in drArrayEmp)
                {
                    // These three values are overwritten on each bio row, so the last row returned
                    // decides privilege, card and password.
                    Privilege = drCurrentEmployeeBio["Privilege"].ToString();
                    CardNumber = drCurrentEmployeeBio["CardNumber"].ToString();
                    BioPassword = drCurrentEmployeeBio["BioPassword"].ToString();
                    // Privilege "0" is shown as a common user; any other value, including empty,
                    // is shown as Administrator.
                    if (drCurrentEmployeeBio["Privilege"].ToString() == "0")
                    {
                        DetailedPrivilege = "Common User";
                    }
                    else
                    {
                        DetailedPrivilege = "Administrator";
                    }
                    // A null BioId is treated as index 0.
                    int BioId = drCurrentEmployeeBio["BioId"] == DBNull.Value ? 0 : Convert.ToInt32(drCurrentEmployeeBio["BioId"]);
                    // Only the first row for each BioId is used. It is counted only if its Bio
                    // text is non-empty. For example, rows with BioId 0 ("12$34$"), BioId 0 again,
                    // and BioId 6 with empty Bio give IndexNos "0*", fp "12$34$*" and a count of
                    // 1.
                    if (BioIndexList.IndexOf(BioId) < 0)
                    {
                        BioIndexList.Add(BioId);
                        if (drCurrentEmployeeBio["Bio"].ToString() != "")
                        {
                            TotalFPCount++;
                            CountedFPCount++;
                            // Both strings end with '*', and UploadUsers relies on that trailing
                            // separator when it splits them.
                            IndexNos = IndexNos + BioId + "*";
                            fp = fp + drCurrentEmployeeBio["Bio"].ToString() + "*";
                        }
                    }
                }
                // The row is kept if the employee has a fingerprint, a card or a password, or
                // always when the "bio details only" box is unchecked.
                if (TotalFPCount != 0 || !string.IsNullOrWhiteSpace(CardNumber) || !string.IsNullOrWhiteSpace(BioPassword) || !chk_ListEmployeesWithBioDetails.Checked)
                {
                    objNewEmployeeRow["EmployeeName"] = EmployeeName;
                    objNewEmployeeRow["Company"] = Company;
                    objNewEmployeeRow["Department"] = Department;
                    objNewEmployeeRow["Privilege"] = Privilege;
                    objNewEmployeeRow["DetailedPrivilege"] = DetailedPrivilege;
                    objNewEmployeeRow["FPCount"] = CountedFPCount;
                    // IsPassword and isFace are written as empty and false in this method.
                    objNewEmployeeRow["IsPassword"] = IsPassword;
                    objNewEmployeeRow["IsFace"] = isFace;
                    objNewEmployeeRow["CardNumber"] = CardNumber;
                    objNewEmployeeRow["BioPassword"] = BioPassword;
                    objNewEmployeeRow["FPs"] = fp;
                    objNewEmployeeRow["FPIndexes"] = IndexNos;
                    objEmployeeBioDatatable.Rows.Add(objNewEmployeeRow);
                }
            }
            // Setting a new DataSource replaces all rows in the employee grid.
            dg_EmployeesBio.DataSource = objEmployeeBioDatatable;
        }
        /// <summary>
        /// Binds Device records directly. The Status column has no DataPropertyName, so only
        /// SetGridStatusColumn puts text in it.
        /// </summary>
        public void PopulateDevices(string filterExpression)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();
            DataTable objSourceDataTable = objDataGridDAL.getDataGridRecords("Device", filterExpression, "", "", "");
            DG_Devices.DataSource = objSourceDataTable;
        }
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrids();
        }
        /// <summary>
        /// Each filter fragment ends in " and ". The device expression has its trailing "and" cut
        /// off. The employee expression is instead closed with "Employees.EmployeeId&gt;0", which
        /// uses up the last "and". Single quotes in text values are doubled.
        /// </summary>
        private void PopulateDataGrids()
        {
            DeviceFilterExpression = "";
            EmployeeBioFilterExpression = "";

            // Convert.ToInt32 returns 0 for a null SelectedValue, so a device combo with no
            // selection also means no device filter.
            if (Convert.ToInt32(drp_FilterDevices.SelectedValue) != 0)
            {
                DeviceFilterExpression = " DeviceId=" + drp_FilterDevices.SelectedValue.ToString() + " and ";
            }
            // A combo Text of "All" means no filter for that field.
            if (drp_FilterLocations.Text != "All")
            {
                DeviceFilterExpression = DeviceFilterExpression + " DeviceLocation='" + drp_FilterLocations.Text.Replace("'", "''") + "' and ";
            }
            if (drp_Company.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " CompanyId=" + drp_Company.SelectedValue + " and ";
            }
            if (drp_Departments.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " DepartmentId=" + drp_Departments.SelectedValue + " and ";
            }
            if (drp_EmployeeLocation.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Location='" + drp_EmployeeLocation.Text.Replace("'", "''") + "' and ";
            }
            // Non-admins with a company list only see devices of those companies or of company 0.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                DeviceFilterExpression = DeviceFilterExpression + " (Devices.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }
            // Every fragment ends with " and ", so the last "and" is always the trailing one. For
            // example, " DeviceId=3 and  DeviceLocation='Main' and " becomes " DeviceId=3 and
            // DeviceLocation='Main' ".
            if (DeviceFilterExpression.LastIndexOf("and") > 0)
            {
                DeviceFilterExpression = DeviceFilterExpression.Remove(DeviceFilterExpression.LastIndexOf("and"));
            }
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                EmployeeBioFilterExpression = " Employees.EmployeeCodeInDevice='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
            }
            if (txt_EmployeeName.Text.Trim() != "")
            {
                // Matches any employee name that contains the typed text.
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Employees.EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }

            // This condition is always present, so the employee filter is never empty.
            EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Employees.EmployeeId>0 ";

            PopulateDevices(DeviceFilterExpression);
            PopulateEmployees(EmployeeBioFilterExpression);
        }
        /// <summary>
        /// Devices are handled one at a time, in grid order. A device that fails to connect gets an
        /// error status and is skipped, and the loop goes on to the next one.
        /// </summary>
        private void btn_Upload_Click(object sender, EventArgs e)
        {
            int iCount = 0;
            foreach (DataGridViewRow DGVRow in DG_Devices.Rows)
            {
                // EditedFormattedValue also counts a checkbox the user has clicked but not yet
                // committed.
                if (Convert.ToBoolean(DGVRow.Cells["chk_clm"].EditedFormattedValue))
                {
                    iCount += 1;
                    if (TestConnection(DGVRow))
                    {
                        SetGridStatusColumn(DGVRow, "Uploading Begin...");
                        UploadUsers(DGVRow);
                        // Closes this device's connection before the next checked device is
                        // registered.
                        AnvizNew.CKT_Disconnect();
                    }
                }
            }
            if (iCount == 0)
            {
                MessageBox.Show("Please select at least one device.", "Upload User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when the connect call returns 1. Any other return value is shown in
        /// the Status cell, for example "Unable To Connect Error Code - .0". USB rows use
        /// FKAttendDLL with fixed arguments; all other rows use CKT_RegisterNet with the row's IP
        /// address.
        /// </summary>
        public bool TestConnection(DataGridViewRow objDataGridViewRow)
        {
            string IpAddress = objDataGridViewRow.Cells["IpAddress"].Value.ToString();
            string ConnectionType = objDataGridViewRow.Cells["ConnectionType"].Value.ToString();
            try
            {
                string CommKey = objDataGridViewRow.Cells["CommKey"].Value.ToString();
            }
            catch (Exception)
            {
            }
            int flag = 0;
            // Lets the window repaint and handle input while the connect call blocks the UI
            // thread.
            Application.DoEvents();
            if (ConnectionType == "USB")
            {
                Application.DoEvents();
                flag = FKAttendDLL.FK_ConnectUSB(1, 1261);
            }
            else
            {
                flag = AnvizNew.CKT_RegisterNet(0, IpAddress);
            }
            if (flag == 1)
            {
                Application.DoEvents();
                SetGridStatusColumn(objDataGridViewRow, "Connected Successfully.");
                return true;
            }
            else
            {
                Application.DoEvents();
                SetGridStatusColumn(objDataGridViewRow, "Unable To Connect Error Code - ." + flag.ToString());
                return false;
            }
        }
        /// <summary>
        /// Refresh repaints the grid straight away, because upload and delete run on the UI thread
        /// and would otherwise show only the final status.
        /// </summary>
        public void SetGridStatusColumn(DataGridViewRow objDataGridViewRow, String Status)
        {
            objDataGridViewRow.Cells["Status"].Value = Status;
            DG_Devices.Refresh();
        }

        /// <summary>
        /// For each checked employee with a device code, writes a PERSONINFO record and then, if
        /// that write succeeded, each stored fingerprint template. It keeps success and failure
        /// counters, and the final summary string replaces the per-user status messages.
        /// </summary>
        public void UploadUsers(DataGridViewRow objDataGridViewRow)
        {
            int uploadBioFailCount = 0;
            int uploadBioSuccessCount = 0;
            int uploadFaceFailCount = 0;
            int uploadFaceSuccessCount = 0;
            int uploadCardSuccessCount = 0;
            int uploadCardFailCount = 0;

            int SelectedCount = 0;

            foreach (DataGridViewRow objEmp in dg_EmployeesBio.Rows)
            {
                if (Convert.ToBoolean(objEmp.Cells["chk_AllEmp"].EditedFormattedValue))
                {
                    SelectedCount += 1;
                    string CardNumber = objEmp.Cells["CardNumber"].Value.ToString();
                    string BioPassword = objEmp.Cells["BioPassword"].Value.ToString();
                    string Privilege = objEmp.Cells["Privilege"].Value.ToString();
                    // A blank privilege is sent as 0.
                    if (Privilege == "")
                    {
                        Privilege = "0";
                    }
                    string EmployeeCodeInDevice = objEmp.Cells["EmployeeCodeInDevice"].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(EmployeeCodeInDevice))
                    {
                        string EmployeeName = objEmp.Cells["EmployeeName"].Value.ToString();
                        string FPs = objEmp.Cells["FPs"].Value.ToString();
                        // FPs and FPIndexes are split on the same '*' separator, so position i in
                        // each array refers to the same finger.
                        string[] FPvals = objEmp.Cells["FPs"].Value.ToString().Split('*');
                        string FPIndexes = objEmp.Cells["FPIndexes"].Value.ToString();
                        string[] Indexes = objEmp.Cells["FPIndexes"].Value.ToString().Split('*');

                        log.Info(DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss - ") + "Got CardNumber From Grid For EmployeeCodeInDevice-" + EmployeeCodeInDevice + " CardNumber-" + CardNumber);

                        AnvizNew.PERSONINFO personinfo = new AnvizNew.PERSONINFO();
                        byte[] BioPasswordByteArr = Encoding.ASCII.GetBytes(BioPassword);
                        // The name uses the system ANSI code page and the password uses ASCII.
                        byte[] EmpNameByteArr = Encoding.Default.GetBytes(EmployeeName);

                        // When the card number is blank, CardNo keeps its default of 0, and the
                        // card counters below ignore this user.
                        if (!string.IsNullOrWhiteSpace(CardNumber))
                        {
                            personinfo.CardNo = Convert.ToInt32(CardNumber);
                        }
                        // The name field is exactly 12 bytes. Longer names are cut, and shorter
                        // ones are padded with zero bytes; for example, "Ann" becomes three bytes
                        // followed by nine zeros.
                        personinfo.Name = new byte[12];
                        for (int i = 0; i < 12; i++)
                        {
                            if (i < EmpNameByteArr.Length)
                            {
                                personinfo.Name[i] = EmpNameByteArr[i];
                            }
                            else
                            {
                                personinfo.Name[i] = 0;
                            }
                        }
                        // The password field is exactly 8 bytes, filled the same way as the name.
                        personinfo.Password = new byte[8];
                        for (int i = 0; i < 8; i++)
                        {
                            if (i < BioPasswordByteArr.Length)
                            {
                                personinfo.Password[i] = BioPasswordByteArr[i];
                            }
                            else
                            {
                                personinfo.Password[i] = 0;
                            }
                        }

                        personinfo.PersonID = Convert.ToInt32(EmployeeCodeInDevice);
                        personinfo.Admin = Convert.ToInt32(Privilege);
                        personinfo.Group = 1;

                        // A return value of 1 means the record was written; fingerprints are only
                        // sent in that case.
                        int ModifyPersonInfo = AnvizNew.CKT_ModifyPersonInfo(0, ref personinfo);

                        // Card results are counted only for users who have a card number.
                        if (ModifyPersonInfo == 1 && personinfo.CardNo > 0)
                        {
                            uploadCardSuccessCount += 1;
                        }
                        else if (ModifyPersonInfo == 0 && personinfo.CardNo > 0)
                        {
                            uploadCardFailCount += 1;
                        }
                        if (chk_IsFP.Checked && FPs != "")
                        {
                            // Length - 1 skips the empty entry after the trailing '*'. For
                            // example, "0*5*" splits into three parts and gives two iterations.
                            for (int i = 0; i < (Indexes.Length - 1); i++)
                            {
                                int BackupNumber = Convert.ToInt16(Indexes[i].ToString());
                                string val = FPvals[i].ToString();
                                if (BackupNumber >= 0 && ModifyPersonInfo == 1 && !string.IsNullOrWhiteSpace(val))
                                {
                                    byte[] templateData = ConvertStringToBytes(val);

                                    // The template text is turned back into bytes and sent under
                                    // the person id and finger index; a return of 1 counts as
                                    // success.
                                    if (AnvizNew.CKT_PutFPTemplate(0, Convert.ToInt32(EmployeeCodeInDevice), Convert.ToInt16(BackupNumber), templateData, templateData.Length) == 1)
                                    {
                                        uploadBioSuccessCount += 1;
                                    }
                                    else
                                    {
                                        uploadBioFailCount += 1;
                                    }
                                }
                            }
                        }
                        // Shows a running count of checked rows; the summary line at the end
                        // replaces it.
                        SetGridStatusColumn(objDataGridViewRow, SelectedCount + " User Uploaded Successfully");
                    }
                }
            }
            // UploadUsers runs once per connected device, so this message can appear once for each
            // device.
            if (SelectedCount == 0)
            {
                MessageBox.Show("Please select at least one User.", "Upload User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            String Status = string.Format("Success FP-{0},Fail FP-{1} {2} Success Card/Pwd-{3},Fail Card/Pwd-{4}{5}Success Face-{6},Fail Face-{7}",
                uploadBioSuccessCount.ToString(), uploadBioFailCount.ToString(), System.Environment.NewLine, uploadCardSuccessCount.ToString(), uploadCardFailCount.ToString(), System.Environment.NewLine,
                uploadFaceSuccessCount.ToString(), uploadFaceFailCount.ToString());
            SetGridStatusColumn(objDataGridViewRow, Status);
        }

        /// <summary>
        /// Takes a fixed-size prefix of the buffer, sized by the BackupNumber range, and writes
        /// each byte in decimal followed by '$'. For example, bytes {12, 255} become "12$255$".
        /// Array.Copy throws if the buffer is shorter than the chosen size.
        /// </summary>
        private string ConvertBytesToString(int BackupNumber, byte[] mbytCurEnrollData)
        {
            byte[] mbytUpdate;
            if ((BackupNumber >= 10) && (BackupNumber <= 11)) //Is PassWord
            {
                mbytUpdate = new byte[40];
                Array.Copy(mbytCurEnrollData, mbytUpdate, 40);
            }
            else if ((BackupNumber >= 0) && (BackupNumber <= 9)) //Finger Print
            {
                mbytUpdate = new byte[1680];
                Array.Copy(mbytCurEnrollData, mbytUpdate, 1680);
            }
            else
            {
                mbytUpdate = new byte[20080]; // Face
                Array.Copy(mbytCurEnrollData, mbytUpdate, 20080);
            }
            string mStrBufEnroll = "";
            foreach (Byte i in mbytUpdate)
            {
                mStrBufEnroll = mStrBufEnroll + i.ToString() + "$";
            }
            return mStrBufEnroll;
        }

        /// <summary>
        /// Reverses the '$' format. "12$255$" splits into "12", "255" and "", so the array gets 3 -
        /// 1 = 2 slots and becomes {12, 255}. Blank pieces are skipped. The unchecked cast to Byte
        /// wraps values above 255, so 256 becomes 0.
        /// </summary>
        private byte[] ConvertStringToBytes(string val)
        {
            byte[] mbytUpdate = new byte[val.Split('$').Length-1];
            int index = 0;
            foreach (string i in val.Split('$'))
            {
                if (!string.IsNullOrWhiteSpace(i))
                {
                    mbytUpdate[index] = (Byte)Convert.ToInt16(i);
                    index += 1;
                }
            }
            return mbytUpdate;
        }
        /// <summary>
        /// Sets every device row's check cell to match the header box; the upload and delete loops
        /// read these cells through EditedFormattedValue.
        /// </summary>
        private void chk_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow objDG in DG_Devices.Rows)
            {
                objDG.Cells["chk_clm"].Value = chk_CheckDeviceAll.Checked;
            }
        }

        /// <summary>
        /// Same as the device handler, applied to the employee check column.
        /// </summary>
        private void chk_CheckEmpAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow objDG in dg_EmployeesBio.Rows)
            {
                objDG.Cells["chk_AllEmp"].Value = chk_CheckEmpAll.Checked;
            }
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog when a cell
        /// value cannot be displayed.
        /// </summary>
        private void DG_Devices_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        private void dg_EmployeesBio_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The bio-only rule is applied inside PopulateEmployees, so a change to this box needs a
        /// full reload.
        /// </summary>
        private void chk_ListEmployeesWithBioDetails_CheckedChanged(object sender, EventArgs e)
        {
            PopulateDataGrids();
        }

        /// <summary>
        /// Follows the same order as upload: connect each checked device, delete the checked users,
        /// then disconnect.
        /// </summary>
        private void btn_DeleteUsersFromDevice_Click(object sender, EventArgs e)
        {
            int iCount = 0;
            foreach (DataGridViewRow DGVRow in DG_Devices.Rows)
            {
                if (Convert.ToBoolean(DGVRow.Cells["chk_clm"].EditedFormattedValue))
                {
                    iCount += 1;
                    if (TestConnection(DGVRow))
                    {
                        SetGridStatusColumn(DGVRow, "Deleting Begin...");
                        DeleteUsers(DGVRow);
                        AnvizNew.CKT_Disconnect();
                    }
                }
            }
            if (iCount == 0)
            {
                MessageBox.Show("Please select at least one device.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes each checked employee by device code, always passing the same 0xff argument, and
        /// writes a running count to the device's Status cell.
        /// </summary>
        public void DeleteUsers(DataGridViewRow objDataGridViewRow)
        {
            int SelectedCount = 0;
            foreach (DataGridViewRow objEmp in dg_EmployeesBio.Rows)
            {
                if (Convert.ToBoolean(objEmp.Cells["chk_AllEmp"].EditedFormattedValue))
                {
                    SelectedCount += 1;
                    string EmployeeCodeInDevice = objEmp.Cells["EmployeeCodeInDevice"].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(EmployeeCodeInDevice))
                    {
                        AnvizNew.CKT_DeletePersonInfo(0, Convert.ToInt32(EmployeeCodeInDevice), 0xff);
                        SetGridStatusColumn(objDataGridViewRow, SelectedCount + " User Deleted Successfully");
                    }
                    // Runs after every checked row, including rows with a blank code, so the grid
                    // keeps repainting during long deletes.
                    Application.DoEvents();
                }
            }
            if (SelectedCount == 0)
            {
                MessageBox.Show("Please select at least one User.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // SelectedCount counts checked rows, so this summary replaces the running messages
            // with that number.
            SetGridStatusColumn(objDataGridViewRow, SelectedCount + " Users Deleted Successfully.");
        }
    }
}
