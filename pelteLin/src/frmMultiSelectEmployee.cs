/*
 * Shows employees in a grid, lets the user narrow them by name, code and several drop-down lists,
 * tick any number of rows, and returns the ticked rows as comma-separated strings. On load every
 * drop-down is filled through ListDAL, then isDirtyLoad is cleared so PopulateDataGrid may run.
 * PopulateDataGrid joins the filter condition from GenarateFilterExpression with the current sort
 * clause and loads the rows through DataGridDAL. Most filter changes, the Filter and Reset buttons
 * and clicks on the Code header re-run it. A running ticked-row count is kept in a field, and the
 * caller reads EmployeeIds, EmployeeCodes and EmployeeCodeInDevicess after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library;

namespace pelteLin
{
    public partial class frmMultiSelectEmployee : Form
    {
        #region Properties
        /// <summary>
        /// While true, PopulateDataGrid does nothing. Setting SelectedIndex fires the
        /// SelectedIndexChanged handlers, each of which queries, so load and reset hold this true
        /// while they change controls and then run one query.
        /// </summary>
        private Boolean isDirtyLoad = true;
        /// <summary>
        /// Appended straight after the filter, which ends in "EmployeeId&gt;0 ", so a non-empty
        /// value must begin with "order by". Clicking a header other than Code empties it, and
        /// later queries then carry no order clause.
        /// </summary>
        private String SortExpression = "order by StringCode asc,NumericCode asc";
        /// <summary>
        /// Ticked-row count shown in lbl_SelectedRecordsCount; chk_All sets it outright and each
        /// checkbox click moves it by one.
        /// </summary>
        private long TotalSelectedRecordsCount = 0;
        /// <summary>
        /// Read from the "EmployeeCustomText" setting; replaces the word "Employee" in the form
        /// title and in the no-selection message.
        /// </summary>
        private String EmployeeCustomText = "";
        /// <summary>
        /// Starts empty, and any value other than "desc" toggles to "desc", so the first Code
        /// header click sorts descending.
        /// </summary>
        private string EmpCodesortOrder = string.Empty;
        /// <summary>
        /// Output fields, reset and rebuilt only when OK is pressed; for ticked ids 4 and 9 this
        /// becomes "4,9". If the form is closed by other means they keep their previous values.
        /// </summary>
        public string EmployeeIds = "";
        public string EmployeeCodes = "";
        public string EmployeeCodeInDevicess = "";
        #endregion

        #region Constructors
        public frmMultiSelectEmployee()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The lists must be filled before the first query, because the filter reads their
        /// SelectedValue and Text.
        /// </summary>
        private void frmMultiSelectEmployee_Load(object sender, EventArgs e)
        {
            #region Declaraions
            #endregion

            #region Initializations
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();
            // Set while isDirtyLoad is still true, so its change handler does not query yet.
            drp_Status.SelectedIndex = 0;
            this.isDirtyLoad = false;
            // Turned off before binding so only the designer columns show, matched to table
            // columns by DataPropertyName.
            DG_Employee.AutoGenerateColumns = false;
            PopulateDataGrid();
            SetCustomText();
            #endregion
        }
        /// <summary>
        /// A missing setting comes back as null; a label then shows empty, and String.Replace with
        /// a null new value removes the matched words.
        /// </summary>
        private void SetCustomText()
        {
            #region Declarations
            #endregion
            #region Initializations
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_Designation.Text = ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            EmployeeCustomText = ConfigurationManager.AppSettings["EmployeeCustomText"];
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);
            // Replacements run in sequence on the same header, so text put in by one Replace can
            // be matched by a later one. Headers such as "Code" and "Name" do not contain
            // "Employee Code" or "Employee Name" and stay unchanged.
            foreach (DataGridViewColumn dgvc in DG_Employee.Columns)
            {
                dgvc.HeaderText = dgvc.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Company", ConfigurationManager.AppSettings["CompanyCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Department", ConfigurationManager.AppSettings["DepartmentCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Category", ConfigurationManager.AppSettings["CategoryCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Designation", ConfigurationManager.AppSettings["DesignationCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Employment Type", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Grade", ConfigurationManager.AppSettings["GradeCustomText"]);
                dgvc.HeaderText = dgvc.HeaderText.Replace("Team", ConfigurationManager.AppSettings["TeamCustomText"]);
            }
            #endregion
        }
        #endregion

        #region Methods

        /// <summary>
        /// This Method is used to load Companies
        /// </summary>
        /// <param>NA</param>
        private void LoadCompany()
        {
            #region Declarations
            ListDAL objListDAL = new ListDAL();
            #endregion

            #region Initializations
            // The filter treats a SelectedValue of 0 as no company restriction, and SelectedIndex
            // 0 is used by Reset as the unfiltered state.
            objListDAL.GetItems_ComboBox("Company", drp_Company, "", true);
            #endregion
        }

        private void LoadDepartment()
        {
            #region Declarations
            ListDAL objListDAL = new ListDAL();
            #endregion

            #region Initializations
            objListDAL.GetItems_ComboBox("Department", drp_Department, "", true);
            #endregion
        }

        private void LoadCategory()
        {
            #region Declarations
            ListDAL objListDAL = new ListDAL();
            #endregion

            #region Initializations
            objListDAL.GetItems_ComboBox("Category", drp_Category, "", true);
            #endregion
        }

        private void LoadStatus()
        {
            #region Declarations
            ListDAL objListDAL = new ListDAL();
            #endregion

            #region Initializations
            // Drops the three designer items so the list comes only from "EmploymentStatus". The
            // filter still compares the shown text against "All".
            drp_Status.Items.Clear();
            objListDAL.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true);
            #endregion
        }

        private void LoadEmploymentType()
        {
            #region Declarations
            ListDAL objListDAL = new ListDAL();
            #endregion

            #region Initializations
            objListDAL.GetItems_ComboBox("EmploymentType", drp_EmpType, "", true);
            #endregion
        }

        private void LoadDesignation()
        {
            #region Declarations
            ListDAL objListDAL = new ListDAL();
            #endregion

            #region Initializations
            objListDAL.GetItems_ComboBox("EmployeeDesignation", drp_Designation, "", true);
            #endregion
        }
        /// <summary>
        /// This Method is used to populate Data
        /// </summary>
        /// <param>NA</param>
        private void PopulateDataGrid()
        {
            #region Declarations
            DataGridDAL objDataGridDAL = new DataGridDAL();
            string strFieldExpression = "";
            DataTable dtbl_EmployeeDetails;
            #endregion

            #region Initializations
            // Skipped while the form is loading or resetting.
            if (!isDirtyLoad)
            {
                strFieldExpression = GenarateFilterExpression();

                // Example query text: " EmployeeName like '%ann%' and  EmployeeId>0 order by
                // StringCode asc,NumericCode asc".
                dtbl_EmployeeDetails = objDataGridDAL.getDataGridRecords("Employee", strFieldExpression + SortExpression, "", "", "");
                // Rebinding replaces every row, so ticks made before the query are cleared.
                DG_Employee.DataSource = dtbl_EmployeeDetails;
                DG_Employee.AutoGenerateColumns = false;
                TBL_count.Text = "Total Number of records-" + dtbl_EmployeeDetails.Rows.Count;
            }
            #endregion
        }
        private void DG_Employee_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortExpression = "";
            // Only the Code column has programmatic sorting; it orders by StringCode then
            // NumericCode in the same direction. Trace: "" → desc → asc → desc.
            if (DG_Employee.Columns[e.ColumnIndex].Name == "EmployeeCode")
            {
                if (EmpCodesortOrder == "desc")
                {
                    EmpCodesortOrder = "asc";
                }
                else
                {
                    EmpCodesortOrder = "desc";
                }
                SortExpression = "order by StringCode " + EmpCodesortOrder + " , NumericCode " + EmpCodesortOrder;
                PopulateDataGrid();
            }
        }
        /// <summary>
        /// This Method is used to genarate filter expression
        /// </summary>
        /// <param>NA</param>
        public string GenarateFilterExpression()
        {
            #region Declarations
            // Each condition ends with " and ", and the closing "EmployeeId>0 " always completes
            // the chain, so with no filters set the result is just " EmployeeId>0 ".
            string strFilterExpression = "";
            #endregion

            #region Initializations
            if (this.txt_EmployeeName.Text.Trim() != "")
            {
                // Single quotes in typed text are doubled before being placed inside the quoted
                // like pattern.
                strFilterExpression += " EmployeeName like '%" + this.txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }
            if (this.txt_EmployeeCode.Text.Trim() != "")
            {
                strFilterExpression += " EmployeeCode like '%" + this.txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
            }
            // Convert.ToInt32 of a null SelectedValue gives 0, which counts as no filter, as does
            // a list entry whose value is 0.
            if (Convert.ToInt32(this.drp_Company.SelectedValue) != 0)
            {
                strFilterExpression += " Companies.CompanyId=" + this.drp_Company.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt32(this.drp_Category.SelectedValue) != 0)
            {
                strFilterExpression += " Categories.CategoryId=" + this.drp_Category.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt32(this.drp_Department.SelectedValue) != 0)
            {
                strFilterExpression += " Departments.DepartmentId=" + this.drp_Department.SelectedValue.ToString() + " and ";
            }
            // Status is filtered by its shown text, not its value.
            if (this.drp_Status.Text != "All")
            {
                strFilterExpression += " Status='" + this.drp_Status.Text.Replace("'", "''") + "' and ";
            }
            // Designation and employment type compare their values as the string "0" and are
            // filtered by value as quoted text.
            if (drp_Designation.SelectedValue.ToString() != "0")
            {
                strFilterExpression += " Designation='" + Convert.ToString(drp_Designation.SelectedValue).Replace("'", "''") + "' and ";
            }
            if (drp_EmpType.SelectedValue.ToString() != "0")
            {
                strFilterExpression += " EmployementType='" + Convert.ToString(drp_EmpType.SelectedValue).Replace("'", "''") + "' and ";
            }
            // Non-admin users with company ids see only those companies plus id 0. For "2,5" this
            // adds " (Employees.CompanyId in (2,5,0)) and ".
            if (((!Convert.ToBoolean(User.objSystemUser.IsAdmin)) && (User.objSystemUser.strCompanyIds != "")))
            {
                strFilterExpression += " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }

            strFilterExpression += " EmployeeId>0 ";
            return strFilterExpression;
            #endregion
        }
        #endregion

        private void chk_All_CheckedChanged(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            // Every grid row is counted and set to the box's state, so 12 rows give 12 when
            // checked and 0 when unchecked.
            TotalSelectedRecordsCount = 0;
            foreach (DataGridViewRow row in this.DG_Employee.Rows)
            {
                TotalSelectedRecordsCount++;
                row.Cells["chk_Emp"].Value = chk_All.Checked;
            }
            if (chk_All.Checked == false) { TotalSelectedRecordsCount = 0; }

            lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount;
            #endregion
        }

        /// <summary>
        /// Leaves the output fields unchanged.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            this.Close();
            #endregion
        }

        /// <summary>
        /// This handler and the next four query straight away unless isDirtyLoad is set.
        /// </summary>
        private void drp_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            PopulateDataGrid();
            #endregion
        }

        private void drp_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            PopulateDataGrid();
            #endregion
        }

        private void drp_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            PopulateDataGrid();
            #endregion
        }

        private void drp_Designation_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            PopulateDataGrid();
            #endregion
        }

        private void drp_EmpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            PopulateDataGrid();
            #endregion
        }

        /// <summary>
        /// The text boxes and the company list have no change handlers, so their values reach the
        /// query only through this button or another query trigger.
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            #region Declarations
            #endregion

            #region Initializations
            PopulateDataGrid();
            #endregion
        }

        private void btn_AssignManualEntry_Click(object sender, EventArgs e)
        {
            #region Declarations
            int SelectedRecordsCount = 0;
            #endregion

            #region Initializations
            // Cleared first so an earlier selection does not carry over, including when nothing is
            // ticked and the form stays open.
            EmployeeIds = ""; EmployeeCodes = ""; EmployeeCodeInDevicess = "";
            foreach (DataGridViewRow row in DG_Employee.Rows)
            {
                // EditedFormattedValue is read so a checkbox clicked just before OK, and still in
                // edit, counts as ticked.
                if (Convert.ToBoolean(row.Cells["chk_Emp"].EditedFormattedValue) == true)
                {
                    SelectedRecordsCount++;
                    int Id = Convert.ToInt32(row.Cells["EmployeeId"].Value);
                    EmployeeIds += Id + ",";
                    EmployeeCodes += Convert.ToString(row.Cells["EmployeeCode"].Value) + ",";
                    EmployeeCodeInDevicess += Convert.ToString(row.Cells["EmployeeCodeInDevice"].Value) + ",";
                }
            }

            if (SelectedRecordsCount == 0)
            {
                MessageBox.Show("Please select at least one Employee.".Replace("Employee", EmployeeCustomText), "Employee Filter".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the ids and codes lose their trailing comma here; for device codes "A1" and
            // "B2", EmployeeCodeInDevicess stays "A1,B2,".
            if (!string.IsNullOrWhiteSpace(EmployeeIds))
            {
                EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(','));
                EmployeeCodes = EmployeeCodes.Remove(EmployeeCodes.LastIndexOf(','));
            }
            this.Close();
            #endregion
        }

        /// <summary>
        /// isDirtyLoad stops each SelectedIndex change from querying, giving one query at the end.
        /// Index 0 must exist in every list.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            this.isDirtyLoad = true;
            this.drp_Category.SelectedIndex = 0;
            this.drp_Company.SelectedIndex = 0;
            this.drp_Department.SelectedIndex = 0;
            this.drp_Designation.SelectedIndex = 0;
            this.drp_Status.SelectedIndex = 0;
            this.drp_EmpType.SelectedIndex = 0;
            this.txt_EmployeeCode.Text = "";
            this.txt_EmployeeName.Text = "";
            this.isDirtyLoad = false;
            PopulateDataGrid();
        }

        private void DG_Employee_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG_Employee.Columns[e.ColumnIndex].Name == "chk_Emp")
            {
                // During the click, EditedFormattedValue already holds the new state, so true
                // means the row was just ticked.
                if (Convert.ToBoolean(DG_Employee[e.ColumnIndex, e.RowIndex].EditedFormattedValue) == true) { TotalSelectedRecordsCount++; }
                else { TotalSelectedRecordsCount--; }
                lbl_SelectedRecordsCount.Text = "Total Selected Records - "+TotalSelectedRecordsCount;
            }
        }
    }
}
