/*
 * Lets the user filter the employee list, tick employees, and assign each of them a comp-off of a
 * chosen fraction of a day through the leave-entry data layer. On load, the filter combo boxes are
 * filled from lookup lists, then the grid is queried once. After that, every filter change
 * re-queries through PopulateDataGrid, which joins GenarateFilterExpression's where-clause text
 * with SortExpression. A running tick count is kept in TotalSelectedRecordsCount by the select-all
 * box and by cell clicks. The assign button reads the ticked rows and the header options, sends
 * one entry object to AssignEmployeeLeaveEntryForFinalcialYear, and shows the returned text with
 * leave wording changed to comp-off wording.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    public partial class frmAssignEmployeeCompOff : Form
    {
        /// <summary>
        /// Guards PopulateDataGrid: while true it does nothing. This stops the combo and text
        /// change handlers from querying while the lookups are still being filled during load.
        /// </summary>
        bool isDirtyLoad = true;

        // defines the assending and desending key words order by Employeecode
        private string SortExpression = "order by StringCode asc,NumericCode asc";

        /// <summary>
        /// Running count of ticked rows shown in lbl_SelectedRecordsCount. Only the select-all box
        /// and checkbox clicks change it; PopulateDataGrid does not reset it when the rows are
        /// replaced.
        /// </summary>
        private long TotalSelectedRecordsCount = 0;

        // used in ColumnHeaderMouseClick
        private string EmpCodesortOrder = "";

        // for custom text
        private string EmployeeCustomText;

        /// <summary>
        /// Cunstructor of the form
        /// </summary>
        public frmAssignEmployeeCompOff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handler for Assign Employee Comp Off form Load Event
        /// </summary>
        private void frmAssignEmployeeCompOff_Load(System.Object sender, System.EventArgs e)
        {
            // Each fill can raise SelectedIndexChanged, which calls PopulateDataGrid. isDirtyLoad
            // is still true here, so those calls return without querying.
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();

            // Still runs under the load guard, so this selection does not trigger a query; the
            // guard is lifted only afterwards.
            drp_Status.SelectedIndex = 0;
            isDirtyLoad = false;
            DG_EmployeeCompOff.AutoGenerateColumns = false;

            // The single initial query. AutoGenerateColumns is already false, so the data binds
            // only to the designer columns through their DataPropertyName.
            PopulateDataGrid();
            txt_ApprovedBy.Text = User.objSystemUser.LoginName;
            SetCustomText();
        }

        /// <summary>
        /// Set Form Controls Custom Text.
        /// </summary>
        private void SetCustomText()
        {
            // Missing settings come back as null and are assigned as is, which leaves a label
            // empty.
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_Designation.Text = ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];

            EmployeeCustomText = ConfigurationManager.AppSettings["EmployeeCustomText"];
            // Example: with the setting "Staff", the title "Assign Employee Comp Off Entry"
            // becomes "Assign Staff Comp Off Entry". The same value is reused later to reword
            // message boxes and results.
            Text = Text.Replace("Employee", EmployeeCustomText);

            // Only headers containing one of these phrases change. Of the designer headers,
            // "Company", "Department" and "Category" match directly.
            foreach (DataGridViewColumn col in DG_EmployeeCompOff.Columns)
            {
                col.HeaderText = col.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Company", ConfigurationManager.AppSettings["CompanyCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Department", ConfigurationManager.AppSettings["DepartmentCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Category", ConfigurationManager.AppSettings["CategoryCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Designation", ConfigurationManager.AppSettings["DesignationCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Employment Type", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Grade", ConfigurationManager.AppSettings["GradeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Team", ConfigurationManager.AppSettings["TeamCustomText"]);
            }
        }

        #region Lookups

        /// <summary>
        /// Load Company details and bind this details with the drp_Company.
        /// </summary>
        private void LoadCompany()
        {
            // Each lookup is filled by ListDAL from the named list into the given combo box. The
            // filter code treats a selected value of 0 as "no filter" for these boxes.
            new pelteLin_Library.Data_Access_Layler.ListDAL().GetItems_ComboBox("Company", drp_Company, "", true,
                false, "", false);
        }

        /// <summary>
        /// Load Department details and bind this details with the drp_Department.
        /// </summary>
        private void LoadDepartment()
        {
            new pelteLin_Library.Data_Access_Layler.ListDAL().GetItems_ComboBox("Department", drp_Department, "", true,
                false, "", false);
        }

        /// <summary>
        /// Load Category details and bind this details with the drp_Category.
        /// </summary>
        private void LoadCategory()
        {
            new pelteLin_Library.Data_Access_Layler.ListDAL().GetItems_ComboBox("Category", drp_Category, "", true,
            false, "", false);
        }

        private void LoadStatus()
        {
            // Clears the "All", "Working" and "Resigned" entries set in the designer, so the
            // status choices come only from the EmploymentStatus list.
            drp_Status.Items.Clear();

            new pelteLin_Library.Data_Access_Layler.ListDAL().GetItems_ComboBox("EmploymentStatus", drp_Status, "", true,
            false, "", false);
        }

        private void LoadEmploymentType()
        {
            new pelteLin_Library.Data_Access_Layler.ListDAL().GetItems_ComboBox("EmploymentType", drp_EmpType, "", true,
            false, "", false);
        }

        private void LoadDesignation()
        {
            new pelteLin_Library.Data_Access_Layler.ListDAL().GetItems_ComboBox("Designation", drp_Designation, "", true,
            false, "", false);
        }

        #endregion LookUps

        private void PopulateDataGrid()
        {
            // False only after load has finished, so the earlier change handlers that fire during
            // load do not reach the data layer.
            if (!isDirtyLoad)
            {
                pelteLin_Library.Data_Access_Layler.DataGridDAL datadal = new pelteLin_Library.Data_Access_Layler.DataGridDAL();

                String filterExpression = "";

                //// set up the filter expression
                filterExpression = GenarateFilterExpression();

                // The where text always ends in "EmployeeId>0 " with a trailing space, so
                // SortExpression can be added directly. Example: "... EmployeeId>0 order by
                // StringCode asc,NumericCode asc".
                System.Data.DataTable dtrecords = datadal.getDataGridRecords("Employee", filterExpression + SortExpression, "", "", "");

                // Replacing the data source drops any checkbox ticks on the old rows, but
                // TotalSelectedRecordsCount keeps its old value.
                DG_EmployeeCompOff.DataSource = dtrecords;

                DG_EmployeeCompOff.AutoGenerateColumns = false;

                TBL_count.Text = "Total Number of records-" + dtrecords.Rows.Count.ToString();
            }
        }

        /// <summary>
        /// Toggles the code sort. The first click turns "" into "desc", and later clicks alternate.
        /// A click on any other header leaves SortExpression empty, so later reloads run without an
        /// order clause.
        /// </summary>
        private void DG_EmployeeCompOff_ColumnHeaderMouseClick(System.Object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting order when clicked in header
            SortExpression = "";

            if (DG_EmployeeCompOff.Columns[e.ColumnIndex].Name == "EmployeeCode")
            {
                if (EmpCodesortOrder == "desc")
                {
                    EmpCodesortOrder = "asc";
                }
                else
                {
                    EmpCodesortOrder = "desc";
                }

                // Example: after one click this yields "order by StringCode desc , NumericCode
                // desc".
                SortExpression = "order by StringCode " + EmpCodesortOrder + " , NumericCode " + EmpCodesortOrder;
                PopulateDataGrid();
            }
        }

        /// <summary>
        /// Gets the filter for using where filter expression.
        /// </summary>
        public string GenarateFilterExpression()
        {
            // Builds the where text by joining clauses, each ending in " and ". The final fixed
            // clause closes the chain, so the result is never empty and never ends in "and".
            string FilterExpression = "";
            #region Filter Conditions
            // Free-text values have single quotes doubled before being placed inside quoted SQL
            // literals. For example, O'Neil becomes O''Neil.
            if (txt_EmployeeName.Text.Trim() != "")
            {
                FilterExpression = FilterExpression + " EmployeeName like '%" + txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                FilterExpression = FilterExpression + " EmployeeCode like '%" + txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
                // With Match Whole Word checked, an equality test is added on top of the like
                // test. Both must hold, so only the exact code matches.
                if (chk_IsExcat.Checked == true)
                    FilterExpression = FilterExpression + " EmployeeCode = '" + txt_EmployeeCode.Text.Replace("'", "''") + "' and ";
            }


            // A selected value of 0 means no restriction for this box. Company, category and
            // department ids are inserted unquoted as numbers.
            if (Convert.ToInt32(drp_Company.SelectedValue) != 0)
            {
                FilterExpression = FilterExpression + " Companies.CompanyId=" + drp_Company.SelectedValue + " and ";
            }
            if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
            {
                FilterExpression = FilterExpression + " Categories.CategoryId=" + drp_Category.SelectedValue + " and ";
            }
            if (Convert.ToInt32(drp_Department.SelectedValue) != 0)
            {
                FilterExpression = FilterExpression + " Departments.DepartmentId=" + drp_Department.SelectedValue + " and ";
            }
            // Compares the shown text, not the value, against "All". Any other status is added as
            // a quoted literal.
            if (drp_Status.Text != "All")
            {
                FilterExpression = FilterExpression + " Status='" + drp_Status.Text.Replace("'", "''") + "' and ";
            }
            // Designation and employment type values are compared as strings to "0" and inserted
            // quoted.
            if (drp_Designation.SelectedValue.ToString() != "0")
            {
                FilterExpression = FilterExpression + " Designation='" + Convert.ToString(drp_Designation.SelectedValue).Replace("'", "''") + "' and ";
            }
            if (drp_EmpType.SelectedValue.ToString() != "0")
            {
                FilterExpression = FilterExpression + " EmployementType='" + Convert.ToString(drp_EmpType.SelectedValue).Replace("'", "''") + "' and ";
            }

            // Non-admin users are limited to their own company, department and location id lists.
            // These lists are inserted as given. For example, strCompanyIds "3,5" gives
            // "Employees.CompanyId in (3,5,0)".
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && (User.objSystemUser.strCompanyIds != ""))
            {
                FilterExpression = FilterExpression + " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }

            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && (User.objSystemUser.DepartmentIds != ""))
            {
                FilterExpression = FilterExpression + " (Departments.DepartmentId in (" + User.objSystemUser.DepartmentIds + ")) and ";
            }

            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && (User.objSystemUser.LocationIds != ""))
            {
                FilterExpression = FilterExpression + " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
            }

            // Added to every query whatever is chosen in the status box, so only Working employees
            // with a positive id are listed.
            FilterExpression += "  Status='Working' and EmployeeId>0 ";

            #endregion Filter Conditions
            return FilterExpression;
        }

        #region Button Events
        private void chk_All_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Counts every grid row while setting its checkbox to match the select-all box. If the
            // box is being cleared, the count is then reset to zero.
            TotalSelectedRecordsCount = 0;
            foreach (DataGridViewRow Dgr in DG_EmployeeCompOff.Rows)
            {
                TotalSelectedRecordsCount++;
                Dgr.Cells["chk_Emp"].Value = chk_All.Checked;
            }

            if (!chk_All.Checked)
            {
                TotalSelectedRecordsCount = 0;
            }
            lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount;
        }

        private void btn_Close_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btn_AssignLeave_Click(System.Object sender, System.EventArgs e)
        {
            pelteLin_Library.Data_Access_Layler.EmployeeLeaveEntryDAL objDAL = new pelteLin_Library.Data_Access_Layler.EmployeeLeaveEntryDAL();
            pelteLin_Library.ClassObj.EmployeeLeaveEntry objEmployeeLeaveEntry = new pelteLin_Library.ClassObj.EmployeeLeaveEntry();

            objEmployeeLeaveEntry.EmployeeCodes = new System.Collections.ArrayList();
            objEmployeeLeaveEntry.EmployeeIds = new System.Collections.ArrayList();

            // Maps the chosen radio button to a day fraction as text. Full is "1.00", three
            // fourths ".75", half ".50" and quarter ".25". The value is passed in LeaveStatus.
            string Application_Session = "";
            if (rbtn_FullDay.Checked) Application_Session = "1.00";
            else if (rbtn_HalfDay.Checked) Application_Session = ".50";
            else if (rbtn_ThreeFourths.Checked) Application_Session = ".75";
            else if (rbtn_QuarterDay.Checked) Application_Session = ".25";
            objEmployeeLeaveEntry.LeaveStatus = Application_Session;

            // The duration is sent as 0. The day fraction travels in LeaveStatus and the range in
            // the two dates.
            objEmployeeLeaveEntry.LeaveDuration = 0;

            Boolean IsSelected = false;
            int i = 0;
            // Collects the ids and codes of ticked rows into two parallel lists, kept in grid
            // order.
            foreach (DataGridViewRow Dgr in DG_EmployeeCompOff.Rows)
            {
                // Reads EditedFormattedValue so that a checkbox the user has just clicked counts
                // even before its edit is committed.
                if (Convert.ToBoolean(Dgr.Cells["chk_Emp"].EditedFormattedValue) == true)
                {
                    Int32 EmpId = Convert.ToInt32(Dgr.Cells["EmployeeId"].Value);
                    String EmployeeCode = Convert.ToString(Dgr.Cells["EmployeeCode"].Value);

                    objEmployeeLeaveEntry.EmployeeCodes.Add(EmployeeCode);
                    objEmployeeLeaveEntry.EmployeeIds.Add(EmpId.ToString());

                    IsSelected = true;
                    i++;
                }
            }

            // If no row is ticked, a message is shown and nothing is sent to the data layer.
            if (IsSelected == false)
            {
                MessageBox.Show("Please select at least one Employee.".Replace("Employee", EmployeeCustomText),
                    "Employee CompOff Entry".Replace("Employee", EmployeeCustomText),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The assignment is always sent with leave type id 2.
            Int32 LeaveTypeId;
            LeaveTypeId = 2;
            objEmployeeLeaveEntry.LeaveTypeId = LeaveTypeId;

            // Sent as yyyy-MM-dd whatever the pickers display (dd-MMM-yyyy); a part day covers
            // From Date alone, so it is its To Date too.
            objEmployeeLeaveEntry.LeaveDate = dtp_FromDate.Value.ToString("yyyy-MM-dd");
            objEmployeeLeaveEntry.ToDate = (rbtn_FullDay.Checked ? dtp_ToDate : dtp_FromDate).Value.ToString("yyyy-MM-dd");
            objEmployeeLeaveEntry.IsApproved = Convert.ToInt32(chk_IsApproved.Checked);
            // Approved By is sent blank when the entry is not marked approved. Otherwise the login
            // name from load is sent, or the user's edit of it.
            objEmployeeLeaveEntry.ApprovedBy = chk_IsApproved.Checked ? txt_ApprovedBy.Text.Trim() : "";
            objEmployeeLeaveEntry.Remarks = txt_Remarks.Text;
            objEmployeeLeaveEntry.LastModifiedBy = User.objSystemUser.LoginName;
            objEmployeeLeaveEntry.Reason = txt_Remarks.Text;
            objEmployeeLeaveEntry.ApplicableSession = "All";
            objEmployeeLeaveEntry.LastModifiedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

            // One call covers all the selected employees. The returned text is shown to the user
            // after rewording.
            String Result = objDAL.AssignEmployeeLeaveEntryForFinalcialYear(objEmployeeLeaveEntry, "");
            // Replaces the library's leave wording with comp-off wording and swaps "Employee" for
            // the custom term.
            Result = Result.Replace("No more leaves are available for this leave type", "No more CompOff are available").Replace("Employee", EmployeeCustomText);
            Result = Result.Replace("Leave Assigned Successfully", "Compoff Assigned Successfully").Replace("Employee", EmployeeCustomText);

            frm_MessageBox objfrm_MessageBox = new frm_MessageBox();
            objfrm_MessageBox.message = Result;
            objfrm_MessageBox.Title = "Assign Employees Comp-off Entry";
            objfrm_MessageBox.ShowDialog();
        }

        /// <summary>
        /// Keeps the approver box editable only while the entry is marked approved.
        /// </summary>
        private void chk_IsApproved_CheckedChanged(object sender, EventArgs e)
        {
            txt_ApprovedBy.Enabled = chk_IsApproved.Checked;
        }

        /// <summary>
        /// For the part-day options, To Date is disabled. The assign handler then sends From Date
        /// as the To Date as well.
        /// </summary>
        private void rbtn_QuarterDay_CheckedChanged(object sender, EventArgs e)
        {
            dtp_ToDate.Enabled = false;
        }

        private void rbtn_HalfDay_CheckedChanged(object sender, EventArgs e)
        {
            dtp_ToDate.Enabled = false;
        }

        private void rbtn_ThreeFourths_CheckedChanged(object sender, EventArgs e)
        {
            dtp_ToDate.Enabled = false;
        }

        /// <summary>
        /// Full Day is the only option that uses a date range, so it enables To Date again.
        /// </summary>
        private void rbtn_FullDay_CheckedChanged(object sender, EventArgs e)
        {
            dtp_ToDate.Enabled = true;
        }

        #endregion Button Events

        /// <summary>
        /// Updates the running count when a row checkbox is clicked. EditedFormattedValue gives the
        /// new, not yet committed, state. A tick adds one, and clearing a tick takes one away.
        /// </summary>
        private void DG_EmployeeCompOff_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG_EmployeeCompOff.Columns[e.ColumnIndex].Name == "chk_Emp")
            {
                if (Convert.ToBoolean(DG_EmployeeCompOff[e.ColumnIndex, e.RowIndex].EditedFormattedValue) == true)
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

        /// <summary>
        /// Shared by all six filter combo boxes. Any change in selection re-queries the grid,
        /// unless the form is still loading.
        /// </summary>
        private void drp_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Shared by the code and name text boxes, so the grid is re-queried on every keystroke.
        /// </summary>
        private void txt_EmployeeCode_TextChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }
    }
}
