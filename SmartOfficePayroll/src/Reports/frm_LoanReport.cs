/*
 * Builds the loan summary report from a filter dialog. On load, the company and department lists
 * and the category, designation, location and employment-type combos are filled, and the date
 * range is set. Generate first clears the report header parameters on GlobalReportViewerClass. It
 * then turns the ticked filters into a WHERE-clause string, which EmployeeDAL resolves to a comma
 * list of employee ids. RepotManagement returns loan detail rows and recovery rows for those ids,
 * which are merged into one Payroll.EmployeeLoan row per loan with paid totals and a closing
 * balance. Finally the data source and header parameters are placed on GlobalReportViewerClass and
 * frmReportViewer is shown modally.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TorroTec;
using TorroTec.DataAccessLayer;
using pelteLin_Library.Data_Access_Layler;
using System.Linq;

namespace SmartOfficePayroll.Reports
{
    public partial class frm_LoanReport : Form
    {
        public frm_LoanReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When non-empty, GetEmployeesIdsDepartmentIds returns this list as it stands and skips
        /// every filter control on the form.
        /// </summary>
        string MultipleEmployeeIds = "";
        public string ReportType = "";
        private DataTable objAttendanceLogsDataTable;

        private void frm_MonthlyAttendance_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // Each Load helper asks ListDAL for a named list and binds it into one control. They
            // must run before Generate, because GetEmployeesIdsDepartmentIds reads the selected
            // values and items of these controls.
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();

            dtp_ToDate.Value = dtp_FromDate.Value.AddDays(30);
            // The default range runs from the first day of the current month to today. The date
            // string is built as year-month-1 and parsed.
            dtp_FromDate.Value = DateTime.Parse(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + "1");
            dtp_ToDate.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// GetEmployeesIdsDepartmentIds casts each item of lst_Companies and lst_Departments to
        /// DataRowView and reads its "Id" column, so these lists must stay bound to rows that have
        /// that column.
        /// </summary>
        private void LoadCompany()
        {

            ListDAL _objListDAL = new ListDAL();
            _objListDAL.GetItems_ListBox("Company", lst_Companies, false, "");
        }
        private void LoadDepartment()
        {

            ListDAL _objListDAL = new ListDAL();
            _objListDAL.GetItems_ListBox("Department", lst_Departments, false, "");
        }

        /// <summary>
        /// Filling this combo lets the Category filter use a SelectedValue of 0 to mean no category
        /// condition.
        /// </summary>
        private void LoadCategory()
        {

            ListDAL _objListDAL = new ListDAL();
            _objListDAL.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }

        private void LoadEmployeeLocation()
        {
            ListDAL _objListDAL = new ListDAL();
            _objListDAL.GetItems_ComboBox("Location", drp_Location, "", true, false, "", false);
        }

        private void LoadEmploymentType()
        {

            ListDAL _objListDAL = new ListDAL();
            _objListDAL.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }

        private void LoadDesignation()
        {

            ListDAL _objListDAL = new ListDAL();
            _objListDAL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }

        /// <summary>
        /// One checkbox turns the whole employee filter group on or off. The designer starts these
        /// controls disabled to match an unticked box.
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
        /// The department list is read only while this box is ticked, so disabling the list keeps
        /// the UI in step with what the query uses.
        /// </summary>
        private void chk_IsFilterDepartment_CheckedChanged(object sender, EventArgs e)
        {
            lst_Departments.Enabled = chk_IsFilterDepartment.Checked;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_Generate_Click(object sender, EventArgs e)
        {
            NullifiesParameters();
            GenerateReport();
        }
        /// <summary>
        /// Every header parameter is set back to null before a new run. RpPercentageText,
        /// RpFromMonth and RpToMonth are not set again in GenerateReport, so they stay null for
        /// this report.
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
        private void GenerateReport()
        {
            // Only element 0, the employee ids, is used here; the department ids are ignored. The
            // trailing comma is trimmed again because the MultipleEmployeeIds path returns the
            // list untrimmed.
            string EmployeeIds = this.GetEmployeesIdsDepartmentIds()[0];
            if (EmployeeIds.EndsWith(","))
            {
                EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(','));
            }
            if ((EmployeeIds == "") || (EmployeeIds == null))
            {
                MessageBox.Show("No Employee exists", "Loan Summary Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Dates are compared without their time part, so a single-day range such as From = To
            // is accepted.
            if (dtp_FromDate.Value.Date > dtp_ToDate.Value.Date)
            {
                MessageBox.Show("From Date should not be greater than To Date.", "Loan Summary Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            GlobalReportViewerClass.ReportName = "LoanSummaryReport";
            // Both dates go to the query as yyyy-MM-dd text, and the ordering clause is passed as
            // a string suffix.
            DataSet ds = new RepotManagement().LoanSummaryReport(EmployeeIds, dtp_FromDate.Value.ToString("yyyy-MM-dd"), dtp_ToDate.Value.ToString("yyyy-MM-dd"), " order by stringCode,NumericCode");

            Payroll.EmployeeLoanDataTable dt = new Payroll.EmployeeLoanDataTable();
            // Table 0 holds one row per employee loan with the detail columns copied below. Table
            // 1 holds recovery rows keyed by EmployeeId and LoanId, each carrying AmountRecovered.
            DataTable dt1 = ds.Tables[0];
            DataTable dtLoanAmount = ds.Tables[1];
            DataTable dt2 = new DataTable();
            // CopyToDataTable throws on an empty sequence, so this guard leaves dt2 as an empty
            // table when nothing was recovered. In that case the loop does nothing and the report
            // is empty.
            if (dtLoanAmount.Rows.Count > 0)
            {
                // Keeps the first recovery row for each distinct EmployeeId. The loop therefore
                // visits each employee once, and only employees with at least one recovery row in
                // table 1 appear in the report.
                dt2 = dtLoanAmount.Select().GroupBy(objDataRow => objDataRow["EmployeeId"]).Select(x => x.First()).CopyToDataTable();

            }
            toolStripProgressBar_CalculateAtt.Value = 0;
            double Processed = 0;
            foreach (DataRow dr in dt2.Rows)
            {
                // The filter expression is EmployeeId=<id> with a numeric id, giving every loan
                // row for this employee from table 0.
                DataRow[] dr1 = dt1.Select("EmployeeId=" + dr["EmployeeId"].ToString());
                if (dr1 != null)
                {
                    if (dr1.Length > 0)
                    {
                        foreach (DataRow emp in dr1)
                        {
                            Payroll.EmployeeLoanRow row1 = dt.NewEmployeeLoanRow();
                            row1.EmployeeCode = emp["EmployeeCode"].ToString();
                            row1.EmployeeName = emp["EmployeeName"].ToString();
                            row1.DepartmentSName = emp["DepartmentSName"].ToString();
                            row1.Grade = emp["Grade"].ToString();
                            row1.Team = emp["Team"].ToString();
                            row1.Location = emp["Location"].ToString();
                            row1.CategorySName = emp["CategorySName"].ToString();
                            row1.EmployementType = emp["EmployementType"].ToString();
                            row1.Designation = emp["Designation"].ToString();
                            row1.LoanAccountNo = emp["LoanAccountNo"].ToString();
                            row1.LoanName = emp["LoanName"].ToString();
                            row1.LoanIssueDate = emp["LoanIssueDate"].ToString();
                            row1.LoanAmount = emp["LoanAmount"].ToString();
                            row1.InterestRateAmount = emp["InterestRate"].ToString();
                            row1.RecoverFrom = emp["RecoverFrom"].ToString();
                            row1.IsRecoverable = emp["IsRecoverable"].ToString();
                            row1.LumpSumAmount = emp["LumpSumAmount"].ToString();
                            row1.NoOfInstallement = emp["NoOfInstallement"].ToString();
                            row1.Remarks = emp["Remarks"].ToString();
                            // Narrows the recovery rows to this employee and this loan, so each
                            // loan is totalled separately.
                            DataRow[] dr2 = dtLoanAmount.Select("EmployeeId=" + dr["EmployeeId"].ToString() + " and LoanId=" + emp["LoanId"]);
                            double sum = 0;
                            double totalinstallment = 0;
                            double singleinstallment = 0;
                            double ClosingBalance = 0;
                            // The sum and count cover all matching recovery rows.
                            // singleinstallment ends as the AmountRecovered of the last row that
                            // Select returns.
                            foreach (DataRow dr3 in dr2)
                            {
                                singleinstallment = Convert.ToDouble(dr3["AmountRecovered"]);
                                sum = sum + Convert.ToDouble(dr3["AmountRecovered"]);
                                totalinstallment++;
                            }// end for each
                            // Example: NoOfInstallement 12 and four recovery rows of 500 give sum
                            // 2000 and count 4. The closing balance is then (12 - 4) * 500 = 4000.
                            // NoOfInstallement is converted to Int16, so that text must parse as a
                            // small whole number.
                            ClosingBalance = (Convert.ToInt16(row1.NoOfInstallement)- totalinstallment) * singleinstallment;
                            row1.TotalAmountPaid = sum.ToString();
                            row1.TotalInstallmentPaid = totalinstallment.ToString();
                            row1.InstallmentAmount = singleinstallment.ToString();
                            row1.ClosingBalance = ClosingBalance.ToString();
                            dt.AddEmployeeLoanRow(row1);
                        }// loan id
                    }
                }
                Processed++;
                // Percentage of employees processed. With 4 employees the value becomes 25, 50, 75
                // and then 100.
                int pgBarValue = (int)(((Processed) / (dt2.Rows.Count)) * 100);
                toolStripProgressBar_CalculateAtt.Value = pgBarValue;
                toolStripProgressBar_CalculateAtt.Increment(pgBarValue);
            }
            // The name EmployeeLoan is the data source name that the report definition binds to,
            // and dt.DefaultView supplies the merged rows.
            GlobalReportViewerClass.ReportDataSource1 = new ReportDataSource("EmployeeLoan", dt.DefaultView);
            GlobalReportViewerClass.objReportParameter = new ReportParameter("RpGroupType", "Department Wise");
            frmReportViewer objfrmReportViewer = new frmReportViewer();
            // Each header caption comes from an AppSettings key. A missing key yields a null value
            // for that parameter.
            GlobalReportViewerClass.RpEmployeeHeaderText = new ReportParameter("RpEmployeeHeaderText", ConfigurationManager.AppSettings["EmployeeCustomText"]);
            GlobalReportViewerClass.RpEmpCodeHeaderText = new ReportParameter("RpEmpCodeHeaderText", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
            GlobalReportViewerClass.RpEmpNameHeaderText = new ReportParameter("RpEmpNameHeaderText", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            GlobalReportViewerClass.RpCompanyHeaderText = new ReportParameter("RpCompanyHeaderText", ConfigurationManager.AppSettings["CompanyCustomText"]);
            GlobalReportViewerClass.RpDepartmentHeaderText = new ReportParameter("RpDepartmentHeaderText", ConfigurationManager.AppSettings["DepartmentCustomText"]);
            GlobalReportViewerClass.RpCategoryHeaderText = new ReportParameter("RpCategoryHeaderText", ConfigurationManager.AppSettings["CategoryCustomText"]);
            GlobalReportViewerClass.RpGradeHeaderText = new ReportParameter("RpGradeHeaderText", ConfigurationManager.AppSettings["GradeCustomText"]);
            GlobalReportViewerClass.RpTeamHeaderText = new ReportParameter("RpTeamHeaderText", ConfigurationManager.AppSettings["TeamCustomText"]);
            GlobalReportViewerClass.RpEmploymentTypeHeaderText = new ReportParameter("RpEmploymentTypeHeaderText", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
            GlobalReportViewerClass.RpDesignationHeaderText = new ReportParameter("RpDesignationHeaderText", ConfigurationManager.AppSettings["DesignationCustomText"]);
            // Shown modally, so this form waits until the viewer closes.
            objfrmReportViewer.ShowDialog();
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted literal. For example,
        /// O'Neil becomes O''Neil, and null becomes an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns a two-element array: [0] is a comma list of employee ids and [1] is a comma list
        /// of department ids. On the filter path, both come from EmployeeDAL with any trailing
        /// comma removed.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {
            string[] EmployeeIdDepartmentId = new string[2];
            string strWhere = "";
            string EmployeeIds = "";
            string DepartmentIds = "";

            if ((MultipleEmployeeIds == "") || (MultipleEmployeeIds == null))
            {
                if (chk_IsFilterEmployee.Checked)
                {
                    // Each employee condition ends in " and ". The closing " EmployeeId>0)" takes
                    // up the last one, so the group stays valid even when no field adds a
                    // condition.
                    strWhere = "(";
                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        // Exact matches the code as a whole; otherwise the code is matched
                        // anywhere inside EmployeeCode with a LIKE pattern.
                        if (chk_IsExcat.Checked)
                        {
                            strWhere = strWhere + " EmployeeCode='" + EscapeSqlText(txt_EmployeeCode.Text.Trim()) + "' and ";
                        }
                        else
                        {
                            strWhere = strWhere + " EmployeeCode like '%" + EscapeSqlText(txt_EmployeeCode.Text.Trim()) + "%' and ";
                        }
                    }

                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        strWhere = strWhere + " EmployeeName like '%" + EscapeSqlText(txt_EmployeeName.Text.Trim()) + "%' and ";
                    }
                    // Category is matched by id. Designation and employment type are compared by
                    // their display text against "All". Location is compared by SelectedValue
                    // against "0" and matched as quoted text.
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        strWhere = strWhere + " CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
                    }
                    if (drp_Designation.Text != "All")
                    {
                        strWhere = strWhere + " Designation='" + EscapeSqlText(drp_Designation.Text) + "' and ";
                    }
                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        strWhere = strWhere + " Location='" + EscapeSqlText(drp_Location.SelectedValue.ToString()) + "' and ";
                    }
                    if (drp_EmploymentType.Text != "All")
                    {
                        strWhere = strWhere + " EmployementType='" + EscapeSqlText(drp_EmploymentType.Text) + "' and ";
                    }
                    strWhere = strWhere + " EmployeeId>0) and ";

                }
                if (chk_IsFilterDepartment.Checked)
                {
                    // The closing 0 takes up the trailing comma and keeps the IN list non-empty.
                    // Selecting departments 3 and 7 gives "DepartmentId in (3,7,0) and ", while
                    // selecting none gives "DepartmentId in (0) and ".
                    strWhere = strWhere + "DepartmentId in (";
                    for (int i = 0; i < lst_Departments.Items.Count; i++)
                    {
                        if (lst_Departments.GetSelected(i) == true)
                        {
                            DataRowView dr = (DataRowView)lst_Departments.Items[i];
                            strWhere = strWhere + dr["Id"].ToString() + ",";
                        }
                    }
                    strWhere = strWhere + "0) and ";
                }
                if (chk_filtercompany.Checked)
                {
                    strWhere = strWhere + " CompanyId in (";
                    for (int i = 0; i < lst_Companies.Items.Count; i++)
                    {
                        if (lst_Companies.GetSelected(i) == true)
                        {
                            DataRowView dr = (DataRowView)lst_Companies.Items[i];
                            strWhere = strWhere + dr["Id"].ToString() + ",";
                        }
                    }
                    strWhere = strWhere + "0) and ";
                }
                // Ends the chain of " and " conditions. With no box ticked, the whole clause is
                // just " EmployeeId>0 order by StringCode,NumericCode".
                strWhere = strWhere + " EmployeeId>0 order by StringCode,NumericCode";
                EmployeeDAL objEmployeeDAL = new EmployeeDAL();
                // EmployeeDAL fills both lists through the ref arguments.
                objEmployeeDAL.GetEmployeeIdsDepartmentIds(strWhere, ref EmployeeIds, ref DepartmentIds);

                if (DepartmentIds != "")
                {
                    if (DepartmentIds.EndsWith(","))
                    {
                        DepartmentIds = DepartmentIds.Remove(DepartmentIds.LastIndexOf(","));
                    }
                }
                if (EmployeeIds != "")
                {
                    if (EmployeeIds.EndsWith(","))
                    {
                        EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(","));
                    }
                }

                EmployeeIdDepartmentId[0] = EmployeeIds;
                EmployeeIdDepartmentId[1] = DepartmentIds;
            }
            else
            {
                EmployeeIdDepartmentId[0] = MultipleEmployeeIds;
                // On this path the department ids are a fixed list of 1 to 30 rather than a
                // lookup.
                EmployeeIdDepartmentId[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }
            return EmployeeIdDepartmentId;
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
        /// Sets the selection of every index to the given value. An empty list leaves nothing to
        /// change.
        /// </summary>
        public void selectDeselectAllItems_Company(bool selectedValue)
        {
            //This function provides function to Select or Deselect all values in listbox items collection on the basis passed argument
            for (int i = 0; i < lst_Companies.Items.Count; i++)
            {
                lst_Companies.SetSelected(i, selectedValue);
            }
        }

        /// <summary>
        /// Works the same way as the company version but on lst_Departments. Each SetSelected
        /// changes one row, so the loop covers the whole list.
        /// </summary>
        public void selectDeselectAllItems_Department(bool selectedValue)
        {
            //This function provides function to Select or Deselect all values in listbox items collection on the basis passed argument
            for (int i = 0; i < lst_Departments.Items.Count; i++)
            {
                lst_Departments.SetSelected(i, selectedValue);
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            GenerateReport();
        }
    }
}
