/*
 * Builds the statutory register for one payroll month as a PF, PT or ESI report. When the form
 * loads, it fills the company and department list boxes, the employee filter combos and the
 * payroll month combo. Each report button stores a type code in ReportType and calls
 * GenerateReport. GenerateReport gets a comma-separated list of employee ids from
 * GetEmployeesIdsDepartmentIds, which builds a condition from the filter controls. It then fetches
 * the month's data, copies it into typed tables and puts the report name and data sources into
 * static fields of GlobalReportViewerClass before opening the viewer as a modal dialog.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TorroTec;
using TorroTec.DataAccessLayer;

namespace SmartOfficePayroll.Reports
{
    public partial class frm_StatutoryRegister : Form
    {

        /// <summary>
        /// Holds the type code chosen by the last button: "PF", "PT" or "ESI". GenerateReport
        /// compares it with Equals, which is exact and case-sensitive, so any other text matches
        /// none of its branches.
        /// </summary>
        public string ReportType = "";
        /// <summary>
        /// When this is non-empty, GetEmployeesIdsDepartmentIds returns it as the employee list
        /// without running a query or reading any filter control.
        /// </summary>
        string MultipleEmployeeIds = "";
        public frm_StatutoryRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads and fills every list and combo before the user can press a
        /// report button.
        /// </summary>
        private void frm_MonthlyAttendance_Load(object sender, EventArgs e)
        {
            // This static setting applies to every control in the process, not just this form, and
            // turns off the WinForms exception for touching a control from a thread other than the
            // one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;

            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();
            LoadPayrollMonth();
        }

        /// <summary>
        /// Fills the company list box. GetEmployeesIdsDepartmentIds later casts each item to
        /// DataRowView and reads its "Id" column, so the items must stay row views.
        /// </summary>
        void LoadCompany()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL DL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            DL.GetItems_ListBox("Company", lst_Companies, false, "");
        }

        /// <summary>
        /// Fills the department list box. As with companies, the items are read back as DataRowView
        /// rows with an "Id" column.
        /// </summary>
        void LoadDepartment()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL DL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            DL.GetItems_ListBox("Department", lst_Departments, false, "");
        }

        /// <summary>
        /// Fills the category combo. GetEmployeesIdsDepartmentIds treats a selected value of 0 as
        /// no category filter.
        /// </summary>
        void LoadCategory()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL DL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            DL.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }

        /// <summary>
        /// Fills the location combo. A selected value whose text is "0" means the location filter
        /// is skipped.
        /// </summary>
        void LoadEmployeeLocation()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL DL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            DL.GetItems_ComboBox("Location", drp_Location, "", true, false, "", false);
        }

        void LoadEmploymentType()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL DL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            DL.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }

        void LoadDesignation()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL DL = new pelteLin_Library.Data_Access_Layler.ListDAL();
            DL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }

        /// <summary>
        /// Only makes the employee filter fields editable or read-only. Whether the filter applies
        /// is decided later by chk_IsFilterEmployee.Checked in GetEmployeesIdsDepartmentIds.
        /// </summary>
        private void chk_IsFilterEmployee_CheckedChanged(object sender, EventArgs e)
        {
            txt_EmployeeCode.Enabled = chk_IsFilterEmployee.Checked;
            txt_EmployeeName.Enabled = chk_IsFilterEmployee.Checked;
            chk_IsExcat.Enabled = chk_IsFilterEmployee.Checked;
            drp_Category.Enabled = chk_IsFilterEmployee.Checked;
            drp_Designation.Enabled = chk_IsFilterEmployee.Checked;
            drp_Location.Enabled = chk_IsFilterEmployee.Checked;
            drp_EmploymentType.Enabled = chk_IsFilterEmployee.Checked;
        }

        /// <summary>
        /// Only enables the department list. The department filter applies only while
        /// chk_IsFilterDepartment is checked.
        /// </summary>
        private void chk_IsFilterDepartment_CheckedChanged(object sender, EventArgs e)
        {
            lst_Departments.Enabled = chk_IsFilterDepartment.Checked;
        }

        private void btn_ESI_Click(object sender, EventArgs e)
        {
            ReportType = "ESI";
            GenerateReport();           
        }

        private void btn_Generate_PT_Click(object sender, EventArgs e)
        {
            ReportType = "PT";
            GenerateReport();
        }

        /// <summary>
        /// Clears the header, percentage and month-range fields on GlobalReportViewerClass, so
        /// values left by an earlier report on these static fields do not carry into this one.
        /// </summary>
        void NullifiesParameters()
        {
            GlobalReportViewerClass.RpEmployeeHeaderText = null;
            GlobalReportViewerClass.RpEmpCodeHeaderText = null;
            GlobalReportViewerClass.RpEmpNameHeaderText = null;
            GlobalReportViewerClass.RpCompanyHeaderText = null;
            GlobalReportViewerClass.RpDepartmentHeaderText = null;
            GlobalReportViewerClass.RpCategoryHeaderText = null;
            GlobalReportViewerClass.RpGradeHeaderText = null;
            GlobalReportViewerClass.RpTeamHeaderText = null;
            GlobalReportViewerClass.RpEmploymentTypeHeaderText = null;
            GlobalReportViewerClass.RpDesignationHeaderText = null;
            GlobalReportViewerClass.RpPercentageText = null;
            GlobalReportViewerClass.RpFromMonth = null;
            GlobalReportViewerClass.RpToMonth = null;
        }

        /// <summary>
        /// Binds the payroll month combo to the month records. ValueMember and DisplayMember are
        /// set before SelectedValue, so the month chosen at login can be matched against the
        /// "value" field and preselected.
        /// </summary>
        void LoadPayrollMonth()
        {                    
            var dataItems = new ListManagement().GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth", "", false, false, false, "");
            drp_PayrollMonth.DataSource = dataItems;
            drp_PayrollMonth.ValueMember = "value";
            drp_PayrollMonth.DisplayMember = "text";
            drp_PayrollMonth.SelectedValue = LoginModule.SelectedPayrollMonth;
        }

        /// <summary>
        /// The employee list is built before anything is fetched. After the static reset,
        /// EmployeeIds is assigned, so the reset cannot clear it. An empty or blank list stops with
        /// a message and does not open the viewer. If ReportType matches no branch, no data source
        /// is set here and the viewer still opens.
        /// </summary>
        void GenerateReport()
        {
            NullifiesParameters();
            string EmployeeIds = GetEmployeesIdsDepartmentIds()[0];
                                   
            GlobalReportViewerClass.NullifiedParameters();
            GlobalReportViewerClass.EmployeeIds = EmployeeIds;

            if (string.IsNullOrWhiteSpace(EmployeeIds))
            {
                MessageBox.Show("No Employee Exists.");
                return;
            }

            // The PT branch fetches the month's data sorted by stringCode then NumericCode. The
            // controller returns a list of tables that are read by position: 0 is company
            // information, 1 is the monthly rows and 2 is the employee summary.
            if (ReportType.Equals("PT"))
            {
                GlobalReportViewerClass.ReportName = "PTRegister";
                var ds = new RepotManagement().PTMonthlyReport(EmployeeIds, Convert.ToString(drp_PayrollMonth.SelectedValue), " order by stringCode,NumericCode");

                List<DataTable> dtlist = new ReportControllerManagement().PTRegister_Click(ds, Convert.ToString(drp_PayrollMonth.SelectedValue));

                Payroll.CompanyPTInformationDataTable cidt = new Payroll.CompanyPTInformationDataTable();
                Payroll.MonthlyPTReportDataTable mpdt = new Payroll.MonthlyPTReportDataTable();
                Payroll.EmployeePTSummaryDataTable epsdt = new Payroll.EmployeePTSummaryDataTable();

                // ImportRow copies each row into the typed table. The DefaultView of that table
                // becomes the data for the named report data source below.
                foreach (DataRow dr in dtlist[0].Rows)
                {
                    cidt.ImportRow(dr);
                }

                foreach (DataRow dr in dtlist[1].Rows)
                {
                    mpdt.ImportRow(dr);
                }

                foreach (DataRow dr in dtlist[2].Rows)
                {
                    epsdt.ImportRow(dr);
                }

                // Each ReportDataSource name is the dataset name the viewer receives for that
                // table. Changing a name separates the data from the report dataset it feeds.
                GlobalReportViewerClass.ReportDataSource1 = new ReportDataSource("CompanyPTInformation", cidt.DefaultView);
                GlobalReportViewerClass.ReportDataSource2 = new ReportDataSource("MonthlyPTReport", mpdt.DefaultView);
                GlobalReportViewerClass.ReportDataSource3 = new ReportDataSource("EmployeePTSummary", epsdt.DefaultView);

            }
            else if(ReportType.Equals("ESI"))
            {
                // The ESI branch follows the same steps with two tables: index 0 is company ESI
                // details and index 1 is the monthly rows.
                GlobalReportViewerClass.ReportName = "ESIRegister";
                var ds = new RepotManagement().ESIMonthlyReport(EmployeeIds, Convert.ToString(drp_PayrollMonth.SelectedValue), " order by stringCode,NumericCode");
                List<DataTable> dtlist = new ReportControllerManagement().ESIRegister_Click(ds, Convert.ToString(drp_PayrollMonth.SelectedValue));

                Payroll.CompanyESIDetailsDataTable cidt = new Payroll.CompanyESIDetailsDataTable();
                Payroll.MonthlyESIReportDataTable mpdt = new Payroll.MonthlyESIReportDataTable();

                foreach (DataRow dr in dtlist[0].Rows)
                {
                    cidt.ImportRow(dr);
                }

                foreach (DataRow dr in dtlist[1].Rows)
                {
                    mpdt.ImportRow(dr);
                }

                GlobalReportViewerClass.ReportDataSource1 = new ReportDataSource("CompanyESIDetails", cidt.DefaultView);
                GlobalReportViewerClass.ReportDataSource2 = new ReportDataSource("MonthlyESIReport", mpdt.DefaultView);
            }
            else if (ReportType.Equals("LWFReport"))
            {
                GlobalReportViewerClass.ReportName = "LWFRegister";
                var ds = new RepotManagement().LWFMonthlyReport(EmployeeIds, Convert.ToString(drp_PayrollMonth.SelectedValue), " order by stringCode,NumericCode");

                List<DataTable> dtlist = new ReportControllerManagement().LWFRegister_Click(ds, Convert.ToString(drp_PayrollMonth.SelectedValue));

                Payroll.MonthlyLWFReportDataTable mpdt = new Payroll.MonthlyLWFReportDataTable();

                foreach (DataRow dr in dtlist[0].Rows)
                {
                    mpdt.ImportRow(dr);
                }

                GlobalReportViewerClass.ReportDataSource2 = new ReportDataSource("MonthlyLWFReport", mpdt.DefaultView);
            }
            else if (ReportType.Equals("PF"))
            {
                // The PF branch uses two tables: index 0 is company PF information, exposed as
                // "MasterCompanyPFInformation", and index 1 is the monthly rows.
                GlobalReportViewerClass.ReportName = "PFRegister";
                var ds = new RepotManagement().PFMonthlyReport(EmployeeIds, Convert.ToString(drp_PayrollMonth.SelectedValue), " order by stringCode,NumericCode");

                List<DataTable> dtlist = new ReportControllerManagement().PFRegister_Click(ds, Convert.ToString(drp_PayrollMonth.SelectedValue));

                Payroll.CompanyPFInformationDataTable cidt = new Payroll.CompanyPFInformationDataTable();
                Payroll.PFMonthlyReportDataTable mpdt = new Payroll.PFMonthlyReportDataTable();

                foreach (DataRow dr in dtlist[0].Rows)
                {
                    cidt.ImportRow(dr);
                }

                foreach (DataRow dr in dtlist[1].Rows)
                {
                    mpdt.ImportRow(dr);
                }

                GlobalReportViewerClass.ReportDataSource1 = new ReportDataSource("MasterCompanyPFInformation", cidt.DefaultView);
                GlobalReportViewerClass.ReportDataSource2 = new ReportDataSource("PFMonthlyReport", mpdt.DefaultView);
            }
            
            // The static GlobalReportViewerClass fields are the only values set for the viewer
            // here. ShowDialog blocks until the viewer closes.
            frmReportViewer frm = new frmReportViewer();
            frm.ShowDialog();
        }

        /// <summary>
        /// Returns true if the value contains any one of the listed characters.
        /// </summary>
        bool ContainsSpecialChars(String value)
        {
            String[] specialChars = { "~", "`", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "+", "=", "\"", "'", "{", "}", "[", "]", ";", "_", ":", "-" };

            return specialChars.Any(value.Contains);

        }

        /// <summary>
        /// Doubles each single quote so the text stays inside a quoted SQL literal, and turns null
        /// into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns two strings. Index 0 is the employee ids and index 1 is the department ids, each
        /// comma-separated. GenerateReport uses only index 0.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {
            string[] values = new string[2];
            string cond = "";
            string employeeIds = "";
            string departmentIds = "";

            if (MultipleEmployeeIds == "" || MultipleEmployeeIds == null)
            {
                if (chk_IsFilterEmployee.Checked)
                {
                    // The employee clauses each end in " and " and are closed by " EmployeeId>0)",
                    // so the group is always complete even when no field is filled in. For
                    // example, code E1 without Exact, with the other combos on their no-filter
                    // values, gives "( EmployeeCode like '%E1%' and  EmployeeId>0) and ".
                    cond = "(";
                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        // With Exact checked, the code must match exactly. Otherwise it matches
                        // any code that contains the typed text.
                        if (chk_IsExcat.Checked)
                        {
                            cond += " EmployeeCode='" + SqlEscape(txt_EmployeeCode.Text.Trim()) + "' and ";
                        }
                        else
                        {
                            cond += " EmployeeCode like '%" + SqlEscape(txt_EmployeeCode.Text.Trim()) + "%' and ";
                        }
                    }

                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        cond += " EmployeeName like '%" + SqlEscape(txt_EmployeeName.Text.Trim()) + "%' and ";
                    }

                    // A category value of 0 means no category filter. Any other value is added to
                    // the condition as a number.
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        cond += " CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
                    }

                    // The designation and employment type filters use the displayed text. "All"
                    // skips them.
                    if (drp_Designation.Text != "All")
                    {
                        cond += " Designation='" + SqlEscape(drp_Designation.Text) + "' and ";
                    }

                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        cond += " Location='" + SqlEscape(drp_Location.SelectedValue?.ToString()) + "' and ";
                    }

                    if (drp_EmploymentType.Text != "All")
                    {
                        cond += " EmployementType='" + SqlEscape(drp_EmploymentType.Text) + "' and ";
                    }

                    cond += " EmployeeId>0) and ";
                }

                if (chk_IsFilterDepartment.Checked)
                {
                    // Each selected department adds its Id and a comma. The trailing 0 closes the
                    // list after the last comma, so the SQL never becomes "in ()". For example,
                    // selected ids 3 and 5 give "DepartmentId in (3,5,0) and ".
                    cond += "DepartmentId in (";
                    for (int i = 0; i < lst_Departments.Items.Count; i++)
                    {
                        if (lst_Departments.GetSelected(i))
                        {
                            DataRowView r = (DataRowView)lst_Departments.Items[i];
                            cond += r["Id"].ToString() + ",";
                        }
                    }
                    cond += "0) and ";
                }

                if (chk_filtercompany.Checked)
                {
                    // The company filter is built the same way, from the "Id" values of the
                    // selected companies.
                    cond += " CompanyId in (";
                    for (int i = 0; i < lst_Companies.Items.Count; i++)
                    {
                        if (lst_Companies.GetSelected(i))
                        {
                            DataRowView r = (DataRowView)lst_Companies.Items[i];
                            cond += r["Id"].ToString() + ",";
                        }
                    }
                    cond += "0) and ";
                }

                // This final clause ends the " and " chain left by the earlier blocks and sets the
                // sort order, so the condition is valid whichever filters are on. With no filter
                // it is just " EmployeeId>0 order by StringCode,NumericCode".
                cond += " EmployeeId>0 order by StringCode,NumericCode";
                new pelteLin_Library.Data_Access_Layler.EmployeeDAL().GetEmployeeIdsDepartmentIds(cond, ref employeeIds, ref departmentIds);

                // If a returned list ends with a comma, only that last comma is removed. For
                // example, "4,7," becomes "4,7". An empty result stays empty.
                if (departmentIds != "")
                    if (departmentIds.EndsWith(","))
                    {
                        departmentIds = departmentIds.Remove(departmentIds.LastIndexOf(","));
                    }

                if (employeeIds != "")
                    if (employeeIds.EndsWith(","))
                    {
                        employeeIds = employeeIds.Remove(employeeIds.LastIndexOf(","));
                    }

                values[0] = employeeIds;
                values[1] = departmentIds;
            }
            else
            {
                // With preset employee ids, no query runs and the department part is a fixed id
                // list.
                values[0] = MultipleEmployeeIds;
                values[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }
            return values;
        }

        private void chk_filtercompany_CheckedChanged(object sender, EventArgs e)
        {
            lst_Companies.Enabled = chk_filtercompany.Checked;
        }

        private void lnk_CompanySelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Company(true);
        }

        private void lnk_CompanyDeSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Company(false);
        }

        private void lnk_DepartmentSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Department(true);
        }

        private void lnk_DepartmentDeSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Department(false);
        }

        /// <summary>
        /// Selects or clears every company according to selectedValue. The list box uses
        /// MultiSimple selection, so each item keeps its own selection state.
        /// </summary>
        public void selectDeselectAllItems_Company(bool selectedValue)
        {
            for (int i = 0; i < lst_Companies.Items.Count; i++)
            {
                lst_Companies.SetSelected(i, selectedValue);
            }
        }

        /// <summary>
        /// Does the same for the department list. It changes the selection even while the list box
        /// is disabled.
        /// </summary>
        public void selectDeselectAllItems_Department(bool selectedValue)
        {
            for (int i = 0; i < lst_Departments.Items.Count; i++)
            {
                lst_Departments.SetSelected(i, selectedValue);
            }
        }

        private void btn_GeneratePF_Click(object sender, EventArgs e)
        {
            ReportType = "PF";
            GenerateReport();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            GenerateReport();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
