/*
 * Builds a loan transaction report for a date range and a filtered set of employees, and shows it
 * in a modal report viewer. On load the company and department list boxes and the four employee
 * filter combo boxes are filled, and check boxes later enable each filter group. Generate first
 * clears the static report header parameters, then GenerateReport asks
 * GetEmployeesIdsDepartmentIds for a comma-separated employee id list, fetches a transaction table
 * and a loan detail table, and joins them row by row into a typed report table. The data, report
 * name and header parameters reach the viewer only through static members of
 * GlobalReportViewerClass, so they must be set before the viewer opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using Equin.ApplicationFramework;
using TorroTec;
using TorroTec.DataAccessLayer;
using System.Data;

namespace SmartOfficePayroll.Reports
{
    public partial class frm_LoanTransactionReport : Form
    {
        public  string ReportType = "";
        DataTable objAttendanceLogsDataTable;
        /// <summary>
        /// When non-empty, GetEmployeesIdsDepartmentIds returns this value as the employee id list
        /// and skips all of the form's filters; in the shown code it stays empty, so the filters
        /// are used.
        /// </summary>
        private string MultipleEmployeeIds = "";

        #region Constructor
        public frm_LoanTransactionReport()
        {
            InitializeComponent();
        }
        #endregion

        #region GUI Events
        private void frm_MonthlyAttendance_Load(object sender, EventArgs e)
        {
            // This static setting applies to every control in the process, not only this form, and
            // turns off the check that reports control access from a thread other than the one
            // that created the control.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The list and combo boxes are filled before the dates are set; the filter code later
            // treats a combo SelectedValue of 0 or the text "All" as no filter.
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();
            dtp_ToDate.Value = dtp_FromDate.Value.AddDays(30);
            // The string has the form year-month-1 with no zero padding, which Convert.ToDateTime
            // parses as the first day of the current month; with the next line the default range
            // runs from that day through today.
            dtp_FromDate.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + '-' + DateTime.Now.Month.ToString() + '-' + "1");
            dtp_ToDate.Value = System.DateTime.Now.Date;
        }

        /// <summary>
        /// To Load Company
        /// </summary>
        private void LoadCompany()
        {
            ListDAL objListDAL = new ListDAL();
            // GetEmployeesIdsDepartmentIds casts each item of this list box to DataRowView and
            // reads its "Id" column, so the items must be bound rows.
            objListDAL.GetItems_ListBox("Company", lst_Companies, false, "");
        }

        /// <summary>
        /// To Load Department
        /// </summary>
        private void LoadDepartment()
        {
            ListDAL objListDAL = new ListDAL();
            // The department items are read back the same way, as DataRowView rows with an "Id"
            // column.
            objListDAL.GetItems_ListBox("Department", lst_Departments, false, "");
        }

        /// <summary>
        /// To Load Category
        /// </summary>
        private void LoadCategory()
        {
            ListDAL objListDAL = new ListDAL();
            // The filter code converts this box's SelectedValue with Convert.ToInt16 and skips the
            // category condition when it is 0.
            objListDAL.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }

        /// <summary>
        /// To Load EmployeeLocation
        /// </summary>
        private void LoadEmployeeLocation()
        {
            ListDAL objListDAL = new ListDAL();
            // SelectedValue is compared to "0" as a string and, when different, is used as the
            // Location text value in the filter clause.
            objListDAL.GetItems_ComboBox("Location", drp_Location, "", true, false, "", false);
        }

        /// <summary>
        /// To Load EmploymentType
        /// </summary>
        private void LoadEmploymentType()
        {
            ListDAL objListDAL = new ListDAL();
            // Only the displayed Text is used by the filter: "All" means no condition, anything
            // else is matched against EmployementType.
            objListDAL.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }

        private void LoadDesignation()
        {

            ListDAL objListDAL = new ListDAL();
            // Like the employment type, this box is filtered by its Text, with "All" meaning no
            // designation condition.
            objListDAL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }

        /// <summary>
        /// Enabling disabling employee filtration option
        /// </summary>
        private void chk_IsFilterEmployee_CheckedChanged(object sender, EventArgs e)
        {
            // All seven employee filter controls follow the one check box;
            // GetEmployeesIdsDepartmentIds reads their values only while it is checked, so
            // disabled controls keep their values but have no effect.
            txt_EmployeeCode.Enabled = chk_IsFilterEmployee.Checked;
            txt_EmployeeName.Enabled = chk_IsFilterEmployee.Checked;
            chk_IsExcat.Enabled = chk_IsFilterEmployee.Checked;
            drp_Category.Enabled = chk_IsFilterEmployee.Checked;
            drp_Designation.Enabled = chk_IsFilterEmployee.Checked;
            drp_Location.Enabled = chk_IsFilterEmployee.Checked;
            drp_EmploymentType.Enabled = chk_IsFilterEmployee.Checked;
        }

        /// <summary>
        /// Enabling disabling department list box
        /// </summary>
        private void chk_IsFilterDepartment_CheckedChanged(object sender, EventArgs e)
        {
            // The department selection is read only while this box is checked; unchecking keeps
            // the selection but drops the DepartmentId condition.
            lst_Departments.Enabled = chk_IsFilterDepartment.Checked;
        }


        /// <summary>
        /// To close the report
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Generating employee transaction report
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            // The header parameters are cleared first so each run starts from null, then
            // GenerateReport sets the ones this report uses.
            NullifiesParameters();
            GenerateReport();
        }


        /// <summary>
        /// Resets the static report parameters to null. GenerateReport sets all but
        /// RpPercentageText, RpFromMonth and RpToMonth again, so those three stay null for this
        /// report.
        /// </summary>
        private void NullifiesParameters()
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
        /// Generate Report
        /// </summary>
        private void GenerateReport()
        {
            GlobalReportViewerClass.NullifiedParameters();

            // Index 0 is the comma-separated employee id list; the department ids at index 1 are
            // not used here.
            string finalString = this.GetEmployeesIdsDepartmentIds()[0];

            // Drops one trailing comma, so "4,9," becomes "4,9" before the list is passed on.
            if (finalString.EndsWith(","))
            {
                finalString = finalString.Remove(finalString.LastIndexOf(","));
            }

            // An empty list means no employee matched the filters, so nothing is fetched and no
            // viewer opens.
            if (finalString == "" || finalString == null)
            {
                MessageBox.Show("No Employee exists", "Loan Summary Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the date parts are compared, so the same day with different times passes.
            if (dtp_FromDate.Value.Date > dtp_ToDate.Value.Date)
            {
                MessageBox.Show("From Date should not be greater than To Date.", "Loan Summary Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            GlobalReportViewerClass.ReportName = "LoanTransactionReport";
            // Both dates are passed as yyyy-MM-dd text with the employee id list and an ordering
            // clause; the code below expects table 0 to hold transaction rows with recovery month
            // and amount, and table 1 the loan issue details, both keyed by EmployeeId and
            // EmployeeLoanId.
            var ds = new RepotManagement().EmployeeLoanTransactionReport(finalString, dtp_FromDate.Value.ToString("yyyy-MM-dd"), dtp_ToDate.Value.ToString("yyyy-MM-dd"), " order by stringCode,NumericCode");

            Payroll.EmployeeLoanTransactionDataTable EmployeeLoanTransaction = new Payroll.EmployeeLoanTransactionDataTable();

            var EmployeeObjDataTable = ds.Tables[0];
            var EmployeeLoanDetailObj = ds.Tables[1];
            var EmployeeUniqueObjectUnique = new DataTable();

            if (EmployeeObjDataTable.Rows.Count > 0)
            {
                // Keeps the first row for each EmployeeId, in the order rows appear, to get one
                // row per employee. CopyToDataTable throws on an empty sequence, which is why it
                // runs only when table 0 has rows; otherwise the empty table skips the loop.
                EmployeeUniqueObjectUnique = EmployeeObjDataTable.Select().GroupBy(objDataRow => objDataRow["EmployeeId"]).Select(x => x.First()).CopyToDataTable();
            }

            toolStripProgressBar_CalculateAtt.Value = 0;
            double ProgressBarPercentaiction = 0;
            foreach (DataRow employee in EmployeeUniqueObjectUnique.Rows)
            {
                // Gathers every transaction row of this employee through a DataTable.Select filter
                // expression, so report rows come out grouped by employee in first-seen order even
                // when table 0 interleaves them.
                DataRow[] rows = EmployeeObjDataTable.Select("EmployeeId=" + employee["EmployeeId"]?.ToString());
                if (rows != null && rows.Length>0)
                {
                    foreach (var EmployeeLoan in rows)
                    {
                        Payroll.EmployeeLoanTransactionRow EmployeeLoanTraansactionDataRow = EmployeeLoanTransaction.NewEmployeeLoanTransactionRow();
                        EmployeeLoanTraansactionDataRow.EmployeeCode = EmployeeLoan["EmployeeCode"].ToString();
                        EmployeeLoanTraansactionDataRow.EmployeeName = EmployeeLoan["EmployeeName"].ToString();
                        EmployeeLoanTraansactionDataRow.DepartmentSName = EmployeeLoan["DepartmentSName"].ToString();
                        EmployeeLoanTraansactionDataRow.Grade = EmployeeLoan["Grade"].ToString();
                        EmployeeLoanTraansactionDataRow.Team = EmployeeLoan["Team"].ToString();
                        EmployeeLoanTraansactionDataRow.Location = EmployeeLoan["Location"].ToString();
                        EmployeeLoanTraansactionDataRow.CategorySName = EmployeeLoan["CategorySName"].ToString();
                        EmployeeLoanTraansactionDataRow.EmployementType = EmployeeLoan["EmployementType"].ToString();
                        EmployeeLoanTraansactionDataRow.Designation = EmployeeLoan["Designation"].ToString();
                        EmployeeLoanTraansactionDataRow.LoanName = EmployeeLoan["LoanName"].ToString();

                        // Takes the first detail row with the same EmployeeId and EmployeeLoanId;
                        // when none exists, the account number, issue date, amount and interest
                        // fields are left unset on the report row.
                        var EmployeeLoanDetailDataRow = EmployeeLoanDetailObj.Select("EmployeeId=" + employee["EmployeeId"]?.ToString() + " and EmployeeLoanId="+ EmployeeLoan["EmployeeLoanId"].ToString()).FirstOrDefault();
                        if (EmployeeLoanDetailDataRow != null)
                        {
                            EmployeeLoanTraansactionDataRow.LoanAccountNo = EmployeeLoanDetailDataRow["LoanAccountNo"].ToString();
                            EmployeeLoanTraansactionDataRow.LoanIssueDate =Convert.ToDateTime(EmployeeLoanDetailDataRow["LoanIssueDate"]).ToString("dd-MMM-yyyy");
                            EmployeeLoanTraansactionDataRow.LoanAmount = EmployeeLoanDetailDataRow["LoanAmount"].ToString();
                            EmployeeLoanTraansactionDataRow.InterestRateAmount = EmployeeLoanDetailDataRow["InterestRate"].ToString();
                        }

                        // Convert.ToDateTime throws on a DBNull value, so the recovery month and
                        // last modified columns must be filled on every transaction row.
                        EmployeeLoanTraansactionDataRow.RecoverMontYear = Convert.ToDateTime(EmployeeLoan["LoanRecoverMontYear"]).ToString("dd-MMM-yyyy");
                        EmployeeLoanTraansactionDataRow.AmountRecovered = EmployeeLoan["LoanAmountToRecover"].ToString();
                        EmployeeLoanTraansactionDataRow.LastModifiedDate =Convert.ToDateTime(EmployeeLoan["LastModifiedDate"]).ToString("dd-MMM-yyyy");

                      

                        EmployeeLoanTransaction.AddEmployeeLoanTransactionRow(EmployeeLoanTraansactionDataRow);
                    }
                }
              
                ProgressBarPercentaiction = ProgressBarPercentaiction + 1;
                // Percentage of employees processed: with 4 employees, after the third one the
                // counter is 3 and 3 / 4 * 100 gives 75. The counter is a double so the division
                // keeps its fraction before the cast to int.
                int calculatePercetaction = (int)((ProgressBarPercentaiction / EmployeeUniqueObjectUnique.Rows.Count) * 100);
                toolStripProgressBar_CalculateAtt.Value = calculatePercetaction;
                toolStripProgressBar_CalculateAtt.Increment(calculatePercetaction);
            }

            // "EmployeeLoanTransaction" is the data source name the report definition reads, and
            // the DefaultView of the filled table is bound to it.
            GlobalReportViewerClass.ReportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource("EmployeeLoanTransaction", EmployeeLoanTransaction.DefaultView);
            GlobalReportViewerClass.objReportParameter = new Microsoft.Reporting.WinForms.ReportParameter("RpGroupType", "Department Wise"); // To dispaly style of report need tpo pass a parameter
            // Each header text comes from an appSettings key; ConfigurationManager.AppSettings
            // returns null for a missing key, and that null becomes the parameter value.
            GlobalReportViewerClass.RpEmployeeHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpEmployeeHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"]);
            GlobalReportViewerClass.RpEmpCodeHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpEmpCodeHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
            GlobalReportViewerClass.RpEmpNameHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpEmpNameHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            GlobalReportViewerClass.RpCompanyHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpCompanyHeaderText", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]);
            GlobalReportViewerClass.RpDepartmentHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpDepartmentHeaderText", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);
            GlobalReportViewerClass.RpCategoryHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpCategoryHeaderText", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]);
            GlobalReportViewerClass.RpGradeHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpGradeHeaderText", System.Configuration.ConfigurationManager.AppSettings["GradeCustomText"]);
            GlobalReportViewerClass.RpTeamHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpTeamHeaderText", System.Configuration.ConfigurationManager.AppSettings["TeamCustomText"]);
            GlobalReportViewerClass.RpEmploymentTypeHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpEmploymentTypeHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
            GlobalReportViewerClass.RpDesignationHeaderText = new Microsoft.Reporting.WinForms.ReportParameter("RpDesignationHeaderText", System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"]);



            // The viewer is created without arguments, so everything it shows has to be in the
            // GlobalReportViewerClass members set above; ShowDialog blocks until it closes.
            frmReportViewer objfrmReportViewer = new frmReportViewer();
            objfrmReportViewer.ShowDialog();

        }

        /// <summary>
        /// Builds a filter clause from the checked filter groups and lets EmployeeDAL turn it into
        /// comma-separated employee and department id strings, returned at index 0 and 1.
        /// </summary>
        public String[] GetEmployeesIdsDepartmentIds()
        {
            String[] EmpIds_DeptIds_Index = new String[2];

            string SqlClause = "";
            string CustomEmpIds = "";
            string CustomDepartmentIds = "";
            string CustomDivisionIds = "";


            #region  Filter Employee

            if (MultipleEmployeeIds == "" || MultipleEmployeeIds == null)
            {
                if (chk_IsFilterEmployee.Checked == true)
                {
                    // Each employee condition ends with " and "; the closing " EmployeeId>0) and "
                    // absorbs the last one. With exact code A1 and category 3 the group reads "(
                    // EmployeeCode='A1' and  CategoryId=3 and  EmployeeId>0) and ".
                    SqlClause = "(";
                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        if (chk_IsExcat.Checked == true)
                        {

                            // Single quotes in typed text are doubled, as SQL string literals
                            // require, before the value is placed inside quotes.
                            SqlClause = SqlClause + " EmployeeCode='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
                        }
                        else
                        {
                            // Without Exact the code matches anywhere in the value, using like
                            // with % on both sides.
                            SqlClause = SqlClause + " EmployeeCode like '%" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "%' and ";
                        }
                    }
                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        SqlClause = SqlClause + " EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
                    }
                    // Convert.ToInt16 turns a null SelectedValue into 0, so no selection also
                    // means no category condition.
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        SqlClause = SqlClause + " CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
                    }
                    if (drp_Designation.Text != "All")
                    {
                        SqlClause = SqlClause + " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";
                    }
                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        SqlClause = SqlClause + " Location='" + drp_Location.SelectedValue?.ToString().Replace("'", "''") + "' and ";
                    }
                    if (drp_EmploymentType.Text != "All")
                    {
                        SqlClause = SqlClause + " EmployementType='" + drp_EmploymentType.Text.Replace("'", "''") + "' and ";
                    }

                    SqlClause = SqlClause + " EmployeeId>0) and ";
                }


                #endregion

                #region Filter Department

                if (chk_IsFilterDepartment.Checked == true)
                {
                    // Selected department ids are appended with a comma each and the list is
                    // closed with 0, so it is never empty: ids 2 and 5 give "DepartmentId in
                    // (2,5,0)", none selected gives "DepartmentId in (0)".
                    SqlClause = SqlClause + "DepartmentId in (";
                    for (int Index = 0; Index < lst_Departments.Items.Count; Index++)
                    {
                        if (lst_Departments.GetSelected(Index))
                        {
                            DataRowView DataRowView = (DataRowView)lst_Departments.Items[Index];
                            SqlClause = SqlClause + DataRowView["Id"].ToString() + ",";
                        }
                    }
                    SqlClause = SqlClause + "0) and ";
                }

                if (chk_filtercompany.Checked == true)
                {
                    // Same pattern as departments, closed with 0 for the company ids.
                    SqlClause = SqlClause + " CompanyId in (";
                    for (int Index = 0; Index < lst_Companies.Items.Count; Index++)
                    {
                        if (lst_Companies.GetSelected(Index))
                        {
                            DataRowView DataRowView = (DataRowView)lst_Companies.Items[Index];
                            SqlClause = SqlClause + DataRowView["Id"].ToString() + ",";
                        }
                    }
                    SqlClause = SqlClause + "0) and ";
                }

                // Every earlier branch ends in " and ", so this final condition completes the
                // clause, followed by ordering on StringCode and NumericCode.
                SqlClause = SqlClause + " EmployeeId>0 order by StringCode,NumericCode";
                #endregion

                //Getting Required Employee Ids And Department Ids

                EmployeeDAL employeeDAL = new EmployeeDAL();
                // The two strings are filled through ref parameters; a trailing comma is then
                // removed from each when present.
                employeeDAL.GetEmployeeIdsDepartmentIds(SqlClause, ref CustomEmpIds, ref CustomDepartmentIds);
                if (CustomDepartmentIds != "" && CustomDepartmentIds.EndsWith(",") == true)
                    CustomDepartmentIds = CustomDepartmentIds.Remove(CustomDepartmentIds.LastIndexOf(","));
                if (CustomEmpIds != "" && CustomEmpIds.EndsWith(",") == true)
                    CustomEmpIds = CustomEmpIds.Remove(CustomEmpIds.LastIndexOf(","));
                EmpIds_DeptIds_Index[0] = CustomEmpIds;
            EmpIds_DeptIds_Index[1] = CustomDepartmentIds;
            }
            else
            {
                // A preset employee list bypasses all filters; the department string returned with
                // it is a fixed list.
                EmpIds_DeptIds_Index[0] = MultipleEmployeeIds;
                EmpIds_DeptIds_Index[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }

            return EmpIds_DeptIds_Index;
        }

        private void chk_filtercompany_CheckedChanged(object sender, EventArgs e)
        {
            // Company ids are read only while this box is checked.
            lst_Companies.Enabled = chk_filtercompany.Checked;
        }
        #endregion

        private void lnk_CompanySelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The select and deselect links call one helper each, passing true or false.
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
        /// Sets every item's selection to the given value; the list box is MultiSimple, so all
        /// items can be selected at once.
        /// </summary>
        public void selectDeselectAllItems_Company(bool selectedValue)
        {

            for (int Index = 0; Index < lst_Companies.Items.Count; Index++)
            {
                lst_Companies.SetSelected(Index, selectedValue);
            }
        }

        /// <summary>
        /// Same loop as the company helper, applied to the department list.
        /// </summary>
        public void selectDeselectAllItems_Department(bool selectedValue)
        {
            for (int Index = 0; Index < lst_Departments.Items.Count; Index++)
            {
                lst_Departments.SetSelected(Index, selectedValue);
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs GenerateReport directly, without the NullifiesParameters step that the Generate
            // button performs first.
            GenerateReport();
        }
    }
}
