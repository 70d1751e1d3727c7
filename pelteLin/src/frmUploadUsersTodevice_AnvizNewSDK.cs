/*
 * Lets an operator pick devices and employees, connect to the chosen devices through the Anviz SDK
 * handle, and push user records, cards, passwords and fingerprints to them, or delete users from
 * them. On load the form starts the SDK and fills the filter combos and both grids from the data
 * layer. PopulateDataGrids turns the filter controls into where-clause text, which PopulateDevices
 * and PopulateEmployees pass to DataGridDAL. Connect, Upload and Delete only queue requests; a
 * timer then calls GetDeviceEntries, which drains SDK replies, adds or removes rows in the
 * connected-devices grid and logs each result. The DevTypeFlag map, filled from login replies,
 * decides which structure layout and SDK call each later request and reply uses, so a device must
 * log in before anything is sent to it.
 */
namespace pelteLin
{
    using AnvizDemo;
    using pelteLin_Library.Data_Access_Layler;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmUploadUsersTodevice_AnvizNewSDK : Form
    {
        /// <summary>
        /// Maps a device index taken from a login reply to that device's type flag. Only the low
        /// byte is compared (0x40, 0x20, 0x02 or anything else) to choose the structure layouts for
        /// uploads, deletes and replies. Entries are added once and never removed, so a device that
        /// logs in again keeps its first flag.
        /// </summary>
        private Dictionary<int, int> DevTypeFlag = new Dictionary<int, int>();
        /// <summary>
        /// Both filter strings are rebuilt from empty on every PopulateDataGrids call.
        /// </summary>
        private string DeviceFilterExpression = string.Empty;
        private string EmployeeBioFilterExpression = string.Empty;
        private int ReaderNo;
        private int[] IDS;
        private string ReaderIpAddress;
        private int SelectedActionType;
        private int GridSelectedDeviceId;
        private DataGridViewRow objGridSelectedDataGridViewRow;
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Index and type flag of the most recent login or logout reply, written by
        /// GetDeviceEntries.
        /// </summary>
        private int Devidx;
        private uint DevType;
        /// <summary>
        /// Rebuilt from scratch by every PopulateEmployees call and bound to dg_EmployeesBio. All
        /// its columns hold strings, because Columns.Add(name) is given no type.
        /// </summary>
        private DataTable objEmployeeBioDatatable;
        /// <summary>
        /// Device rows from the last PopulateDevices call. GetDeviceEntries looks devices up here
        /// by IP address to name them in log lines, so the names it finds follow the current device
        /// filter.
        /// </summary>
        private DataTable objDevicesDataTable = new DataTable();
        /// <summary>
        /// Handle returned by CChex_Start in Load. Every SDK call goes through it, and FormClosed
        /// passes it to CChex_Stop.
        /// </summary>
        public IntPtr anviz_handle;
        private int DisconnectDeviceId;
        /// <summary>
        /// Result counters. Upload and Delete reset them at the start of each run, and
        /// GetDeviceEntries raises them as success replies arrive, not when requests are sent.
        /// </summary>
        private int SucessUser;
        private int SucessFP;
        private int FailUser;
        private int SucessDelete;
        private string EmployeeCustomText = "";
        /// <summary>
        /// Current sort direction for the EmployeeCode column. Starting at desc means the first
        /// header click sorts ascending.
        /// </summary>
        private string EmpCodesortOrder = "desc";
        /// <summary>
        /// Order-by text appended to the employee filter; when empty, no order by clause is added.
        /// </summary>
        private string EmployeeCodeSortFilterExpression = "";

        public frmUploadUsersTodevice_AnvizNewSDK()
        {
            InitializeComponent();
        }

        private void frmUploadUsersTodevice_Load(object sender, EventArgs e)
        {
            // The SDK must be initialised and started before any other SDK call. The handle is
            // also stored in User.AnvizHandle.
            AnvizDemo.AnvizNew.CChex_Init();
            anviz_handle = AnvizDemo.AnvizNew.CChex_Start();
            User.AnvizHandle = anviz_handle;
            // Turning off column generation keeps each grid to its designer columns, which bind by
            // DataPropertyName. Unbound columns such as the check boxes and Status stay empty
            // until code sets them.
            dg_EmployeesBio.AutoGenerateColumns = false;
            DG_Devices.AutoGenerateColumns = false;
            // Selecting the first entry makes drp_GroupNumber.Text equal "1", so Convert.ToByte in
            // UploadUsers gets a number even if the user never opens the list.
            this.drp_GroupNumber.SelectedIndex = 0;
            // The combos are filled before PopulateDataGrids because it reads their Text and
            // SelectedValue to build the filters. CheckPermissions runs last so it acts on the
            // finished form.
            this.LoadCompany();
            this.LoadDepartment();
            this.LoadEmployeeLocation();
            this.LoadDeviceLocation();
            this.LoadDevices();
            this.PopulateDataGrids();
            this.SetCustomText();
            this.CheckPermissions();
        }

        /// <summary>
        /// Admins keep both action buttons. For anyone else both start disabled, and each is
        /// re-enabled only if PermissionIds holds 199 (Upload) or 200 (Delete). Ids are compared as
        /// strings, so the element type of the collection does not matter.
        /// </summary>
        private void CheckPermissions()
        {
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                btn_Upload.Enabled = false;
                btn_DeleteUsersFromDevice.Enabled = false;
                foreach (var id in User.objSystemUser.PermissionIds)
                {
                    if (id.ToString() == "199")
                        btn_Upload.Enabled = true;
                    if (id.ToString() == "200")
                        btn_DeleteUsersFromDevice.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Replaces fixed wording in the window title and in every employee grid header with texts
        /// from app settings, so the labels follow the configured terms. It runs after the grid
        /// columns exist; a header without the phrases is left unchanged.
        /// </summary>
        private void SetCustomText()
        {
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            EmployeeCustomText = ConfigurationManager.AppSettings["EmployeeCustomText"];
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);
            foreach (DataGridViewColumn dgvColumn in dg_EmployeesBio.Columns)
            {
                dgvColumn.HeaderText = dgvColumn.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                dgvColumn.HeaderText = dgvColumn.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            }
        }

        /// <summary>
        /// Each Load method asks ListDAL to fill one combo for a named list. PopulateDataGrids
        /// treats the item text All as no filter and, for the device combo, a SelectedValue of 0.
        /// </summary>
        private void LoadEmployeeLocation()
        {
            ListDAL objEmpDAL = new ListDAL();
            objEmpDAL.GetItems_ComboBox("EmpLocation", drp_EmployeeLocation, "", true, false, "", false);
        }

        private void LoadCompany()
        {
            ListDAL objEmpDAL = new ListDAL();
            objEmpDAL.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
        }

        private void LoadDepartment()
        {
            ListDAL objEmpDAL = new ListDAL();
            objEmpDAL.GetItems_ComboBox("Department", drp_Departments, "", true, false, "", false);
        }

        private void LoadDeviceLocation()
        {
            ListDAL objEmpDAL = new ListDAL();
            objEmpDAL.GetItems_ComboBox("DeviceLocation", drp_FilterLocations, "", true, false, "", false);
        }

        private void LoadDevices()
        {
            ListDAL objEmpDAL = new ListDAL();
            objEmpDAL.GetItems_ComboBox("Device", drp_FilterDevices, "", true, false, "", false);
        }


        /// <summary>
        /// Builds one grid row per distinct EmployeeCodeInDevice by joining four tables in memory.
        /// The employee row gives the name, code and ids, the company and department tables give
        /// short names, and the bio rows give credentials and fingerprints. The result replaces
        /// objEmployeeBioDatatable and the grid source, and the record count label is updated.
        /// </summary>
        public void PopulateEmployees(string filterExpression)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();
            // Both employee queries take the same filter, so bio rows and employee rows cover the
            // same people. The company and department tables are fetched without a filter, for
            // name lookup only.
            DataTable dtEmployeeBioDetails = objDataGridDAL.getDataGridRecords("EmployeesBio", filterExpression, "", "", "");
            DataTable dtEmployees = objDataGridDAL.getDataGridRecords("Employees", filterExpression, "", "", "");
            DataTable dtComapnyDetails = objDataGridDAL.getDataGridRecords("Company", "", "", "", "");
            DataTable dtDepartmentDetails = objDataGridDAL.getDataGridRecords("CompanyDepartment", "", "", "", "");

            // These column names must match the DataPropertyName of the designer columns and the
            // cell names that UploadUsers reads.
            objEmployeeBioDatatable = new DataTable();
            objEmployeeBioDatatable.Columns.Add("EmployeeCode");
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
            objEmployeeBioDatatable.Columns.Add("ValidFromDate");
            objEmployeeBioDatatable.Columns.Add("ValidToDate");
            objEmployeeBioDatatable.Columns.Add("GroupId");

            // ToTable(true, ...) keeps only distinct device codes, so an employee who appears in
            // several rows still produces one grid row.
            foreach (DataRow dr in dtEmployees.DefaultView.ToTable(true, "EmployeeCodeInDevice").Rows)
            {
                string EmployeeName = "";
                string EmployeeCode = "";
                string Company = "";
                string Department = "";

                string EmployeeCodeInDevice = dr["EmployeeCodeInDevice"].ToString();
                // The first employee row with this code supplies the name, code, company id and
                // department id.
                DataRow empDetails = dtEmployees.Select("EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'").FirstOrDefault<DataRow>();
                EmployeeName = empDetails["EmployeeName"].ToString();
                EmployeeCode = empDetails["EmployeeCode"].ToString();
                string CompanyId = empDetails["CompanyId"].ToString();
                string DepartmentId = empDetails["DepartmentId"].ToString();
                // A missing company or department leaves that name empty instead of failing.
                DataRow companyDetail = dtComapnyDetails.Select("CompanyId=" + CompanyId).FirstOrDefault<DataRow>();
                DataRow departmentDetail = dtDepartmentDetails.Select("DepartmentId=" + DepartmentId).FirstOrDefault<DataRow>();
                if (companyDetail != null) { Company = companyDetail["CompanySName"].ToString(); }
                if (departmentDetail != null) { Department = departmentDetail["DepartmentSName"].ToString(); }

                DataRow drNewRow = objEmployeeBioDatatable.NewRow();
                drNewRow["EmployeeCodeInDevice"] = EmployeeCodeInDevice;
                // Selects all bio rows for the code. The scalar fields below are overwritten on
                // each pass, so the last row's privilege, card, password, dates and group are the
                // ones kept.
                DataRow[] filteredRows = dtEmployeeBioDetails.Select("EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'");
                string Bios = "";
                string BioIndexes = "";
                int FpCount = 0;
                int FpTotalCount = 0;
                string Privilege = "";
                string CardNumber = ""; string Bio = ""; string BioPassword = "";
                string ValidFromDate = "";
                string ValidToDate = "";
                string GroupId = "";
                bool isFace = false;
                List<int> listOfBio = new List<int>();
                foreach (DataRow filteredRow in filteredRows)
                {
                    Bio = filteredRow["Privilege"].ToString();
                    CardNumber = filteredRow["CardNumber"].ToString();
                    BioPassword = filteredRow["BioPassword"].ToString();
                    // Dates are kept as yyyy-MM-dd text; a null date becomes an empty string.
                    ValidFromDate = filteredRow["ValidFromDate"] == DBNull.Value ? "" : Convert.ToDateTime(filteredRow["ValidFromDate"]).ToString("yyyy-MM-dd");
                    ValidToDate = filteredRow["ValidToDate"] == DBNull.Value ? "" : Convert.ToDateTime(filteredRow["ValidToDate"]).ToString("yyyy-MM-dd");
                    // A null group becomes "1".
                    GroupId = filteredRow["GroupId"] == DBNull.Value ? "1" : filteredRow["GroupId"].ToString();
                    // A privilege value of 192 is shown as Administrator; any other value,
                    // including empty, is shown as Common User.
                    if (filteredRow["Privilege"].ToString() == "192")
                        Privilege = "Administrator";
                    else
                        Privilege = "Common User";
                    // listOfBio removes duplicates by BioId, so a fingerprint repeated across
                    // joined rows is counted once. A null BioId counts as 0, so only the first
                    // null-id row is considered.
                    int curBioId = filteredRow["BioId"] == DBNull.Value ? 0 : Convert.ToInt32(filteredRow["BioId"]);
                    if (listOfBio.IndexOf(curBioId) < 0)
                    {
                        listOfBio.Add(curBioId);
                        // Only rows with fingerprint text add to the count and to the two strings.
                        // Indexes and templates are appended in the same step, each with a
                        // trailing *, so they stay paired by position: ids 0 and 6 give FPIndexes
                        // "0*6*" and FPs "t0*t6*".
                        if (filteredRow["Bio"].ToString() != "")
                        {
                            FpCount++;
                            FpTotalCount++;
                            BioIndexes = BioIndexes + curBioId.ToString() + "*";
                            Bios = Bios + filteredRow["Bio"].ToString() + "*";
                        }
                    }
                }
                // With Show Employee Bio checked, only people with a fingerprint, card or password
                // are listed. When it is unchecked, every employee is listed, with blank
                // credentials if no bio row exists.
                if (FpCount != 0 || !string.IsNullOrWhiteSpace(CardNumber) || !string.IsNullOrWhiteSpace(BioPassword) ||
                    (!chk_ListEmployeesWithBioDetails.Checked))
                {
                    drNewRow["EmployeeName"] = EmployeeName;
                    drNewRow["EmployeeCode"] = EmployeeCode;
                    drNewRow["Company"] = Company;
                    drNewRow["Department"] = Department;
                    // Privilege keeps the raw value for upload; DetailedPrivilege holds the
                    // display text.
                    drNewRow["Privilege"] = Bio;
                    drNewRow["DetailedPrivilege"] = Privilege;
                    drNewRow["FPCount"] = FpTotalCount;
                    drNewRow["IsPassword"] = !string.IsNullOrWhiteSpace(BioPassword) ? "Yes" : "No";
                    drNewRow["IsFace"] = isFace;
                    drNewRow["CardNumber"] = CardNumber;
                    drNewRow["BioPassword"] = BioPassword;
                    drNewRow["ValidFromDate"] = ValidFromDate;
                    drNewRow["ValidToDate"] = ValidToDate;
                    drNewRow["FPs"] = Bios;
                    drNewRow["FPIndexes"] = BioIndexes;
                    drNewRow["GroupId"] = GroupId;
                    objEmployeeBioDatatable.Rows.Add(drNewRow);
                }


            }
            // The count is taken after the bio rule, so it matches the rows shown.
            this.lbl_TotalRecordsCount.Text = "Total Records - " + objEmployeeBioDatatable.Rows.Count;
            dg_EmployeesBio.DataSource = objEmployeeBioDatatable;





        }

        /// <summary>
        /// Loads the devices that match the filter and binds them. The same table is kept for the
        /// IP lookups in GetDeviceEntries.
        /// </summary>
        public void PopulateDevices(string filterExpression)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();
            objDevicesDataTable = objDataGridDAL.getDataGridRecords("Device", filterExpression, "", "", "");
            DG_Devices.DataSource = objDevicesDataTable;
        }

        /// <summary>
        /// Re-reads both grids with the current filter controls. Replacing the data sources also
        /// clears every row check box.
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrids();
        }

        /// <summary>
        /// Translates the filter controls into two where-clause fragments joined with and, then
        /// reloads devices and employees. Each clause is added with a trailing and. The device
        /// string has its last and cut off. The employee string always ends with
        /// Employees.EmployeeId&gt;0, so it never ends in and.
        /// </summary>
        private void PopulateDataGrids()
        {
            DeviceFilterExpression = "";
            EmployeeBioFilterExpression = "";
            // A SelectedValue of 0 is the all-devices entry; Convert.ToInt32 of a null value also
            // gives 0.
            if (Convert.ToInt32(drp_FilterDevices.SelectedValue) != 0)
            {
                DeviceFilterExpression = " DeviceId=" + drp_FilterDevices.SelectedValue.ToString() + " and ";
            }
            // The location, company, department and employee-location combos treat the text All as
            // no filter. Text values are quoted in the clause; ids are not.
            if (drp_FilterLocations.Text != "All")
            {
                DeviceFilterExpression = DeviceFilterExpression + " DeviceLocation='" + drp_FilterLocations.Text + "' and ";
            }
            if (drp_Company.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " CompanyId=" + drp_Company.SelectedValue?.ToString() + " and ";
            }
            if (drp_Departments.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " DepartmentId=" + drp_Departments.SelectedValue?.ToString() + " and ";
            }
            if (drp_EmployeeLocation.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Location='" + drp_EmployeeLocation.SelectedValue?.ToString() + "' and ";
            }
            // Non-admins see only devices of their own companies plus those with CompanyId 0.
            // strCompanyIds is inserted as a comma-separated list.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                DeviceFilterExpression = DeviceFilterExpression + " (Devices.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }
            // Cuts the string from the last and onward. For example, " DeviceId=3 and
            // DeviceLocation='Gate' and " becomes " DeviceId=3 and  DeviceLocation='Gate' ". If no
            // clause was added, the string stays empty.
            if (DeviceFilterExpression.LastIndexOf("and") > 0)
            {
                DeviceFilterExpression = DeviceFilterExpression.Remove(DeviceFilterExpression.LastIndexOf("and"));
            }

            if (!string.IsNullOrWhiteSpace(txt_EmployeeCode.Text.Trim()))
            {
                // Single quotes in the typed text are doubled before it is placed inside the
                // quoted literal.
                EmployeeBioFilterExpression = " Employees.EmployeeCodeInDevice='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
            }
            if (txt_EmployeeName.Text.Trim() != "")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Employees.EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }

            // This final clause closes the chain of and-joined fragments and keeps only positive
            // employee ids.
            EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Employees.EmployeeId>0 ";

            // The sort set by a header click is appended as an order by after the where text.
            if (!string.IsNullOrWhiteSpace(EmployeeCodeSortFilterExpression))
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " order by  " + EmployeeCodeSortFilterExpression;
            }

            PopulateDevices(DeviceFilterExpression);
            PopulateEmployees(EmployeeBioFilterExpression);
           
        }

        /// <summary>
        /// Returns true once any row in the connected grid has a positive device index. Rows appear
        /// there only after a login reply, so sending a connect request alone is not enough.
        /// </summary>
        public bool IsAnyDeviceConnected()
        {
        bool IsDeviceConnected = false;
        foreach (DataGridViewRow drGrid in dg_ConnectedDevices.Rows)
        {
            if (Convert.ToInt16(drGrid.Cells["ConnectedDeviceId"].Value) > 0)
            {
                IsDeviceConnected = true;
                break;
            }
        }
        return IsDeviceConnected;
        }

        /// <summary>
        /// Sends each checked employee to every connected device, one UploadUsers pass per device.
        /// The counters are reset first; the results arrive later as replies read on the timer.
        /// </summary>
        private void btn_Upload_Click(object sender, EventArgs e)
        {
            if (!IsAnyDeviceConnected())
            {
                MessageBox.Show("Please connect the device first.", "Connect Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btn_ConnectDevice.Focus();
                return;
            }
            SucessUser = 0;
            SucessFP = 0;
            FailUser = 0;
            SucessDelete = 0;

            int DeviceId;
            foreach (DataGridViewRow drGrid in dg_ConnectedDevices.Rows)
            {
                // Convert.ToInt16 turns a null cell into 0, which the > 0 test skips.
                DeviceId = Convert.ToInt16(drGrid.Cells["ConnectedDeviceId"].Value);
                if (DeviceId > 0)
                {
                    this.UploadUsers(drGrid, DeviceId);
                }
            }
        }

        /// <summary>
        /// Shows only the latest message: the log list is cleared, the text is added, and Refresh
        /// repaints right away so messages appear while a long loop is still running on the UI
        /// thread.
        /// </summary>
        public void SetGridStatusColumn(DataGridViewRow objDataGridViewRow, String Status)
        {
            listBoxLog.Items.Clear(); listBoxLog.Items.Add(Status); listBoxLog.Refresh();
        }
        /// <summary>
        /// Builds one SDK person structure per checked employee row and sends it, followed by its
        /// fingerprints, to the device at DevIdx. The low byte of the device's DevTypeFlag picks
        /// one of four layouts: 0x40 uses the VER_4_NEWID structure with a 28-byte text id, 0x20
        /// the W2 structure, and 0x02 and all other values the person structure with a 5-byte
        /// numeric id. The calls only queue requests, so the status set at the end means every
        /// request was sent, not that each one succeeded.
        /// </summary>
        public void UploadUsers(DataGridViewRow objDataGridViewRow, Int32 DevIdx)
        {
            int SelectedUsers = 0;
            foreach (DataGridViewRow drowBio in dg_EmployeesBio.Rows)
            {
                // EditedFormattedValue is read so that a box the user is still editing counts as
                // its displayed state.
                if (!Convert.ToBoolean(drowBio.Cells["chk_AllEmp"].EditedFormattedValue))
                {
                    continue;
                }
                SelectedUsers++;
                string cardNumber = drowBio.Cells["CardNumber"].Value.ToString();
                string Password = drowBio.Cells["BioPassword"].Value.ToString();
                string Previlege = drowBio.Cells["Privilege"].Value.ToString();
                // An empty privilege is sent as the USER value of Privilege_Type.
                if (Previlege == "") Previlege = ((byte)Privilege_Type.USER).ToString();
                string EmployeeCodeInDevice = drowBio.Cells["EmployeeCodeInDevice"].Value.ToString();
                // A row without a device code is skipped, after it has already been counted as
                // selected.
                if (string.IsNullOrWhiteSpace(EmployeeCodeInDevice))
                    continue;
                string EmployeeName = drowBio.Cells["EmployeeName"].Value.ToString();
                string fingerprints = drowBio.Cells["FPs"].Value.ToString();
                // FPs and FPIndexes end with *, so Split yields one extra empty element; the loops
                // below stop at Length - 1 to drop it. For FPIndexes "0*6*" the array is
                // {"0","6",""}, and positions 0 and 1 are sent.
                string[] strFingersprents = drowBio.Cells["FPs"].Value.ToString().Split('*');
                string FPIndexes = drowBio.Cells["FPIndexes"].Value.ToString();
                string[] strFingersprentsIndexes = drowBio.Cells["FPIndexes"].Value.ToString().Split('*');
                log.Info(DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss - ") + "Got CardNumber From Grid For EmployeeCodeInDevice-" + EmployeeCodeInDevice + " CardNumber-" + cardNumber);
                // The lookup needs a DevTypeFlag entry for DevIdx. It exists because the same
                // login reply that added the connected-grid row also added the entry.
                if ((DevTypeFlag[DevIdx] & 0xFF) == 0x40)
                {
                    AnvizDemo.AnvizNew.CCHEX_RET_DLEMPLOYEE_INFO_STRU_EXT_INF_FOR_VER_4 dlEmployeeInfoExt = new AnvizDemo.AnvizNew.CCHEX_RET_DLEMPLOYEE_INFO_STRU_EXT_INF_FOR_VER_4();

                    var encoding = new System.Text.ASCIIEncoding();
                    var tempName = new System.Text.UnicodeEncoding();

                    int name_index = 0;

                    byte[] byte_name = Encoding.Unicode.GetBytes(EmployeeName);
                    // string_to_my_unicodebyte returns the code as big-endian UTF-16 in 28 bytes,
                    // so at most 14 characters fit.
                    dlEmployeeInfoExt.EmployeeId = string_to_my_unicodebyte(28, EmployeeCodeInDevice);

                    dlEmployeeInfoExt.EmployeeName = new byte[64];
                    // Encoding.Unicode yields little-endian UTF-16. Each byte pair is swapped to
                    // big-endian, and the 64 bytes hold up to 32 characters; longer names are cut.
                    // For "Al" the bytes 41 00 6C 00 become 00 41 00 6C, followed by zeros.
                    for (name_index = 0; name_index < 64; name_index = name_index + 2)
                    {
                        if (name_index < byte_name.Length)
                        {
                            dlEmployeeInfoExt.EmployeeName[name_index] = byte_name[name_index + 1];
                            dlEmployeeInfoExt.EmployeeName[name_index + 1] = byte_name[name_index];
                        }
                        else
                        {
                            dlEmployeeInfoExt.EmployeeName[name_index] = 0;
                        }
                    }
                    // A blank password is sent as the fixed value 1048575 with password_len left
                    // at 0. Otherwise the length and the numeric value are sent, so the password
                    // must parse as an Int32.
                    if (Password.Trim().CompareTo("") == 0)
                    {
                        dlEmployeeInfoExt.password = 1048575;
                    }
                    else
                    {
                        dlEmployeeInfoExt.password_len = (byte)Password.Length;
                        dlEmployeeInfoExt.password = Convert.ToInt32(Password);
                    }
                    // Cards are sent only when Card is checked and the number is not blank. "-1"
                    // becomes UInt32.MaxValue; any other value must parse as UInt32. When Card is
                    // unchecked, card_id keeps its default.
                    if (chk_Card.Checked)
                    {
                        if (cardNumber.CompareTo("-1") == 0 && !string.IsNullOrWhiteSpace(cardNumber))
                        {
                            dlEmployeeInfoExt.card_id = UInt32.MaxValue;
                        }
                        else if (!string.IsNullOrWhiteSpace(cardNumber))
                        {
                            dlEmployeeInfoExt.card_id = Convert.ToUInt32(cardNumber);
                        }
                    }
                    // Department, mode, special and fingerprint status are fixed for every user.
                    // The group comes from drp_GroupNumber, so all users in one run share the
                    // chosen group rather than the value in the GroupId column.
                    dlEmployeeInfoExt.DepartmentId = Convert.ToByte("0");
                    dlEmployeeInfoExt.GroupId = Convert.ToByte(drp_GroupNumber.Text);
                    dlEmployeeInfoExt.Mode = Convert.ToByte("6");
                    dlEmployeeInfoExt.Special = Convert.ToByte("64");
                    dlEmployeeInfoExt.Fp_Status = Convert.ToUInt32("1");
                    dlEmployeeInfoExt.Rserved1 = 0xFF;
                    dlEmployeeInfoExt.Rserved2 = 0xFF;

                    // Validity is written as seconds since 2000-01-02 00:00, big-endian in four
                    // bytes. The start is always 2010-01-01 23:59:59: 3652 days × 86400 + 86399 =
                    // 315,619,199 seconds = 0x12CFF77F, stored as 12 CF F7 7F. The end is five
                    // years from now, so it changes with each upload.
                    DateTime dtFromDate = Convert.ToDateTime("2010-01-01 23:59:59");
                    DateTime dtToDate = DateTime.Now.AddYears(5);

                    DateTime StartDate = new DateTime(2000, 1, 2);
                    int Fromdt = (int)(dtFromDate - StartDate).TotalSeconds;
                    int Endt = (int)(dtToDate - StartDate).TotalSeconds;

                    dlEmployeeInfoExt.start_date = new byte[4];
                    dlEmployeeInfoExt.end_date = new byte[4];

                    // Shifting by 24, 16, 8 and 0 and masking each result puts the most
                    // significant byte first.
                    dlEmployeeInfoExt.start_date[0] = (byte)((Fromdt >> 24) & 0xFF);
                    dlEmployeeInfoExt.start_date[1] = (byte)((Fromdt >> 16) & 0xFF);
                    dlEmployeeInfoExt.start_date[2] = (byte)((Fromdt >> 8) & 0xFF);
                    dlEmployeeInfoExt.start_date[3] = (byte)((Fromdt >> 0) & 0xFF);

                    dlEmployeeInfoExt.end_date[0] = (byte)((Endt >> 24) & 0xFF);
                    dlEmployeeInfoExt.end_date[1] = (byte)((Endt >> 16) & 0xFF);
                    dlEmployeeInfoExt.end_date[2] = (byte)((Endt >> 8) & 0xFF);
                    dlEmployeeInfoExt.end_date[3] = (byte)((Endt >> 0) & 0xFF);
                    // Sends the person record. The device's answer comes back later as a reply
                    // that GetDeviceEntries handles by type code.
                    AnvizDemo.AnvizNew.CChex_ModifyPersonInfo_VER_4_NEWID(anviz_handle, DevIdx, ref dlEmployeeInfoExt, 1);//upload user

                    // Fingerprints are sent only when Fingerprint is checked and FPs is not empty.
                    // A negative index or a blank template is skipped. Each template is turned
                    // back into bytes by ConvertStringToBytes and sent with its index as a byte.
                    if (chk_IsFP.Checked && fingerprints != "")
                    {
                        for (int fpIdx = 0; fpIdx < strFingersprentsIndexes.Length - 1; fpIdx++)
                        {
                            int curFpIndex = Convert.ToInt16(strFingersprentsIndexes[fpIdx].ToString());
                            string curFingerprint = strFingersprents[fpIdx].ToString();
                            if (curFpIndex < 0 || string.IsNullOrWhiteSpace(curFingerprint))
                                continue;
                            byte[] FpData = ConvertStringToBytes(curFingerprint);
                            byte[] byte_EmployeeCode = string_to_my_unicodebyte(28, EmployeeCodeInDevice);
                            // The return value of this call is only logged; the device's own
                            // result comes back as a reply.
                            int iret_UPF = AnvizDemo.AnvizNew.CChex_UploadFingerPrint_VER_4_NEWID(anviz_handle, DevIdx, byte_EmployeeCode, Convert.ToByte(curFpIndex), FpData, FpData.Length);
                            log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}--CChex_UploadFingerPrint -  " + iret_UPF);
                        }
                    }


                }
                else if ((DevTypeFlag[DevIdx] & 0xFF) == 0x20)
                {
                    // Uses the same fields as the 0x40 branch but with a 5-byte numeric id built
                    // by string_to_byte, so the device code must be a decimal number.
                    AnvizDemo.AnvizNew.CCHEX_EMPLOYEE_INFO_STRU_EXT_INF_FOR_W2 EmployeeInfo = new AnvizDemo.AnvizNew.CCHEX_EMPLOYEE_INFO_STRU_EXT_INF_FOR_W2();

                    var encoding = new System.Text.ASCIIEncoding();
                    var tempName = new System.Text.UnicodeEncoding();

                    int name_index = 0;

                    byte[] byte_name = Encoding.Unicode.GetBytes(EmployeeName);
                    EmployeeInfo.EmployeeId = new byte[5];
                    string_to_byte(EmployeeCodeInDevice, EmployeeInfo.EmployeeId, 5);

                    EmployeeInfo.EmployeeName = new byte[64];
                    for (name_index = 0; name_index < 64; name_index = name_index + 2)
                    {
                        if (name_index < byte_name.Length)
                        {
                            EmployeeInfo.EmployeeName[name_index] = byte_name[name_index + 1];
                            EmployeeInfo.EmployeeName[name_index + 1] = byte_name[name_index];
                        }
                        else
                        {
                            EmployeeInfo.EmployeeName[name_index] = 0;
                        }
                    }
                    if (Password.Trim().CompareTo("") == 0)
                    {
                        EmployeeInfo.password = 1048575;
                    }
                    else
                    {
                        EmployeeInfo.password_len = (byte)Password.Length;
                        EmployeeInfo.password = Convert.ToInt32(Password);
                    }
                    if (chk_Card.Checked && !string.IsNullOrWhiteSpace(cardNumber))
                    {
                        if (cardNumber.CompareTo("-1") == 0)
                        {
                            EmployeeInfo.card_id = UInt32.MaxValue;
                        }
                        else
                        {
                            EmployeeInfo.card_id = Convert.ToUInt32(cardNumber);
                        }
                    }
                    EmployeeInfo.DepartmentId = Convert.ToByte("0");
                    EmployeeInfo.GroupId = Convert.ToByte(drp_GroupNumber.Text);
                    EmployeeInfo.Mode = Convert.ToByte("6");
                    EmployeeInfo.Fp_Status = Convert.ToUInt32("1");
                    EmployeeInfo.Special = Convert.ToByte("64");
                    EmployeeInfo.Rserved1 = 0xFF;
                    EmployeeInfo.Rserved2 = 0xFF;

                    DateTime dtFromDate = Convert.ToDateTime("2010-01-01 23:59:59");
                    DateTime dtToDate = DateTime.Now.AddYears(5);

                    DateTime StartDate = new DateTime(2000, 1, 2);
                    int Fromdt = (int)(dtFromDate - StartDate).TotalSeconds;
                    int Endt = (int)(dtToDate - StartDate).TotalSeconds;

                    EmployeeInfo.start_date = new byte[4];
                    EmployeeInfo.end_date = new byte[4];

                    EmployeeInfo.start_date[0] = (byte)((Fromdt >> 24) & 0xFF);
                    EmployeeInfo.start_date[1] = (byte)((Fromdt >> 16) & 0xFF);
                    EmployeeInfo.start_date[2] = (byte)((Fromdt >> 8) & 0xFF);
                    EmployeeInfo.start_date[3] = (byte)((Fromdt >> 0) & 0xFF);

                    EmployeeInfo.end_date[0] = (byte)((Endt >> 24) & 0xFF);
                    EmployeeInfo.end_date[1] = (byte)((Endt >> 16) & 0xFF);
                    EmployeeInfo.end_date[2] = (byte)((Endt >> 8) & 0xFF);
                    EmployeeInfo.end_date[3] = (byte)((Endt >> 0) & 0xFF);

                    AnvizDemo.AnvizNew.CChex_ModifyPersonW2Info(anviz_handle, DevIdx, ref EmployeeInfo, 1);//Upload the user
                    if (chk_IsFP.Checked && fingerprints != "")
                    {
                        for (int fpIdx = 0; fpIdx < strFingersprentsIndexes.Length - 1; fpIdx++)
                        {
                            int curFpIndex = Convert.ToInt16(strFingersprentsIndexes[fpIdx].ToString());
                            string curFingerprint = strFingersprents[fpIdx].ToString();
                            if (curFpIndex < 0 || string.IsNullOrWhiteSpace(curFingerprint))
                                continue;
                            byte[] FpData = ConvertStringToBytes(curFingerprint);
                            // For this layout the fingerprint is sent with the 28-byte text id
                            // from string_to_my_unicodebyte.
                            byte[] byte_EmployeeCode = string_to_my_unicodebyte(28, EmployeeCodeInDevice);
                            int iret_UPF = AnvizDemo.AnvizNew.CChex_UploadFingerPrint(anviz_handle, DevIdx, byte_EmployeeCode, Convert.ToByte(curFpIndex), FpData, FpData.Length);
                            log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}--CChex_UploadFingerPrint -  " + iret_UPF);
                        }
                    }
                }
                else if ((DevTypeFlag[DevIdx] & 0xFF) == 0x02)
                {
                    AnvizDemo.AnvizNew.CCHEX_RET_PERSON_INFO_STRU EmployeeInfo = new AnvizDemo.AnvizNew.CCHEX_RET_PERSON_INFO_STRU();

                    var encoding = new System.Text.ASCIIEncoding();
                    var tempName = new System.Text.UnicodeEncoding();
                    // This layout takes the name in the system default code page, copied raw
                    // without byte swapping; the encoded name must fit the 64-byte field.
                    byte[] byte_name = Encoding.Default.GetBytes(EmployeeName);
                    EmployeeInfo.EmployeeId = new byte[5];
                    string_to_byte(EmployeeCodeInDevice, EmployeeInfo.EmployeeId, 5);
                    EmployeeInfo.EmployeeName = new byte[64];
                    Array.Copy(byte_name, EmployeeInfo.EmployeeName, byte_name.Length);
                    if (Password.Trim().CompareTo("") == 0)
                    {
                        EmployeeInfo.password = 1048575;
                    }
                    else
                    {
                        EmployeeInfo.password_len = (byte)Password.Length;
                        EmployeeInfo.password = Convert.ToInt32(Password);
                    }

                    if (chk_Card.Checked && !string.IsNullOrWhiteSpace(cardNumber))
                    {
                        if (cardNumber.CompareTo("-1") == 0)
                        {
                            EmployeeInfo.card_id = UInt32.MaxValue;
                        }
                        else
                        {
                            EmployeeInfo.card_id = Convert.ToUInt32(cardNumber);
                        }
                    }

                    EmployeeInfo.DepartmentId = Convert.ToByte("0");
                    EmployeeInfo.GroupId = Convert.ToByte(drp_GroupNumber.Text);
                    EmployeeInfo.Mode = Convert.ToByte("6");
                    EmployeeInfo.Fp_Status = Convert.ToUInt32("1");
                    EmployeeInfo.Special = Convert.ToByte("64");
                    // The reserved bytes are 0 for this layout and the last one, and 0xFF for the
                    // 0x40 and 0x20 layouts.
                    EmployeeInfo.Rserved1 = 0x00;
                    EmployeeInfo.Rserved2 = 0x00;
                    AnvizDemo.AnvizNew.CChex_ModifyPersonInfo(anviz_handle, DevIdx, ref EmployeeInfo, 1);/// upload user information
                    if (chk_IsFP.Checked && fingerprints != "")
                    {
                        for (int fpIdx = 0; fpIdx < strFingersprentsIndexes.Length - 1; fpIdx++)
                        {
                            int curFpIndex = Convert.ToInt16(strFingersprentsIndexes[fpIdx].ToString());
                            string curFingerprint = strFingersprents[fpIdx].ToString();
                            if (curFpIndex < 0 || string.IsNullOrWhiteSpace(curFingerprint))
                                continue;
                            byte[] FpData = ConvertStringToBytes(curFingerprint);
                            // Here the fingerprint is sent with the same 5-byte id used in the
                            // person record.
                            int iret_UPF = AnvizDemo.AnvizNew.CChex_UploadFingerPrint(anviz_handle, DevIdx, EmployeeInfo.EmployeeId, Convert.ToByte(curFpIndex), FpData, FpData.Length);
                            log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}--CChex_UploadFingerPrint -  " + iret_UPF);
                        }
                    }

                }
                else
                {
                    // Any other type flag uses the person structure of the 0x02 branch, but with
                    // the big-endian UTF-16 name of the 0x40 branch.
                    AnvizDemo.AnvizNew.CCHEX_RET_PERSON_INFO_STRU EmployeeInfo = new AnvizDemo.AnvizNew.CCHEX_RET_PERSON_INFO_STRU();

                    var encoding = new System.Text.ASCIIEncoding();
                    var tempName = new System.Text.UnicodeEncoding();

                    int name_index = 0;

                    byte[] byte_name = Encoding.Unicode.GetBytes(EmployeeName);
                    EmployeeInfo.EmployeeId = new byte[5];
                    string_to_byte(EmployeeCodeInDevice, EmployeeInfo.EmployeeId, 5);

                    EmployeeInfo.EmployeeName = new byte[64];
                    for (name_index = 0; name_index < 64; name_index = name_index + 2)
                    {
                        if (name_index < byte_name.Length)
                        {
                            EmployeeInfo.EmployeeName[name_index] = byte_name[name_index + 1];
                            EmployeeInfo.EmployeeName[name_index + 1] = byte_name[name_index];
                        }
                        else
                        {
                            EmployeeInfo.EmployeeName[name_index] = 0;
                        }
                    }
                    if (Password.Trim().CompareTo("") == 0)
                    {
                        EmployeeInfo.password = 1048575;
                    }
                    else
                    {
                        EmployeeInfo.password_len = (byte)Password.Length;
                        EmployeeInfo.password = Convert.ToInt32(Password);
                    }

                    if (chk_Card.Checked && !string.IsNullOrWhiteSpace(cardNumber))
                    {
                        if (cardNumber.CompareTo("-1") == 0)
                        {
                            EmployeeInfo.card_id = UInt32.MaxValue;
                        }
                        else
                        {
                            EmployeeInfo.card_id = Convert.ToUInt32(cardNumber);
                        }
                    }
                    EmployeeInfo.DepartmentId = Convert.ToByte("0");
                    EmployeeInfo.GroupId = Convert.ToByte(drp_GroupNumber.Text); 
                    EmployeeInfo.Mode = Convert.ToByte("6");
                    EmployeeInfo.Fp_Status = Convert.ToUInt32("1");
                    EmployeeInfo.Special = Convert.ToByte("64");
                    EmployeeInfo.Rserved1 = 0x00;
                    EmployeeInfo.Rserved2 = 0x00;
                    AnvizDemo.AnvizNew.CChex_ModifyPersonInfo(anviz_handle, DevIdx, ref EmployeeInfo, 1);/// upload user information
                    if (chk_IsFP.Checked && fingerprints != "")
                    {
                        for (int fpIdx = 0; fpIdx < strFingersprentsIndexes.Length - 1; fpIdx++)
                        {
                            int curFpIndex = Convert.ToInt16(strFingersprentsIndexes[fpIdx].ToString());
                            string curFingerprint = strFingersprents[fpIdx].ToString();
                            if (curFpIndex < 0 || string.IsNullOrWhiteSpace(curFingerprint))
                                continue;
                            byte[] FpData = ConvertStringToBytes(curFingerprint);
                            int iret_UPF = AnvizDemo.AnvizNew.CChex_UploadFingerPrint(anviz_handle, DevIdx, EmployeeInfo.EmployeeId, Convert.ToByte(curFpIndex), FpData, FpData.Length);
                            log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}--CChex_UploadFingerPrint -  " + iret_UPF);
                        }
                    }

                }

            }
            // Reported once per device after all its requests are queued; per-user outcomes follow
            // from the timer.
            string Status = string.Format("Upload Completed");
            SetGridStatusColumn(objDataGridViewRow, Status);

        }

        /// <summary>
        /// Decodes with the system code page and drops the NUL padding. Used for the type, version
        /// and address fields of the login reply.
        /// </summary>
        private string byte_to_string(byte[] StringData)
        {
            return Encoding.Default.GetString(StringData).Replace("\0", "");
        }
        /// <summary>
        /// Reverses string_to_my_unicodebyte: swaps each byte pair back to little-endian, decodes
        /// UTF-16 and removes NUL padding. For 00 31 00 30 00 00 the result is "10". An odd
        /// trailing byte stays 0 in the copy.
        /// </summary>
        private string byte_to_unicode_string(byte[] StrData)
        {
            int i;
            byte[] data = new byte[StrData.Length];

            for (i = 0; i + 1 < data.Length; i += 2)
            {
                data[i] = StrData[i + 1];
                data[i + 1] = StrData[i];
            }

            return Encoding.Unicode.GetString(data).Replace("\0", "");
        }

        /// <summary>
        /// Reverses string_to_byte for a 5-byte id. The bytes are placed in reverse order in the
        /// low five of eight bytes and read with BitConverter.ToInt64, which assumes a
        /// little-endian machine. For 00 00 00 04 D2 this gives 1234.
        /// </summary>
        private string Employee_array_to_srring(byte[] EmployeeId)
        {
            int i;
            byte[] EmplId = new byte[8];
            for (i = 0; i < 5; i++)
            {
                EmplId[4 - i] = EmployeeId[i];
            }
            return BitConverter.ToInt64(EmplId, 0).ToString();
        }

        /// <summary>
        /// Drains every pending SDK reply on each timer tick. CChex_Update fills the buffer with
        /// one reply and sets mbDevice[0] to the device index and DataLen[0] to the reply type. A
        /// positive return means a reply was read. Zero means none are left and ends the loop. A
        /// negative return means the buffer was too small, so it is doubled and the call is
        /// retried. The buffer is freed in each branch.
        /// </summary>
        private void GetDeviceEntries()
        {
            int ret = 0;
            int max_len = 2048;
            int[] mbDevice = new int[1];
            int[] DataLen = new int[1];

            IntPtr DataBuff;
            string DeviceName = "";
            DateTime DeviceDateTime = new DateTime();

            while (true)
            {
                // A zero handle stops the polling.
                if (anviz_handle == IntPtr.Zero) break;
                DataBuff = Marshal.AllocHGlobal(max_len);
                ret = AnvizDemo.AnvizNew.CChex_Update(anviz_handle, mbDevice, DataLen, DataBuff, max_len);
                if (ret > 0)
                {
                    // The device name and date are reset for each reply. They are found by
                    // matching the reply's index to a connected-grid row, then that row's IP
                    // address to objDevicesDataTable; a device outside the current device filter
                    // gets an empty name.
                    DeviceName = "";
                    DeviceDateTime = DateTime.MinValue;
                    foreach (DataGridViewRow drGrid in dg_ConnectedDevices.Rows)
                    {
                        if (drGrid.Cells["ConnectedDeviceId"].Value != null && drGrid.Cells["ConnectedDeviceId"].Value.ToString() == mbDevice[0].ToString())
                        {
                            string machineId = drGrid.Cells["MachineId"].Value.ToString();
                            string IpAddress = drGrid.Cells["ConnIPAddress"].Value.ToString();
                            DataRow DeviceDetail = objDevicesDataTable.Select("IPAddress='" + IpAddress + "'").FirstOrDefault<DataRow>();
                            if (DeviceDetail != null)
                            {
                                DeviceName = DeviceDetail["DeviceSName"].ToString();
                                string DeviceId = DeviceDetail["DeviceId"].ToString();
                                string DeviceDirection = DeviceDetail["DeviceDirection"].ToString();
                                if (DeviceDetail["LastLogDownloadDate"] != DBNull.Value)
                                    DeviceDateTime = Convert.ToDateTime(DeviceDetail["LastLogDownloadDate"]);
                                else
                                    DeviceDateTime = DateTime.MinValue;
                            }
                        }
                    }
                    // The reply type decides which structure the buffer is marshalled into.
                    switch (DataLen[0])
                    {
                        // Login reply: records the index and type, adds a connected-grid row, and
                        // stores the type flag the first time the index is seen. That flag steers
                        // every later upload, delete and reply for this index.
                        case 2:
                            AnvizDemo.AnvizNew.CCHEX_RET_DEV_LOGIN_STRU dev_login = (AnvizDemo.AnvizNew.CCHEX_RET_DEV_LOGIN_STRU)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEV_LOGIN_STRU));
                            Devidx = dev_login.DevIdx;
                            DevType = dev_login.DevTypeFlag;

                            SetGridStatusColumn(objGridSelectedDataGridViewRow, "Connect Ok");
                            this.DisconnectDeviceId = this.Devidx;
                            byte_to_string(dev_login.DevType);
                            string strVersion = byte_to_string(dev_login.Version);
                            string DeviceIP = byte_to_string(dev_login.Addr);
                            // The :5010 suffix is dropped so the address matches the IpAddress
                            // stored for the device, which the lookup above needs.
                            DeviceIP = DeviceIP.Replace(":5010", "");

                            dg_ConnectedDevices.Rows.Add(new object[] {
                            this.Devidx,
                            dev_login.MachineId.ToString(),
                            strVersion,
                            DeviceIP
                             });
                            if (!DevTypeFlag.ContainsKey(dev_login.DevIdx))
                            {
                                DevTypeFlag.Add(dev_login.DevIdx, (int)(dev_login.DevTypeFlag));

                            }
                            AnvizDemo.AnvizNew.CChex_SetSdkConfig(anviz_handle, 0, 0, 0);

                            break;
                        // Logout reply: rows with this index are removed. Iterating over a copied
                        // list allows rows to be removed inside the loop. The DevTypeFlag entry is
                        // kept.
                        case 3:
                            AnvizDemo.AnvizNew.CCHEX_RET_DEV_LOGOUT_STRU dev_logout = (AnvizDemo.AnvizNew.CCHEX_RET_DEV_LOGOUT_STRU)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEV_LOGOUT_STRU));
                            Devidx = dev_logout.DevIdx;
                            SetGridStatusColumn(objGridSelectedDataGridViewRow, "Disconnect Ok");
                            foreach (DataGridViewRow drGrid in dg_ConnectedDevices.Rows.Cast<DataGridViewRow>().ToList())
                            {
                                if (Convert.ToString(drGrid.Cells["ConnectedDeviceId"].Value) == Devidx.ToString())
                                {
                                    dg_ConnectedDevices.Rows.Remove(drGrid);
                                }
                            }
                            break;

                        // These reply types are read with the 5-byte id layout. A zero Result
                        // decodes the id, counts a successful user and logs it as uploaded;
                        // nonzero results are ignored.
                        case 6:
                        case 7:
                        case 8:
                        case 72:
                            {

                                AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU ret_delEmpInfo = (AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU));
                                if (ret_delEmpInfo.Result == 0)
                                {
                                    string EmployeeCode = Employee_array_to_srring(ret_delEmpInfo.EmployeeId);
                                    this.SucessUser++;
                                    log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User " + EmployeeCode + " Uploaded Successfully in Device - " + DeviceName);
                                    this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User " + EmployeeCode + " Uploaded Successfully in Device - " + DeviceName);
                                }

                            }
                            break;
                        // Handled the same way but with the VER_4_NEWID layout and its text id,
                        // and SucessUser is not raised.
                        case 89:
                            {

                                AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID ret_delEmpInfo = (AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID));
                                if (ret_delEmpInfo.Result == 0)
                                {
                                    string EmployeeCodeInDevice = byte_to_unicode_string(ret_delEmpInfo.EmployeeId);
                                    log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User " + EmployeeCodeInDevice + " Uploaded Successfully in Device - " + DeviceName);
                                    this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User " + EmployeeCodeInDevice + " Uploaded Successfully in Device - " + DeviceName);
                                }

                            }
                            break;
        

                        // The layout is chosen from the device's flag: 0x40 gives a text id, and
                        // other flags give a 5-byte id decoded inline the same way as
                        // Employee_array_to_srring.
                        case 87:
                            {
                                // The index must have come through a login reply, or this
                                // dictionary lookup throws.
                                if ((DevTypeFlag[mbDevice[0]] & 0xFF) == 0x40)
                                {
                                    AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID ret_delEmpInfo = (AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID));
                                    if (ret_delEmpInfo.Result == 0)
                                    {
                                        SucessUser++;
                                        string EmployeeCodeInDevice = byte_to_unicode_string(ret_delEmpInfo.EmployeeId);
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User " + EmployeeCodeInDevice + " Uploaded Successfully in Device - " + DeviceName);
                                        this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User " + EmployeeCodeInDevice + " Uploaded Successfully in Device - " + DeviceName);
                                    }
                                }
                                else
                                {
                                    AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU ret_delEmpInfo = (AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU));
                                    if (ret_delEmpInfo.Result == 0)
                                    {
                                        Byte[] byEmplCode = new Byte[8];
                                        for (int i = 0; i < 5; i++)
                                        {
                                            byEmplCode[4 - i] = ret_delEmpInfo.EmployeeId[i];
                                        }
                                        string empcode = BitConverter.ToInt64(byEmplCode, 0).ToString();

                                        SucessUser++;
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User " + empcode + " Uploaded Successfully in Device - " + DeviceName);
                                        this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User " + empcode + " Uploaded Successfully in Device - " + DeviceName);
                                    }
                                }
                            }
                            break;
                        // Fingerprint reply. 0x40 devices return the id with the result; others
                        // return only a common result, so their log lines name no user. A zero
                        // Result raises SucessFP.
                        case 5:
                            {
                                if ((DevTypeFlag[mbDevice[0]] & 0xFF) == 0x40)
                                {
                                    AnvizDemo.AnvizNew.CCHEX_RET_DLFINGERPRT_STRU_VER_4_NEWID ret_dlFP_Ext = (AnvizDemo.AnvizNew.CCHEX_RET_DLFINGERPRT_STRU_VER_4_NEWID)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DLFINGERPRT_STRU_VER_4_NEWID));
                                    string EmployeeCodeInDevice = byte_to_unicode_string(ret_dlFP_Ext.EmployeeId);
                                    if (ret_dlFP_Ext.Result == 0)
                                    {
                                        SucessFP++;
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User " + EmployeeCodeInDevice + " Fingerprint Uploaded Successfully in Device " + DeviceName);
                                        this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User " + EmployeeCodeInDevice + " Fingerprint Uploaded Successfully in Device " + DeviceName);
                                    }
                                    else
                                    {
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- Firmware DEV_TYPE_VER_4_NEWID User Fingerprint Uploaded Failed in Device with return Code - " + ret_dlFP_Ext.ToString());
                                    }


                                }
                                else
                                {
                                    AnvizDemo.AnvizNew.CCHEX_RET_COMMON_STRU ret_dlFP =
                                    (AnvizDemo.AnvizNew.CCHEX_RET_COMMON_STRU)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_COMMON_STRU));
                                    if (ret_dlFP.Result == 0)
                                    {
                                        SucessFP++;
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User Fingerprint Uploaded Successfully in Device " + DeviceName);
                                        this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User Fingerprint Uploaded Successfully in Device " + DeviceName);
                                    }
                                    else
                                    {
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User Fingerprint Uploaded Failed in Device with return Code - " + ret_dlFP.ToString());
                                    }
                                }

                            }
                            break;
                        // Delete reply: each success is logged per user. For 0x40 devices a
                        // failure also shows a message box; for others it is silent.
                        case 31:
                            {
                                if ((DevTypeFlag[mbDevice[0]] & 0xFF) == 0x40)
                                {
                                    AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID ret_delEmpInfo = (AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID));
                                    if (ret_delEmpInfo.Result == 0)
                                    {
                                        string EmployeeCodeInDevice = byte_to_unicode_string(ret_delEmpInfo.EmployeeId);
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User " + EmployeeCodeInDevice + "Deleted Successfully from Device " + DeviceName);
                                        this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User " + EmployeeCodeInDevice + " Deleted Successfully from Device " + DeviceName);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Delete person Fail!");
                                    }
                                }
                                else
                                {
                                    AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU ret_delEmpInfo = (AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU)Marshal.PtrToStructure(DataBuff, typeof(AnvizDemo.AnvizNew.CCHEX_RET_DEL_EMPLOYEE_INFO_STRU));
                                    if (ret_delEmpInfo.Result == 0)
                                    {
                                        Byte[] byEmplCode = new Byte[8];
                                        for (int i = 0; i < 5; i++)
                                        {
                                            byEmplCode[4 - i] = ret_delEmpInfo.EmployeeId[i];
                                        }
                                        string empcode = BitConverter.ToInt64(byEmplCode, 0).ToString();
                                        log.Info("{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-- User " + empcode + "Deleted Successfully from Device " + DeviceName);
                                        this.SetGridStatusColumn(objGridSelectedDataGridViewRow, " User " + empcode + " Deleted Successfully from Device " + DeviceName);
                                    }
                                }
                            }
                            break;
                    }
                    // Freed once the reply is handled, before the next CChex_Update call allocates
                    // a new buffer.
                    Marshal.FreeHGlobal(DataBuff);
                }
                else if (ret == 0)
                {
                    Marshal.FreeHGlobal(DataBuff);
                    break;
                }
                else
                {
                    // The size doubles, 2048 then 4096 then 8192 and so on, until the reply fits.
                    // max_len is local, so each tick starts again at 2048.
                    max_len *= 2;
                    Marshal.FreeHGlobal(DataBuff);
                }
            }
        }

        /// <summary>
        /// Parses the string as UInt64 and writes its low len bytes, most significant first. For
        /// "1234" (0x04D2) and len 5 the result is 00 00 00 04 D2. Non-numeric text throws, and
        /// bits above the len bytes are dropped.
        /// </summary>
        void string_to_byte(string str, byte[] value, byte len)
        {
            int i;

            UInt64 mbytes = Convert.ToUInt64(str);

            for (i = 0; i < len; i++)
            {
                value[i] = (byte)(((mbytes & (((UInt64)0xFF) << (8 * (len - 1 - i)))) >> (8 * (len - 1 - i))) & 0xFF);
            }
        }

        /// <summary>
        /// Writes a template as decimal bytes, each followed by $. The length comes from
        /// BackupNumber: 10–11 copies 40 bytes, 0–9 copies 1680, and any other value copies 20080;
        /// the source must hold at least that many bytes. Bytes 3 and 200 give "3$200$".
        /// ConvertStringToBytes reads this format back.
        /// </summary>
        private String ConvertBytesToString(int BackupNumber, byte[] mbytCurEnrollData)
        {
            byte[] FingerprintData;
            if (BackupNumber >= 10 && BackupNumber <= 11)
            {
                FingerprintData = new byte[40];
                Array.Copy(mbytCurEnrollData, FingerprintData, 40);


            }
            else if(BackupNumber >= 0 && BackupNumber <= 9)
            {
                FingerprintData = new byte[1680];
                Array.Copy(mbytCurEnrollData, FingerprintData, 1680);

            }
            else
            {
                FingerprintData = new byte[20080];
                Array.Copy(mbytCurEnrollData, FingerprintData, 20080);

            }
            string strFingerprintData = "";
            foreach (byte currentByte in FingerprintData)
            {
                strFingerprintData = strFingerprintData + currentByte.ToString() + "$";
            }
            return strFingerprintData;
        }

        /// <summary>
        /// Asks the SDK to disconnect each connected index. The rows leave the grid only when the
        /// logout replies arrive.
        /// </summary>
        private void DisconnectAll()
        {
            foreach (DataGridViewRow dr in dg_ConnectedDevices.Rows)
            {
                var DeviceId = Convert.ToInt16(dr.Cells["ConnectedDeviceId"].Value);
                if (DeviceId > 0)
                {
                    AnvizDemo.AnvizNew.CCHex_ClientDisconnect(anviz_handle, DeviceId);
                }
            }
        }
        /// <summary>
        /// Reverses the $ format. The array length is the number of separators, so "3$200$" gives 2
        /// bytes. Blank pieces are skipped, and each value is parsed as Int16 and cast to byte. Any
        /// exception ends the loop and returns the bytes filled so far, with the rest left at 0.
        /// </summary>
        private byte[] ConvertStringToBytes(String val)
        {

            byte[] byImageArray = new byte[val.Split('$').Length - 1];
            try
            {
                int i1 = 0;
                foreach (string strCurBytes in val.Split('$'))
                {
                    if (!string.IsNullOrWhiteSpace(strCurBytes))
                    {
                        byImageArray[i1] = (byte)Convert.ToInt16(strCurBytes.ToString());
                        i1++;
                    }
                }
            }
            catch (Exception)
            { }
            return byImageArray;
        }

        /// <summary>
        /// Sets the check column of every device row to the state of the header box.
        /// </summary>
        private void chk_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in DG_Devices.Rows)
            {
                dr.Cells["chk_clm"].Value = chk_CheckDeviceAll.Checked;
            }
        }
        /// <summary>
        /// Sets the check column of every employee row to the state of the header box; UploadUsers
        /// and Delete read these cells.
        /// </summary>
        private void chk_CheckEmpAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dg_EmployeesBio.Rows)
            {
                dr.Cells["chk_AllEmp"].Value = chk_CheckEmpAll.Checked;
            }
        }

        /// <summary>
        /// Handling DataError keeps the grid from showing its default error dialog for a bad cell
        /// value.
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
        /// Rebuilds the grids so the bio-only rule in PopulateEmployees follows the new box state.
        /// </summary>
        private void chk_ListEmployeesWithBioDetails_CheckedChanged(object sender, EventArgs e)
        {
            PopulateDataGrids();
        }

        /// <summary>
        /// Queues a delete for every checked employee on every connected device, with operation
        /// 0xFF. It uses the 28-byte text id for 0x40 devices and the 5-byte numeric id otherwise.
        /// Results arrive later as replies handled in GetDeviceEntries. The no-selection message
        /// appears only after the loop finds no checked row.
        /// </summary>
        private void btn_DeleteUsersFromDevice_Click(object sender, EventArgs e)
        {
            if (!IsAnyDeviceConnected())
            {
                MessageBox.Show("Please connect the device first.", "Connect Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SucessUser = 0;
            SucessFP = 0;
            FailUser = 0;
            SucessDelete = 0;
            int SelectedUsers = 0;
            foreach (DataGridViewRow drowBio in dg_EmployeesBio.Rows)
            {
                if (!Convert.ToBoolean(drowBio.Cells["chk_AllEmp"].EditedFormattedValue))
                {
                    continue;
                }
                SelectedUsers++;
                string EmployeeCodeInDevice = drowBio.Cells["EmployeeCodeInDevice"].Value.ToString();
                if (!string.IsNullOrWhiteSpace(EmployeeCodeInDevice))
                {
                    foreach (DataGridViewRow drGrid in dg_ConnectedDevices.Rows)
                    {
                        int DevIdx = Convert.ToInt16(drGrid.Cells["ConnectedDeviceId"].Value);
                        if (DevIdx > 0)
                        {
                            if ((DevTypeFlag[DevIdx] & 0xFF) == 0x40)
                            {
                                AnvizDemo.AnvizNew.CCHEX_DEL_EMPLOYEE_INFO_STRU_EXT_INF_ID_VER_4_NEWID del_emp = new AnvizDemo.AnvizNew.CCHEX_DEL_EMPLOYEE_INFO_STRU_EXT_INF_ID_VER_4_NEWID();
                                del_emp.EmployeeId= string_to_my_unicodebyte(28, EmployeeCodeInDevice); 
                                del_emp.operation = 0xFF;
                                AnvizDemo.AnvizNew.CChex_DeletePersonInfo_VER_4_NEWID(anviz_handle, DevIdx, ref del_emp);
                            }
                            else
                            {
                                AnvizDemo.AnvizNew.CCHEX_DEL_PERSON_INFO_STRU del_emp = new AnvizDemo.AnvizNew.CCHEX_DEL_PERSON_INFO_STRU();
                                del_emp.EmployeeId = new byte[5];
                                string_to_byte(EmployeeCodeInDevice, del_emp.EmployeeId, 5);
                                del_emp.operation = 0xFF;
                                AnvizDemo.AnvizNew.CChex_DeletePersonInfo(anviz_handle, DevIdx, ref del_emp);
                            }
                        }
                    }
                }
            }
            if (SelectedUsers == 0)
            {
                MessageBox.Show("Please select at least one User.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Encodes str as big-endian UTF-16 into a zero-filled array of bytemax bytes, cutting any
        /// text that does not fit. For bytemax 28 and "105" the bytes are 00 31 00 30 00 35
        /// followed by 22 zeros. A bytemax of zero or less returns null.
        /// </summary>
        private byte[] string_to_my_unicodebyte(int bytemax, string str)
        {
            if (bytemax > 0)
            {
                byte[] data = new byte[bytemax];
                int i;
                byte[] temp = Encoding.Unicode.GetBytes(str);
                for (i = 0; i < bytemax; i = i + 2)
                {
                    if (i < temp.Length)
                    {
                        data[i] = temp[i + 1];
                        data[i + 1] = temp[i];
                    }
                    else
                    {
                        data[i] = 0;
                    }
                }
                return data;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// The timer is stopped before the SDK so that no later tick calls CChex_Update after
        /// CChex_Stop.
        /// </summary>
        private void frmUploadUsersTodevice_AnvizNewSDK_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            AnvizDemo.AnvizNew.CChex_Stop(anviz_handle);
        }

        /// <summary>
        /// Clears the connected grid, then, for each checked device, optionally sets connection
        /// authentication and asks the SDK to connect on port 5010. Rows return to the grid only
        /// when login replies are read, which is why the timer is started here to poll for them.
        /// </summary>
        private void btn_ConnectDevice_Click(object sender, EventArgs e)
        {
            dg_ConnectedDevices.Rows.Clear();
            int SelectedDevice = 0;
            foreach (DataGridViewRow drGrid in DG_Devices.Rows)
            {
                if (!Convert.ToBoolean(drGrid.Cells["chk_clm"].EditedFormattedValue))
                {
                    continue;
                }
                SelectedDevice++;
                string IpAddress = drGrid.Cells["IpAddress"].Value.ToString();
                string ConnectionType = drGrid.Cells["ConnectionType"].Value.ToString();
                string DeviceId = drGrid.Cells["DeviceId"].Value.ToString();
                var IPAddressBytes = Encoding.Default.GetBytes(IpAddress);
                // When the IsCheckDeviceAuth setting is 1, username and password bytes, at most 12
                // each, are copied into the structure. The structure is marshalled to unmanaged
                // memory for the call and freed right after.
                if (new SettingsDAL().GetSettingsScalerInt("MasterSettings", "IsCheckDeviceAuth", "") == 1)
                {
                    byte[] usernamebyte = Encoding.Default.GetBytes("<DEVICE_USERNAME>");
                    AnvizDemo.AnvizNew.CCHEX_CONNECTION_AUTHENTICATION_STRU copy_temp_auth = new AnvizDemo.AnvizNew.CCHEX_CONNECTION_AUTHENTICATION_STRU();
                    copy_temp_auth.username = new byte[12];
                    Array.Copy(usernamebyte, copy_temp_auth.username,(usernamebyte.Length > 12) ? 12 : usernamebyte.Length);
                    copy_temp_auth.password = new byte[12];
                    usernamebyte = Encoding.Default.GetBytes("<DEVICE_PASSWORD>");
                    Array.Copy(usernamebyte, copy_temp_auth.password, (usernamebyte.Length > 12) ? 12 : usernamebyte.Length);
                    IntPtr copy_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(copy_temp_auth));
                    Marshal.StructureToPtr(copy_temp_auth, copy_ptr, false);
                    AnvizDemo.AnvizNew.CChex_Set_Connect_Authentication(anviz_handle, copy_ptr);
                    Marshal.FreeHGlobal(copy_ptr);

                }
                // The IP text is sent as default code page bytes. Starting a timer that is already
                // running just keeps it running, so calling Start once per device has no further
                // effect.
                AnvizDemo.AnvizNew.CCHex_ClientConnect(anviz_handle, IPAddressBytes, 5010);
                timer1.Start();
            }

            // The message appears only when no device row was checked.
            if (SelectedDevice == 0)
            {
                MessageBox.Show("please select the device.");
            }
        }

        /// <summary>
        /// No Interval is set, so the Timer default applies. Tick runs on the UI thread, which lets
        /// GetDeviceEntries update the grids and log list directly.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.GetDeviceEntries();
        }

        /// <summary>
        /// Only the EmployeeCode header sorts. Each click flips the direction, and the order by
        /// names StringCode then NumericCode in that same direction, for example "StringCode asc ,
        /// NumericCode asc". The grids are reloaded through the data layer, so the query does the
        /// sorting.
        /// </summary>
        private void dg_EmployeesBio_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dg_EmployeesBio.Columns[e.ColumnIndex].Name == "EmployeeCode")
            {
                if (EmpCodesortOrder == "desc")
                {
                    EmpCodesortOrder = "asc";
                }
                else
                {
                    EmpCodesortOrder = "desc";
                }
                EmployeeCodeSortFilterExpression = "StringCode " + EmpCodesortOrder + " , NumericCode " + EmpCodesortOrder;
                PopulateDataGrids();
            }
        }

      
    }
}
