/*
 * Shows leave entries in a read-only grid, filtered by a date range, name and code text, company,
 * category, department and status. Changes to the dates, the text boxes and the filter combos call
 * PopulateDataGrid. PopulateDataGrid builds a where text in GenerateFilterExpression, fetches rows
 * through DataGridDAL, adds a computed TotalLeaveDays value to each row, and binds the grid and
 * navigator to one BindingSource. The isDirtyLoad flag turns every reload into a no-op until Load
 * has filled the combos, so Load must run before any query. Add, edit and delete open modal
 * dialogs or call EmployeeLeaveEntryDAL and then reload; each re-checks permission ids 60, 61 or
 * 62 unless the user is an admin.
 */
#region Package details

using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TorroTec;

#endregion Package details

namespace pelteLin
{
    /// <summary>
    /// Lists leave entries for the chosen date range and filters, adds a computed total-day column,
    /// and gates add, edit and delete by permission and the auto-deduct flag.
    /// </summary>
    public class frmEmployeeLeaveEntries : Form
    {
        /// <summary>
        /// True until the form's Load has set up all filters; PopulateDataGrid does nothing while
        /// it is set.
        /// </summary>
        private bool isDirtyLoad = true;
        /// <summary>
        /// Empty until SetCustomText runs at the end of Load; delete messages replace "Employee"
        /// with it.
        /// </summary>
        private string EmployeeCustomText = string.Empty;

        /// <summary>
        /// Holds bindingNavigator2 and bindingSource1, which are created with it in
        /// InitializeComponent, so Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Status filter; its displayed text, not a value, is what goes into the filter.
        /// </summary>
        private ComboBox drp_Status;
        private Label label6;
        private Panel panel4;
        private ComboBox drp_Department;
        private Panel panel2;
        private ComboBox drp_Category;
        private Label lbl_Category;
        private ComboBox drp_Company;
        private Label lbl_Company;
        private DateTimePicker dtp_FromDate;
        private Label label9;
        private DateTimePicker dtp_ToDate;
        private Label label10;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton bindingNavigatorEditItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Its selected text sets the row cap passed to the data layer; the items are All, 10, 20,
        /// 50, 100 and 500.
        /// </summary>
        private ToolStripComboBox toolStripComboBox_RecordPerPage;
        /// <summary>
        /// Shared by the grid and bindingNavigator2; each reload gives it a new DataTable.
        /// </summary>
        private BindingSource bindingSource1;
        private Label lbl_Department;
        private TextBox txt_EmployeeName;
        private Label lbl_EmployeeName;
        /// <summary>
        /// Switches the code filter between an equality match and a contains match.
        /// </summary>
        private CheckBox chk_IsExcat;
        private TextBox txt_EmpCode;
        private Label lbl_EmployeeCode;
        /// <summary>
        /// Docked under the grid; its add, edit and delete buttons are toolStripButton1,
        /// toolStripButton7 and toolStripButton2, the ones CheckUserPermission gates.
        /// </summary>
        private BindingNavigator bindingNavigator2;
        private ToolStripButton toolStripButton1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox toolStripComboBox1;
        /// <summary>
        /// Read-only with full-row selection; edit and delete read SelectedRows by column name, so
        /// designer column names must match the names used there.
        /// </summary>
        private DataGridView DG_EmployeeLeaveEntry;
        private GroupBox groupBox1;
        private DataGridViewTextBoxColumn EmployeeLeaveEntryId;
        private DataGridViewTextBoxColumn LeaveDate;
        private DataGridViewTextBoxColumn ToDate;
        private DataGridViewTextBoxColumn LeaveTypeCode;
        private DataGridViewTextBoxColumn EmployeeCode;
        private DataGridViewTextBoxColumn EmployeeName;
        private DataGridViewTextBoxColumn CompanySName;
        private DataGridViewTextBoxColumn DepartmentSName;
        private DataGridViewTextBoxColumn CategorySName;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn EmployementType;
        private DataGridViewTextBoxColumn LeaveStatus;
        private DataGridViewTextBoxColumn TotalLeaveDays;
        private DataGridViewTextBoxColumn IsApproved;
        private DataGridViewTextBoxColumn EmployeeCodeInDevice;
        /// <summary>
        /// Hidden column read by the edit and delete paths to keep auto-deduct entries unchanged.
        /// </summary>
        private DataGridViewTextBoxColumn IsAutoDeduct;

        /// <summary>
        /// Builds the controls only; filters and data are set up when Load fires.
        /// </summary>
        public frmEmployeeLeaveEntries()
        {
            InitializeComponent();
        }

        private void frmEmployeeLeaveEntriess_Load(object sender, EventArgs e)
        {
            // Only designer columns show; each binds to a result column through its
            // DataPropertyName.
            DG_EmployeeLeaveEntry.AutoGenerateColumns = false;

            // The four list loads are independent of each other, since none reads another combo's
            // selection.
            LoadDepartment();
            LoadCompany();
            LoadCategory();
            LoadStatus();
            // Needs LoadStatus to have added at least one item, otherwise setting index 0 throws.
            drp_Status.SelectedIndex = 0;
            // PopulateDataGrid calls SelectedItem.ToString(), so an item must be selected before
            // the first load.
            toolStripComboBox_RecordPerPage.SelectedItem = "All";
            // Cleared only after every filter combo has been filled and given a selection, so the
            // single load that follows sees complete filters.
            isDirtyLoad = false;
            // The only query made during Load; later queries come from filter events and the add,
            // edit and delete paths.
            PopulateDataGrid();
            // Admins skip the check, so their buttons keep the designer's enabled state.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                // The three visible navigator buttons are passed in add, edit, delete order,
                // matching the parameter order.
                CheckUserPermission(User.objSystemUser.PermissionIds, toolStripButton1, toolStripButton7, toolStripButton2);
            }
            // Runs after the grid columns exist; headers are changed in place, so a second call
            // would not restore the designer's wording.
            SetCustomText();
        }

        /// <summary>
        /// Reads label and header wording from appSettings keys through ConfigurationManager; each
        /// key is read again on every use.
        /// </summary>
        private void SetCustomText()
        {
            lbl_EmployeeName.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"];

            // A missing key leaves null here, and Replace with a null new value removes "Employee"
            // from the texts below.
            EmployeeCustomText = System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"];
            // For example a setting of Staff turns "Employee Leave Entries " into "Staff Leave
            // Entries ".
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);
            // The button text holds "Employees", so only the "Employee" part is swapped and the
            // trailing s stays; a setting of Staff gives "Assign Staffs Leave Entries".
            bindingNavigatorAddNewItem.Text = bindingNavigatorAddNewItem.Text.Replace("Employee", EmployeeCustomText);

            // Columns enumerates as object here, hence the cast below.
            foreach (var objcol in DG_EmployeeLeaveEntry.Columns)
            {
                var col = (DataGridViewColumn)objcol;
                // The replacements run in sequence on the already-changed text, so a custom value
                // containing a later key word such as Team is replaced again.
                col.HeaderText = col.HeaderText.Replace("Employee Code", System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Employee Name", System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Company", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Department", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Category", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]);
                // No designer header contains Designation, Grade or Team, so these lines change a
                // header only when an earlier custom value brought the word in.
                col.HeaderText = col.HeaderText.Replace("Designation", System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Employment Type", System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Grade", System.Configuration.ConfigurationManager.AppSettings["GradeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Team", System.Configuration.ConfigurationManager.AppSettings["TeamCustomText"]);
            }
        }

        /// <summary>
        /// This Function Check the User Permissions and lock the controls.
        /// </summary>
        /// <param name="objPermissionArrayList">List of Permissions</param>
        /// <param name="objAddToolStripButton">Navigator Add Item</param>
        /// <param name="objEditToolStripButton">Navigator Edit Item</param>
        /// <param name="objDeleteToolStripButton">Navigator Delete Item</param>
        public void CheckUserPermission(ArrayList objPermissionArrayList, ToolStripButton objAddToolStripButton, ToolStripButton objEditToolStripButton, ToolStripButton objDeleteToolStripButton)
        {
            // Start with all three off so only ids present in the list enable a button.
            objAddToolStripButton.Enabled = false;
            objEditToolStripButton.Enabled = false;
            objDeleteToolStripButton.Enabled = false;

            // Each element must be a boxed short or the cast throws. The result depends on list
            // order: 59 turns all three off, undoing any add, edit or delete id met before it,
            // while one met after it still applies.
            foreach (short permission in objPermissionArrayList)
            {
                //View Permission
                if (permission == 59)
                {
                    objAddToolStripButton.Enabled = false;
                    objEditToolStripButton.Enabled = false;
                    objDeleteToolStripButton.Enabled = false;
                }
                //Add Permission
                if (permission == 60)
                {
                    // Enabling here only sets the buttons; the add, edit and delete handlers check
                    // PermissionIds again when they run.
                    objAddToolStripButton.Enabled = true;
                }
                //Edit Permission
                if (permission == 61)
                {
                    objEditToolStripButton.Enabled = true;
                }
                //Delete Permission
                if (permission == 62)
                {
                    objDeleteToolStripButton.Enabled = true;
                }
            }
        }

        #region Methods

        /// <summary>
        /// Queries the database on every call and caches nothing, so each trigger costs one round
        /// trip.
        /// </summary>
        private void PopulateDataGrid()
        {
            // Filter combos raise their change events while Load is still filling them. Until
            // isDirtyLoad is cleared, this returns without querying.
            if (!isDirtyLoad)
            {
                // A new data-layer object per call; none is kept on the form.
                DataGridDAL objdataGridDAL = new DataGridDAL();
                // A choice such as 50 passes through as the text "50" and is parsed by
                // Convert.ToInt32 below.
                string recPerPage = toolStripComboBox_RecordPerPage.SelectedItem.ToString();
                if (recPerPage == "All")
                {
                    // The data layer takes an integer count, so "All" is passed as 0.
                    recPerPage = "0";
                }
                // The result already ends in EmployeeLeaveEntryId>0, so the clause below joins it
                // with "and".
                string filterExp = GenerateFilterExpression();
                // Entries with LeaveTypeId 1 or 2 never appear on this screen.
                filterExp += " and EmployeeLeaveEntries.LeaveTypeId>2";
                // The where text names Companies, Departments, Employees and EmployeeLeaveEntries
                // columns, so the query behind the EmployeeLeaveEntry key must expose those
                // tables.
                DataTable returnTxtSource = objdataGridDAL.getDataGridRecordsWithMaxRecords("EmployeeLeaveEntry", filterExp, Convert.ToInt32(recPerPage), "", "");
                // Computed here rather than fetched. The grid's TotalLeaveDays column binds to it
                // by name because AutoGenerateColumns is off.
                returnTxtSource.Columns.Add("TotalLeaveDays", typeof(double));

                foreach (DataRow dr in returnTxtSource.Rows)
                {
                    // Convert throws on DBNull, so every row needs LeaveStatus, LeaveDate and
                    // ToDate or the whole load fails.
                    double LeaveStatus = Convert.ToDouble(dr["LeaveStatus"]);
                    // .Date drops the time so only calendar days take part in the difference.
                    DateTime FromDate = Convert.ToDateTime(dr["LeaveDate"]).Date;
                    DateTime ToDate = Convert.ToDateTime(dr["ToDate"]).Date;
                    // Both ends count, as in the leave balance (CommonFunction.GetLeaveDays), and
                    // days are scaled by LeaveStatus; for example 1 to 3 May with a LeaveStatus of
                    // 0.5 gives 1.5, and a one-day leave of 1.00 gives 1.
                    var TotalleaveDays = (CommonFunction.ExcatDateDiff(DateInterval.Day, FromDate, ToDate) + 1) * LeaveStatus;
                    // Stored as double; a LeaveStatus of 0 gives 0 days however long the range is.
                    dr["TotalLeaveDays"] = TotalleaveDays;
                }

                // Grid and navigator share one BindingSource so position and count follow the
                // grid.
                bindingSource1.DataSource = returnTxtSource;
                DG_EmployeeLeaveEntry.DataSource = bindingSource1;
                bindingNavigator2.BindingSource = bindingSource1;
            }
        }

        /// <summary>
        /// Dates are inserted between # marks exactly as given, so callers pass text already
        /// formatted, as GenerateFilterExpression does with yyyy-MM-dd HH:mm. For example, an entry
        /// from day 28 of one month to day 3 of the next, checked against a range that covers only
        /// the later month, fails the first case and matches the second because it ends inside the
        /// range.
        /// </summary>
        public static string DatewiseFilterExpressionwithFromDateAndTodate(string FromDateName, string FromDate, string ToDate)
        {
            // The three cases match any entry that overlaps the range: it starts inside it, ends
            // inside it, or spans all of it. The end column is always ToDate; only the start
            // column name is a parameter.
            string DateFilterExpression = "  ((" + FromDateName + " >= #" + FromDate + "# and " + FromDateName + " <= #" + ToDate + "#) or " +
                                                " (ToDate >= #" + FromDate + "# and " + " ToDate <= #" + ToDate + "# ) or " +
                                                " (" + FromDateName + " <= #" + FromDate + "# and " + " ToDate >= #" + ToDate + "# ))";
            return DateFilterExpression;
        }

        /// <summary>
        /// This Function return a Filter Expression.
        /// </summary>
        public string GenerateFilterExpression()
        {
            // The empty start is replaced at once by the date clause, which is always present.
            string filterExpression = "";

            // Times 00:00 and 23:59 widen the picked dates to whole days. Every clause ends with "
            // and ", which the final EmployeeLeaveEntryId>0 closes.
            filterExpression = DatewiseFilterExpressionwithFromDateAndTodate("LeaveDate",
                dtp_FromDate.Value.ToString("yyyy-MM-dd") + " 00:00",
                dtp_ToDate.Value.ToString("yyyy-MM-dd") + " 23:59") + " and ";

            if (txt_EmployeeName.Text.Trim() != "")
            {
                // A contains match; the text is checked trimmed but inserted untrimmed, so leading
                // or trailing spaces become part of the pattern.
                filterExpression += " EmployeeName like '%" + EscapeFilterValue(txt_EmployeeName.Text) + "%' and ";
            }

            if (txt_EmpCode.Text.Trim() != "")
            {
                // The checkbox has no change handler, so a new setting is applied at the next
                // reload.
                if (chk_IsExcat.Checked)
                {
                    // Exact match: a code of 7 excludes 17 and 70, which the contains branch below
                    // would include.
                    filterExpression += " EmployeeCode = '" + EscapeFilterValue(txt_EmpCode.Text) + "' and ";
                }
                else
                {
                    filterExpression += " EmployeeCode like '%" + EscapeFilterValue(txt_EmpCode.Text) + "%' and ";
                }
            }

            // Convert.ToInt32 gives 0 for a null SelectedValue as well as for a 0 item, and either
            // adds no clause.
            if (Convert.ToInt32(drp_Company.SelectedValue) != 0)
            {
                // Reaching here means Convert.ToInt32 parsed the value, so it is inserted unquoted
                // as a number.
                filterExpression += " Companies.CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }

            if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
            {
                filterExpression += " Categories.CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
            }

            if (Convert.ToInt32(drp_Department.SelectedValue) != 0)
            {
                filterExpression += " Departments.DepartmentId=" + drp_Department.SelectedValue.ToString() + " and ";
            }

            // Status is matched by its displayed text; "All" adds no clause.
            if (drp_Status.Text != "All")
            {
                // For example, choosing Working adds Status='Working'.
                filterExpression += " Status='" + EscapeFilterValue(drp_Status.Text) + "' and ";
            }

            // Non-admins are limited to their own comma-separated id lists. An empty list adds no
            // limit on that field.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                // Each id list is inserted as given, so it must already be valid list syntax such
                // as 1,4,9.
                filterExpression += " (Companies.CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.DepartmentIds != "")
            {
                filterExpression += " (Departments.DepartmentId in (" + User.objSystemUser.DepartmentIds + ")) and ";
            };
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.LocationIds != "")
            {
                filterExpression += " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
            };
            // Closes the trailing " and " left by each clause; for example a name of Ann yields
            // "... and EmployeeName like '%Ann%' and EmployeeLeaveEntryId>0".
            filterExpression += " EmployeeLeaveEntryId>0 ";
            return filterExpression;
        }

        /// <summary>
        /// Doubles single quotes so input such as O'Neil becomes O''Neil and stays inside its
        /// string literal; null is returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region General

        /// <summary>
        /// This Function Populate the Company.
        /// </summary>
        private void LoadCompany()
        {
            // Fills drp_Company through ListDAL under the list key Company;
            // GenerateFilterExpression later reads its SelectedValue as an id.
            ListDAL objdal = new ListDAL();
            objdal.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
        }

        private void LoadDepartment()
        {
            // Same pattern for drp_Department under the key Department.
            ListDAL objdal = new ListDAL();
            objdal.GetItems_ComboBox("Department", drp_Department, "", true, false, "", false);
        }

        private void LoadCategory()
        {
            // Same pattern for drp_Category under the key Category.
            ListDAL objdal = new ListDAL();
            objdal.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }

        private void LoadStatus()
        {
            // Drops the designer's fixed All/Working/Resigned items so only the loaded list
            // remains.
            drp_Status.Items.Clear();
            ListDAL objdal = new ListDAL();
            // The item texts loaded here are what GenerateFilterExpression compares with "All" and
            // sends as Status.
            objdal.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true, false, "", false);
        }

        #endregion General

        #endregion Methods

        /// <summary>
        /// The check uses a strict greater-than, so equal From and To dates still load that single
        /// day.
        /// </summary>
        private void dtp_FromDate_ValueChanged(object sender, EventArgs e)
        {
            // When From is after To, the grid keeps its previous rows until the range is valid
            // again.
            if (dtp_FromDate.Value > dtp_ToDate.Value)
            {
                // Nothing resets the picker, so the message appears again on each change until the
                // range is valid.
                MessageBox.Show("ToDate should be greater than FromDate", "Message");
                return;
            }
            PopulateDataGrid();
        }

        /// <summary>
        /// Same check as the From handler, so moving either picker keeps the range valid before a
        /// reload.
        /// </summary>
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
        /// Only the two text boxes are cleared; the dates, combos and checkbox keep their values.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            txt_EmpCode.Text = "";
            txt_EmployeeName.Text = "";
        }

        /// <summary>
        /// Checks id 60 at click time, because the button state is set only once, during Load.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            if (User.objSystemUser.PermissionIds.IndexOf((short)60) < 0 && !Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                MessageBox.Show("You do not have permission to perform this action.", "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The dialog receives no selection or filter from this form.
            frmAssignEmployeeLeaveEntry objfrmEmployeeLeaveEntry = new frmAssignEmployeeLeaveEntry();
            // Modal; the reload below runs only after the dialog closes.
            objfrmEmployeeLeaveEntry.ShowDialog();
            PopulateDataGrid();
        }

        private void bindingNavigatorEditItem_Click(object sender, EventArgs e)
        {
            EditEmployeeLeaveEntry();
        }

        /// <summary>
        /// Handles MouseDown, so it runs when the button is pressed rather than on a completed
        /// click.
        /// </summary>
        private void bindingNavigatorDeleteItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (User.objSystemUser.PermissionIds.IndexOf((short)62) < 0 && !Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                MessageBox.Show("You do not have permission to perform this action.", "Employee LeaveEntry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With no row selected, only the error at the end is shown.
            if (DG_EmployeeLeaveEntry.SelectedRows.Count > 0)
            {
                // The question includes the row count; for example three selected rows ask to
                // delete 3 records.
                if (MessageBox.Show("Are you sure you want to delete " + DG_EmployeeLeaveEntry.SelectedRows.Count + " records".Replace("Employee", EmployeeCustomText), "Delete Employee LeaveEntry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Counts rows skipped because they are auto-deduct; deleted rows are not
                    // counted.
                    int totaldelete = 0;
                    foreach (DataGridViewRow dGR in DG_EmployeeLeaveEntry.SelectedRows)
                    {
                        // Holds the leave entry id from the hidden column and is passed to
                        // DeleteEmployeeLeaveEntry.
                        Int64 EmployeeId = Convert.ToInt64(dGR.Cells["EmployeeLeaveEntryId"].Value);
                        var LeaveDate = dGR.Cells["LeaveDate"].Value.ToString();

                        var EmployeeCodeInDevice = dGR.Cells["EmployeeCodeInDevice"].Value.ToString();
                        // Auto-deduct rows are left in place and counted for the closing message;
                        // an empty value counts as not auto-deduct. Each other row is deleted with
                        // its own call.
                        if (!string.IsNullOrEmpty(dGR.Cells["IsAutoDeduct"].Value.ToString()) ? Convert.ToBoolean(dGR.Cells["IsAutoDeduct"].Value) : false)
                        {
                            totaldelete++;
                        }
                        else
                        {
                            EmployeeLeaveEntryDAL listDAL = new EmployeeLeaveEntryDAL();
                            // Rows are deleted one call at a time, so an exception part way
                            // through stops the loop after the earlier rows are already deleted.
                            listDAL.DeleteEmployeeLeaveEntry(EmployeeId);
                        }
                    }
                    // For example, five selected rows with two auto-deduct deletes three and
                    // reports (2).
                    if (totaldelete > 0)
                    {
                        MessageBox.Show("EmployeeLeaveEntry Deleted Successfully except the AutoDeduct Leave Entry(" + totaldelete + ")".Replace("Employee", EmployeeCustomText), "Employee LeaveEntry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("EmployeeLeaveEntry Deleted Successfully.".Replace("Employee", EmployeeCustomText), "Employee LeaveEntry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Reload so deleted rows leave the grid.
                    PopulateDataGrid();
                }
            }
            else
            {
                MessageBox.Show("Please select a row.", "Employee LeaveEntry".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripComboBox_RecordPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// A double-click on the grid goes through the same permission and auto-deduct checks as
        /// the Edit button.
        /// </summary>
        private void DG_EmployeeLeaveEntry_DoubleClick(object sender, EventArgs e)
        {
            EditEmployeeLeaveEntry();
        }

        public void EditEmployeeLeaveEntry()
        {
            // Checked here too because a double-click on the grid reaches this method whatever the
            // Edit button's state. IndexOf matches only a boxed short 61.
            if (User.objSystemUser.PermissionIds.IndexOf((short)61) < 0 && !Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                MessageBox.Show("You do not have permission to perform this action.", "Edit Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DG_EmployeeLeaveEntry.SelectedRows.Count > 0)
            {
                // Only the first selected row is edited.
                Int64 EmployeeLeaveEntryId = Convert.ToInt64(DG_EmployeeLeaveEntry.SelectedRows[0].Cells["EmployeeLeaveEntryId"].Value);
                // An empty IsAutoDeduct (DBNull shows as "") counts as false, so the entry can be
                // edited.
                if (!string.IsNullOrEmpty(DG_EmployeeLeaveEntry.SelectedRows[0].Cells["IsAutoDeduct"].Value.ToString()) ? Convert.ToBoolean(DG_EmployeeLeaveEntry.SelectedRows[0].Cells["IsAutoDeduct"].Value) : false)
                {
                    MessageBox.Show("AutoDeduct Leave cannot be modified.", "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only the id is handed over, through the EmployeeLeaveEntryId property.
                frmAddEditEmployeeLeaveEntry addEditEmployeeLeaveEntry = new frmAddEditEmployeeLeaveEntry()
                {
                    EmployeeLeaveEntryId = EmployeeLeaveEntryId
                };
                // Modal, so the reload below runs only after the dialog closes.
                addEditEmployeeLeaveEntry.ShowDialog();
                PopulateDataGrid();
            }
            else
            {
                MessageBox.Show("Please select a row.", "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows IsApproved as Yes or No; empty, null and DBNull values pass through unformatted.
        /// </summary>
        private void DG_EmployeeLeaveEntry_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "IsApproved" && e.Value != string.Empty && e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = (Convert.ToBoolean(e.Value)) ? "Yes" : "No";
                // Tells the grid that the value is final and needs no further formatting.
                e.FormattingApplied = true;
            }
        }

        private void bindingNavigatorDeleteItem_MouseDown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The handler wired in InitializeComponent to the Company, Category, Department and Status
        /// combos.
        /// </summary>
        private void drp_Company_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Runs a query on every keystroke; clearing both boxes therefore reloads twice.
        /// </summary>
        private void txt_EmpCode_TextChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void txt_EmpName_TextChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Releases the container that holds bindingNavigator2 and bindingSource1, then the base
        /// form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the filter panel is docked at the top and the grid with
        /// bindingNavigator2 fills the area below. Each column's DataPropertyName names a result
        /// column, and the Load, combo, picker, text box and button events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeLeaveEntries));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.drp_Status = new ComboBox();
            this.label6 = new Label();
            this.panel4 = new Panel();
            this.DG_EmployeeLeaveEntry = new DataGridView();
            this.bindingNavigator2 = new BindingNavigator(this.components);
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripTextBox1 = new ToolStripTextBox();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripLabel3 = new ToolStripLabel();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.lbl_Department = new Label();
            this.txt_EmployeeName = new TextBox();
            this.lbl_EmployeeName = new Label();
            this.chk_IsExcat = new CheckBox();
            this.txt_EmpCode = new TextBox();
            this.lbl_EmployeeCode = new Label();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.toolStripComboBox_RecordPerPage = new ToolStripComboBox();
            this.drp_Department = new ComboBox();
            this.panel2 = new Panel();
            this.dtp_ToDate = new DateTimePicker();
            this.label10 = new Label();
            this.dtp_FromDate = new DateTimePicker();
            this.label9 = new Label();
            this.drp_Category = new ComboBox();
            this.lbl_Category = new Label();
            this.drp_Company = new ComboBox();
            this.lbl_Company = new Label();
            this.groupBox1 = new GroupBox();
            this.bindingNavigatorAddNewItem = new ToolStripButton();
            this.bindingNavigatorDeleteItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorEditItem = new ToolStripButton();
            this.bindingSource1 = new BindingSource(this.components);
            this.EmployeeLeaveEntryId = new DataGridViewTextBoxColumn();
            this.LeaveDate = new DataGridViewTextBoxColumn();
            this.ToDate = new DataGridViewTextBoxColumn();
            this.LeaveTypeCode = new DataGridViewTextBoxColumn();
            this.EmployeeCode = new DataGridViewTextBoxColumn();
            this.EmployeeName = new DataGridViewTextBoxColumn();
            this.CompanySName = new DataGridViewTextBoxColumn();
            this.DepartmentSName = new DataGridViewTextBoxColumn();
            this.CategorySName = new DataGridViewTextBoxColumn();
            this.Status = new DataGridViewTextBoxColumn();
            this.EmployementType = new DataGridViewTextBoxColumn();
            this.LeaveStatus = new DataGridViewTextBoxColumn();
            this.TotalLeaveDays = new DataGridViewTextBoxColumn();
            this.IsApproved = new DataGridViewTextBoxColumn();
            this.EmployeeCodeInDevice = new DataGridViewTextBoxColumn();
            this.IsAutoDeduct = new DataGridViewTextBoxColumn();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeLeaveEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator2)).BeginInit();
            this.bindingNavigator2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // drp_Status
            // 
            this.drp_Status.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drp_Status.FormattingEnabled = true;
            this.drp_Status.Items.AddRange(new object[] { "All", "Working", "Resigned" });
            this.drp_Status.Location = new Point(1013, 59);
            this.drp_Status.Name = "drp_Status";
            this.drp_Status.Size = new Size(121, 21);
            this.drp_Status.TabIndex = 11;
            this.drp_Status.SelectedIndexChanged += new EventHandler(this.drp_Company_SelectedIndexChanged_1);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(973, 63);
            this.label6.Name = "label6";
            this.label6.Size = new Size(37, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Status";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.DG_EmployeeLeaveEntry);
            this.panel4.Controls.Add(this.bindingNavigator2);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 128);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1249, 422);
            this.panel4.TabIndex = 18;
            // 
            // DG_EmployeeLeaveEntry
            // 
            this.DG_EmployeeLeaveEntry.AllowUserToAddRows = false;
            this.DG_EmployeeLeaveEntry.AllowUserToDeleteRows = false;
            this.DG_EmployeeLeaveEntry.AllowUserToResizeRows = false;
            this.DG_EmployeeLeaveEntry.BackgroundColor = Color.White;
            this.DG_EmployeeLeaveEntry.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_EmployeeLeaveEntry.Columns.AddRange(new DataGridViewColumn[] {
                this.EmployeeLeaveEntryId,
                this.LeaveDate,
                this.ToDate,
                this.LeaveTypeCode,
                this.EmployeeCode,
                this.EmployeeName,
                this.CompanySName,
                this.DepartmentSName,
                this.CategorySName,
                this.Status,
                this.EmployementType,
                this.LeaveStatus,
                this.TotalLeaveDays,
                this.IsApproved,
                this.EmployeeCodeInDevice,
                this.IsAutoDeduct });
            this.DG_EmployeeLeaveEntry.Dock = DockStyle.Fill;
            this.DG_EmployeeLeaveEntry.Location = new Point(0, 0);
            this.DG_EmployeeLeaveEntry.Name = "DG_EmployeeLeaveEntry";
            this.DG_EmployeeLeaveEntry.ReadOnly = true;
            this.DG_EmployeeLeaveEntry.RowHeadersVisible = false;
            this.DG_EmployeeLeaveEntry.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.DG_EmployeeLeaveEntry.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DG_EmployeeLeaveEntry.ShowCellErrors = false;
            this.DG_EmployeeLeaveEntry.ShowCellToolTips = false;
            this.DG_EmployeeLeaveEntry.ShowEditingIcon = false;
            this.DG_EmployeeLeaveEntry.ShowRowErrors = false;
            this.DG_EmployeeLeaveEntry.Size = new Size(1249, 397);
            this.DG_EmployeeLeaveEntry.TabIndex = 30;
            this.DG_EmployeeLeaveEntry.DoubleClick += new EventHandler(this.DG_EmployeeLeaveEntry_DoubleClick);
            // 
            // bindingNavigator2
            // 
            this.bindingNavigator2.AddNewItem = this.toolStripButton1;
            this.bindingNavigator2.CountItem = this.toolStripLabel1;
            this.bindingNavigator2.DeleteItem = this.toolStripButton2;
            this.bindingNavigator2.Dock = DockStyle.Bottom;
            this.bindingNavigator2.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton3,
                this.toolStripButton4,
                this.toolStripSeparator2,
                this.toolStripTextBox1,
                this.toolStripLabel1,
                this.toolStripSeparator3,
                this.toolStripButton5,
                this.toolStripButton6,
                this.toolStripSeparator4,
                this.toolStripButton1,
                this.toolStripButton7,
                this.toolStripButton2,
                this.toolStripSeparator5,
                this.toolStripLabel3,
                this.toolStripComboBox1 });
            this.bindingNavigator2.Location = new Point(0, 397);
            this.bindingNavigator2.MoveFirstItem = this.toolStripButton3;
            this.bindingNavigator2.MoveLastItem = this.toolStripButton6;
            this.bindingNavigator2.MoveNextItem = this.toolStripButton5;
            this.bindingNavigator2.MovePreviousItem = this.toolStripButton4;
            this.bindingNavigator2.Name = "bindingNavigator2";
            this.bindingNavigator2.PositionItem = this.toolStripTextBox1;
            this.bindingNavigator2.Size = new Size(1249, 25);
            this.bindingNavigator2.TabIndex = 29;
            this.bindingNavigator2.Text = "bindingNavigator2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.RightToLeftAutoMirrorImage = true;
            this.toolStripButton1.Size = new Size(188, 22);
            this.toolStripButton1.Text = "Assign Employee Leave Entries";
            this.toolStripButton1.Click += new EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.BackColor = Color.Black;
            this.toolStripLabel1.ForeColor = Color.Black;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(35, 22);
            this.toolStripLabel1.Text = "of {0}";
            this.toolStripLabel1.ToolTipText = "Total number of items";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.RightToLeftAutoMirrorImage = true;
            this.toolStripButton2.Size = new Size(163, 22);
            this.toolStripButton2.Text = "Delete all selected records";
            this.toolStripButton2.MouseDown += new MouseEventHandler(this.bindingNavigatorDeleteItem_MouseDown);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.RightToLeftAutoMirrorImage = true;
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "Move first";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = (Image)resources.GetObject("toolStripButton4.Image");
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.RightToLeftAutoMirrorImage = true;
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Text = "Move previous";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.AccessibleName = "Position";
            this.toolStripTextBox1.AutoSize = false;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new Size(50, 23);
            this.toolStripTextBox1.Text = "0";
            this.toolStripTextBox1.ToolTipText = "Current position";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = (Image)resources.GetObject("toolStripButton5.Image");
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.RightToLeftAutoMirrorImage = true;
            this.toolStripButton5.Size = new Size(23, 22);
            this.toolStripButton5.Text = "Move next";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = (Image)resources.GetObject("toolStripButton6.Image");
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.RightToLeftAutoMirrorImage = true;
            this.toolStripButton6.Size = new Size(23, 22);
            this.toolStripButton6.Text = "Move last";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = (Image)resources.GetObject("toolStripButton7.Image");
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(47, 22);
            this.toolStripButton7.Text = "Edit";
            this.toolStripButton7.Click += new EventHandler(this.bindingNavigatorEditItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.BackColor = Color.Black;
            this.toolStripLabel3.ForeColor = Color.Black;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(128, 22);
            this.toolStripLabel3.Text = "        Records Per Page  ";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.BackColor = SystemColors.Window;
            this.toolStripComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.FlatStyle = FlatStyle.System;
            this.toolStripComboBox1.Items.AddRange(new object[] { "All", "10", "20", "50", "100", "500" });
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new Size(121, 25);
            this.toolStripComboBox1.SelectedIndexChanged += new EventHandler(this.toolStripComboBox_RecordPerPage_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new Point(782, 62);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new Size(62, 13);
            this.lbl_Department.TabIndex = 6;
            this.lbl_Department.Text = "Department";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new Point(290, 58);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new Size(108, 20);
            this.txt_EmployeeName.TabIndex = 5;
            this.txt_EmployeeName.TextChanged += new EventHandler(this.txt_EmpName_TextChanged);
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new Point(200, 62);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new Size(84, 13);
            this.lbl_EmployeeName.TabIndex = 4;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // chk_IsExcat
            // 
            this.chk_IsExcat.AutoSize = true;
            this.chk_IsExcat.Location = new Point(117, 86);
            this.chk_IsExcat.Name = "chk_IsExcat";
            this.chk_IsExcat.Size = new Size(119, 17);
            this.chk_IsExcat.TabIndex = 3;
            this.chk_IsExcat.Text = "Match Whole Word";
            this.chk_IsExcat.UseVisualStyleBackColor = true;
            // 
            // txt_EmpCode
            // 
            this.txt_EmpCode.Location = new Point(120, 58);
            this.txt_EmpCode.Name = "txt_EmpCode";
            this.txt_EmpCode.Size = new Size(76, 20);
            this.txt_EmpCode.TabIndex = 2;
            this.txt_EmpCode.TextChanged += new EventHandler(this.txt_EmpCode_TextChanged);
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new Point(33, 60);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new Size(81, 13);
            this.lbl_EmployeeCode.TabIndex = 1;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.BackColor = Color.Black;
            this.bindingNavigatorCountItem.ForeColor = Color.Black;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 25);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackColor = Color.Black;
            this.toolStripLabel2.ForeColor = Color.Black;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(128, 22);
            this.toolStripLabel2.Text = "        Records Per Page  ";
            // 
            // toolStripComboBox_RecordPerPage
            // 
            this.toolStripComboBox_RecordPerPage.BackColor = SystemColors.Window;
            this.toolStripComboBox_RecordPerPage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBox_RecordPerPage.FlatStyle = FlatStyle.System;
            this.toolStripComboBox_RecordPerPage.Items.AddRange(new object[] { "All", "10", "20", "50", "100", "500" });
            this.toolStripComboBox_RecordPerPage.Name = "toolStripComboBox_RecordPerPage";
            this.toolStripComboBox_RecordPerPage.Size = new Size(121, 23);
            this.toolStripComboBox_RecordPerPage.SelectedIndexChanged += new EventHandler(this.toolStripComboBox_RecordPerPage_SelectedIndexChanged);
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new Point(846, 58);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new Size(121, 21);
            this.drp_Department.TabIndex = 7;
            this.drp_Department.SelectedIndexChanged += new EventHandler(this.drp_Company_SelectedIndexChanged_1);
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.GradientActiveCaption;
            this.panel2.BackgroundImageLayout = ImageLayout.None;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.chk_IsExcat);
            this.panel2.Controls.Add(this.txt_EmployeeName);
            this.panel2.Controls.Add(this.lbl_Department);
            this.panel2.Controls.Add(this.lbl_EmployeeName);
            this.panel2.Controls.Add(this.dtp_ToDate);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txt_EmpCode);
            this.panel2.Controls.Add(this.dtp_FromDate);
            this.panel2.Controls.Add(this.lbl_EmployeeCode);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.drp_Status);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.drp_Department);
            this.panel2.Controls.Add(this.drp_Category);
            this.panel2.Controls.Add(this.lbl_Category);
            this.panel2.Controls.Add(this.drp_Company);
            this.panel2.Controls.Add(this.lbl_Company);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1249, 128);
            this.panel2.TabIndex = 16;
            // 
            // dtp_ToDate
            // 
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new Point(234, 10);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new Size(104, 20);
            this.dtp_ToDate.TabIndex = 15;
            this.dtp_ToDate.ValueChanged += new EventHandler(this.dtp_ToDate_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(184, 13);
            this.label10.Name = "label10";
            this.label10.Size = new Size(46, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "To Date";
            // 
            // dtp_FromDate
            // 
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new Point(73, 10);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new Size(103, 20);
            this.dtp_FromDate.TabIndex = 13;
            this.dtp_FromDate.ValueChanged += new EventHandler(this.dtp_FromDate_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(11, 14);
            this.label9.Name = "label9";
            this.label9.Size = new Size(56, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "From Date";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new Point(646, 59);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new Size(121, 21);
            this.drp_Category.TabIndex = 5;
            this.drp_Category.SelectedIndexChanged += new EventHandler(this.drp_Company_SelectedIndexChanged_1);
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new Point(589, 62);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new Size(49, 13);
            this.lbl_Category.TabIndex = 4;
            this.lbl_Category.Text = "Category";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new Point(464, 58);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new Size(121, 21);
            this.drp_Company.TabIndex = 1;
            this.drp_Company.SelectedIndexChanged += new EventHandler(this.drp_Company_SelectedIndexChanged_1);
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new Point(407, 61);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new Size(51, 13);
            this.lbl_Company.TabIndex = 0;
            this.lbl_Company.Text = "Company";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new Point(18, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1218, 75);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter Employee";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem.Image");
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size(193, 22);
            this.bindingNavigatorAddNewItem.Text = "Assign Employees Leave Entries";
            this.bindingNavigatorAddNewItem.Click += new EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem.Image");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size(163, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete all selected records";
            this.bindingNavigatorDeleteItem.MouseDown += new MouseEventHandler(this.bindingNavigatorDeleteItem_MouseDown);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorEditItem
            // 
            this.bindingNavigatorEditItem.Image = (Image)resources.GetObject("bindingNavigatorEditItem.Image");
            this.bindingNavigatorEditItem.ImageTransparentColor = Color.Magenta;
            this.bindingNavigatorEditItem.Name = "bindingNavigatorEditItem";
            this.bindingNavigatorEditItem.Size = new Size(47, 22);
            this.bindingNavigatorEditItem.Text = "Edit";
            this.bindingNavigatorEditItem.Click += new EventHandler(this.bindingNavigatorEditItem_Click);
            // 
            // EmployeeLeaveEntryId
            // 
            this.EmployeeLeaveEntryId.DataPropertyName = "EmployeeLeaveEntryId";
            this.EmployeeLeaveEntryId.HeaderText = "EmployeeLeaveEntryId";
            this.EmployeeLeaveEntryId.Name = "EmployeeLeaveEntryId";
            this.EmployeeLeaveEntryId.ReadOnly = true;
            this.EmployeeLeaveEntryId.Visible = false;
            // 
            // LeaveDate
            // 
            this.LeaveDate.DataPropertyName = "LeaveDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yyyy";
            this.LeaveDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.LeaveDate.HeaderText = "From Date";
            this.LeaveDate.Name = "LeaveDate";
            this.LeaveDate.ReadOnly = true;
            // 
            // ToDate
            // 
            this.ToDate.DataPropertyName = "ToDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yyyy";
            this.ToDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.ToDate.HeaderText = "To Date";
            this.ToDate.Name = "ToDate";
            this.ToDate.ReadOnly = true;
            // 
            // LeaveTypeCode
            // 
            this.LeaveTypeCode.DataPropertyName = "LeaveTypeCode";
            this.LeaveTypeCode.HeaderText = "LeaveType";
            this.LeaveTypeCode.Name = "LeaveTypeCode";
            this.LeaveTypeCode.ReadOnly = true;
            this.LeaveTypeCode.Width = 90;
            // 
            // EmployeeCode
            // 
            this.EmployeeCode.DataPropertyName = "EmployeeCode";
            this.EmployeeCode.HeaderText = "Employee Code";
            this.EmployeeCode.Name = "EmployeeCode";
            this.EmployeeCode.ReadOnly = true;
            this.EmployeeCode.Width = 110;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Employee Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 110;
            // 
            // CompanySName
            // 
            this.CompanySName.DataPropertyName = "CompanySName";
            this.CompanySName.HeaderText = "Company";
            this.CompanySName.Name = "CompanySName";
            this.CompanySName.ReadOnly = true;
            // 
            // DepartmentSName
            // 
            this.DepartmentSName.DataPropertyName = "DepartmentSName";
            this.DepartmentSName.HeaderText = "Department";
            this.DepartmentSName.Name = "DepartmentSName";
            this.DepartmentSName.ReadOnly = true;
            // 
            // CategorySName
            // 
            this.CategorySName.DataPropertyName = "CategorySName";
            this.CategorySName.HeaderText = "Category";
            this.CategorySName.Name = "CategorySName";
            this.CategorySName.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 75;
            // 
            // EmployementType
            // 
            this.EmployementType.DataPropertyName = "EmployementType";
            this.EmployementType.HeaderText = "Employment Type";
            this.EmployementType.Name = "EmployementType";
            this.EmployementType.ReadOnly = true;
            this.EmployementType.Visible = false;
            this.EmployementType.Width = 120;
            // 
            // LeaveStatus
            // 
            this.LeaveStatus.DataPropertyName = "LeaveStatus";
            this.LeaveStatus.HeaderText = "LeaveStatus";
            this.LeaveStatus.Name = "LeaveStatus";
            this.LeaveStatus.ReadOnly = true;
            this.LeaveStatus.Visible = false;
            // 
            // TotalLeaveDays
            // 
            this.TotalLeaveDays.DataPropertyName = "TotalLeaveDays";
            this.TotalLeaveDays.HeaderText = "Total Leave Days";
            this.TotalLeaveDays.Name = "TotalLeaveDays";
            this.TotalLeaveDays.ReadOnly = true;
            this.TotalLeaveDays.Width = 120;
            // 
            // IsApproved
            // 
            this.IsApproved.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.IsApproved.DataPropertyName = "IsApproved";
            this.IsApproved.HeaderText = "Is Approved";
            this.IsApproved.Name = "IsApproved";
            this.IsApproved.ReadOnly = true;
            // 
            // EmployeeCodeInDevice
            // 
            this.EmployeeCodeInDevice.DataPropertyName = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.HeaderText = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.Name = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.ReadOnly = true;
            this.EmployeeCodeInDevice.Visible = false;
            // 
            // IsAutoDeduct
            // 
            this.IsAutoDeduct.DataPropertyName = "IsAutoDeduct";
            this.IsAutoDeduct.HeaderText = "IsAutoDeduct";
            this.IsAutoDeduct.Name = "IsAutoDeduct";
            this.IsAutoDeduct.ReadOnly = true;
            this.IsAutoDeduct.Visible = false;
            // 
            // frmEmployeeLeaveEntries
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1249, 550);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "frmEmployeeLeaveEntries";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Employee Leave Entries ";
            this.Load += new EventHandler(this.frmEmployeeLeaveEntriess_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeLeaveEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator2)).EndInit();
            this.bindingNavigator2.ResumeLayout(false);
            this.bindingNavigator2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
