/*
 * Shows one row of earned-salary figures per employee for the chosen salary structure and payroll
 * month, narrowed by the employee filters at the top of the form. On Load the combo boxes are
 * filled, IsDirtyLoad is cleared and populateDataGrid runs once. After that it runs again on the
 * Filter button or on a change of salary structure or payroll month. populateDataGrid first turns
 * the filter controls into a comma-separated list of employee ids through
 * GetEmployeesIdsDepartmentIds. It then fetches the salary rows for those ids and binds them to
 * the grid. Finally it uses the first row to name and show or hide the numbered salary-head
 * columns. The grid's context menu and double-click open override, attendance and summary dialogs
 * for the selected row, keyed by its hidden EmployeeId cell and the selected payroll month.
 */
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using System.Drawing;

namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    public partial class frm_EmployeeEarnedSalary : Form
    {
        public frm_EmployeeEarnedSalary()
        {
            // Builds the controls and wires the Load, grid, button, combo and menu handlers that
            // this class implements.
            InitializeComponent();
        }
        /// <summary>
        /// Stays true while the Load handler fills the combo boxes, and populateDataGrid does
        /// nothing while it is true. Binding drp_SalaryStructure and drp_PayrollMonth raises
        /// SelectedIndexChanged, which calls populateDataGrid, so without this guard the grid would
        /// be queried with half-loaded filters. It is set to false once and never set back, so
        /// every later filter change reloads the grid.
        /// </summary>
        bool IsDirtyLoad = true;
        private void frm_EmployeeEarnedSalary_Load(object sender, EventArgs e)
        {
            // The grid uses only the columns defined for the form, each matched to a record
            // property by DataPropertyName. Without this line, binding would also add a column for
            // every other public property of the record type.
            DG_EmployeeEarnedSalary.AutoGenerateColumns = false;
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            // LoadStatus clears drp_Status before filling it, so the entries set up at design time
            // are replaced by the EmploymentStatus list.
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();
            // Picks the first entry the status list supplies. Both filter builders skip the status
            // clause only when the combo's text is exactly "All".
            drp_Status.SelectedIndex = 0;
            // The structure and month combos are bound last. The SelectedIndexChanged events this
            // raises reach populateDataGrid while IsDirtyLoad is still true, so they are ignored.
            Loadsalarystructure();
            LoadPayrollMonth();
            // The flag must be cleared before the explicit call below, or that first load would
            // also be skipped.
            IsDirtyLoad = false;
            populateDataGrid();
        }

        /// <summary>
        /// Runs the whole reload: it resolves matching employee ids, fetches their salary-rate rows
        /// for the selected structure and month, binds the rows, updates the record count and
        /// relabels the head columns. It works synchronously on the UI thread and returns at once
        /// while IsDirtyLoad is true.
        /// </summary>
        private void populateDataGrid()
        {
            if (!IsDirtyLoad)
            {
                // Pumps pending window messages so the marquee progress bar is painted before the
                // database calls below block the UI thread.
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();
                this.progressBar1.Visible = true;
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();
                // The returned array holds employee ids at index 0, company ids at index 1 and
                // department ids at index 2. Only the employee ids are used here.
                string[] ids = this.GetEmployeesIdsDepartmentIds();
                string empIdsCommaSeperated = ids[0];
                // With no matching employees the id list would be empty and give "in ()".
                // Substituting "0" keeps the IN list filled, so the filter reads
                // "Employees.EmployeeId in (0)".
                if (string.IsNullOrWhiteSpace(empIdsCommaSeperated))
                    empIdsCommaSeperated = "0";

                // Asks PRoll_MonthManagement for the begin date of the selected payroll month.
                // That value is passed as the date argument of the salary query below.
                DateTime DateOFJoining = new PRoll_MonthManagement().GetPayrollMonthBeginDate_DateTime(Convert.ToDateTime(this.drp_PayrollMonth.SelectedValue));

                // For example, ids "12,15" give the filter "Employees.EmployeeId in (12,15)".
                string filter = "Employees.EmployeeId in (" + empIdsCommaSeperated + ")";
                // The salary structure id goes through Convert.ToInt16, and the selected month
                // through Convert.ToDateTime. Both combos must therefore hold convertible values
                // before this runs, which LoadPayrollMonth and Loadsalarystructure ensure by
                // binding value members.
                List<EmployeeActualFixedSalaryRateDetails> dbEmployeeActualFixedSalaryRateDetails = new EmployeeTheoriticalAndActualFixedSalaryHeadManagement().GetEmployeeActualSalaryRateDetails(Convert.ToInt16(this.drp_SalaryStructure.SelectedValue), Convert.ToDateTime(this.drp_PayrollMonth.SelectedValue), DateOFJoining, filter, 0);
                // Wraps the list in an Equin BindingListView, which gives the grid a sortable and
                // filterable view over the same records.
                BindingListView<EmployeeActualFixedSalaryRateDetails> bindingListRecordsSource = new BindingListView<EmployeeActualFixedSalaryRateDetails>(dbEmployeeActualFixedSalaryRateDetails);
                // Shows the number of fetched rows, for example "Total Records - 42".
                this.lbl_RecordCount.Text = "Total Records - " + dbEmployeeActualFixedSalaryRateDetails.Count;
                DG_EmployeeEarnedSalary.DataSource = bindingListRecordsSource;

                // The head columns are relabelled only when at least one row came back. With zero
                // rows they keep the headers and visibility left by the previous load.
                if (dbEmployeeActualFixedSalaryRateDetails.Count > 0)
                {
                    // Head names are read from the first record only. All rows come from the same
                    // salary-structure query, so that record's names stand for every row.
                    SetGridColumnsVisibilityAndText(dbEmployeeActualFixedSalaryRateDetails[0]);
                }

                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();
                // Hides the progress bar again once the grid is bound, pumping messages on both
                // sides as at the start.
                this.progressBar1.Visible = false;
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Walks 45 numbered head slots: earnings 1-15, additional earnings 1-5, deductions 1-10,
        /// additional deductions 1-5, advances 1-5 and loans 1-5. For each slot whose name property
        /// is non-null, the matching "…IdNAmount" column is shown with that name as its header; a
        /// null name hides the column. Columns are looked up by their Name string, so a renamed
        /// grid column must be renamed here too. The fixed PF, ESI, PT, LWF, tax and total columns
        /// are not touched.
        /// </summary>
        private void SetGridColumnsVisibilityAndText(EmployeeActualFixedSalaryRateDetails objEmployeeActualFixedSalaryRateDetails)
        {
            // Indexing Rows[0] throws when the grid has no rows, which is why the caller checks
            // the record count before calling this method.
            DataGridViewRow row = DG_EmployeeEarnedSalary.Rows[0];
            #region
            // For example, if SalaryHeadEarningName1 is "Basic", the SalaryHeadEarningId1Amount
            // column is titled "Basic" and shown. An empty string is not null, so it would show
            // the column with a blank header.
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName1 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId1Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName1;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId1Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId1Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName2 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId2Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName2;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId2Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId2Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName3 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId3Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName3;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId3Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId3Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName4 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId4Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName4;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId4Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId4Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName5 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId5Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName5;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId5Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId5Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName6 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId6Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName6;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId6Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId6Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName7 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId7Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName7;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId7Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId7Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName8 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId8Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName8;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId8Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId8Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName9 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId9Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName9;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId9Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId9Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName10 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId10Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName10;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId10Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId10Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName11 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId11Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName11;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId11Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId11Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName12 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId12Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName12;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId12Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId12Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName13 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId13Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName13;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId13Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId13Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName14 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId14Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName14;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId14Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId14Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName15 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId15Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadEarningName15;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId15Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadEarningId15Amount"].Visible = false;
            }
            // The five additional-earning slots follow the same rule: a null name hides the
            // column, otherwise the name becomes the header.
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName1 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId1Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName1;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId1Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId1Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName2 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId2Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName2;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId2Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId2Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName3 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId3Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName3;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId3Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId3Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName4 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId4Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName4;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId4Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId4Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName5 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId5Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalEarningName5;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId5Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalEarningId5Amount"].Visible = false;
            }
            // Deduction slots 1-10, same show-or-hide rule.
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName1 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId1Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName1;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId1Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId1Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName2 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId2Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName2;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId2Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId2Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName3 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId3Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName3;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId3Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId3Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName4 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId4Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName4;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId4Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId4Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName5 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId5Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName5;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId5Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId5Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName6 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId6Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName6;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId6Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId6Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName7 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId7Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName7;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId7Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId7Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName8 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId8Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName8;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId8Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId8Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName9 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId9Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName9;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId9Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId9Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName10 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId10Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadDeductionName10;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId10Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadDeductionId10Amount"].Visible = false;
            }
            // Additional deduction slots 1-5, same show-or-hide rule.
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName1 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId1Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName1;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId1Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId1Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName2 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId2Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName2;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId2Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId2Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName3 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId3Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName3;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId3Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId3Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName4 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId4Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName4;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId4Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId4Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName5 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId5Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdditionalDeductionName5;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId5Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdditionalDeductionId5Amount"].Visible = false;
            }
            // Advance slots 1-5, same show-or-hide rule.
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName1 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId1Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName1;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId1Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId1Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName2 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId2Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName2;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId2Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId2Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName3 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId3Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName3;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId3Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId3Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName4 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId4Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName4;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId4Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId4Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName5 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId5Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadAdvanceName5;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId5Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadAdvanceId5Amount"].Visible = false;
            }
            // Loan slots 1-5, the last group. Columns after these keep their design-time headers.
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName1 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId1Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName1;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId1Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId1Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName2 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId2Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName2;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId2Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId2Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName3 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId3Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName3;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId3Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId3Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName4 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId4Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName4;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId4Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId4Amount"].Visible = false;
            }
            if (objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName5 != null)
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId5Amount"].HeaderText = objEmployeeActualFixedSalaryRateDetails.SalaryHeadLoanName5;
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId5Amount"].Visible = true;
            }
            else
            {
                DG_EmployeeEarnedSalary.Columns["SalaryHeadLoanId5Amount"].Visible = false;
            }
                #endregion
        }

        /// <summary>
        /// Edits to the name, code and employee combo filters take effect only here or on a
        /// structure or month change, since none of those controls has a change handler.
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            populateDataGrid();
        }

        /// <summary>
        /// Builds a SQL condition from the filter controls using table-qualified column names such
        /// as Companies.CompanyId and Departments.DepartmentId. Every clause is followed by " and
        /// ", and the text always ends with " Employees.EmployeeId&gt;0 ", which closes the chain.
        /// For example, Status "Working" alone gives " Status='Working' and
        /// Employees.EmployeeId&gt;0 ".
        /// </summary>
        public string GenarateFilterExpression()
        {
            string Expression = "";


            if (this.txt_EmployeeName.Text.Trim() != "")
            {
                // Single quotes in the typed text are doubled so the value stays inside its SQL
                // string literal. The name is matched as a substring through like '%…%'.
                Expression = Expression + " EmployeeName like '%" + this.txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }
            if (this.txt_EmployeeCode.Text.Trim() != "")
            {
                Expression = Expression + " EmployeeCode like '%" + this.txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
            }
            // A selected value of 0, or null, which Convert.ToInt16 turns into 0, leaves out the
            // company clause. The same rule applies to category and department below.
            if (Convert.ToInt16(this.drp_Company.SelectedValue) != 0)
            {
                Expression = Expression + " Companies.CompanyId=" + this.drp_Company.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt16(this.drp_Category.SelectedValue) != 0)
            {
                Expression = Expression + " Categories.CategoryId=" + this.drp_Category.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt16(this.drp_Department.SelectedValue) != 0)
            {
                Expression = Expression + " Departments.DepartmentId=" + this.drp_Department.SelectedValue.ToString() + " and ";
            }

            // Status is compared by its displayed text, not its value, and the clause is skipped
            // only for "All".
            if (this.drp_Status.Text != "All")
            {
                Expression = Expression + " Status='" + this.drp_Status.Text.Replace("'", "''") + "' and ";
            }
            // Employment type and designation need a non-null selection whose value is not "0".
            // The clause then uses the combo's displayed Text, not its value.
            if (this.drp_EmpType.SelectedValue != null)
            {
                if (this.drp_EmpType.SelectedValue.ToString() != "0")
                {
                    Expression = Expression + " EmployementType='" + this.drp_EmpType.Text.Replace("'", "''") + "' and ";
                }
            }
            if (this.drp_Designation.SelectedValue != null)
            {
                if (this.drp_Designation.SelectedValue.ToString() != "0")
                {
                    Expression = Expression + " Designation='" + this.drp_Designation.Text.Replace("'", "''") + "' and ";
                }
            }
            // Users who are not admins are limited to the companies listed in
            // LoginModule.CompanyIds, unless that list is blank.
            if (!Convert.ToBoolean(LoginModule.IsAdmin))
            {
                if (!string.IsNullOrWhiteSpace(LoginModule.CompanyIds))
                {
                    Expression = Expression + " (Employees.CompanyId in (" + LoginModule.CompanyIds + ")) and ";
                }
            }
            Expression = Expression + " Employees.EmployeeId>0 ";
            return Expression;
        }
         /// <summary>
         /// Builds the same conditions as GenarateFilterExpression, but with unqualified column
         /// names for company, category and department. It hands them to
         /// EmployeeDAL.GetEmployeeIdsDepartmentIds, which fills three comma-separated id strings
         /// through ref parameters. It returns a three-element array in a fixed order that
         /// populateDataGrid relies on.
         /// </summary>
         public string[] GetEmployeesIdsDepartmentIds()
         {
             string[] arr = new string[3];
             
             
             string Expression = "";
             string EmployeeIds = "";
             string DepartmentIds = "";
             string CompanyIds = "";
             if (this.txt_EmployeeName.Text.Trim() != "")
             {
                 Expression = Expression + " EmployeeName like '%" + this.txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
             }
             if (this.txt_EmployeeCode.Text.Trim() != "")
             {
                 Expression = Expression + " EmployeeCode like '%" + this.txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
             }
             if (Convert.ToInt16(this.drp_Company.SelectedValue) != 0)
             {
                 Expression = Expression + " CompanyId=" + this.drp_Company.SelectedValue.ToString() + " and ";
             }
             if (Convert.ToInt16(this.drp_Category.SelectedValue) != 0)
             {
                 Expression = Expression + " CategoryId=" + this.drp_Category.SelectedValue.ToString() + " and ";
             }
             if (Convert.ToInt16(this.drp_Department.SelectedValue) != 0)
             {
                 Expression = Expression + " DepartmentId=" + this.drp_Department.SelectedValue.ToString() + " and ";
             }
             if (this.drp_Status.Text != "All")
             {
                 Expression = Expression + " Status='" + this.drp_Status.Text.Replace("'", "''") + "' and ";
             }
             if (this.drp_EmpType.SelectedValue != null)
             {
                 if (this.drp_EmpType.SelectedValue.ToString() != "0")
                 {
                     Expression = Expression + " EmployementType='" + this.drp_EmpType.Text.Replace("'", "''") + "' and ";
                 }
             }
             if (this.drp_Designation.SelectedValue != null)
             {
                 if (this.drp_Designation.SelectedValue.ToString() != "0")
                 {
                     Expression = Expression + " Designation='" + this.drp_Designation.Text.Replace("'", "''") + "' and ";
                 }
             }
             if (!Convert.ToBoolean(LoginModule.IsAdmin))
             {
                 if (!string.IsNullOrWhiteSpace(LoginModule.CompanyIds))
                 {
                     Expression = Expression + " (CompanyId in (" + LoginModule.CompanyIds + ")) and ";
                 }
             }
            
             // The closing clause is appended here so the expression is never empty before the
             // trim below.
             Expression = Expression + " Employees.EmployeeId>0 ";
             // Remove cuts everything from the last "and" onward, which drops the final joiner
             // together with the closing EmployeeId clause. For example, " Status='Working' and
             // Employees.EmployeeId>0 " becomes " Status='Working' ". With no other clause there
             // is no "and", so " Employees.EmployeeId>0 " is kept whole.
             if (Expression != "" && Expression.LastIndexOf("and") > 0)
             {
                 Expression = Expression.Remove(Expression.LastIndexOf("and"));
             }
             
             // The trailing empty string is passed as the last argument of the data-access call.
             // The three id strings come back through the ref parameters.
             new EmployeeDAL().GetEmployeeIdsDepartmentIds(Expression, ref EmployeeIds, ref CompanyIds, ref DepartmentIds, "");
             // Company and employee id lists lose one trailing comma, so "3,7," becomes "3,7" and
             // can sit inside an IN list. The department list is returned as received.
             if (CompanyIds != "")
             {
                 if (CompanyIds.EndsWith(","))
                 {
                     CompanyIds = CompanyIds.Remove(CompanyIds.LastIndexOf(","));
                 }
             }
             if (EmployeeIds != "")
             {
                 if (EmployeeIds.EndsWith(","))
                 {
                     EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(","));
                 }
             }
             // The order of slots here (employees, companies, departments) is the contract callers
             // index by.
             arr[0] = EmployeeIds;
             arr[1] = CompanyIds;
             arr[2] = DepartmentIds;
             return arr;
             
         }

        /// <summary>
        /// ListDAL.GetItems_ComboBox fills the combo from the named list, and the other Load…
        /// helpers below do the same for their lists. The filter builders treat a selected value of
        /// 0 as no filter for these combos.
        /// </summary>
        private void LoadCompany()
        {
            new ListDAL().GetItems_ComboBox(@"Company", this.drp_Company, "", true);
        }

        private void LoadDepartment()
        {
            new ListDAL().GetItems_ComboBox(@"Department", this.drp_Department, "", true);
        }

        private void LoadCategory()
        {
            new ListDAL().GetItems_ComboBox(@"Category", this.drp_Category, "", true);
        }
        private void LoadStatus()
        {
            // Removes the "All", "Working" and "Resigned" entries added at design time before the
            // EmploymentStatus list is loaded.
            drp_Status.Items.Clear();
            new ListDAL().GetItems_ComboBox(@"EmploymentStatus", drp_Status, "", true);
        }
        private void LoadEmploymentType()
        {
            new ListDAL().GetItems_ComboBox(@"EmploymentType", this.drp_EmpType, "", true);
        }
        private void LoadDesignation()
        {
            new ListDAL().GetItems_ComboBox(@"Designation", this.drp_Designation, "", true);
        }
        #region PayrollMonth
        /// <summary>
        /// Binds RecordList items, using "value" as the structure id and "text" as the display
        /// name. The assignment raises SelectedIndexChanged, which reaches populateDataGrid during
        /// Load but is ignored there because of IsDirtyLoad.
        /// </summary>
        private void Loadsalarystructure()
        {
            List<RecordList> dbRecordListSalaryStructure = new ListManagement().GetRecordListItems("PRoll_SalaryStructure", "SalaryStructureId", "SalaryStructureName");
            this.drp_SalaryStructure.DataSource = dbRecordListSalaryStructure;
            this.drp_SalaryStructure.ValueMember = "value";
            this.drp_SalaryStructure.DisplayMember = "text";


        }

        /// <summary>
        /// Lists payroll months, using the PayrollMonth column as both value and text. The selected
        /// value is later read with Convert.ToDateTime, so it must be convertible to a date.
        /// </summary>
        private void LoadPayrollMonth()
        {
            List<RecordList> dbRecordList = new ListManagement().GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth");
            drp_PayrollMonth.DataSource = dbRecordList;
            drp_PayrollMonth.ValueMember = "value";
            drp_PayrollMonth.DisplayMember = "text";
            // Opens the form on the payroll month held in LoginModule.SelectedPayrollMonth.
            drp_PayrollMonth.SelectedValue = LoginModule.SelectedPayrollMonth;
        }
        #endregion

        /// <summary>
        /// Wired to both drp_SalaryStructure and drp_PayrollMonth. A change to either reloads the
        /// grid at once, with whatever the employee filters hold at that moment.
        /// </summary>
        private void drp_SalaryStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            populateDataGrid();
        }

        /// <summary>
        /// Opens frm_OverridePayDays for the selected row, seeded with its pay days, employee id
        /// and the selected payroll month. The grid is reloaded after the modal dialog closes only
        /// when that form's IsDirtyLoad is false.
        /// </summary>
        private void overridePayDaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.DG_EmployeeEarnedSalary.SelectedRows.Count == 0)
                return;
            frm_OverridePayDays frmOverridePayDays = new frm_OverridePayDays();
            // Cells are read by column Name. The EmployeeId column is hidden but still bound, so
            // its cell holds the row's id.
            frmOverridePayDays.PayDays = Convert.ToDecimal(this.DG_EmployeeEarnedSalary.SelectedRows[0].Cells["TotalPayDays"].Value);
            frmOverridePayDays.EmployeeId = Convert.ToInt32(this.DG_EmployeeEarnedSalary.SelectedRows[0].Cells["EmployeeId"].Value);
            frmOverridePayDays.PayrollMonth = Convert.ToDateTime(this.drp_PayrollMonth.SelectedValue.ToString());
            frmOverridePayDays.ShowDialog();
            if (!frmOverridePayDays.IsDirtyLoad)
            {
                populateDataGrid();
            }
        }

        /// <summary>
        /// Opens the attendance dialog modally for the selected employee and month. Nothing is
        /// reloaded when it closes.
        /// </summary>
        private void viewAttendanceDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.DG_EmployeeEarnedSalary.SelectedRows.Count == 0)
                return;
            frmAttendanceDetails frmAttendanceDetails = new frmAttendanceDetails();
            frmAttendanceDetails.FilterEmployeeId = Convert.ToInt32(this.DG_EmployeeEarnedSalary.SelectedRows[0].Cells["EmployeeId"].Value);
            frmAttendanceDetails.PayrollMonth = Convert.ToDateTime(this.drp_PayrollMonth.SelectedValue.ToString());
            frmAttendanceDetails.ShowDialog();
        }
        /// <summary>
        /// Builds a salary summary for one employee, structure and month, and shows it in
        /// frm_ViewEmployeeEarnedSalary. Only heads with a positive amount are listed as
        /// "Name-Amount" lines. Every positive deduction counts toward the deduction total, but a
        /// positive earning counts toward the gross only if it is flagged for the salary or
        /// reimbursement payslip. For example, Basic 10000 and HRA 4000 (flagged) plus 1000
        /// unflagged, less PF 1200, lists all four lines, with gross 14000 and net 12800.
        /// </summary>
        public void ViewEmployeeEarnedSalary(int SalaryStructureId, int EmployeeId, DateTime SalaryMonthYear)
        {
            // The tuple holds earnings in Item1 and deductions in Item2. The false and ""
            // arguments are passed as given to the management call.
            Tuple<List<Earning>, List<Deduction>> tUpleEmployeeActualFixedSalaryRateDetails = new EmployeeTheoriticalAndActualFixedSalaryHeadManagement().GetEmployeeActualSalaryRateDetailsByEmployeeId(SalaryStructureId, EmployeeId, SalaryMonthYear, false,"");
            List<Earning> dbEarning = tUpleEmployeeActualFixedSalaryRateDetails.Item1;
            List<Deduction> dbDeduction = tUpleEmployeeActualFixedSalaryRateDetails.Item2;
            Staff objdbStaff = new EmployeeDAL().GetEmployeeDetails(EmployeeId);
            decimal EarningTotal = 0;
            decimal DeductionTotal = 0;
            decimal NetIncome = 0;
            string EarningsNameWithValue = "";
            string DeductionsNameWithValue = "";
            foreach (Earning objEarnings in dbEarning)
            {
                // Zero and negative amounts are neither listed nor added to any total.
                if (objEarnings.EarningAmount>0)
                {
                    EarningsNameWithValue = EarningsNameWithValue +  objEarnings.EarningName + "-" + objEarnings.EarningAmount.ToString() + Environment.NewLine;
                    // An unflagged earning is still listed in the text lines but left out of the
                    // gross, so the listed lines can add up to more than GrossTotal.
                    if (objEarnings.IsPayInSalaryPayslip || objEarnings.IsPayInReimbrusmentPayslip)
                    {
                        EarningTotal = EarningTotal + objEarnings.EarningAmount;
                    }
                }
            }
            foreach (Deduction objdbDeduction in dbDeduction)
            {
                if (objdbDeduction.DeductionAmount > 0)
                {
                    DeductionsNameWithValue = DeductionsNameWithValue + objdbDeduction.DeductionName + "-" + objdbDeduction.DeductionAmount.ToString() + Environment.NewLine;
                    DeductionTotal = DeductionTotal + objdbDeduction.DeductionAmount;
                }
            }
            // Net income is gross minus deductions, and it goes negative when deductions exceed
            // the counted earnings.
            NetIncome = EarningTotal - DeductionTotal;
            ViewEmployeeEarnedSalary objViewEmployeeEarnedSalary = new ViewEmployeeEarnedSalary();
            // Code and name come from EmployeeDAL.GetEmployeeDetails, not from the grid row.
            objViewEmployeeEarnedSalary.EmployeeCode = objdbStaff.StaffCode;
            objViewEmployeeEarnedSalary.EmployeeName = objdbStaff.StaffName;
            objViewEmployeeEarnedSalary.DecutionTotal = DeductionTotal;
            objViewEmployeeEarnedSalary.GrossTotal = EarningTotal;
            objViewEmployeeEarnedSalary.NetIncome = NetIncome;
            objViewEmployeeEarnedSalary.EarningsNameWithValue = EarningsNameWithValue;
            objViewEmployeeEarnedSalary.DeductionsNameWithValue = DeductionsNameWithValue;
            frm_ViewEmployeeEarnedSalary frmViewEmployeeEarnedSalary = new frm_ViewEmployeeEarnedSalary();
            frmViewEmployeeEarnedSalary.objViewEmployeeEarnedSalary = objViewEmployeeEarnedSalary;
            frmViewEmployeeEarnedSalary.ShowDialog();
        }

        /// <summary>
        /// Works from the selected row rather than the clicked cell's index. With FullRowSelect and
        /// MultiSelect off, that is the single highlighted employee.
        /// </summary>
        private void DG_EmployeeEarnedSalary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.DG_EmployeeEarnedSalary.SelectedRows.Count == 0)
                return;
            // The structure id is passed through Convert.ToInt16 and widened to the int parameter,
            // and the month is read from the payroll-month combo.
            ViewEmployeeEarnedSalary(Convert.ToInt16(this.drp_SalaryStructure.SelectedValue), Convert.ToInt32(this.DG_EmployeeEarnedSalary.SelectedRows[0].Cells["EmployeeId"].Value), Convert.ToDateTime(drp_PayrollMonth.SelectedValue));
        }

        /// <summary>
        /// Colours a TotalPayDays cell red when the same row's hidden IsOverrideValue cell converts
        /// to true. A null value converts to false and leaves the default colour. The style is set
        /// on the cell itself, so it lasts until the grid is rebound.
        /// </summary>
        private void DG_EmployeeEarnedSalary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.DG_EmployeeEarnedSalary.Columns[e.ColumnIndex].Name == "TotalPayDays")
            {
                if (Convert.ToBoolean(DG_EmployeeEarnedSalary.Rows[e.RowIndex].Cells["IsOverrideValue"].Value))
                {
                    this.DG_EmployeeEarnedSalary.Rows[e.RowIndex].Cells["TotalPayDays"].Style.ForeColor = Color.Red;
                }
            }
        }

        private void DG_EmployeeEarnedSalary_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Deletes the pay-days override for the selected employee and month. If the delete returns
        /// an empty or whitespace message, which is taken as success, payroll is recalculated for
        /// that employee alone. Any non-empty message from either step is shown instead of the
        /// success text. The grid keeps its current figures until the next Filter press or
        /// structure or month change.
        /// </summary>
        private void deleteOverridePayDaysToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.DG_EmployeeEarnedSalary.SelectedRows.Count == 0)
                return;
            // The month is formatted as "yyyy-MM-dd" text. It is parsed back for the delete call
            // and passed as text to RecalculatePayroll.
            string PayrollMonth = Convert.ToDateTime(this.drp_PayrollMonth.SelectedValue).ToString("yyyy-MM-dd");
            string EmployeeId = Convert.ToString(this.DG_EmployeeEarnedSalary.SelectedRows[0].Cells["EmployeeId"].Value);
            string ret = new OverrideManagement().DeleteOverridePayDays(Convert.ToInt32(EmployeeId), Convert.ToDateTime(PayrollMonth));
            if (string.IsNullOrWhiteSpace(ret))
            {
                // Recalculation runs only after a successful delete. It takes the employee id and
                // month as strings, with 0 as its last argument.
                ret = new RecalculatePayrollManagement().RecalculatePayroll(EmployeeId.ToString(), PayrollMonth, 0);
                if (string.IsNullOrWhiteSpace(ret))
                    MessageBox.Show("Paydays Deleted");
                else
                    MessageBox.Show(ret);
            }
            else
            {
                MessageBox.Show(ret);
            }
        }
    }
}
