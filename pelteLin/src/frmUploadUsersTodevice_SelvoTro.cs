/*
 * Lets an operator pick devices and employees from two grids, then push employee records and face
 * images to each checked device, delete them, or change their access time window.
 * PopulateDataGrids turns the filter controls into two filter strings. PopulateDevices binds the
 * device rows, and PopulateEmployees builds one row per employee device code from several
 * DataGridDAL tables, packing face ids and images into '*'-separated cells. The upload, delete,
 * block and unblock buttons start BackgroundWorkers. Each worker loops over checked device rows,
 * calls TestConnection to put that device's IP and key into GlobalData, then loops over checked
 * employee rows calling PersonService or FaceService. Status text goes back to the device grid
 * through SetGridStatusColumn, which marshals to the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using pelteLin_Library;

using pelteLin_Library.Data_Access_Layler;
using pelteLin;
using Newtonsoft.Json;
using RestSharp;
using System.Reflection;
using UniversalOfflineSDK;

namespace pelteLin
{
    /// <summary>
    /// This class will upload the users with their biomatric info to the user selected devices
    /// </summary>
    public partial class frmUploadUsersTodevice_SelvoTro : System.Windows.Forms.Form
    {
        #region PrivateVariables

        /// <summary>
        /// One log4net logger for the class, named after the declaring type; writeLog is the only
        /// caller shown.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Rebuilt from scratch on every PopulateDataGrids call and passed straight to
        /// PopulateDevices.
        /// </summary>
        private string DeviceFilterExpression = string.Empty;
        /// <summary>
        /// Rebuilt on every PopulateDataGrids call; it always ends with the EmployeeId&gt;0
        /// condition, plus the sort text if a header sort was chosen.
        /// </summary>
        private string EmployeeBioFilterExpression = string.Empty;
       
        private  string EmployeeCustomText = "";
        /// <summary>
        /// Starts at "desc" so that the first click on the device-code header switches it to "asc".
        /// </summary>
        private string EmpCodesortOrder = "desc";
        /// <summary>
        /// Stays empty until the device-code header is clicked; after that it is kept and reapplied
        /// on every later filter or refresh.
        /// </summary>
        private string EmployeeCodeSortFilterExpression = "";
        
        /// <summary>
        /// Replaced by a new table on each PopulateEmployees call and bound as the employees grid's
        /// DataSource, so grid rows read from whichever table was built last.
        /// </summary>
        private DataTable objEmployeeBioDatatable;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructsor
        /// </summary>
        public frmUploadUsersTodevice_SelvoTro()
        {
            InitializeComponent();
        }

        #endregion

        #region FormsEvents

        /// <summary>
        /// This will initialise the forms child controls.
        /// </summary>
        private void frmUploadUsersTodevice_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer's columns appear, and each binds through
            // its DataPropertyName to the table column of the same name.
            dg_EmployeesBio.AutoGenerateColumns = false;
            DG_Devices.AutoGenerateColumns      = false;
            // Selects "1", the first of the fixed items the designer adds to this hidden combo.
            drp_TimeZone.SelectedIndex = 0;

            // The combo loads must run before PopulateDataGrids, because it reads their Text and
            // SelectedValue to build the filters.
            LoadCompany();
            LoadDepartment();
            LoadEmployeeLocation();
            LoadDeviceLocation();
            LoadDevices();            
            // The first fill uses whatever the combos selected after loading, and the sort
            // expression is still empty.
            PopulateDataGrids();
        }

        /// <summary>
        /// This will load employees locations as per filter and datatype
        /// </summary>
        private void LoadEmployeeLocation()
        {
            ListDAL objListDAL = new ListDAL();
            // Fills the employee-location combo. PopulateDataGrids compares each filter combo's
            // text with "All" and adds a clause for any other choice.
            objListDAL.GetItems_ComboBox("EmpLocation", drp_EmployeeLocation, "", true);
        }

        /// <summary>
        /// This will load companies
        /// </summary>
        private void LoadCompany()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Company", drp_Company, "", true);
        }

        /// <summary>
        /// This will load departments.
        /// </summary>
        private void LoadDepartment()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Department", drp_Departments, "", true);
        }

        /// <summary>
        /// This will load devices locations as per filter and datatype
        /// </summary>
        private void LoadDeviceLocation()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("DeviceLocation", drp_FilterLocations, "", true);
        }

        /// <summary>
        /// This will load devices.
        /// </summary>
        private void LoadDevices()
        {         
            ListDAL objListDAL = new ListDAL();
            // Device combo feeding the DeviceId clause; PopulateDataGrids treats a SelectedValue
            // of 0 as "no device filter".
            objListDAL.GetItems_ComboBox("Device", drp_FilterDevices, "", true);
        }

        /// <summary>
        /// This will populate the employees grid as per filter expression.
        /// </summary>
        /// <param name="filterExpression"></param>
        public void PopulateEmployees(string filterExpression)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();

            // The variable names don't match the sources: this table holds the EmployeesBio rows,
            // and objdepartmentTable below holds the Company rows.
            DataTable objCompanyTable = objDataGridDAL.getDataGridRecords("EmployeesBio", filterExpression, "", "", "");
            DataTable objEmployeeTable = objDataGridDAL.getDataGridRecords("Employees", filterExpression, "", "", "");
            // Company and CompanyDepartment are loaded without a filter, because they are only
            // used to look up names by id.
            DataTable objdepartmentTable = objDataGridDAL.getDataGridRecords("Company", "", "", "", "");
            DataTable objcompanydepartmentTable = objDataGridDAL.getDataGridRecords("CompanyDepartment", "", "", "", "");
            

            // Each column here is a plain string column; grid columns named in the designer but
            // missing here, such as StringCode, stay empty.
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
            objEmployeeBioDatatable.Columns.Add("IsPalm");
            objEmployeeBioDatatable.Columns.Add("ValidFromDate");
            objEmployeeBioDatatable.Columns.Add("ValidToDate");
            


            // Iterates the distinct EmployeeCodeInDevice values, so an employee code appearing in
            // several Employees rows produces a single grid row.
            foreach (DataRow objEmployeeDR in objEmployeeTable.DefaultView.ToTable(true, new string[] { "EmployeeCodeInDevice" }).Rows)
            {
              

                string strEmployeeName = "";
                string strCompany = "";
                string strDepartment = "";

                string strEmployeeCodeInDevice = objEmployeeDR["EmployeeCodeInDevice"].ToString();

                // Takes the first Employees row with this code; its name, CompanyId and
                // DepartmentId speak for all duplicates.
                DataRow objEmployee = objEmployeeTable.Select("EmployeeCodeInDevice='" + strEmployeeCodeInDevice + "'").FirstOrDefault();

                // If no employee row is found these stay "0", so the company and department
                // lookups below search for id 0.
                string strCompanyId = "0";
                string strDepartmentId = "0";

                if (objEmployee != null)
                {
                    strEmployeeName = objEmployee["EmployeeName"].ToString();
                    string strEmployeeCode = objEmployee["EmployeeCode"].ToString();
                    strCompanyId = objEmployee["CompanyId"].ToString();
                    strDepartmentId = objEmployee["DepartmentId"].ToString();
                }

                // Looks up the company short name by CompanyId in the Company table.
                DataRow objCompany = objdepartmentTable.Select("CompanyId=" + strCompanyId).FirstOrDefault();

                // Looks up the department short name by DepartmentId in the CompanyDepartment
                // table.
                DataRow objDepartment = objcompanydepartmentTable.Select("DepartmentId=" + strDepartmentId).FirstOrDefault();

                if (objCompany != null)
                {
                    strCompany = objCompany["CompanySName"].ToString();
                }

                if (objDepartment != null)
                {
                    strDepartment = objDepartment["DepartmentSName"].ToString();
                }

                DataRow objsetemployeebiodatatableDR;

                objsetemployeebiodatatableDR = objEmployeeBioDatatable.NewRow();

                objsetemployeebiodatatableDR["EmployeeCodeInDevice"] = strEmployeeCodeInDevice;

                // All bio rows for this code are read; each one may carry a face id, a face image,
                // a card number and validity dates.
                DataRow[] objBioDataRows = objCompanyTable.Select("EmployeeCodeInDevice='" + strEmployeeCodeInDevice + "'");
                string strBio = "";
                string strFaceIds = "";
                int intCardNumber = 0;
                int intBioPwd = 0;
                string strDetailedPrivilege = "";
                string strPrev = "";
                string strCardNumber = "";
                string strBioPassword = "";
                string strIsPassword = "";
                bool bolIsFace = false;
                bool bolIsPalm = false ;
                // These defaults survive only when the employee has no bio rows; otherwise the
                // loop overwrites them with each row's dates.
                string strValidFromTime = "3000-01-01";
                string strValidToTime = "3000-01-01";
                

                List<string> objFaceIdsUnique = new List<string>(); 

                // Privilege and validity dates are overwritten on every pass, so the last bio
                // row's values are the ones shown.
                foreach (DataRow objBioDataRow in objBioDataRows)
                {
                    strPrev = objBioDataRow["Privilege"].ToString();
                    strValidFromTime = objBioDataRow["ValidFromDate"].ToString();
                    strValidToTime   = objBioDataRow["ValidToDate"].ToString();
                    
                    // An empty date stays empty. A non-empty one is parsed with Convert.ToDateTime
                    // and reformatted to the grid's dd-MMM-yyyy form; an unparsable value throws
                    // here.
                    if (!string.IsNullOrWhiteSpace(strValidFromTime))
                    {
                        strValidFromTime = Convert.ToDateTime(strValidFromTime).ToString("dd-MMM-yyyy");
                    }

                    if (!string.IsNullOrWhiteSpace(strValidToTime))
                    {
                        strValidToTime = Convert.ToDateTime(strValidToTime).ToString("dd-MMM-yyyy");
                    }

                    // Privilege "0" or blank shows as Common User; any other value shows as
                    // Administrator. The raw value also goes into the hidden Privilege column.
                    if (strPrev == "0")
                    {
                        strDetailedPrivilege = "Common User";
                    }

                    else if (string.IsNullOrWhiteSpace(strPrev))
                    {
                        strDetailedPrivilege = "Common User";
                    }

                    else
                    {
                        strDetailedPrivilege = "Administrator";
                    }

                    // A DBNull face id becomes "". The "" id then takes part in de-duplication
                    // like any other id.
                    string strFaceId = objBioDataRow["AIFaceId"] == DBNull.Value ? "" : Convert.ToString(objBioDataRow["AIFaceId"]);

                    // Only the first bio row for each face id is used. For example, rows with ids
                    // "" then "" count only the first; its card number is taken, and later rows
                    // with the same id are skipped entirely.
                    if (objFaceIdsUnique.IndexOf(strFaceId) < 0) 
                    {
                        objFaceIdsUnique.Add(strFaceId);

                        if (!string.IsNullOrWhiteSpace(objBioDataRow["CardNumber"].ToString()))
                        {
                            // Counts the used rows that carry a card number; the last such number
                            // becomes the shown card number.
                            intCardNumber++;
                            strCardNumber = objBioDataRow["CardNumber"].ToString();
                        }                     

                        // Needs both an image and a non-empty face id. For example, rows (id "1",
                        // image A) and (id "2", image B) give FPs "A*B*" and FPIndexes "1*2*",
                        // kept in the same order so UploadUsers can pair them by position.
                        if (objBioDataRow["Bio"].ToString() != "" && strFaceId!="")
                        {
                            string strTmpBioInfo = objBioDataRow["Bio"].ToString();

                            strFaceIds = strFaceIds + strFaceId + "*";

                            strBio = strBio + strTmpBioInfo + "*";
                            
                            bolIsFace = true;
                        }
                    }
                }

                // With the checkbox unchecked, as it starts and hidden in the designer, every
                // distinct code gets a row. When checked, only employees with at least one card
                // number are listed.
                if (intCardNumber != 0 || !chk_ListEmployeesWithBioDetails.Checked)
                {
                    objsetemployeebiodatatableDR["EmployeeName"] = strEmployeeName;
                    objsetemployeebiodatatableDR["Company"] = strCompany;
                    objsetemployeebiodatatableDR["Department"] = strDepartment;
                    objsetemployeebiodatatableDR["Privilege"] = strPrev;
                    objsetemployeebiodatatableDR["DetailedPrivilege"] = strDetailedPrivilege;                    
                    objsetemployeebiodatatableDR["FPCount"] = intBioPwd;
                    objsetemployeebiodatatableDR["IsPassword"] = strIsPassword;                    
                    objsetemployeebiodatatableDR["IsFace"] = bolIsFace;
                    objsetemployeebiodatatableDR["IsPalm"] =  bolIsPalm; 
                    objsetemployeebiodatatableDR["CardNumber"] = strCardNumber;
                    objsetemployeebiodatatableDR["BioPassword"] = strBioPassword;
                    objsetemployeebiodatatableDR["FPs"] = strBio;
                    objsetemployeebiodatatableDR["FPIndexes"] = strFaceIds;
                    objsetemployeebiodatatableDR["ValidFromDate"] = strValidFromTime;
                    objsetemployeebiodatatableDR["ValidToDate"] = strValidToTime;                    

                    objEmployeeBioDatatable.Rows.Add(objsetemployeebiodatatableDR);
                }
            }

            // Rebinding replaces the grid rows, so any employee checkboxes ticked before a refresh
            // are cleared.
            dg_EmployeesBio.DataSource = objEmployeeBioDatatable;
        }
        /// <summary>
        /// This will populate the device grid as per filter expression.
        /// </summary>
        /// <param name="filterExpression"></param>
        public void PopulateDevices(string filterExpression)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();
           // The device filter string is passed through unchanged; an empty string means the
           // device rows come with no extra condition.
           DataTable  objDataTable= objDataGridDAL.getDataGridRecords("Device", filterExpression, "", "", "");
            DG_Devices.DataSource = objDataTable;
        }

        /// <summary>
        /// This will filter records from data grid views .
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrids();
        }

        /// <summary>
        /// This will filter records from data grid views .
        /// </summary>
        private void PopulateDataGrids()
        {
            DeviceFilterExpression = "";
            EmployeeBioFilterExpression = "";

            // A device SelectedValue of 0 adds no clause; for example, selecting device 5 gives "
            // DeviceId=5 and ".
            if (Convert.ToInt32(drp_FilterDevices.SelectedValue) != 0)
            {
                DeviceFilterExpression = " DeviceId=" + drp_FilterDevices.SelectedValue.ToString() + " and ";
            }
      
            if (drp_FilterLocations.Text != "All")
            {
                // Single quotes in the location text are doubled so the text stays inside the
                // quoted literal; for example, O'Hare becomes 'O''Hare'.
                DeviceFilterExpression = DeviceFilterExpression + " DeviceLocation='" + drp_FilterLocations.Text.Replace("'", "''") + "' and ";
            }

            if (drp_Company.Text != "All")
            {
                // Company and department ids go in unquoted as numeric comparisons; the ?. keeps a
                // null SelectedValue from throwing.
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " CompanyId=" + drp_Company.SelectedValue?.ToString() + " and ";
            }

            if (drp_Departments.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " DepartmentId=" + drp_Departments.SelectedValue?.ToString() + " and ";
            }

            if (drp_EmployeeLocation.Text != "All")
            {
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Location='" + drp_EmployeeLocation.SelectedValue?.ToString().Replace("'", "''") + "' and ";
            }

            // Non-admin users only see rows whose CompanyId is in their list or is 0. For example,
            // strCompanyIds "3,7" gives "in (3,7,0)".
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                if (User.objSystemUser.strCompanyIds != "")
                {
                    DeviceFilterExpression = DeviceFilterExpression + " (Devices.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
                }
            }

            // Strips the trailing connector; for example, " DeviceId=5 and " becomes " DeviceId=5
            // ". With no clauses LastIndexOf returns -1, so the empty string is left as is.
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
                // The name is matched with like '%...%', so any employee whose name contains the
                // typed text matches; quotes are doubled as above.
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + " Employees.EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
            }

            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                if (User.objSystemUser.strCompanyIds != "")
                {
                    EmployeeBioFilterExpression = EmployeeBioFilterExpression + " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
                }
            }

            // Every employee clause ends in " and ", and this final condition completes the
            // expression, so no trimming is needed here.
            EmployeeBioFilterExpression += " Employees.EmployeeId>0 ";

            if (!string.IsNullOrWhiteSpace(EmployeeCodeSortFilterExpression))
            {
                // The sort text is added to the end of the same filter string after the final
                // condition, not passed as a separate argument.
                EmployeeBioFilterExpression = EmployeeBioFilterExpression + "  order by " + EmployeeCodeSortFilterExpression;
            }

            // Devices are refreshed before employees; the two grids are filled independently.
            PopulateDevices(DeviceFilterExpression);
            PopulateEmployees(EmployeeBioFilterExpression);
            }

        /// <summary>
        /// This will invoke the "UploadUsersToDevice" method.
        /// </summary>
        private void btn_Upload_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if this worker is still busy, so a
            // second click during an upload is ignored.
            if (BG_UploadUsers.IsBusy)
            {
                return;
            }
            BG_UploadUsers.RunWorkerAsync();
        }

        /// <summary>
        /// This will upload the users with biometric details to the user selected devices
        /// </summary>
        private void UploadUsersToDevice()
        {
            // Counts the checked device rows. EditedFormattedValue includes a checkbox the user
            // has just clicked but not yet committed.
            int intSelectedCheckBoxCount = 0;

            foreach (DataGridViewRow objDataGridViewRow in DG_Devices.Rows)
            {
                if (Convert.ToBoolean(objDataGridViewRow.Cells["chk_clm"].EditedFormattedValue))
                {
                    intSelectedCheckBoxCount++;

                    // TestConnection sets the shared GlobalData IP and key for this device row
                    // before UploadUsers makes its service calls for that device.
                    if (TestConnection(objDataGridViewRow))
                    {
                        SetGridStatusColumn(objDataGridViewRow, "Uploading Begin...");

                        UploadUsers(objDataGridViewRow);
                    }
                }
            }

            // The warning shows only when no device row was checked; devices where uploads ran get
            // status text instead.
            if (intSelectedCheckBoxCount == 0)
            {
                MessageBox.Show("Please select at least one device.", "Upload User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This will test the device conncection.
        /// </summary>
        public bool TestConnection(DataGridViewRow objDataGridViewRow)
        {          
            // Reads the IP, connection type and comm key cells; the connection type and comm key
            // columns are hidden in the grid but still hold the bound values.
            string strIP = objDataGridViewRow.Cells["IpAddress"].Value.ToString();
            string strConnType = objDataGridViewRow.Cells["ConnectionType"].Value.ToString();
            string strCommKey = objDataGridViewRow.Cells["CommKey"].Value.ToString();

            writeLog("ipAddress-" + strIP);
            // GlobalData is static, so the values from the last device row processed stay there
            // until the next call.
            GlobalData.DeviceIP = strIP;
            GlobalData.Pass = strCommKey;

            // Returns true in every case, so callers always continue into their per-device work.
            return true;
        }

        /// <summary>
        /// This will set the value of status column of device's grid.
        /// </summary>
        /// <param name="objDataGridViewRow"></param>
        /// <param name="Status"></param>
        public void SetGridStatusColumn(DataGridViewRow objDataGridViewRow, string Status)
        {
            // BackgroundWorker DoWork handlers call this off the UI thread; it re-enters itself
            // through Invoke so the cell is only written on the grid's own thread.
            if (DG_Devices.InvokeRequired)
            {
                DG_Devices.Invoke(new Action(() => SetGridStatusColumn(objDataGridViewRow, Status)));
                return;
            }
            objDataGridViewRow.Cells["Status"].Value = Status;
            // Repaints the grid at once so each status change is visible while the loop keeps
            // running.
            DG_Devices.Refresh();
        }

        private void writeLog(string message)
        {
            log.Info(DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss - ") + message);
        }

        /// <summary>
        /// This will upload the users from employees grid to selected device and privilages to uses  .
        /// </summary>
        public void UploadUsers(DataGridViewRow objDataGridViewRow)
        {           
            // Counts checked employees for this device; the running count also appears in the
            // success status text.
            int intSelectedCheckBoxCount = 0;

            foreach (DataGridViewRow objempRow in dg_EmployeesBio.Rows)
            {
                if (Convert.ToBoolean(objempRow.Cells["chk_AllEmp"].EditedFormattedValue))
                {
                    intSelectedCheckBoxCount++;

                    // These cells come from hidden grid columns (BioPassword, Privilege, FPs,
                    // FPIndexes) that are still bound, so their values are available here even
                    // though they are not shown.
                    string cardNumber = objempRow.Cells["CardNumber"].Value.ToString();                    
                    string fPPassword = objempRow.Cells["BioPassword"].Value.ToString();
                    string privilege = objempRow.Cells["Privilege"].Value.ToString();
                    string employeeCodeInDevice = objempRow.Cells["EmployeeCodeInDevice"].Value.ToString();
                    string employeeName = objempRow.Cells["EmployeeName"].Value.ToString();
                    
                    // A blank privilege is set to "0".
                    if(privilege=="")
                    {
                        privilege = "0";
                    }

                    string fPs = objempRow.Cells["FPs"].Value.ToString();
                    string fPIndexes = objempRow.Cells["FPIndexes"].Value.ToString();

                    // Splitting "A*B*" gives "A", "B" and a trailing empty entry; the loop below
                    // skips empty entries.
                    string[] fPArray = fPs.Split(new char[] { '*' });
                    string[] fPsIndexes = fPIndexes.Split(new char[] { '*' });

                    #region Enroll User 

                    // Builds the person record from the card number, device code and name, with
                    // both permission flags set to 1.
                    PersonCreateParam personCreateParam = new PersonCreateParam
                    {
                        idcardNum = cardNumber,
                        id = employeeCodeInDevice,
                        name = employeeName,
                        faceAndCardPermission = 1,
                        iDPermission = 1
                    };

                    PersonService objPersonService = new PersonService();

                    List<string> ids = new List<string>();//要删除的人员
                    ids.Add(employeeCodeInDevice);
                    // Deletes any existing person with this id on the device before the create
                    // below; the result of the delete is not checked.
                    var deletePerson = objPersonService.PersonDelete(ids);

                    var createPerson = objPersonService.PersonCreate(personCreateParam);
                    if (createPerson.success)
                    {
                        bool bolFacesOk = true;

                        #region Upload FPs

                        if (!string.IsNullOrWhiteSpace(fPs))
                        {
                            int count = 0;

                            // count advances only for non-empty images, so the n-th image is
                            // paired with the n-th face id, matching the order PopulateEmployees
                            // appended them.
                            foreach (string thisFP in fPArray)
                            {
                                if (!string.IsNullOrWhiteSpace(thisFP))
                                {
                                    FaceService service = new FaceService();
                                    FaceCreateParam faceCreateParam = new FaceCreateParam();
                                    faceCreateParam.personId = employeeCodeInDevice;
                                    faceCreateParam.faceId = fPsIndexes[count].ToString();
                                    faceCreateParam.imgBase64 = thisFP;
                                    faceCreateParam.isEasyWay = "true";
                                    var createFace = service.FaceCreate(faceCreateParam);
                                    if (!createFace.success)
                                    {
                                        // One failed face does not stop the loop; the rest are
                                        // still sent and the employee is reported as a face
                                        // failure afterwards.
                                        bolFacesOk = false;
                                    }

                                    count++;
                                }
                            }
                        }
                        #endregion

                        if (bolFacesOk)
                        {
                            // Shows the running count; for example, the third checked employee
                            // processed gives "3 User Uploaded Successfully". Each employee
                            // overwrites the previous status.
                            SetGridStatusColumn(objDataGridViewRow, intSelectedCheckBoxCount + " User Uploaded Successfully");
                        }
                        else
                        {
                            SetGridStatusColumn(objDataGridViewRow, "Face upload failed for EmployeeCode " + employeeCodeInDevice);
                        }

                    }
                    else
                    {
                        // A failed create shows the service message and returns, skipping the
                        // remaining employees for this device and the "select at least one User"
                        // check. The outer loop then moves on to the next checked device.
                        MessageBox.Show(createPerson.msg + " for EmployeeCode " + employeeCodeInDevice, "Upload User",
                       MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                    }
                    #endregion
                }
            }

            // Runs once per device, so with no employee checked the warning appears once for every
            // checked device.
            if (intSelectedCheckBoxCount == 0)
            {
                MessageBox.Show("Please select at least one User.", "Upload User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This will select the checkedbox of all devices on list.
        /// </summary>
        private void chk_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in DG_Devices.Rows)
            {
                // Writes a bool into every device row's checkbox cell; the upload and delete loops
                // read it back through EditedFormattedValue.
                row.Cells["chk_clm"].Value = chk_CheckDeviceAll.Checked;
            }

        }

        /// <summary>
        /// This will set the employees checkbox column values.
        /// </summary>
        private void chk_CheckEmpAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dg_EmployeesBio.Rows)
            {

                // Same as the device select-all, but for the employee checkbox column that every
                // per-employee loop tests.
                row.Cells["chk_AllEmp"].Value = chk_CheckEmpAll.Checked;
            }
        }

        /// <summary>
        /// This will suppress the errors of datagrid view control.
        /// </summary>
        private void DG_Devices_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Same handling as DG_Devices_DataError for the employees grid; because a handler is
        /// attached, the grid does not show its default error dialog.
        /// </summary>
        private void dg_EmployeesBio_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// It will  populate the employees grid
        /// </summary>
        private void chk_ListEmployeesWithBioDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds both grids so the card-number rule in PopulateEmployees is applied or
            // dropped right away.
            PopulateDataGrids();
        }

        /// <summary>
        /// This will delete all users from device
        /// </summary>
        private void btn_DeleteUsersFromDevice_Click(object sender, EventArgs e)
        {
            // A second click while a delete is running is ignored, as in btn_Upload_Click.
            if (BG_DeleteUsers.IsBusy)
            {
                return;
            }
            BG_DeleteUsers.RunWorkerAsync();
        }
     

        /// <summary>
        /// This will delete all users from device
        /// </summary>
        private void DelteUsersFromDevice()
        {
            int intSelectedCheckBoxCount = 0;

            foreach (DataGridViewRow objDataGridViewRow in DG_Devices.Rows)
            {
                if (Convert.ToBoolean(objDataGridViewRow.Cells["chk_clm"].EditedFormattedValue))
                {
                    intSelectedCheckBoxCount++;

                    // TestConnection stores this device's IP and key before DeleteUsers issues its
                    // delete call.
                    if (TestConnection(objDataGridViewRow))
                    {
                        SetGridStatusColumn(objDataGridViewRow, "Deleting Begin...");

                        DeleteUsers(objDataGridViewRow);
                    }

                   
                }
            }

            if (intSelectedCheckBoxCount == 0)
            {
                MessageBox.Show("Please select at least one device.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes all users from devices.
        /// </summary>
        public void DeleteUsers(DataGridViewRow objDataGridViewRow)
        {           
                int intSelectedCheckBoxCount = 0;
            // All checked codes are sent in one delete call per device, not one call per employee.
            List<string> ids = new List<string>();//要删除的人员
            foreach (DataGridViewRow objempRow in dg_EmployeesBio.Rows)
            {
                if (Convert.ToBoolean(objempRow.Cells["chk_AllEmp"].EditedFormattedValue))
                {
                    intSelectedCheckBoxCount++;

                    string employeeCodeInDevice = objempRow.Cells["EmployeeCodeInDevice"].Value.ToString();
                    
                    // Blank device codes are counted as selected but left out of the id list.
                    if (!string.IsNullOrWhiteSpace(employeeCodeInDevice))
                    {
                        ids.Add(employeeCodeInDevice);
                    }

                }
            }

            PersonService objPersonService = new PersonService();

            var deletePerson = objPersonService.PersonDelete(ids);

            if (deletePerson.success)
            {
                SetGridStatusColumn(objDataGridViewRow, " User Deleted Successfully");
            }

            if (intSelectedCheckBoxCount == 0)
            {
                MessageBox.Show("Please select at least one User.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This status is set when users were deleted and replaces the success status set above.
            if (deletePerson.success && intSelectedCheckBoxCount > 0)
            {
                SetGridStatusColumn(objDataGridViewRow, intSelectedCheckBoxCount + " Users Deleted Successfully.");
            }
            else if (!deletePerson.success)
            {
                // On failure the service message replaces the "Deleting Begin..." status.
                SetGridStatusColumn(objDataGridViewRow, deletePerson.msg);
            }
        }

        

        /// <summary>
        /// This will filter the Employess grid on column Header click
        /// </summary>
        private void dg_EmployeesBio_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the device-code header sorts; clicks on other headers are ignored.
            if (dg_EmployeesBio.Columns[e.ColumnIndex].Name == "EmployeeCodeInDevice")
            {
             
                    // Each click flips the direction.
                    if (EmpCodesortOrder == "desc")
                    {
                        EmpCodesortOrder = "asc";
                    }
                    else
                    {
                        EmpCodesortOrder = "desc";
                    }

                    // Sorts by StringCode then NumericCode in the same direction, for example
                    // "StringCode asc , NumericCode asc"; PopulateDataGrids appends it as an order
                    // by.
                    EmployeeCodeSortFilterExpression = "StringCode " + EmpCodesortOrder + " , NumericCode " + EmpCodesortOrder;
                
                PopulateDataGrids();
            }
        }

        /// <summary>
        /// Click handler of the Block Users button, which the designer hides; it starts
        /// BG_BlockUsers unless that worker is already busy.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (BG_BlockUsers.IsBusy)
            {
                return;
            }
            BG_BlockUsers.RunWorkerAsync();
        }

        /// <summary>
        /// Shared by block and unblock. IsBlock only picks the status text; the device sees only
        /// the start and end strings passed in.
        /// </summary>
        private void BlockUnblockUserInDevice(string ValidFromDate, string ValidToDate, bool IsBlock)
        {
            int intSelectedCheckBoxCount = 0;
            // This count is not reset per device, so the numbers in the status text keep climbing
            // across devices.
            int intSelectedUserCount = 0;
            

            foreach (DataGridViewRow objDataGridViewRow in DG_Devices.Rows)
            {
                if (Convert.ToBoolean(objDataGridViewRow.Cells["chk_clm"].EditedFormattedValue))
                {
                    intSelectedCheckBoxCount++;

                    // TestConnection stores this device's IP and key before the permission calls
                    // for its employees.
                    if (TestConnection(objDataGridViewRow))
                    {

                        if (IsBlock)
                        {
                            SetGridStatusColumn(objDataGridViewRow, "Blocking Begin...");
                        }
                        else
                        {
                            SetGridStatusColumn(objDataGridViewRow, "Unblocking Begin...");
                        }

                        foreach (DataGridViewRow objempRow in dg_EmployeesBio.Rows)
                        {
                            if (Convert.ToBoolean(objempRow.Cells["chk_AllEmp"].EditedFormattedValue))
                            {
                                intSelectedUserCount++;

                                string employeeCodeInDevice = objempRow.Cells["EmployeeCodeInDevice"].Value.ToString();


                                PersonService objPersonService = new PersonService();

                                //下发用户权限
                                PersonPermissionTimeParam personPermissionTimeParam = new PersonPermissionTimeParam();
                                personPermissionTimeParam.startTime = ValidFromDate;
                                personPermissionTimeParam.endTime = ValidToDate;
                                personPermissionTimeParam.personId = employeeCodeInDevice;

                                // Sends the given start and end as the person's permission time
                                // window for this employee on the current device.
                                var personPermissionTime = objPersonService.PersonPermissionTime(personPermissionTimeParam);

                                if (personPermissionTime.success)
                                {
                                    if (IsBlock)
                                    {
                                        SetGridStatusColumn(objDataGridViewRow, intSelectedUserCount + " User Blocked Successfully");
                                    }
                                    else
                                    {
                                        SetGridStatusColumn(objDataGridViewRow, intSelectedUserCount + " User unblocked Successfully");
                                    }
                                }
                                else
                                {
                                    // A failure writes the service message, but the loop continues
                                    // and a later success for another employee replaces it in the
                                    // status cell.
                                    SetGridStatusColumn(objDataGridViewRow, personPermissionTime.msg);
                                   
                                }

                            }
                        }



                    }

                   
                }
            }

            if (intSelectedCheckBoxCount == 0)
            {
                MessageBox.Show("Please select at least one device.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Click handler of the hidden Unblock Users button; it starts BG_UnBlock unless that
        /// worker is busy.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (BG_UnBlock.IsBusy)
            {
                return;
            }
            BG_UnBlock.RunWorkerAsync();
        }

        private void BG_DeleteUsers_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread; status updates reach the grid through SetGridStatusColumn's
            // Invoke.
            DelteUsersFromDevice();
        }

        private void BG_UploadUsers_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            UploadUsersToDevice();
        }

        private void BG_BlockUsers_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Block and unblock pass the same start string; only the end string and the IsBlock
            // flag differ.
            BlockUnblockUserInDevice("2019-07-11 00:00:00","2020-07-11 00:00:00",true);
        }

        private void BG_UnBlock_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Uses an end string set far later than the block call's end string, with IsBlock
            // false.
            BlockUnblockUserInDevice("2019-07-11 00:00:00", "3000-01-01 00:00:00", false);
        }

        /// <summary>
        /// Runs directly on the UI thread with no BackgroundWorker, so the form is unresponsive
        /// until every device and employee call returns. The designer hides this button.
        /// </summary>
        private void btn_UploadWithRegistration_Click(object sender, EventArgs e)
        {
            int intSelectedCheckBoxCount = 0;
          
            foreach (DataGridViewRow objDataGridViewRow in DG_Devices.Rows)
            {
                if (Convert.ToBoolean(objDataGridViewRow.Cells["chk_clm"].EditedFormattedValue))
                {
                    intSelectedCheckBoxCount++;

                    if (TestConnection(objDataGridViewRow))
                    {
                        SetGridStatusColumn(objDataGridViewRow, "Uploading Begin...");

                        int intUserSelectedCheckBoxCount = 0;

                        foreach (DataGridViewRow objempRow in dg_EmployeesBio.Rows)
                        {
                            if (Convert.ToBoolean(objempRow.Cells["chk_AllEmp"].EditedFormattedValue))
                            {
                                intUserSelectedCheckBoxCount++;

                                string cardNumber = objempRow.Cells["CardNumber"].Value.ToString();

                                string fPPassword = objempRow.Cells["BioPassword"].Value.ToString();
                                string privilege = objempRow.Cells["Privilege"].Value.ToString();
                                string employeeCodeInDevice = objempRow.Cells["EmployeeCodeInDevice"].Value.ToString();
                                string employeeName = objempRow.Cells["EmployeeName"].Value.ToString();

                                if (privilege == "")
                                {
                                    privilege = "0";
                                }

                                // Unlike UploadUsers, no earlier delete is made and no permission
                                // flags are set; only card number, id and name are sent.
                                PersonCreateParam objPersonCreateParam = new PersonCreateParam()
                                {
                                    idcardNum = cardNumber,
                                    id = employeeCodeInDevice,
                                    name = employeeName,
                                    
                                };

                                var objPersonCreateData = new PersonService().PersonCreate(objPersonCreateParam);                              
                                
                                if (objPersonCreateData.success)
                                {
                            
                                    // After a successful create, asks the device to capture a face
                                    // image for this person id; a capture failure leaves the
                                    // status unchanged.
                                    var objfaceETakeImg = new FaceService().FaceTakeImg(employeeCodeInDevice);

                                    if (objfaceETakeImg.success)
                                    {
                                        SetGridStatusColumn(objDataGridViewRow, intUserSelectedCheckBoxCount + " User Uploaded Successfully With Face");
                                    }                                  

                                }
                                else
                                {                              
                                    // Shows the service message and continues with the next
                                    // employee, unlike UploadUsers, which returns on a create
                                    // failure.
                                    MessageBox.Show(objPersonCreateData.msg);                                
                                }
                            }
                        }

                        if (intUserSelectedCheckBoxCount == 0)
                        {
                            MessageBox.Show("Please select at least one Employee.", "Upload User", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returns from the whole handler after the first checked device with
                            // no employees checked, so later devices are not processed.
                            return;
                        }
                    }
                }
            }

            if (intSelectedCheckBoxCount == 0)
            {
                MessageBox.Show("Please select at least one device.", "Upload User", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion
    }
}
