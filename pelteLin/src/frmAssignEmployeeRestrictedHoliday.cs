/*
 * Lists the employees that match the chosen filters, lets the user tick rows, and books the
 * restricted holiday chosen in drp_Holiday as a one-day leave for each ticked employee. On load,
 * the combo boxes are filled through ListDAL. isDirtyLoad is then cleared so that PopulateDataGrid
 * may query. The query combines the WHERE text from GenarateFilterExpression with SortExpression
 * and hands it to DataGridDAL. TotalSelectedRecordsCount is a running count kept by the check-all
 * box and by clicks on grid cells. Assigning calls EmployeeLeaveEntryDAL once per ticked row,
 * collects every reply, and shows them together in frm_MessageBox.
 */
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Data;
using System.Windows.Forms;

namespace pelteLin
{
    public partial class frmAssignEmployeeRestrictedHoliday : Form
    {

        /// <summary>
        /// While true, PopulateDataGrid does nothing. Filling the combos and setting their indexes
        /// raises SelectedIndexChanged, and each handler calls PopulateDataGrid, so this flag keeps
        /// the grid from being queried half-filtered or several times in a row.
        /// </summary>
        private bool isDirtyLoad = true;
        /// <summary>
        /// Appended straight after the filter text, which ends in a space, so the full text reads
        /// "... EmployeeId&gt;0 order by ...".
        /// </summary>
        string SortExpression = "order by StringCode asc,NumericCode asc";
        /// <summary>
        /// Starts empty, so the first click on the Code header sorts "desc", even though the
        /// default order is ascending.
        /// </summary>
        string EmpCodesortOrder = "";
        /// <summary>
        /// Changed only by chk_All_CheckedChanged and by clicks on chk_Emp cells. It is never
        /// recounted from the grid.
        /// </summary>
        long TotalSelectedRecordsCount;
        /// <summary>
        /// Read from appSettings in SetCustomText. It replaces the word "Employee" in the title,
        /// message boxes and replies.
        /// </summary>
        string EmployeeCustomText;
        public frmAssignEmployeeRestrictedHoliday()
        {
            InitializeComponent();
        }

        private void frmAssignEmployeeRestrictedHoliday_Load(object sender, EventArgs e)
        {
            // Every combo is filled before drp_Status.SelectedIndex is set, and isDirtyLoad is
            // cleared only afterwards. This way GenarateFilterExpression sees a SelectedValue in
            // every list on the first real query.
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();
            LoadRestrcitedHoliday();
            drp_Status.SelectedIndex = 0;
            isDirtyLoad = false;
            // Set before the first binding so that only the designer columns appear; they are
            // matched to table columns through DataPropertyName.
            DG_EmployeeRestrcitedHoliday.AutoGenerateColumns = false;
            PopulateDataGrid();
            txt_ApprovedBy.Text = User.objSystemUser.LoginName;

            SetCustomText();
        }

        /// <summary>
        /// Headers are changed by substring replacement. The grid headers "Code" and "Name" contain
        /// neither "Employee Code" nor "Employee Name", so only headers such as "Company" or
        /// "Department" change. For example, "Company" with CompanyCustomText "Unit" becomes
        /// "Unit". A missing key gives null, and String.Replace with null removes the matched text.
        /// </summary>
        private void SetCustomText()
        {
            lbl_EmployeeName.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_Designation.Text = System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            EmployeeCustomText = System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"];
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);

            foreach (DataGridViewColumn dgvc in DG_EmployeeRestrcitedHoliday.Columns)
            {
                dgvc.HeaderText = dgvc.HeaderText.Replace("Employee Code", System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Employee Name", System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Company", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Department", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Category", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Designation", System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Employment Type", System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Grade", System.Configuration.ConfigurationManager.AppSettings["GradeCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Team", System.Configuration.ConfigurationManager.AppSettings["TeamCustomText"]);
            }
        }

        private void LoadCompany()
        {

            ListDAL objListDAL = new ListDAL();

            // Each loader creates its own ListDAL and fills one combo from the list key given as
            // the first argument.
            objListDAL.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);


        }
        private void LoadRestrcitedHoliday()
        {

            ListDAL objListDAL = new ListDAL();

            // The flag arguments here differ from the other lists. btn_AssignLeave_Click treats
            // the item text "None" as no selection.
            objListDAL.GetItems_ComboBox("RestrcitedHoliday", drp_Holiday, "", false, true, "", false);


        }

        private void LoadDepartment()
        {

            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Department", drp_Department, "", true, false, "", false);
        }

        private void LoadCategory()
        {

            ListDAL objListDAL = new ListDAL();

            objListDAL.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);

        }


        private void LoadStatus()
        {
            // Drops the designer's "All/Working/Resigned" items before the list is refilled. The
            // filter still compares drp_Status.Text with "All".
            drp_Status.Items.Clear();
            ListDAL objListDAL = new ListDAL();

            objListDAL.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true, false, "", false);

        }


        private void LoadEmploymentType()
        {

            ListDAL objListDAL = new ListDAL();

            objListDAL.GetItems_ComboBox("EmploymentType", drp_EmpType, "", true, false, "", false);

        }

        void LoadDesignation()
        {

            ListDAL objListDAL = new ListDAL();

            objListDAL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);

        }




        /// <summary>
        /// chk_Emp has no DataPropertyName, so setting a new DataSource rebuilds the rows without
        /// ticks. TotalSelectedRecordsCount and its label are left unchanged.
        /// </summary>
        private void PopulateDataGrid()
        {
            if (!isDirtyLoad)
            {
                DataGridDAL objDataGridDAL = new DataGridDAL();
                string FilterExpression = "";

                FilterExpression = GenarateFilterExpression();

                // The second argument carries the WHERE conditions followed directly by the ORDER
                // BY clause.
                DataTable dt = objDataGridDAL.getDataGridRecords("Employee", FilterExpression + SortExpression, "", "", "");
                DG_EmployeeRestrcitedHoliday.DataSource = dt;
                DG_EmployeeRestrcitedHoliday.AutoGenerateColumns = false;


                TBL_count.Text = "Total Number of records-" + dt.Rows.Count.ToString();
            }
        }

        private void DG_EmployeeRestrcitedHoliday_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cleared first, so a click on any other header leaves no ORDER BY for the next query,
            // and the grid is not refreshed.
            SortExpression = "";
            if (DG_EmployeeRestrcitedHoliday.Columns[e.ColumnIndex].Name == "EmployeeCode")
            {
                // The order toggles on each click: empty or "asc" becomes "desc", and "desc"
                // becomes "asc".
                if (EmpCodesortOrder == "desc")
                    EmpCodesortOrder = "asc";
                else
                    EmpCodesortOrder = "desc";

                SortExpression = "order by StringCode " + EmpCodesortOrder + " , NumericCode " + EmpCodesortOrder;
                PopulateDataGrid();
            }
        }

        /// <summary>
        /// Doubles single quotes so that typed text stays inside its SQL string literal, for
        /// example O'Neil becomes O''Neil. A null value gives "".
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Every condition ends in " and ", and the fixed condition added last closes the chain.
        /// For example, name "Ann" with company 3 gives " EmployeeName like '%Ann%' and
        /// Companies.CompanyId=3 and   Status='Working' and EmployeeId&gt;0 ".
        /// </summary>
        public string GenarateFilterExpression()
        {
            string FilterExpression = "";

            if (txt_EmployeeName.Text.Trim() != "")
            {
                FilterExpression += " EmployeeName like '%" + EscapeSqlText(txt_EmployeeName.Text) + "%' and ";
            }

            if (txt_EmployeeCode.Text.Trim() != "")
            {
                FilterExpression += " EmployeeCode like '%" + EscapeSqlText(txt_EmployeeCode.Text) + "%' and ";
            }

            // A SelectedValue of 0 means no filter. Id values are inserted into the text as
            // numbers without quoting.
            if (Convert.ToInt32(drp_Company.SelectedValue) != 0)
            {
                FilterExpression += " Companies.CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }

            if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
            {
                FilterExpression += " Categories.CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
            }

            if (Convert.ToInt32(drp_Department.SelectedValue) != 0)
            {
                FilterExpression += " Departments.DepartmentId=" + drp_Department.SelectedValue.ToString() + " and ";
            }

            // This condition is joined by "and" to the fixed Status='Working' condition added at
            // the end.
            if (drp_Status.Text != "All")
            {
                FilterExpression += " Status='" + EscapeSqlText(drp_Status.Text) + "' and ";
            }


            // Here the value is compared as the string "0", and it is inserted as a quoted literal
            // rather than a number.
            if (drp_Designation.SelectedValue.ToString() != "0")
            {
                FilterExpression += " Designation='" + EscapeSqlText(drp_Designation.SelectedValue?.ToString()) + "' and ";
            }

            if (drp_EmpType.SelectedValue.ToString() != "0")
            {
                FilterExpression += " EmployementType='" + EscapeSqlText(drp_EmpType.SelectedValue?.ToString()) + "' and ";
            }

            // For non-admin users, each non-empty id list limits rows to the companies,
            // departments and locations that user may see. The company list also admits CompanyId
            // 0. The lists are inserted as they are, comma-separated.
            if (Convert.ToBoolean(User.objSystemUser.IsAdmin) == false)
            {
                if (User.objSystemUser.strCompanyIds != "")
                {
                    FilterExpression += " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
                }

            }

            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                if (User.objSystemUser.DepartmentIds != "")
                {
                    FilterExpression += " (Departments.DepartmentId in (" + User.objSystemUser.DepartmentIds + ")) and ";
                }

            }

            if (Convert.ToBoolean(User.objSystemUser.IsAdmin) == false)
            {
                if (User.objSystemUser.LocationIds != "")
                {
                    FilterExpression += " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
                }

            }

            // Always appended last, so the expression is never empty and never ends in a dangling
            // "and".
            FilterExpression += "  Status='Working' and EmployeeId>0 ";
            
            return FilterExpression;


        }

        /// <summary>
        /// Counts every grid row while setting its tick. For example, 25 rows gives 25 when checked
        /// and is reset to 0 when unchecked. Setting Value in code does not raise CellContentClick,
        /// so the count is not changed twice.
        /// </summary>
        private void chk_All_CheckedChanged(object sender, EventArgs e)
        {
            TotalSelectedRecordsCount = 0;
            foreach (DataGridViewRow dr in DG_EmployeeRestrcitedHoliday.Rows)
            {
                TotalSelectedRecordsCount++;
                dr.Cells["chk_Emp"].Value = chk_All.Checked;

            }

            if (!chk_All.Checked)
            {
                TotalSelectedRecordsCount = 0;
            }

            lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount;

        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void drp_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Designation_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_EmpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void btn_AssignLeave_Click(object sender, EventArgs e)
        {
            string HolidayDate = "";
            string Remarks = "";
            // As in the other leave screens, an unapproved entry is sent with a blank approver.
            string ApprovedBy = chk_IsApproved.Checked ? txt_ApprovedBy.Text.Trim() : "";
            bool IsApproved = chk_IsApproved.Checked;

            // The user must pick a real holiday before any row is processed.
            if (drp_Holiday.Text == "None")
            {
                MessageBox.Show("Please select Restricted Holiday.", "Employee Restricted Holiday", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
             
            // The date is the text after the first '(' with ')' removed, so the holiday text must
            // contain '('. Convert.ToDateTime parses it under the current culture.
            HolidayDate = drp_Holiday.Text.Split('(')[1].ToString().Replace(")", "");
            DateTime Presentdate = Convert.ToDateTime(HolidayDate);

            int Leaveid = 0;
            int AttemptCount = 0;
            EmployeeLeaveEntryDAL objEmployeeLeaveEntryDAL = new EmployeeLeaveEntryDAL();

            string Message = "";



            foreach (DataGridViewRow dr in DG_EmployeeRestrcitedHoliday.Rows)
            {
                // EditedFormattedValue also picks up a tick that is still in edit mode and not yet
                // committed to Value.
                if (Convert.ToBoolean(dr.Cells["chk_Emp"].EditedFormattedValue))
                {

                    int EmployeeId = Convert.ToInt32(dr.Cells["EmployeeId"].Value);
                    string StrEmployeeCode = Convert.ToString(dr.Cells["EmployeeCode"].Value);

                    Remarks = txt_Remarks.Text;

                        // Books a one-day leave: the same from and to date and "1.00" days.
                        // Each employee's reply is added to Message.
                        string Reply = objEmployeeLeaveEntryDAL.AssignEmployeeLeaveEntryView("", Leaveid, Convert.ToInt32(EmployeeId), "1", Presentdate.ToString("yyyy-MM-dd"), Presentdate.ToString("yyyy-MM-dd"),
                        "1.00", Remarks, "All", Convert.ToInt32(IsApproved), ApprovedBy, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 0,"","");

                    // Rewrites the leave wording as restricted-holiday wording before the reply is
                    // added to Message.
                    Reply = Reply.Replace("No more leaves are available for this leave type", "does not have any restricted holiday balance").Replace("Employee", EmployeeCustomText);
                    Message += Reply.Replace("Leave Assigned Successfully", "Restricted Holiday Assigned Successfully".Replace("Employee", EmployeeCustomText));

                    AttemptCount = AttemptCount + 1;

                   
                }
            }

            // Checked only after the loop. When nothing was ticked, no DAL call has been made and
            // no dialog of replies is shown.
            if (AttemptCount == 0)
            {
                MessageBox.Show("Please select at least one Employee.".Replace("Employee",EmployeeCustomText), "Employee Restricted Holiday Entry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // All per-employee replies are shown together in one modal dialog once the loop is
            // finished.
            frm_MessageBox frmmessasgebx = new frm_MessageBox();
            frmmessasgebx.Title = "Assign Employees Restricted Holiday".Replace("Employee", EmployeeCustomText);
            frmmessasgebx.message = Message;
            frmmessasgebx.ShowDialog();
            
        }

        private void chk_IsApproved_CheckedChanged(object sender, EventArgs e)
        {
            // Only the enabled state changes here. btn_AssignLeave_Click reads the checkbox itself
            // to decide whether ApprovedBy is sent.
            txt_ApprovedBy.Enabled = chk_IsApproved.Checked;
        }

        private void drp_Company_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Only the department list is reloaded here. The grid is not queried directly by this
            // handler.
            LoadDepartment();
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // Every index assignment below raises its SelectedIndexChanged handler, so setting the
            // flag turns those calls into no-ops and leaves a single query at the end.
            isDirtyLoad = true;
            drp_Category.SelectedIndex = 0;
            drp_Company.SelectedIndex = 0;
            drp_Department.SelectedIndex = 0;
            drp_Designation.SelectedIndex = 0;
            drp_Status.SelectedIndex = 0;
            drp_EmpType.SelectedIndex = 0;
            txt_EmployeeCode.Text = "";
            txt_EmployeeName.Text = "";
            isDirtyLoad = false;
            PopulateDataGrid();
        }

        private void DG_EmployeeRestrcitedHoliday_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG_EmployeeRestrcitedHoliday.Columns[e.ColumnIndex].Name == "chk_Emp")
            {
     
                // During CellContentClick the edited value already holds the new state, so a tick
                // adds one and an untick subtracts one.
                if (Convert.ToBoolean(DG_EmployeeRestrcitedHoliday[e.ColumnIndex, e.RowIndex].EditedFormattedValue))
                {
                    TotalSelectedRecordsCount++;
                }
                else
                {
                    TotalSelectedRecordsCount--;
                }
                lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount;
            }
        }
    }
}
