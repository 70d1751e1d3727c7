/*
 * Shows a paged, filterable grid of employees with Allowed, Taken and Balance figures for each
 * leave type in a chosen year, and lets the user export it, import balances or open a balance
 * editor for the selected cells. The Load handler fills the filter combos and the year list while
 * isDirtyLoad blocks reloads, then calls PopulateDataGrid. PopulateDataGrid turns the filter
 * controls into a filter expression, fetches the matching employees and active leave types, cuts
 * out the current page, and builds one summary row per employee by querying taken and balance
 * counts for each leave type. After binding, it titles and shows the leave-type columns, and
 * VisibleInVisibleGridColumn narrows them to the figure picked by the radio buttons. The navigator
 * buttons change CurrentPage and rebuild the grid, and a header click on the code column re-sorts
 * the rows bound for the current page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pelteLin_Library;
using System.Linq;
using pelteLin_Library.Data_Access_Layler;
using System.Configuration;
using System.Diagnostics;
using TorroTec;

namespace pelteLin
{
    public partial class frmEmployeesLeaveSummary : Form
    {
        /// <summary>
        /// Starts true so that PopulateDataGrid returns at once while the Load handler is still
        /// filling combos; the department combo's SelectedIndexChanged handler, wired in the
        /// designer, can fire when its items are loaded, and this guard turns that call into a
        /// no-op. Load sets it to false just before the first real fill.
        /// </summary>
        private bool isDirtyLoad = true;
        /// <summary>
        /// Number of employees per page; the paging arithmetic in PopulateDataGrid and the "Page X
        /// Of Y" label both use it. The records-per-page combo that lists other sizes is hidden and
        /// its handlers are empty, so the value stays at 20.
        /// </summary>
        int PageSize = 20;
        /// <summary>
        /// One-based page number. The navigator handlers change it and PopulateDataGrid turns it
        /// into a row offset, so page 1 starts at row 0 and page 3 at row 40 with the page size of
        /// 20.
        /// </summary>
        int CurrentPage = 1;
        /// <summary>
        /// Holds the direction last applied by the code-column header sort. Because it starts as
        /// "desc", the first header click flips it to "asc", so the first sort the user sees is
        /// ascending.
        /// </summary>
        string EmpCodesortOrder = "desc";

        /// <summary>
        /// One flag per leave-type slot, fifteen in all, saying whether that slot's Allowed, Taken
        /// and Balance columns may be shown. PopulateDataGrid sets a flag to true when the first
        /// summary row has a leave-type code in that slot, and VisibleInVisibleGridColumn reads the
        /// flags. Nothing in this class sets a flag back to false, so once a slot has been seen it
        /// stays eligible for display on later reloads.
        /// </summary>
        bool IsLeaveType1ColumnDisplay = false;
        bool IsLeaveType2ColumnDisplay = false;
        bool IsLeaveType3ColumnDisplay = false;
        bool IsLeaveType4ColumnDisplay = false;
        bool IsLeaveType5ColumnDisplay = false;
        bool IsLeaveType6ColumnDisplay = false;
        bool IsLeaveType7ColumnDisplay = false;
        bool IsLeaveType8ColumnDisplay = false;
        bool IsLeaveType9ColumnDisplay = false;
        bool IsLeaveType10ColumnDisplay = false;
        bool IsLeaveType11ColumnDisplay = false;
        bool IsLeaveType12ColumnDisplay = false;
        bool IsLeaveType13ColumnDisplay = false;
        bool IsLeaveType14ColumnDisplay = false;
        bool IsLeaveType15ColumnDisplay = false;

        /// <summary>
        /// Filled from the EmployeeCustomText app setting by SetCustomText and used to replace the
        /// word "Employee" in the window title.
        /// </summary>
        string EmployeeCustomText;

        public frmEmployeesLeaveSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters here: the warning check, then the filter lists, then the year
        /// list, then clearing isDirtyLoad, then the first grid fill, and last the custom labels.
        /// SetCustomText runs after the grid fill, so its word replacements also apply to the
        /// leave-type headers that PopulateDataGrid has just set.
        /// </summary>
        private void frmEmployeesLeaveSummary_Load(object sender, EventArgs e)
        {

            // Looks for a running process by name. When at least one is found, the user is warned
            // that the figures may be out of date; loading still goes ahead either way.
            if (Process.GetProcessesByName("ConsoleAppLeaveAutoCredit").Length > 0)
            {
                MessageBox.Show("Auto Leave Enrollment Process is still running. The data that you are seeing will not be accurate. ");
            }
            // LoadStatus clears and refills drp_Status just below, so this selection does not
            // survive it. The SelectedIndex = 0 assignment after the loaders is what actually
            // picks the first status entry.
            drp_Status.SelectedItem = "All";

            // Each loader fills its combo through ListDAL. GenerateFilterExpression later treats a
            // SelectedValue that converts to 0 as "no filter" for company, category and
            // department.
            LoadCompany();
            LoadCategory();
            LoadStatus();
            LoadDepartment();

            // Picks the first entry of the refilled status list. GenerateFilterExpression adds a
            // status clause unless the visible text is exactly "All", so whether the default is
            // unfiltered depends on what the first loaded entry reads.
            drp_Status.SelectedIndex = 0;

            // Turned off so the grid keeps only the designer columns; with auto-generation on,
            // every extra column of the typed summary table would also appear as a grid column.
            DG_EmployeeLeaveSummary.AutoGenerateColumns = false;
           
            // Must run before PopulateDataGrid, because the per-leave-type queries take the year
            // from drp_Year.Text.
            CommonFunction.LoadYear(ref drp_Year);
            // From here on, PopulateDataGrid does real work, both for the call just below and for
            // every event handler that calls it.
            isDirtyLoad = false;

            PopulateDataGrid();

            // Overwrites the filter labels with configured wording and rewrites words in column
            // headers and the window title. It runs only once, at load. Later reloads reset the
            // leave-type headers from leave-type codes but leave the other headers as this method
            // changed them.
            SetCustomText();
        }
        /// <summary>
        /// Each label and header word is swapped for an app setting. If a key is missing,
        /// AppSettings returns null, and string.Replace with a null replacement deletes the matched
        /// word instead of keeping it.
        /// </summary>
        private void SetCustomText()
        {
            lbl_EmployeeName.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"];
            EmployeeCustomText = System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"];

            // Replaces every "Employee" in the title, so "Employee Leave Summary" becomes the
            // configured word followed by " Leave Summary".
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);

            // Replacements are plain substring matches applied one after another to every column
            // header, hidden ones included. For example, a header "Company" becomes the
            // CompanyCustomText value, and any leave-type header containing "Team" or "Grade"
            // would be rewritten the same way.
            foreach (DataGridViewColumn grd in this.DG_EmployeeLeaveSummary.Columns)
            {
                grd.HeaderText = grd.HeaderText.Replace("Employee Code", System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Employee Name", System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Company", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Department", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Category", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Designation", System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Employment Type", System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Grade", System.Configuration.ConfigurationManager.AppSettings["GradeCustomText"]);
                grd.HeaderText = grd.HeaderText.Replace("Team", System.Configuration.ConfigurationManager.AppSettings["TeamCustomText"]);


            }
        }
        /// <summary>
        /// The loaders share one pattern: each builds a new ListDAL and asks it to fill the named
        /// combo, with the same flags for every list. Only the list name and the target combo
        /// differ.
        /// </summary>
        private void LoadCompany()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("Company", this.drp_Company, "", true, false, "", false);
        }
        private void LoadDepartment()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("Department", this.drp_Department, "", true, false, "", false);
        }
        private void LoadCategory()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("Category", this.drp_Category, "", true, false, "", false);
        }
        /// <summary>
        /// Status differs from the other loaders because the designer pre-filled the combo with
        /// "All", "Working" and "Resigned". Those entries are cleared first so that ListDAL's list
        /// replaces them instead of being appended after them.
        /// </summary>
        private void LoadStatus()
        {
            this.drp_Status.Items.Clear();
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("EmploymentStatus", this.drp_Status, "", true, false, "", false);
        }
        /// <summary>
        /// Rebuilds the whole grid for the current filters, year and page. It fetches matching
        /// employees, takes one page of them, builds a typed summary row per employee with
        /// per-leave-type figures, binds the result, and then sets leave-type column titles and
        /// visibility. Every filter, year, paging and edit action goes through here, and it does
        /// nothing while isDirtyLoad is true.
        /// </summary>
        private void PopulateDataGrid()
        {
            if (!isDirtyLoad)
            {
                DataGridDAL objDGDAL = new DataGridDAL();
                EmployeeLeaveEntryDAL objLeaveEntyDAL = new EmployeeLeaveEntryDAL();
                Attendance.EmployeeLeaveSummaryDataTable objLeaveSummaryDataTable = new Attendance.EmployeeLeaveSummaryDataTable();

                // Runs the filter built from the form controls and the user's permissions, and
                // gets back the matching employee ids as one string used to build an IN list
                // below.
                string ids = GetEmployeeIds();

                DataTable dtEmp = new DataTable();
                DataTable dtEmpxx = new DataTable();
                DataTable dtLeaveTypes = new DataTable();

                // The month of this setting decides which counting method is used for taken leave
                // further down. If the stored value cannot be parsed as a date, Convert.ToDateTime
                // throws here, before the loading window is shown.
                DateTime dtAttendanceYearStartOn = Convert.ToDateTime(new SettingsDAL().GetSettingsScaler("MasterSettings", "AttendanceYearStartOn", ""));

                // The DoEvents calls on either side of Show let the loading window paint before
                // the long, blocking loop below starts on the UI thread.
                Application.DoEvents();
                LoadingWindow_LeaveSummary loadingWindow_Leave = new LoadingWindow_LeaveSummary();
                loadingWindow_Leave.Show();
                Application.DoEvents();

                // Appending "0" keeps the IN list well-formed: if ids ends in a comma, such as
                // "5,9,", the list becomes in(5,9,0), and if ids is empty it becomes in(0). The
                // "EmployeeId>0" clause in GenerateFilterExpression suggests that no real employee
                // uses id 0.
                string filterExpression = "Employees.EmployeeId in(" + ids + "0) ";

                dtEmpxx = objDGDAL.getDataGridRecords("Employee", filterExpression, "", "", "");
               // Only leave types with RecordStatus above zero are fetched. Their row order
               // decides which LeaveTypeN slot each one fills, so the first row returned goes to
               // slot 1.
               dtLeaveTypes = objDGDAL.getDataGridRecords("LeaveType", "LeaveTypes.RecordStatus>0", "", "", "");

               // Zero-based offset of the first employee on the current page; for example,
               // CurrentPage 3 with PageSize 20 gives skip 40, so rows 40 to 59 are shown.
               int skip= (CurrentPage - 1) * PageSize;

                // With no matching employees, the user is told, the loading window is closed, and
                // the method returns before rebinding, so the grid keeps whatever it showed
                // before.
                if (dtEmpxx.Rows.Count == 0)
                {
                    MessageBox.Show("No Employee exists.", "Leave Summary", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    loadingWindow_Leave.Close();
                    return;
                }
                // Cuts the current page out of the full result in memory; every matching employee
                // is fetched, and only the per-leave-type queries below are limited to one page.
                var getPaggitems = dtEmpxx.AsEnumerable().Skip(skip).Take(PageSize);
                if (getPaggitems.Any())
                {
                    // CopyToDataTable throws on an empty sequence, so it runs only when the page
                    // has rows. When CurrentPage is past the last page, for example after pressing
                    // Next repeatedly, dtEmp stays the empty table created above and the grid
                    // binds with no rows.
                    dtEmp = getPaggitems.CopyToDataTable();
                }

               
                // Ceiling division for the page count: 45 employees with PageSize 20 gives (45 +
                // 19) / 20 = 3 pages, and exactly 40 gives 59 / 20 = 2.
                int count = (dtEmpxx.Rows.Count + PageSize - 1) / PageSize;
                if (count==0)
                {
                    count = 1;
                }
                // The label shows the page being requested even if it is past the count, for
                // example "Page 4 Of 3" after pressing Next too many times.
                toolStripLabel1.Text = "                 Page " + CurrentPage.ToString() + " Of " + count.ToString();

                // Builds one summary row per employee on the page. For each active leave type, it
                // records the type's code and either numeric figures or one of the marker strings
                // "N/A" or "N.C" in the slot's Allowed, Taken and Balance fields.
                foreach (DataRow employeeRow in dtEmp.Rows)
                {
                    string empId = employeeRow["EmployeeId"].ToString();


                    if (empId != "")
                    {
                        Attendance.EmployeeLeaveSummaryRow objSummaryRow = objLeaveSummaryDataTable.NewEmployeeLeaveSummaryRow();


                        // Looks the employee up again by id in the page table, so rows[0] holds
                        // the same data as employeeRow. An id that is empty, or that matches no
                        // row, produces no summary row.
                        var rows = dtEmp.Select("EmployeeId=" + empId);

                        if (rows.Length > 0)
                        {

                            objSummaryRow.EmployeeId = empId;
                            objSummaryRow.EmployeeCode = rows[0]["EmployeeCode"].ToString();
                            objSummaryRow.StringCode= rows[0]["StringCode"].ToString();
                            // NumericCode is one of the two sort keys used by the code-column
                            // header click. When the source value cannot be converted, for example
                            // DBNull or non-numeric text, it becomes 0, so such employees sort
                            // together at the low end.
                            try
                            {
                                objSummaryRow.NumericCode = Convert.ToInt64(rows[0]["NumericCode"]);
                            }
                            catch (Exception ex)
                            {
                                objSummaryRow.NumericCode =0;
                            }
                            objSummaryRow.EmployeeName = rows[0]["EmployeeName"].ToString();
                            objSummaryRow.Designation = rows[0]["Designation"].ToString();
                            objSummaryRow.EmployementType = rows[0]["EmployementType"].ToString();
                            objSummaryRow.Location = rows[0]["Location"].ToString();
                            objSummaryRow.Grade = rows[0]["Grade"].ToString();
                            objSummaryRow.Team = rows[0]["Team"].ToString();
                            objSummaryRow.CategorySName = rows[0]["CategorySName"].ToString();
                            objSummaryRow.CompanyFName = rows[0]["CompanyFName"].ToString();
                            objSummaryRow.CompanySName = rows[0]["CompanySName"].ToString();
                            objSummaryRow.DepartmentSName = rows[0]["DepartmentSName"].ToString();
                            // The employee's gender is compared against each leave type's Gender
                            // field below to tell "not credited" (N.C) apart from "not applicable"
                            // (N/A).
                            string gender = rows[0]["Gender"].ToString();

                            // Slot i + 1 receives leave type i; for example, the third active
                            // leave type fills LeaveType3, LeaveType3Taken, LeaveType3Balance and
                            // LeaveType3Allowed. The summary table's LeaveType1 to LeaveType15
                            // columns set how many slots can be filled.
                            for (int i = 0; i < dtLeaveTypes.Rows.Count; i++)
                            {
                                // The stored leave-type code becomes the header text for this slot
                                // after binding, and the balance editor later turns that header
                                // text back into a leave-type id.
                                objSummaryRow["LeaveType" + (i + 1).ToString()] = dtLeaveTypes.Rows[i]["LeaveTypeCode"].ToString();

                                // Defaults are kept if the DAL calls below return nothing else. An
                                // empty balance string carries meaning: it is turned into N.C or
                                // N/A further down.
                                double taken = 0;
                                string balance = "0";


                                String leaveBalance = "0";
                                // Annual Year Starts at January
                                if (dtAttendanceYearStartOn.Month == 1)
                                {
                                    // A January year start counts taken leave by calendar year
                                    // using the year chosen in drp_Year, while the else branch
                                    // counts by financial year. Both branches fetch the balance
                                    // the same way, by employee code, leave-type id and year.
                                    taken = objLeaveEntyDAL.GetEmployeeLeaveEntryCountByYear(empId, dtLeaveTypes.Rows[i]["LeaveTypeId"].ToString(), drp_Year.Text);
                                    balance = objLeaveEntyDAL.getemployeeLeaveBalanceByLeaveTypeId(rows[0]["EmployeeCode"].ToString(), dtLeaveTypes.Rows[i]["LeaveTypeId"].ToString(), drp_Year.Text);
                                }
                                // Annual Year starts other than January, This is account wise code
                                else
                                {
                                    //here carry forword leave not need to show
                                    taken = objLeaveEntyDAL.GetEmployeeLeaveEntryCountByFinancialYear(empId, dtLeaveTypes.Rows[i]["LeaveTypeId"].ToString(), drp_Year.Text);
                                    // The balance lookup is keyed by employee code rather than the
                                    // employee id used for the taken count.
                                    balance = objLeaveEntyDAL.getemployeeLeaveBalanceByLeaveTypeId(rows[0]["EmployeeCode"].ToString(), dtLeaveTypes.Rows[i]["LeaveTypeId"].ToString(), drp_Year.Text);
                                    string carryForword = "0";
                                    if (balance != "")
                                        balance = (Convert.ToDouble(balance) + Convert.ToDouble(carryForword)).ToString();
                                }

                                // The leave type's gender rule: "All", or a value compared by
                                // exact string equality with the employee's Gender field.
                                var gender1 = dtLeaveTypes.Rows[i]["Gender"].ToString();

                                // An empty balance means no balance record was found. If the leave
                                // type applies to this employee (its gender is "All" or equals
                                // theirs), the slot is marked N.C, meaning not yet credited;
                                // otherwise it stays empty and becomes N/A below. For example, a
                                // leave type limited to one gender shows N/A for employees of the
                                // other gender and N.C for the rest until it is credited.
                                if (balance == "")
                                {
                                    if((dtLeaveTypes.Rows[i]["Gender"].ToString().Equals("All")) || ((gender.Equals(gender1))))
                                        balance = "N.C";
                                }
                                // A balance that is still empty here means the leave type does not
                                // apply by gender, so all three figures show "N/A", matching the
                                // legend label on the form.
                                if (balance == "")
                                {
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Taken"] = "N/A";
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Balance"] = "N/A";
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Allowed"] = "N/A";
                                }
                                else if (balance == "N.C")
                                {
                                    // Not yet credited: all three figures show "N.C" instead of
                                    // numbers, so taken days are not shown either for such a slot.
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Taken"] = "N.C";
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Balance"] = "N.C";
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Allowed"] = "N.C";
                                }
                                else
                                {
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Taken"] = taken;
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Balance"] = balance;

                                    // Allowed is derived rather than fetched: taken plus balance,
                                    // plus leaveBalance, which holds "0" here. For example, 3 days
                                    // taken with a balance of 9 gives Allowed 12.
                                    objSummaryRow["LeaveType" + (i + 1).ToString() + "Allowed"] = taken + Convert.ToDouble(balance) + Convert.ToDouble(leaveBalance);
                                }
                            }
                            // The row is added only after all leave-type slots are filled. Slots
                            // beyond the number of active leave types are left unset.
                            objLeaveSummaryDataTable.AddEmployeeLeaveSummaryRow(objSummaryRow);
                        }
                    }
                }
                // Binding goes through bindingSource1 so that the navigator and the header-click
                // sort (bindingSource1.Sort) both act on the same view of the summary table.
                this.bindingSource1.DataSource = objLeaveSummaryDataTable;
                DG_EmployeeLeaveSummary.DataSource = bindingSource1;
                this.bindingNavigator1.BindingSource = this.bindingSource1;

                // Column setup reads only the first summary row, because every row gets the same
                // leave-type code in each slot. With no rows, for example past the last page,
                // titles and visibility are left as they were.
                if (objLeaveSummaryDataTable.Rows.Count > 0)
                {
                    // A slot counts as in use when row 0 has a code for it; slots past the number
                    // of active leave types have no code, so their flags stay as they were.
                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType1"].ToString() != "")
                        this.IsLeaveType1ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType2"].ToString() != "")
                        IsLeaveType2ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType3"].ToString() != "")
                        IsLeaveType3ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType4"].ToString() != "")
                        IsLeaveType4ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType5"].ToString() != "")
                        IsLeaveType5ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType6"].ToString() != "")
                        IsLeaveType6ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType7"].ToString() != "")
                        IsLeaveType7ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType8"].ToString() != "")
                        IsLeaveType8ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType9"].ToString() != "")
                        IsLeaveType9ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType10"].ToString() != "")
                        IsLeaveType10ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType11"].ToString() != "")
                        IsLeaveType11ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType12"].ToString() != "")
                        IsLeaveType12ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType13"].ToString() != "")
                        IsLeaveType13ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType14"].ToString() != "")
                        IsLeaveType14ColumnDisplay = true;

                    if (objLeaveSummaryDataTable.Rows[0]["LeaveType15"].ToString() != "")
                        IsLeaveType15ColumnDisplay = true;



                    
                        // Every leave-type column is first made visible; the per-slot blocks below
                        // then either retitle a slot or hide it, and the radio-button pass at the
                        // end narrows the visible set further.
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].Visible= true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].Visible = true;

                        DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].Visible = true;

                        DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].Visible = true;

                        DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].Visible = true;

                        DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].Visible = true;



                   

                    // Headers become the leave-type code plus a suffix, for example "CL-Allowed",
                    // "CL-Taken" and "CL-Balance". The "-Balance" and "-Allowed" suffixes are what
                    // the cell-click handler and the balance editor rely on to tell columns apart
                    // and to recover the code.
                    if (IsLeaveType1ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType1"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType1"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType1"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].Visible = false;
                    }

                    if (IsLeaveType2ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType2"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType2"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType2"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].Visible = false;
                    }

                    if (IsLeaveType3ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType3"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType3"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType3"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].Visible = false;
                    }

                    if (IsLeaveType4ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType4"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType4"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType4"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].Visible = false;
                    }

                    if (IsLeaveType5ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType5"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType5"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType5"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].Visible = false;
                    }

                    if (IsLeaveType6ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType6"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType6"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType6"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].Visible = false;
                    }

                    if (IsLeaveType7ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType7"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType7"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType7"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].Visible = false;
                    }

                    if (IsLeaveType8ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType8"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType8"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType8"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].Visible = false;
                    }

                    if (IsLeaveType9ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType9"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType9"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType9"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].Visible = false;
                    }

                    if (IsLeaveType10ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType10"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType10"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType10"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].Visible = false;
                    }

                    if (IsLeaveType11ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType11"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType11"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType11"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].Visible = false;
                    }

                    if (IsLeaveType12ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType12"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType12"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType12"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].Visible = false;
                    }

                    if (IsLeaveType13ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType13"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType13"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType13"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].Visible = false;
                    }

                    if (IsLeaveType14ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType14"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType14"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType14"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].Visible = false;
                    }

                    if (IsLeaveType15ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType15"].ToString() + "-Allowed";
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType15"].ToString() + "-Taken";
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].HeaderText = objLeaveSummaryDataTable.Rows[0]["LeaveType15"].ToString() + "-Balance";
                    }
                    else
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].Visible = false;
                    }

                    // Applies the current radio choice last, so a reload keeps showing only the
                    // figure the user picked. VisibleInVisibleGridColumn hides all leave-type
                    // columns first, which overrides the visibility set above.
                    if (rbtn_All.Checked == true)
                    {
                        VisibleInVisibleGridColumn("All");
                    }
                    else if (rbtn_LeaveAllowed.Checked == true)
                    {

                        VisibleInVisibleGridColumn("Leave Allowed");
                    }
                    else if (rbtn_LeaveTaken.Checked == true)
                    {
                        VisibleInVisibleGridColumn("Leave Taken");
                    }
                    else if (rbtn_LeaveBalance.Checked == true)
                    {
                        VisibleInVisibleGridColumn("Leave Balance");
                    }
                }

                // Closes the loading window after binding and column setup. The method leaves the
                // window open if anything above throws, and the empty-result path closes it on its
                // own.
                Application.DoEvents();
                loadingWindow_Leave.Close();
                Application.DoEvents();





            }
        }
        /// <summary>
        /// Asks EmployeeDAL for the ids of employees matching the current filter. The DAL also
        /// returns department ids through the second ref string, which this method does not use;
        /// only the employee id string is returned.
        /// </summary>
        public string GetEmployeeIds()
        {
            string filterExpression = GenerateFilterExpression();
            EmployeeDAL objEmp = new EmployeeDAL();

            string empIds = "";
            string deptIds = "";

            objEmp.GetEmployeeIdsDepartmentIds_EmployeeLeaveSummary(filterExpression, ref empIds, ref deptIds);


            return empIds;
        }
        /// <summary>
        /// Builds a SQL-style WHERE fragment from the filter controls and the signed-in user's
        /// permissions. Every optional clause ends in " and ", and the fixed " EmployeeId&gt;0 " at
        /// the end closes the chain, so the result is valid even with no filters. For example, name
        /// "Ann" with company 3 gives " EmployeeName like '%Ann%' and  CompanyId=3 and
        /// EmployeeId&gt;0 ".
        /// </summary>
        public string GenerateFilterExpression()
        {
            string filterExpression = "";

            // Text values are placed inside single-quoted literals with each quote doubled, so a
            // name like O'Neil becomes O''Neil. Blank or whitespace-only input adds no clause.
            if (txt_EmployeeName.Text.Trim() != "")
            {
                filterExpression = filterExpression + " EmployeeName like '%" + txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }

            if (txt_EmpCode.Text.Trim() != "")
            {
                // Exact match uses equality; otherwise the code is matched anywhere inside
                // EmployeeCode, so "12" also matches "A120".
                if (chk_IsExact.Checked)
                {
                    filterExpression = filterExpression + " EmployeeCode='" + txt_EmpCode.Text.Replace("'", "''") + "' and ";
                }
                else
                {
                    filterExpression = filterExpression + " EmployeeCode like '%" + txt_EmpCode.Text.Replace("'", "''") + "%' and ";
                }
               
            }

            // Convert.ToInt32 of a null SelectedValue returns 0, so a combo with nothing selected
            // adds no clause, the same as an explicit 0 entry. A non-numeric SelectedValue would
            // throw here.
            if (Convert.ToInt32(drp_Company.SelectedValue) != 0)
            {
                filterExpression = filterExpression + " CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }

            if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
            {
                filterExpression = filterExpression + " CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt32(drp_Department.SelectedValue) != 0)
            {
                filterExpression = filterExpression + " DepartmentId=" + drp_Department.SelectedValue.ToString() + " and ";
            }
            // Compares the displayed text, not SelectedValue, and embeds that text as the Status
            // value.
            if (drp_Status.Text != "All")
            {
                filterExpression = filterExpression + " Status='" + drp_Status.Text.Replace("'", "''") + "' and ";
            }

            // Non-admin users are limited to their assigned companies, departments and locations.
            // Each list is inserted as-is inside IN (...), and an empty list adds no limit for
            // that dimension.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                if (User.objSystemUser.strCompanyIds != "")
                {
                    filterExpression = filterExpression + " (CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
                }
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                if (User.objSystemUser.DepartmentIds != "")
                {
                    filterExpression = filterExpression + " (DepartmentId in (" + User.objSystemUser.DepartmentIds + ")) and ";
                }
            }
            // The location clause qualifies the column with the Employees table name, unlike the
            // other clauses in this expression.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))                                                 //  TO ASSIGN LOCATION WISE PERMISSION
            {
                if (User.objSystemUser.LocationIds != "")
                {
                    filterExpression = filterExpression + " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
                }
            }
            // Closing term that absorbs the trailing " and " of the last optional clause.
            filterExpression = filterExpression + " EmployeeId>0 ";
            return filterExpression;
        }

        /// <summary>
        /// The Filter button reruns the full build with the current filter values. CurrentPage is
        /// not reset here, so the new result opens on the page that was shown before.
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Each of these selection handlers simply rebuilds the grid with the new filter value.
        /// Calls made while isDirtyLoad is true do nothing.
        /// </summary>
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

        private void drp_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void toolStripComboBox_RecordPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Each radio handler only changes which leave-type columns are visible. The grid data is
        /// not reloaded, so switching views is quick and keeps the current page.
        /// </summary>
        private void rbtn_LeaveTaken_CheckedChanged(object sender, EventArgs e)
        {
            VisibleInVisibleGridColumn("Leave Taken");
        }

        private void rbtn_LeaveBalance_CheckedChanged(object sender, EventArgs e)
        {
            VisibleInVisibleGridColumn("Leave Balance");
        }

        private void rbtn_LeaveAllowed_CheckedChanged(object sender, EventArgs e)
        {
            VisibleInVisibleGridColumn("Leave Allowed");
        }

        private void rbtn_All_CheckedChanged(object sender, EventArgs e)
        {
            VisibleInVisibleGridColumn("All");
        }

        /// <summary>
        /// Sets which leave-type columns are shown for the chosen view: "All" shows all three
        /// figures, and "Leave Taken", "Leave Allowed" or "Leave Balance" show just that one, in
        /// each case only for slots whose display flag is set. Any other value leaves every
        /// leave-type column hidden. Non-leave columns are never touched.
        /// </summary>
        public void VisibleInVisibleGridColumn(string showItem)
        {
            // Hide everything first, so each case below only needs to turn columns on, and slots
            // without a flag stay hidden whatever the view.
            DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].Visible = false;

            DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].Visible = false;

            DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].Visible = false;

            DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].Visible = false;

            DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].Visible = false;
            DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].Visible = false;

            // The strings must match exactly the values passed by the radio handlers and by
            // PopulateDataGrid.
            switch (showItem)
            {
                // Shows all three figures for every flagged slot.
                case "All":
                    if (IsLeaveType1ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].Visible = true;
                    }
                    if (IsLeaveType2ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].Visible = true;
                    }
                    if (IsLeaveType3ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].Visible = true;
                    }
                    if (IsLeaveType4ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].Visible = true;
                    }
                    if (IsLeaveType5ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].Visible = true;
                    }
                    if (IsLeaveType6ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].Visible = true;
                    }
                    if (IsLeaveType7ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].Visible = true;
                    }
                    if (IsLeaveType8ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].Visible = true;
                    }
                    if (IsLeaveType9ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].Visible = true;
                    }
                    if (IsLeaveType10ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].Visible = true;
                    }
                    if (IsLeaveType11ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].Visible = true;
                    }
                    if (IsLeaveType12ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].Visible = true;
                    }
                    if (IsLeaveType13ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].Visible = true;
                    }
                    if (IsLeaveType14ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].Visible = true;
                    }
                    if (IsLeaveType15ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].Visible = true;
                    }
                    break;
                // Shows only the Taken column for each flagged slot. The explicit false settings
                // repeat the reset above.
                case "Leave Taken":
                    if (IsLeaveType1ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].Visible = false;
                    }
                    if (IsLeaveType2ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].Visible = false;
                    }
                    if (IsLeaveType3ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].Visible = false;
                    }
                    if (IsLeaveType4ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].Visible = false;
                    }
                    if (IsLeaveType5ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].Visible = false;
                    }
                    if (IsLeaveType6ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].Visible = false;
                    }
                    if (IsLeaveType7ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].Visible = false;
                    }
                    if (IsLeaveType8ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].Visible = false;
                    }
                    if (IsLeaveType9ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].Visible = false;
                    }
                    if (IsLeaveType10ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].Visible = false;
                    }
                    if (IsLeaveType11ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].Visible = false;
                    }
                    if (IsLeaveType12ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].Visible = false;
                    }
                    if (IsLeaveType13ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].Visible = false;
                    }
                    if (IsLeaveType14ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].Visible = false;
                    }
                    if (IsLeaveType15ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].Visible = false;
                    }             
                    break;
                // Shows only the Allowed column for each flagged slot.
                case "Leave Allowed":

                    if (IsLeaveType1ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].Visible = false;
                    }
                    if (IsLeaveType2ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].Visible = false;
                    }
                    if (IsLeaveType3ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].Visible = false;
                    }
                    if (IsLeaveType4ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].Visible = false;
                    }
                    if (IsLeaveType5ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].Visible = false;
                    }
                    if (IsLeaveType6ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].Visible = false;
                    }
                    if (IsLeaveType7ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].Visible = false;
                    }
                    if (IsLeaveType8ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].Visible = false;
                    }
                    if (IsLeaveType9ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].Visible = false;
                    }
                    if (IsLeaveType10ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].Visible = false;
                    }
                    if (IsLeaveType11ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].Visible = false;
                    }
                    if (IsLeaveType12ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].Visible = false;
                    }
                    if (IsLeaveType13ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].Visible = false;
                    }
                    if (IsLeaveType14ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].Visible = false;
                    }
                    if (IsLeaveType15ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].Visible = true;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].Visible = false;
                    }                  
                    break;
                // Shows only the Balance column for each flagged slot.
                case "Leave Balance":
                    if (IsLeaveType1ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType1Balance"].Visible = true;
                    }
                    if (IsLeaveType2ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType2Balance"].Visible = true;
                    }
                    if (IsLeaveType3ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType3Balance"].Visible = true;
                    }
                    if (IsLeaveType4ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType4Balance"].Visible = true;
                    }
                    if (IsLeaveType5ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType5Balance"].Visible = true;
                    }
                    if (IsLeaveType6ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType6Balance"].Visible = true;
                    }
                    if (IsLeaveType7ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType7Balance"].Visible = true;
                    }
                    if (IsLeaveType8ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType8Balance"].Visible = true;
                    }
                    if (IsLeaveType9ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType9Balance"].Visible = true;
                    }
                    if (IsLeaveType10ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType10Balance"].Visible = true;
                    }
                    if (IsLeaveType11ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType11Balance"].Visible = true;
                    }
                    if (IsLeaveType12ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType12Balance"].Visible = true;
                    }
                    if (IsLeaveType13ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType13Balance"].Visible = true;
                    }
                    if (IsLeaveType14ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType14Balance"].Visible = true;
                    }
                    if (IsLeaveType15ColumnDisplay)
                    {
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Allowed"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Taken"].Visible = false;
                        DG_EmployeeLeaveSummary.Columns["LeaveType15Balance"].Visible = true;
                    }                  
                    break;
                // An unrecognised view name returns with all leave-type columns still hidden by
                // the reset above.
                default:
                    return;
                   
            }
        }

        /// <summary>
        /// Changing the year reloads figures, because both the taken and balance queries use
        /// drp_Year.Text.
        /// </summary>
        private void drp_Year_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Opens the import form modally. The grid is not refreshed afterwards, so imported
        /// balances appear only after the next reload.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            frm_ImportEmployeeLeaveBalance f = new frm_ImportEmployeeLeaveBalance();
            f.ShowDialog();
        }
        /// <summary>
        /// Builds comma-separated text from what the grid currently shows, meaning the current
        /// page, visible columns only and current header titles, and hands it to the export form.
        /// Every line, the header line included, ends with a trailing comma, and lines are joined
        /// with "\n".
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            string data = "";
            string strLine = "";
            // Visibility decides the columns, so the hidden EmployeeId and EmployeeCodeInDevice
            // columns, along with leave-type columns hidden by the current radio view, are left
            // out of the export.
            foreach (DataGridViewColumn dataGridViewColumn in DG_EmployeeLeaveSummary.Columns)
            {
                if (dataGridViewColumn.Visible == true)
                {
                    strLine = strLine + dataGridViewColumn.HeaderText + ",";
                }
            }
            data = data + strLine + "\n";
            // Rows are taken in the grid's current display order, so a header-click sort is kept
            // in the export.
            foreach (DataGridViewRow dataGridViewRow in DG_EmployeeLeaveSummary.Rows)
            {
                strLine = "";
                foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
                {

                    if (dataGridViewCell.Visible == true)
                    {
                        // Null cell values are written as "0". Values are written as plain text,
                        // so the marker strings "N/A" and "N.C" appear as-is.
                        strLine = strLine + ((dataGridViewCell.Value != null) ? dataGridViewCell.Value.ToString() : "0") + ",";
                    }
                }
                data = data + strLine + "\n";
            }
            // Removes only the final newline, so the text does not end with an empty line; with no
            // rows, the result is just the header line.
            if (data.EndsWith("\n"))
                data = data.Remove(data.LastIndexOf("\n"));

            // The export form receives the finished text through a property before it is shown
            // modally.
            frmExportEmployeeLeaveSummary f = new frmExportEmployeeLeaveSummary();
            f.ExportEmployeeLeaveSummary = data;
            f.ShowDialog();
        }

        /// <summary>
        /// Enables the context menu only after a click on a Balance column, which limits balance
        /// editing to cells under a "-Balance" header. A click on any other column, or on a row
        /// header (column index below zero), disables it.
        /// </summary>
        private void DG_EmployeeLeaveSummary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative column index gives an empty string, which never contains "-Balance", so
            // the menu stays disabled.
            string leaveType = e.ColumnIndex >= 0 ? DG_EmployeeLeaveSummary.Columns[e.ColumnIndex].HeaderText : "";
            contextMenuStrip1.Enabled = false;
            // The test matches the header text that PopulateDataGrid builds from the leave-type
            // code, such as "CL-Balance", and also the designer default "LT1-Balance".
            if (leaveType.Contains("-Balance"))
            {
              
                    contextMenuStrip1.Enabled = true;           
            }
        }

        /// <summary>
        /// Collects an employee id and a leave-type id for each selected cell and passes both as
        /// comma-separated lists, in matching order, to the balance editor. The grid is rebuilt
        /// afterwards if the editor's isDirtyLoad is false. Because there is one entry per cell,
        /// two cells in the same row list that employee twice.
        /// </summary>
        private void editEmployeeLeaveBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string EmployeeIds = "";
            string leaveType2 = "";
            string LeaveTypeIds2 = "";
            string leaveTypeId = "";

            LeaveTypeDAL objLeaveTypeDAL = new LeaveTypeDAL();

            // SelectedCells can span several rows and columns, since the grid uses cell selection,
            // so each cell adds its own pair of entries.
            foreach (DataGridViewCell selectedCell in DG_EmployeeLeaveSummary.SelectedCells)
            {
                // The id comes from the hidden EmployeeId column of the cell's row. A null value
                // adds nothing before the comma, which leaves an empty entry in the list.
                EmployeeIds = EmployeeIds + DG_EmployeeLeaveSummary.Rows[selectedCell.RowIndex].Cells["EmployeeId"].Value?.ToString() + ",";
                leaveType2 = DG_EmployeeLeaveSummary.Columns[selectedCell.ColumnIndex].HeaderText;
                // Removes the suffix to get back the leave-type code. Only "-Balance" and
                // "-Allowed" are removed, so a selected Taken cell keeps its "-Taken" suffix in
                // the code that is looked up.
                leaveType2 = leaveType2.Replace("-Balance", "").Replace("-Allowed", "");
                leaveTypeId = objLeaveTypeDAL.GetLeaveTypeIdByLeaveTypeCode(leaveType2);

                // A code that finds no leave type adds "0" instead of an empty entry, which keeps
                // the two lists the same length.
                if (leaveTypeId == "")
                {
                    leaveTypeId = "0";
                }
                LeaveTypeIds2 = LeaveTypeIds2 + leaveTypeId + ",";
            }

            // Removes the trailing comma left by the loop; with no selected cells, both lists stay
            // empty.
            if (EmployeeIds.EndsWith(","))
                        EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(","));

            if (LeaveTypeIds2.EndsWith(","))
                LeaveTypeIds2 = LeaveTypeIds2.Remove(LeaveTypeIds2.LastIndexOf(","));

            // LeaveBalance is passed as 0 and the year comes from the year combo, so the edit
            // applies to the year currently shown.
            UpdateEmployeeLeaveBalance f = new UpdateEmployeeLeaveBalance();
            f.EmployeeIds = EmployeeIds;
            f.LeaveTypeId = LeaveTypeIds2;
            f.LeaveBalance = 0;
            f.Year = drp_Year.Text;
            f.ShowDialog();

            // The editor's isDirtyLoad flag decides whether the grid is rebuilt after the dialog
            // closes; when it is false, PopulateDataGrid reloads the current page.
            if (!f.isDirtyLoad)
            {
                PopulateDataGrid();
            }
        }

        /// <summary>
        /// Sorting is handled only for the code column, named "EmploeeCode" in the designer. Other
        /// header clicks do nothing here, because the grid is bound through bindingSource1.
        /// </summary>
        private void DG_EmployeeLeaveSummary_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        { 
            // The check uses the column's Name, not its header text, so it still works after
            // SetCustomText renames the header.
            if(this.DG_EmployeeLeaveSummary.Columns[e.ColumnIndex].Name == "EmploeeCode")
                {
                    if (EmpCodesortOrder == "desc")
                    {
                        EmpCodesortOrder = "asc";
                    }
                    else
                    {
                        EmpCodesortOrder = "desc";
                    }
                    // Sorts by StringCode and then NumericCode in the same direction, for example
                    // "StringCode asc , NumericCode asc", so a code split into text and number
                    // parts sorts by its numeric part rather than as plain text. The sort covers
                    // only the rows on the current page, and each reload binds a new source, so
                    // the next rebuild shows rows in their loaded order again.
                    bindingSource1.Sort = "StringCode" + " " + EmpCodesortOrder + " , " + "NumericCode" + " " + EmpCodesortOrder;

                }
             
        }

        /// <summary>
        /// Next has no upper bound; moving past the last page shows an empty grid and a label such
        /// as "Page 4 Of 3".
        /// </summary>
        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            CurrentPage++;
            PopulateDataGrid();

        }

        private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Previous stops at page 1 but still rebuilds the grid even when the page number did not
        /// change.
        /// </summary>
        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            if (CurrentPage > 1)
                CurrentPage--;
            PopulateDataGrid();
        }

        /// <summary>
        /// Returns to the first page and rebuilds the grid.
        /// </summary>
        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            CurrentPage = 1;
            PopulateDataGrid();
        }

        private void toolStripComboBox_RecordPerPage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the department combo in the designer. During Load it fires while isDirtyLoad is
        /// still true, so that call does nothing.
        /// </summary>
        private void drp_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Each change to the text rebuilds the whole grid, including the per-employee,
        /// per-leave-type queries for the page.
        /// </summary>
        private void txt_EmpCode_TextChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void txt_EmployeeName_TextChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }
    }
}
