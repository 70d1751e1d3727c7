/*
 * Lists comp-off leave entries in a filterable, pageable grid and opens the add, edit and delete
 * actions for them. Every filter control's change event ends in PopulateDataGrid. That method
 * builds a filter string with GenerateFilterExpression, fetches a DataTable through DataGridDAL
 * and binds it through bindingSource1 to both the grid and the navigator. The isDirtyLoad flag
 * blocks those refreshes until the Load handler has filled every combo box, so the first query
 * runs only once. Non-admin users get the toolbar buttons their permission ids allow, and their
 * rows are narrowed to their own company, department and location lists.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using pelteLin_Library;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    public partial class frmEmployeeCompOffEntries : Form
    {
        /// <summary>
        /// Display word read from AppSettings in SetCustomText; message texts swap it in for
        /// "Employee".
        /// </summary>
        private string EmployeeCustomText;
        /// <summary>
        /// Stays true while Load fills and selects the combo boxes, so the SelectedIndexChanged
        /// events those steps raise do not query the database.
        /// </summary>
        private bool isDirtyLoad = true;
        
        public frmEmployeeCompOffEntries()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Order matters: the combos are filled, the status index and "All" page size are set, and
        /// only then is isDirtyLoad cleared and the grid filled once.
        /// </summary>
        private void frmEmployeeCompOffEntries_Load(object sender, EventArgs e)
        {
            DG_EmployeeCompOff.AutoGenerateColumns = false;
            LoadDepartment();
            LoadCompany();
            LoadCategory();
            LoadStatus();
            drp_Status.SelectedIndex = 0;
            // Must be set before PopulateDataGrid runs, because that method calls
            // SelectedItem.ToString() and would throw on a null selection.
            toolStripComboBox_RecordPerPage.SelectedItem = "All";
            isDirtyLoad = false;
            PopulateDataGrid();
           
            if (Convert.ToBoolean(User.objSystemUser.IsAdmin) == false)
            {
                CheckUserPermission(User.objSystemUser.PermissionIds, bindingNavigatorAddNewItem, bindingNavigatorEditItem, bindingNavigatorDeleteItem);
            }
            // Runs after the grid is bound, so the columns whose header text it rewrites already
            // exist.
            SetCustomText();
        }

        /// <summary>
        /// Label and header texts come from AppSettings keys. A missing key gives null, which
        /// clears the label. In the Replace calls, a null value deletes the matched words, so
        /// "Employee Comp off Entries" would become " Comp off Entries".
        /// </summary>
        private void SetCustomText()
        {
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = ConfigurationManager.AppSettings["CategoryCustomText"];

            EmployeeCustomText = ConfigurationManager.AppSettings["EmployeeCustomText"];

            this.Text = this.Text.Replace("Employee", EmployeeCustomText);

            bindingNavigatorAddNewItem.Text = bindingNavigatorAddNewItem.Text.Replace("Employee", EmployeeCustomText);

            // Only header texts holding these exact phrases change. "EmployeeLeaveEntryId" has no
            // "Employee Code" with a space, so it is left as it is.
            foreach (DataGridViewColumn dc in DG_EmployeeCompOff.Columns)
            {
                dc.HeaderText = dc.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Company", ConfigurationManager.AppSettings["CompanyCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Department", ConfigurationManager.AppSettings["DepartmentCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Category", ConfigurationManager.AppSettings["CategoryCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Designation", ConfigurationManager.AppSettings["DesignationCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Employment Type", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Grade", ConfigurationManager.AppSettings["GradeCustomText"]);
                dc.HeaderText = dc.HeaderText.Replace("Team", ConfigurationManager.AppSettings["TeamCustomText"]);
            }
        }

        /// <summary>
        /// Buttons start disabled and each id turns one on: 93 Add, 94 Edit, 95 Delete. Id 92 turns
        /// all three off again, so the result depends on list order. With {93, 92} nothing is
        /// enabled, while {92, 93} enables Add.
        /// </summary>
        public void CheckUserPermission(ArrayList objPermissionArrayList, ToolStripButton objAddToolStripButton, ToolStripButton objEditToolStripButton, ToolStripButton objDeleteToolStripButton)
        {
            objAddToolStripButton.Enabled = false;
            objEditToolStripButton.Enabled = false;
            objDeleteToolStripButton.Enabled = false;

            // Each element must be a boxed short; unboxing a boxed int into short throws
            // InvalidCastException.
            foreach (short Value in objPermissionArrayList)
            {
                if (Value == 92)
                {
                    objAddToolStripButton.Enabled = false;
                    objEditToolStripButton.Enabled = false;
                    objDeleteToolStripButton.Enabled = false;
                }

                if (Value == 93)
                {
                    objAddToolStripButton.Enabled = true;
                }

                if (Value == 94)
                {
                    objEditToolStripButton.Enabled = true;
                }

                if (Value == 95)
                {
                    objDeleteToolStripButton.Enabled = true;
                }
            }

        }

        /// <summary>
        /// The date pickers, text boxes, combos and dialogs all refresh through here; it does
        /// nothing while isDirtyLoad is true.
        /// </summary>
        private void PopulateDataGrid()
        {
            if (isDirtyLoad == false)
            {
                pelteLin_Library.Data_Access_Layler.DataGridDAL objEmployeeLeaveEntriesDAL = new DataGridDAL();
                string RecordPerPage = toolStripComboBox_RecordPerPage.SelectedItem.ToString();
                // The "All" page-size item is sent to the data layer as 0; the numeric items go
                // through as they stand.
                if (RecordPerPage == "All")
                {
                    RecordPerPage = "0";
                }
                String FilterExpression;
                FilterExpression = GenerateFilterExpression();

                // The fixed leave type id is added after the generated string, which always ends
                // in a full clause, so the joined " and " always joins two conditions.
                FilterExpression = FilterExpression + " and EmployeeLeaveEntries.LeaveTypeId=2";

                DataTable EmployeesLeaveEntries = objEmployeeLeaveEntriesDAL.getDataGridRecordsWithMaxRecords("EmployeeLeaveEntry", FilterExpression, Convert.ToInt32(RecordPerPage), "", "");
                // The new table replaces the binding source's data. The grid and navigator share
                // that source, so the position and count labels follow the grid.
                bindingSource1.DataSource = EmployeesLeaveEntries;

                DG_EmployeeCompOff.DataSource = bindingSource1;
                bindingNavigator1.BindingSource = bindingSource1;
            }
        }
        /// <summary>
        /// Matches entries whose range overlaps the chosen range. Take a filter of day 10 to 20: an
        /// entry on days 12–14 passes the first clause, days 5–12 the second, and days 5–25 the
        /// third (it spans the whole filter). The end column is always named ToDate, whatever
        /// FromDateName is.
        /// </summary>
        public static string DatewiseFilterExpressionwithFromDateAndTodate(string FromDateName, string FromDate, string ToDate)
        {
            return "  ((" + FromDateName + " >= #" + FromDate + "# and " + FromDateName + " <= #" + ToDate + "#) or "
                + " (ToDate >= #" + FromDate + "# and " + " ToDate <= #" + ToDate + "# ) or " + " (" + FromDateName + " <= #" + FromDate + "# and "
                + " ToDate >= #" + ToDate + "# ))";
        }

        /// <summary>
        /// Each added clause ends with " and ". The final EmployeeLeaveEntryId&gt;0 closes that
        /// trailing connector, so the string stays valid even when only the date clause is present.
        /// </summary>
        public string GenerateFilterExpression()
        {

            String strFilterExpression = "";
            // The start date is padded to 00:00 and the end date to 23:59, so both picked days are
            // included in full.
            strFilterExpression = DatewiseFilterExpressionwithFromDateAndTodate("LeaveDate", dtp_FromDate.Value.ToString("yyyy-MM-dd") + " 00:00", dtp_ToDate.Value.ToString("yyyy-MM-dd") + " 23:59") + " and ";
          
          

            if (txt_EmployeeName.Text.Trim() != "")
            {
                // Single quotes are doubled so a name like O'Neil stays inside the literal. The
                // name always uses a contains match, whatever the checkbox says.
                strFilterExpression = strFilterExpression + " EmployeeName like '%" + txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }
            
            if (txt_EmpCode.Text.Trim() != "")
            {
                // "Match Whole Word" applies only to the employee code, switching between an
                // equality test and a contains match.
                if (chk_IsExcat.Checked)
                {
                    strFilterExpression = strFilterExpression + " EmployeeCode = '" + txt_EmpCode.Text.Replace("'", "''") + "' and ";

                }
                else
                {
                    strFilterExpression = strFilterExpression + " EmployeeCode like '%" + txt_EmpCode.Text.Replace("'", "''") + "%' and ";
                }
            }

            // A SelectedValue of 0 adds no condition; Convert.ToInt32(null) is also 0, so an empty
            // combo does not filter either.
            if (Convert.ToInt32(drp_Company.SelectedValue) != 0)
            {
                strFilterExpression = strFilterExpression + " Companies.CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }

            if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
            {
                strFilterExpression = strFilterExpression + " Categories.CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt32(drp_Department.SelectedValue) != 0)
            {
                strFilterExpression = strFilterExpression + " Departments.DepartmentId=" + drp_Department.SelectedValue.ToString() + " and ";
            }
            // Status is compared by its displayed text, so the "All" entry has to read exactly
            // "All" to skip the condition.
            if (drp_Status.Text != "All")
            {
                strFilterExpression = strFilterExpression + " Status='" + drp_Status.Text.Replace("'", "''") + "' and ";
            }
            

            // For non-admins, each id list the user object holds is added as an IN clause; an
            // empty list adds nothing.
            if (Convert.ToBoolean(User.objSystemUser.IsAdmin) == false && User.objSystemUser.strCompanyIds != "")
            {
                strFilterExpression = strFilterExpression + " (Companies.CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
            }

            if (Convert.ToBoolean(User.objSystemUser.IsAdmin) == false && User.objSystemUser.DepartmentIds != "")
            {
                strFilterExpression = strFilterExpression + " (Departments.DepartmentId in (" + User.objSystemUser.DepartmentIds + ")) and ";
            }

            if (Convert.ToBoolean(User.objSystemUser.IsAdmin) == false && User.objSystemUser.LocationIds != "")
            {
                strFilterExpression = strFilterExpression + " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
            }

            strFilterExpression = strFilterExpression + " EmployeeLeaveEntryId>0 ";

            return strFilterExpression;
        }

        private void LoadCompany()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objListDAL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objListDAL.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
        }
        private void LoadDepartment()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objListDAL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objListDAL.GetItems_ComboBox("Department", drp_Department, "", true, false, "", false);
        }
        private void LoadCategory()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objListDAL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objListDAL.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }


        /// <summary>
        /// Clears the three designer-time items first, so the list shows only what ListDAL loads
        /// for "EmploymentStatus".
        /// </summary>
        private void LoadStatus()
        {
            drp_Status.Items.Clear();
            pelteLin_Library.Data_Access_Layler.ListDAL objListDAL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objListDAL.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true, false, "", false);
        }

        /// <summary>
        /// An inverted range shows a message and skips the refresh, so the grid keeps its previous
        /// rows until the range is valid again.
        /// </summary>
        private void dtp_FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_FromDate.Value > dtp_ToDate.Value)
            {
                MessageBox.Show("ToDate should be greater than FromDate", "Message");
                return;
            }
            PopulateDataGrid();
        }

        private void dtp_ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_FromDate.Value > dtp_ToDate.Value)
            {
                MessageBox.Show("ToDate should be greater than FromDate", "Message");
                return;
            }
            PopulateDataGrid();
        }

        private void drp_Company_SelectedIndexChanged(object sender, EventArgs e)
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

        private void drp_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Each assignment that changes a box's text fires TextChanged, so clearing two non-empty
        /// boxes reloads the grid twice.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            txt_EmpCode.Text = "";
            txt_EmployeeName.Text = "";
        }

        /// <summary>
        /// The dialog is modal; the grid reloads after it closes, however it was closed.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            frmAssignEmployeeCompOff frm_AssignEmployee = new frmAssignEmployeeCompOff();
            frm_AssignEmployee.ShowDialog();
            PopulateDataGrid(); 
        }

        private void bindingNavigatorEditItem_Click(object sender, EventArgs e)
        {
           EditEmployeeCompOff();
        }

        /// <summary>
        /// The grid has MultiSelect off, so at most one row is selected. Each selected row is
        /// deleted by its hidden EmployeeLeaveEntryId, then the grid reloads once after the loop.
        /// </summary>
        private void bindingNavigatorDeleteItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (DG_EmployeeCompOff.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("Are you sure you want to delete " + DG_EmployeeCompOff.SelectedRows.Count.ToString() + " records".Replace("Employee", EmployeeCustomText), "Delete Employee CompOff".Replace("Employee", EmployeeCustomText), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    foreach (DataGridViewRow dataGridViewRow in DG_EmployeeCompOff.SelectedRows)
                    {
                        long EmployeeLeaveEntryId = Convert.ToInt64(dataGridViewRow.Cells["EmployeeLeaveEntryId"].Value);
                        string LeaveDate = dataGridViewRow.Cells["LeaveDate"].Value.ToString();
                        string EmployeeCodeInDevice = dataGridViewRow.Cells["EmployeeCodeInDevice"].Value.ToString();

                        EmployeeLeaveEntryDAL objEmployeeLeaveEntryDAL = new EmployeeLeaveEntryDAL();
                        objEmployeeLeaveEntryDAL.DeleteEmployeeLeaveEntry(EmployeeLeaveEntryId);
                    }
                    MessageBox.Show("Employee CompOff Deleted Successfully.".Replace("Employee", EmployeeCustomText), "Employee CompOff".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    PopulateDataGrid();
                }
            }
            else
            {
                MessageBox.Show("Please select a row.", "Employee CompOff", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripComboBox_RecordPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void DG_EmployeeCompOff_DoubleClick(object sender, EventArgs e)
        {
            EditEmployeeCompOff();
        }
        public void EditEmployeeCompOff()
        {
            // Editing needs permission 94 (the Edit button's) unless the user is an admin; the
            // check also applies to the double-click path.
            if ((User.objSystemUser.PermissionIds.IndexOf((short)94) < 0) && Convert.ToBoolean(User.objSystemUser.IsAdmin) == false)
            {
                MessageBox.Show("You do not have permission to perform this action.", "Edit Employee CompOff Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The id is set on the dialog before ShowDialog, and the grid reloads after the modal
            // dialog closes.
            if (DG_EmployeeCompOff.SelectedRows.Count > 0)
            {
                frmAddEditEmployeeCompOff objfrmAddEditEmployeeCompOff = new frmAddEditEmployeeCompOff();
                long EmployeeLeaveEntryId = Convert.ToInt64(DG_EmployeeCompOff.SelectedRows[0].Cells["EmployeeLeaveEntryId"].Value);
                objfrmAddEditEmployeeCompOff.EmployeeCompOffEntryId = EmployeeLeaveEntryId;
                objfrmAddEditEmployeeCompOff.ShowDialog();
                PopulateDataGrid();
            }
            else
            {
                MessageBox.Show("Please select a row.", "Employee CompOff", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// IsApproved cells show Yes or No. Setting FormattingApplied stops the grid from
        /// formatting the value again. Null and DBNull values are left as they are and show blank.
        /// </summary>
        private void DG_EmployeeCompOff_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "IsApproved")
            {
                if (e.Value != "" && e.Value != null && e.Value != System.DBNull.Value)
                {
                    e.Value = Convert.ToBoolean(e.Value) ? "Yes" : "No";
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for the company, category, department and status
        /// combos.
        /// </summary>
        private void drp_Company_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Wired to both the code and the name text boxes, so every keystroke in either one queries
        /// the database again.
        /// </summary>
        private void txt_EmpCode_TextChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }
    }
}
