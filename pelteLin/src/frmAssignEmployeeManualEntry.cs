/*
 * A form for bulk manual attendance entries: it lists employees, lets the user tick some of them,
 * and for each ticked employee writes one device log per day in a chosen date range. On load it
 * fills the filter combo boxes through ListDAL, sets the defaults and then loads the grid once.
 * After that, every filter combo and both search text boxes call PopulateDataGrid.
 * PopulateDataGrid joins the text from GenarateFilterExpression with SortExpression and binds the
 * rows that DataGridDAL returns. The ticks in chk_Emp and the TotalSelectedRecordsCount field feed
 * the selected-count label. The assign button turns the ticked rows into Hashtables that it passes
 * to DeviceDAL.AddDeviceLogs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using pelteLin;
using pelteLin_Library.Data_Access_Layler;
using System.Configuration;

namespace pelteLin
{
    public partial class frmAssignEmployeeManualEntry : Form
    {
        /// <summary>
        /// While this is true, PopulateDataGrid does nothing. This covers the SelectedIndexChanged
        /// events that fire while the combos are filled and given defaults during Load, so the grid
        /// is not queried with half-set filters.
        /// </summary>
        bool isDirtyLoad = true;
        /// <summary>
        /// A running count of ticked rows. chk_All_CheckedChanged sets it outright, and
        /// DG_Employee_CellContentClick moves it up or down by one per click.
        /// </summary>
        long TotalSelectedRecordsCount;
        /// <summary>
        /// This is appended straight after the filter text, which ends in "EmployeeId&gt;0 ", so it
        /// has to be empty or start with "order by".
        /// </summary>
        string SortExpression = "order by StringCode asc,NumericCode asc";
        /// <summary>
        /// It starts empty, and only "desc" flips to "asc", so the first header click sorts
        /// descending.
        /// </summary>
        string EmpCodesortOrder = "";
        /// <summary>
        /// Holds the configured word that replaces "Employee" in the window title and in the
        /// message boxes.
        /// </summary>
        string EmployeeCustomText;
        #region Form Events
        public frmAssignEmployeeManualEntry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order matters: the combos are filled and given defaults while isDirtyLoad is still
        /// true. The flag is cleared only afterwards, so PopulateDataGrid queries once, with all
        /// filters in place.
        /// </summary>
        private void frmAssignEmployeeLeaveEntry_Load(object sender, EventArgs e)
        {
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();
            LoadDevice();
            drp_Status.SelectedIndex = 0;
            drp_Direction.SelectedItem = "in"; //in,out
            drp_Device.SelectedValue = 5; //manual Entry
            // The device combo is locked, so every log written by the assign button carries the
            // same DeviceId.
            drp_Device.Enabled = false;

            isDirtyLoad = false;
            // Only the designer's columns are shown; they bind through their DataPropertyName
            // values.
            DG_Employee.AutoGenerateColumns = false;
            PopulateDataGrid();
            SetCustomText();
        }
        /// <summary>
        /// Labels and titles take their text from appSettings. A missing key returns null, and
        /// string.Replace with a null replacement removes the matched text instead of replacing it.
        /// </summary>
        void SetCustomText()
        {
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_Designation.Text = ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            EmployeeCustomText = ConfigurationManager.AppSettings["EmployeeCustomText"];
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);
                        
            // The designer headers are "Code", "Name", "Company" and so on. Only headers
            // containing one of these exact phrases change; for example, if CompanyCustomText is
            // "Firm", "Company" becomes "Firm".
            foreach (DataGridViewColumn dg in this.DG_Employee.Columns)
            {
                dg.HeaderText = dg.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Company", ConfigurationManager.AppSettings["CompanyCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Department", ConfigurationManager.AppSettings["DepartmentCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Category", ConfigurationManager.AppSettings["CategoryCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Designation", ConfigurationManager.AppSettings["DesignationCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Employment Type", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Grade", ConfigurationManager.AppSettings["GradeCustomText"]);
                dg.HeaderText = dg.HeaderText.Replace("Team", ConfigurationManager.AppSettings["TeamCustomText"]);
            }

        }
        void LoadDevice()
        {
            ListDAL dal = new ListDAL();
            dal.GetItems_ComboBox("Device", drp_Device, "", true, false, "", false);
        }
        /// <summary>
        /// Like the other Load methods, this fills a combo from the list named by the first
        /// argument. GenarateFilterExpression treats a SelectedValue of 0 as no filter.
        /// </summary>
        private void LoadCompany()
        {
            #region Local Declaration
            ListDAL dal = new ListDAL();
            #endregion Local Declaration
            dal.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
        }
        private void LoadDepartment()
        {
            #region Local Declaration
            ListDAL dal = new ListDAL();
            #endregion Local Declaration
            dal.GetItems_ComboBox("Department", drp_Department, "", true, false, "", false);
        }
        private void LoadCategory()
        {
            #region Local Declaration
            ListDAL dal = new ListDAL();
            #endregion Local Declaration
            dal.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }
        private void LoadStatus()
        {
            #region Local Declaration
            ListDAL dal = new ListDAL();
            #endregion Local Declaration
            // Removes the designer's fixed All/Working/Resigned items so that the status choices
            // come only from the EmploymentStatus list.
            drp_Status.Items.Clear();
            dal.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true, false, "", false);
        }
        private void LoadEmploymentType()
        {
            #region Local Declaration
            ListDAL dal = new ListDAL();
            #endregion Local Declaration
            dal.GetItems_ComboBox("EmploymentType", drp_EmpType, "", true, false, "", false);
        }
        private void LoadDesignation()
        {
            #region Local Declaration
            ListDAL dal = new ListDAL();
            #endregion Local Declaration
            dal.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }
        /// <summary>
        /// With every combo at its 0 or "All" entry, an admin user and name "ab", the query text is
        /// " EmployeeName like '%ab%' and   Status='Working' and EmployeeId&gt;0 order by
        /// StringCode asc,NumericCode asc". The chk_Emp column has no DataPropertyName, so
        /// rebinding clears its ticks.
        /// </summary>
        private void PopulateDataGrid()
        {
            #region Local Decalration
            DataGridDAL dal = new DataGridDAL();
            string strMiscExpression = "";
            #endregion Local Declaration
            if (isDirtyLoad == false)
            {
                strMiscExpression = GenarateFilterExpression();
                var dtStu = dal.getDataGridRecords("Employee", strMiscExpression + SortExpression, "", "", "");
                DG_Employee.DataSource = dtStu;
                DG_Employee.AutoGenerateColumns = false; ;
                TBL_count.Text = "Total Number of records-" + dtStu.Rows.Count.ToString();
            }
        }

        /// <summary>
        /// Only the EmployeeCode column has programmatic sorting, and only it triggers a reload. A
        /// click on any other header still empties SortExpression, so the next reload has no order
        /// by clause.
        /// </summary>
        private void DG_Employee_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortExpression = "";
            if (DG_Employee.Columns[e.ColumnIndex].Name == "EmployeeCode")
            {
                if (EmpCodesortOrder == "desc") { EmpCodesortOrder = "asc"; } else { EmpCodesortOrder = "desc"; }
                // Clicks alternate the order: the first gives "order by StringCode desc ,
                // NumericCode desc", the second gives asc.
                SortExpression = "order by StringCode " + EmpCodesortOrder + " , NumericCode " + EmpCodesortOrder;
                PopulateDataGrid();
            }
        }

        /// <summary>
        /// Each active filter appends a condition that ends in " and ", and the fixed tail at the
        /// end closes the chain. The result is therefore never empty and never ends with "and".
        /// Single quotes in typed or selected text are doubled.
        /// </summary>
        public string GenarateFilterExpression()
        {
            #region Local Declaration
            string strExpression = "";
            if (txt_EmployeeName.Text.Trim() != "")
            {
                strExpression = strExpression + " EmployeeName like '%" + txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                strExpression = strExpression + " EmployeeCode like '%" + txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
            }
            // Convert.ToInt16 turns a null SelectedValue into 0, so a combo with nothing selected
            // adds no condition.
            if (Convert.ToInt16(drp_Company.SelectedValue) != 0)
            {

                strExpression = strExpression + " Companies.CompanyId=" + Convert.ToInt16(drp_Company.SelectedValue).ToString() + " and ";

            }
            if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
            {
                strExpression = strExpression + " Categories.CategoryId=" + Convert.ToInt16(drp_Category.SelectedValue).ToString() + " and ";
            }
            if (Convert.ToInt16(drp_Department.SelectedValue) != 0)
            {
                strExpression = strExpression + " Departments.DepartmentId=" + Convert.ToInt16(drp_Department.SelectedValue).ToString() + " and ";
            }
            if (drp_Status.Text != "All")
            {
                strExpression = strExpression + " Status='" + drp_Status.Text.Replace("'", "''") + "' and ";
            }
            if (drp_Designation.SelectedValue.ToString() != "0")
            {
                strExpression = strExpression + " Designation='" + Convert.ToString(drp_Designation.SelectedValue).Replace("'", "''") + "' and ";
            }
            if (drp_EmpType.SelectedValue.ToString() != "0")
            {
                strExpression = strExpression + " EmployementType='" + Convert.ToString(drp_EmpType.SelectedValue).Replace("'", "''") + "' and ";
            }
            // For non-admin users, the id lists are inserted as they are. For example,
            // strCompanyIds "3,7" gives "(Employees.CompanyId in (3,7,0)) and ", so company 0 is
            // always admitted as well.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                strExpression = strExpression + " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.DepartmentIds != "")
            {
                strExpression = strExpression + " (Departments.DepartmentId in (" + User.objSystemUser.DepartmentIds + ")) and ";
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.LocationIds != "")
            {
                strExpression = strExpression + " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
            }
            strExpression = strExpression + "  Status='Working' and EmployeeId>0 ";
            #endregion Local Declaration
            return strExpression;
        }
        #endregion Form Events
        /// <summary>
        /// Sets every row's tick to the master box. The count becomes the row count when checked
        /// (12 rows gives 12) and 0 when unchecked.
        /// </summary>
        private void chk_All_CheckedChanged(object sender, EventArgs e)
        {
            TotalSelectedRecordsCount = 0;
            foreach (DataGridViewRow dr in DG_Employee.Rows)
            {
                TotalSelectedRecordsCount++;
                dr.Cells["chk_Emp"].Value = chk_All.Checked;
            }
            if (chk_All.Checked == false)
            {
                TotalSelectedRecordsCount = 0;
            }
            lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount.ToString();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// EditedFormattedValue counts a tick that is still in edit mode. Each ticked row gets one
        /// log per calendar day from FromDate through ToDate inclusive. Two employees from the 1st
        /// to the 3rd make six AddDeviceLogs calls.
        /// </summary>
        private void btn_AssignManualEntry_Click(object sender, EventArgs e)
        {
            Hashtable htParamters = new Hashtable();
            int isSelected = 0;
            foreach (DataGridViewRow dr in DG_Employee.Rows)
            {
                if (Convert.ToBoolean(dr.Cells["chk_Emp"].EditedFormattedValue))
                {
                    isSelected++;
                    DateTime dtFrom = dtp_FromDate.Value.Date;
                    DateTime dtTo = dtp_ToDate.Value.Date;
                    for (var dt = dtFrom; dt <= dtTo; dt = dt.AddDays(1))
                    {
                        int EmployeeId = Convert.ToInt32(dr.Cells["EmployeeId"].Value);
                        string EmployeeCodeInDevice = Convert.ToString(dr.Cells["EmployeeCodeInDevice"].Value);
                        string strOption = string.Empty;
                        // A new Hashtable is needed for each day, because Hashtable.Add throws on
                        // a key that is already present.
                        htParamters = new Hashtable();
                        htParamters.Add("DeviceId", drp_Device.SelectedValue);
                        htParamters.Add("DownloadDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                        htParamters.Add("UserId", EmployeeCodeInDevice);
                        // Joins the loop day with the picker's "HH:mm" text; a time of 09:30 gives
                        // "yyyy-MM-dd 09:30".
                        htParamters.Add("LogDate", dt.ToString("yyyy-MM-dd") + " " + dtp_Time.Text);//2018-07-13 17:10:23.000
                        htParamters.Add("Direction", drp_Direction.Text);
                        htParamters.Add("AttDirection", drp_Direction.Text);
                        // The same masked text is sent as both WorkCode and StatusCode.
                        htParamters.Add("WorkCode", mtxt_Workcode.Text);
                        htParamters.Add("StatusCode", mtxt_Workcode.Text);
                        htParamters.Add("IsApproved", "1");
                        htParamters.Add("Remarks", txt_Remarks.Text);
                        htParamters.Add("LOGRECORDLOCATION", " ");
                        htParamters.Add("Lattitude", " ");
                        htParamters.Add("Longitude", " ");
                        DeviceDAL dal = new DeviceDAL();
                        dal.AddDeviceLogs(htParamters, 1);
                    }
                }
            }
            if (isSelected > 0)
            {
                // isSelected counts ticked rows, not written logs, and it picks which message is
                // shown.
                MessageBox.Show(("Employee Manual Entry Assigned Successfully.").Replace("Employee", EmployeeCustomText), "Employee Manual Entry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(("Please select at least one Employee.").Replace("Employee", EmployeeCustomText), "Employee Manual Entry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// EditedFormattedValue already shows the state after the click, so ticking adds one and
        /// unticking subtracts one.
        /// </summary>
        private void DG_Employee_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG_Employee.Columns[e.ColumnIndex].Name == "chk_Emp")
            {
                if (Convert.ToBoolean(DG_Employee[e.ColumnIndex, e.RowIndex].EditedFormattedValue))
                {
                    TotalSelectedRecordsCount++;
                }
                else
                {
                    TotalSelectedRecordsCount--;
                }
                lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount.ToString();
            }
        }

        /// <summary>
        /// Each filter combo reloads the grid at once; during Load, isDirtyLoad makes these calls
        /// do nothing.
        /// </summary>
        private void drp_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }


        private void drp_EmpType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Designation_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Category_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Department_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Status_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Both the code and the name text boxes use this handler, so every keystroke in either one
        /// runs a new query.
        /// </summary>
        private void txt_EmployeeName_TextChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }


    }
}
