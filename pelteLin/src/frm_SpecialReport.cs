/*
 * Builds an attendance status report for a filtered set of employees over a date range and opens
 * it in a report viewer dialog. On load, the filter combo boxes are filled through the list data
 * layer, labels take their wording from application settings, and the dates default to the last
 * month. Generate resolves the current filters into a comma-separated employee id list through
 * GetEmployeesIdsDepartmentIds. It then checks the dates, optionally recalculates attendance for
 * the same filters, and reads the logs into objAttendanceLogsDataTable. Each log row is expanded
 * into status rows, which go to frmReportViewer sorted, with one header row and header-text
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using pelteLin.Reports;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using Microsoft.Reporting.WinForms;
using TorroTec;

namespace pelteLin
{
    /// <summary>
    /// Report form that collects filters and a date range, turns each attendance log into status
    /// rows and shows them in frmReportViewer.
    /// </summary>
    public class frm_SpecialReport : Form
    {
        /// <summary>
        /// Holds the logs fetched by the latest Generate click, ordered by employee and date. Each
        /// click replaces it, and only btn_Generate_Click reads it.
        /// </summary>
        DataTable objAttendanceLogsDataTable;
        /// <summary>
        /// Set by the caller before the form is shown. It serves as form title, message caption,
        /// header row value and viewer report name.
        /// </summary>
        public string ReportName;
        /// <summary>
        /// Only builds the controls. Lists, labels and dates are filled in the Load handler, so the
        /// caller can still set ReportName between construction and showing the form.
        /// </summary>
        public frm_SpecialReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs ReportName to be set before the form first loads, because it is copied into the
        /// title and the header label. The lists are filled before any filter can be used, since
        /// GetEmployeesIdsDepartmentIds reads their selected values.
        /// </summary>
        private void frm_SpecialReport_Load(object sender, EventArgs e)
        {
            // At this point the title and header still hold the designer text, so this first call
            // mainly relabels the filter labels and the filter check box.
            SetLableText();
          
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();
            Text = ReportName;
            lbl_ReportName.Text = ReportName;
            // The range ends today and starts one calendar month earlier. Opened on 15 March, it
            // runs from 15 February to 15 March.
            dtp_FromDate.Value = DateTime.Now.Date.AddMonths(-1);
            dtp_ToDate.Value = DateTime.Now.Date;
            // Runs again after the report name is set, so the custom wording also applies to the
            // title and the header label.
            SetLableText();
        }

        /// <summary>
        /// Every label is taken from the application settings at call time. The category and
        /// designation labels join the employee text and their own text with a space: "Staff" and
        /// "Group" give "Staff Group". A missing employee text leaves a leading space, as in "
        /// Group".
        /// </summary>
        private void SetLableText()
        {
            lbl_EmployeeCode.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_EmployeeName.Text= System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCategory.Text= System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"]+" "+ System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_EmployeeDesignation.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"] + " " + System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
           // With EmployeeCustomText "Staff" the check box reads "Filter Staff". A missing setting
           // leaves "Filter ".
           chk_IsFilterEmployee.Text = "Filter " + System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"];
            // The replacements run in sequence, so a custom employee text that contains "Company",
            // "Category" or "Department" is itself replaced by the later calls. A missing setting
            // gives null, which makes Replace remove the word.
            Text = Text.Replace("Employee", System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"]).Replace("Company", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]).Replace("Category", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]).Replace("Department", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);
            // Uses the same replacement chain as the title. ReportName "Employee Attendance" with
            // employee text "Staff" becomes "Staff Attendance".
            lbl_ReportName.Text = lbl_ReportName.Text.Replace("Employee", System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"]).Replace("Company", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]).Replace("Category", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]).Replace("Department", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);

        }
        /// <summary>
        /// Each load creates its own ListDAL, so no data layer object is shared between the lists.
        /// The lists differ only in their list name and target box, except location, which also
        /// passes a filter.
        /// </summary>
        private void LoadCompany()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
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
        private void LoadEmploymentType()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }
        private void LoadDesignation()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }
        private void LoadEmployeeLocation()
        {
            ListDAL objListDAL = new ListDAL();
            string lstrFilterCondition = "";

            // Admins, and users with no location list, see every location.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.LocationIds != "")
            {
                // LocationIds is inserted as it stands, so it must already be a comma-separated id
                // list. "3,5" gives " (LocationId in (3,5)) ".
                lstrFilterCondition = lstrFilterCondition + " (LocationId in (" + User.objSystemUser.LocationIds + ")) ";
            }
            objListDAL.GetItems_ComboBox("EmpLocation", drp_Location, lstrFilterCondition, true, false, "", false);
        }

        /// <summary>
        /// Every listed control follows the check box. In the designer only code, name, exact,
        /// category and designation start disabled, so company, department, location and employment
        /// type stay enabled until the box is first toggled.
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
            drp_Company.Enabled = chk_IsFilterEmployee.Checked;
            drp_Department.Enabled = chk_IsFilterEmployee.Checked;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The checks run in a fixed order and stop at the first failure. With no matching
        /// employees, the date checks are never reached. Recalculation and the log query run only
        /// after every check has passed.
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();
            // A new empty table is built on every click, so rows from an earlier run never reach
            // the viewer.
            Attendance.EmployeeGraphicalReportDataTable objEmployeeGraphicalReportDataTable = new Attendance.EmployeeGraphicalReportDataTable();
            // Only the employee id slot is used here. CalculateAttendance fetches the department
            // and config slots itself.
            string[] lstr = GetEmployeesIdsDepartmentIds();
            string lstrEmployeeIds = lstr[0];
            // An empty id list means no employee matched the filters, and nothing further runs.
            if (lstrEmployeeIds == "" || lstrEmployeeIds == null)
            {
                MessageBox.Show("No Employee exists", ReportName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (dtp_FromDate.Value.Date > dtp_ToDate.Value.Date)
            {
                MessageBox.Show("From Date should not be greater than To Date.", ReportName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (dtp_ToDate.Value.Date > DateTime.Now.Date)
            {
                MessageBox.Show("To Date should not be greater than Current Date.", ReportName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (CommonFunction.DateDiff(DateInterval.Day, dtp_FromDate.Value.Date, dtp_ToDate.Value.Date) > 31) 
            {
                MessageBox.Show("This report can be generated for maximum 31 days.", ReportName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Recalculation must finish before the logs are read, so the report shows the
            // recalculated figures.
            if (chk_IsRecalculateAttendance.Checked)
            {
                CalculateAttendance();
            }
            // Both end dates are included by between. The ordering clause is appended to the
            // condition text, so any further condition must go before it.
            string lstrCondition = @"AttendanceLogs.EmployeeId in(" + lstrEmployeeIds + ") and AttendanceDate between #" + dtp_FromDate.Value.ToString("yyyy-MM-dd") + "# and #" + dtp_ToDate.Value.ToString("yyyy-MM-dd") + " # order by AttendanceLogs.EmployeeId,AttendanceDate";
            // The returned table must hold every column read below, among them EmployeeCode,
            // StringCode, NumericCode, CompanySName, StatusCode, LateBy, EarlyBy and IsOnLeave.
            objAttendanceLogsDataTable = objDataGridDAL.getDataGridRecords("AttendanceLogs", lstrCondition, dtp_FromDate.Value.ToString("yyyy-MM-dd"), dtp_ToDate.Value.ToString("yyyy-MM-dd"),"");
            // An empty result stops here even after a recalculation, so the viewer never opens on
            // an empty log set.
            if (objAttendanceLogsDataTable.Rows.Count == 0)
            {
                MessageBox.Show("No Attendance logs exists", ReportName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The loop walks the requested id list, not the log rows. Employees with no logs in
            // the range simply yield no rows, and output comes in id-list order until the final
            // sort.
            foreach (string lstrEmployeeId in lstrEmployeeIds.Split(','))
            {
                // Skips empty entries so Select never receives a bare "EmployeeId=".
                if (lstrEmployeeId != "")
                {
                    // Filters the rows already fetched instead of querying again. The id goes into
                    // the filter expression unquoted, just as in the in( ) list of the query.
                    DataRow[] lobjDataRow = objAttendanceLogsDataTable.Select("EmployeeId=" + lstrEmployeeId);
                    for (int cnt = 0; cnt < lobjDataRow.Length; cnt++)
                    {
                        // Each log row is tested in five passes, one per status, and a row is
                        // added for every pass that matches. One day can therefore count under
                        // several statuses: status code "P" with LateBy 10 and EarlyBy 5 yields
                        // Late Coming, Early Going and Present rows. A pass that matches nothing
                        // leaves its new row unadded.
                        for (int i = 1; i <= 5; i++)
                        {
                            Attendance.EmployeeGraphicalReportRow objEmployeeGraphicalReportRow = objEmployeeGraphicalReportDataTable.NewEmployeeGraphicalReportRow();
                            // The descriptive columns are copied on every pass, so each added row
                            // is complete on its own whatever status it carries.
                            objEmployeeGraphicalReportRow.EmployeeCode = lobjDataRow[cnt]["EmployeeCode"].ToString();
                            objEmployeeGraphicalReportRow.StringCode = lobjDataRow[cnt]["StringCode"].ToString();
                            try
                            {
                                // A null or non-numeric NumericCode becomes 0, so the row is still
                                // added and sorts first within its StringCode.
                                objEmployeeGraphicalReportRow.NumericCode = Convert.ToInt64(lobjDataRow[cnt]["NumericCode"]);

                            }
                            catch (Exception)
                            {
                                objEmployeeGraphicalReportRow.NumericCode = 0;
                            }
                            objEmployeeGraphicalReportRow.EmployeeName = lobjDataRow[cnt]["EmployeeName"].ToString();
                            objEmployeeGraphicalReportRow.CompanyFName = lobjDataRow[cnt]["CompanyFName"].ToString();
                            objEmployeeGraphicalReportRow.CompanySName = lobjDataRow[cnt]["CompanySName"].ToString();
                            objEmployeeGraphicalReportRow.DepartmentSName = lobjDataRow[cnt]["DepartmentSName"].ToString();
                            // The logo is looked up by company short name in the "Company Logos"
                            // folder under the application directory. With base "C:\App\" and
                            // short name "ABC" the value is "File:\\C:\App\Company Logos\ABC.jpg".
                            objEmployeeGraphicalReportRow.CompanyLogo = "File:\\\\" + AppDomain.CurrentDomain.BaseDirectory + "Company Logos\\" + lobjDataRow[cnt]["CompanySName"].ToString() + ".jpg";

                            // Status codes are compared with exact, case-sensitive Equals. A code
                            // in a different case, such as "p", matches none of the lists.
                            String lstrStatusCode = lobjDataRow[cnt]["StatusCode"].ToString();
                            int LateBy = Convert.ToInt32(lobjDataRow[cnt]["LateBy"]);
                            int EarlyBy = Convert.ToInt32(lobjDataRow[cnt]["EarlyBy"]);
                            Boolean IsOnLeave = Convert.ToBoolean(lobjDataRow[cnt]["IsOnLeave"]);
                            //Absent
                            if (i == 1 && (lstrStatusCode.Equals("A") || lstrStatusCode.Equals("WOA") || lstrStatusCode.Equals("HOA") || lstrStatusCode.Equals("ALD") || lstrStatusCode.Equals("APLD") || lstrStatusCode.Equals("ACL")))
                            {
                                objEmployeeGraphicalReportRow.Status = "Absent";
                                objEmployeeGraphicalReportDataTable.AddEmployeeGraphicalReportRow(objEmployeeGraphicalReportRow);
                                continue;
                            }
                            //Leave
                            if (i == 2 && IsOnLeave)
                            {
                                objEmployeeGraphicalReportRow.Status = "Leave";
                                objEmployeeGraphicalReportDataTable.AddEmployeeGraphicalReportRow(objEmployeeGraphicalReportRow);
                                continue;
                            }
                            //LateComing
                            if (i == 3 && LateBy > 0)
                            {
                                objEmployeeGraphicalReportRow.Status = "Late Coming";
                                objEmployeeGraphicalReportDataTable.AddEmployeeGraphicalReportRow(objEmployeeGraphicalReportRow);
                                continue;
                            }
                            //EarlyGoing
                            if (i == 4 && EarlyBy > 0)
                            {
                                objEmployeeGraphicalReportRow.Status = "Early Going";
                                objEmployeeGraphicalReportDataTable.AddEmployeeGraphicalReportRow(objEmployeeGraphicalReportRow);
                                continue;
                            }
                            if (i == 5)
                            {
                                // Only P and WP count as present. A log with any other non-absent
                                // code and no leave, late or early adds no row at all.
                                if (lstrStatusCode.Equals("P") || lstrStatusCode.Equals("WP"))
                                {
                                    objEmployeeGraphicalReportRow.Status = "Present";
                                    objEmployeeGraphicalReportDataTable.AddEmployeeGraphicalReportRow(objEmployeeGraphicalReportRow);
                                }
                                continue;
                            }
                        }
                    }

                }
            }

            // The header table gets exactly one row, built after the loop. It carries the form's
            // report name, date range and login, and nothing taken from the logs.
            Attendance.ReportHeaderFooterDataTable objReportHeaderFooterDataTable = new Attendance.ReportHeaderFooterDataTable();
            Attendance.ReportHeaderFooterRow objReportHeaderFooterRow = objReportHeaderFooterDataTable.NewReportHeaderFooterRow();
            objReportHeaderFooterRow.ReportName = ReportName;
            // Both dates use the dd-MMM-yyyy pattern, the same custom format the pickers show.
            objReportHeaderFooterRow.ReportFromDate = dtp_FromDate.Value.ToString("dd-MMM-yyyy");
            objReportHeaderFooterRow.ReportToDate = dtp_ToDate.Value.ToString("dd-MMM-yyyy");
            objReportHeaderFooterRow.LoginName = User.objSystemUser.LoginName;
            objReportHeaderFooterDataTable.AddReportHeaderFooterRow(objReportHeaderFooterRow);
            // The viewer gets its report name through the initializer and everything else through
            // properties, all set before ShowDialog.
            frmReportViewer lfrm_ReportViewer = new frmReportViewer() { ReportName = ReportName };
            // Each parameter takes its value from the matching setting, so report headers follow
            // the same wording as the form labels. Grade and Team texts are passed too, although
            // this form has no filter for them.
            ReportParameter RpEmployeeHeaderText = new ReportParameter("RpEmployeeHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"]);
            lfrm_ReportViewer.RpEmployeeHeaderText = RpEmployeeHeaderText;
            ReportParameter RpEmpCodeHeaderText = new ReportParameter("RpEmpCodeHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
            lfrm_ReportViewer.RpEmpCodeHeaderText = RpEmpCodeHeaderText;
            ReportParameter RpEmpNameHeaderText = new ReportParameter("RpEmpNameHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            lfrm_ReportViewer.RpEmpNameHeaderText = RpEmpNameHeaderText;
            ReportParameter RpCompanyHeaderText = new ReportParameter("RpCompanyHeaderText", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]);
            lfrm_ReportViewer.RpCompanyHeaderText = RpCompanyHeaderText;
            ReportParameter RpDepartmentHeaderText = new ReportParameter("RpDepartmentHeaderText", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);
            lfrm_ReportViewer.RpDepartmentHeaderText = RpDepartmentHeaderText;
            ReportParameter RpCategoryHeaderText = new ReportParameter("RpCategoryHeaderText", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]);
            lfrm_ReportViewer.RpCategoryHeaderText = RpCategoryHeaderText;
            ReportParameter RpGradeHeaderText = new ReportParameter("RpGradeHeaderText", System.Configuration.ConfigurationManager.AppSettings["GradeCustomText"]);
            lfrm_ReportViewer.RpGradeHeaderText = RpGradeHeaderText;
            ReportParameter RpTeamHeaderText = new ReportParameter("RpTeamHeaderText", System.Configuration.ConfigurationManager.AppSettings["TeamCustomText"]);
            lfrm_ReportViewer.RpTeamHeaderText = RpTeamHeaderText;
            ReportParameter RpEmploymentTypeHeaderText = new ReportParameter("RpEmploymentTypeHeaderText", System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
            lfrm_ReportViewer.RpEmploymentTypeHeaderText = RpEmploymentTypeHeaderText;
            ReportParameter RpDesignationHeaderText = new ReportParameter("RpDesignationHeaderText", System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"]);
            lfrm_ReportViewer.RpDesignationHeaderText = RpDesignationHeaderText;
            // Rows reach the report sorted by StringCode, then NumericCode, whatever order the
            // employee loop produced.
            DataView dv =new DataView(objEmployeeGraphicalReportDataTable,"","StringCode,NumericCode", DataViewRowState.CurrentRows);
            // These data source names must match the dataset names in the report definition, or
            // the report receives no data.
            lfrm_ReportViewer.ReportDataSource1 = new ReportDataSource("EmployeeGraphicalReport", dv);
            lfrm_ReportViewer.ReportDataSource2 = new ReportDataSource("ReportHeaderFooter", objReportHeaderFooterDataTable);
            // ShowDialog blocks until the viewer closes. The filters remain as they were, so the
            // user can change them and generate again.
            lfrm_ReportViewer.ShowDialog();
            
        }

        /// <summary>
        /// Recalculates attendance one employee at a time over the chosen range and advances the
        /// status bar progress as ids are handled. btn_Generate_Click calls it before reading the
        /// logs, so the logs reflect the new figures.
        /// </summary>
        public void CalculateAttendance()
        {
            // The filters are read again here, so the employees recalculated are those matching
            // the form at this moment, the same set btn_Generate_Click uses.
            string[] lstr = GetEmployeesIdsDepartmentIds();
            string lstrEmployeeIds = lstr[0];
            string lstrSelectedDepartmentIds = lstr[1];
            string lstrConfigID = lstr[2];
            // Starting at 00:00 and ending at 23:59 makes the recalculation cover the whole of
            // both end days.
            string lstrSelectedFromDate=dtp_FromDate.Value.ToString("yyyy-MM-dd") + " 00:00";
            string lstrSelectedToDate=dtp_ToDate.Value.ToString("yyyy-MM-dd") + " 23:59";
            // One calculator is built for the whole range, department list and config id. It is
            // then asked once per employee with the same range strings.
            CalculateAttendance lclsCalculateAttendance = new CalculateAttendance(lstrSelectedFromDate,lstrSelectedToDate, lstrSelectedDepartmentIds, lstrEmployeeIds, "Desktop", lstrConfigID);
            // Reset to 0 so that progress left over from an earlier run does not show at the
            // start.
            toolStripProgressBar_CalculateAtt.Value = 0;
            double lintTemp = 0;
            foreach (string lstrEmpId in lstrEmployeeIds.Split(','))
            {
                DateTime ldtFromDate = Convert.ToDateTime(lstrSelectedFromDate);
                DateTime ldtToDate = Convert.ToDateTime(lstrSelectedToDate);
                // Empty entries are skipped but still counted in lintTemp. The count therefore
                // reaches the full number of split entries and the bar ends at 100.
                if(lstrEmpId!="")
                    lclsCalculateAttendance.CalculateEmployeeAttendance(lstrSelectedFromDate, lstrSelectedToDate, lstrEmpId, false);
                ldtFromDate = ldtFromDate.AddDays(1);
                lintTemp = lintTemp + 1;
                // lintTemp is a double, so the division is not truncated. The third of four ids
                // gives 75.
                int ldeProgess = (int)(lintTemp / lstrEmployeeIds.Split(',').Length * 100);
                toolStripProgressBar_CalculateAtt.Value = ldeProgess;
                toolStripProgressBar_CalculateAtt.Increment(ldeProgess);
            }

        }
        /// <summary>
        /// Returns employee ids, department ids and config id, in that order, for the current
        /// filters. Id lists are comma separated with no trailing comma.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {
            string[] lstr = new string[3];
            string lstrCondition = "";
            string lstrEmployeeIds = "";
            string lstrSelectedDepartmentIds = "";
            string lstrConfigID = "";

            // The code, name, category, designation, location and employment type clauses are
            // added only while the employee filter is checked.
            if (chk_IsFilterEmployee.Checked)
            {
                // The group opens with "(" and every clause ends in " and ", so the closing "
                // EmployeeId>0)" keeps it valid when no field is filled. Code E1 with Exact
                // checked gives "( EmployeeCode='E1' and  EmployeeId>0) and ".
                lstrCondition = @"(";
                // The trimmed text is both tested and used. Single quotes are doubled, so O'Neil
                // is written as O''Neil inside the literal.
                if (txt_EmployeeCode.Text.Trim() != "")
                {
                    // Exact needs the whole code to match. Otherwise the like pattern lets "E1"
                    // also match E10 and XE1.
                    if (chk_IsExcat.Checked)
                        lstrCondition = lstrCondition + " EmployeeCode='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
                    else
                        lstrCondition = lstrCondition + " EmployeeCode like '%" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "%' and ";
                }
                // The name filter is always a contains match and has no exact option.
                if (txt_EmployeeName.Text.Trim() != "")
                    lstrCondition = lstrCondition + " EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
                // The first entry of each list stands for All. Category and location are tested by
                // value 0, designation and employment type by the text "All".
                if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    lstrCondition = lstrCondition + " CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
                if (drp_Designation.Text != "All")
                    lstrCondition = lstrCondition + " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";
                // The location's selected value is compared as the string "0", the same test used
                // for the user location clause further down.
                if (drp_Location.SelectedValue.ToString() != "0")
                    lstrCondition = lstrCondition + " Location=" + drp_Location.SelectedValue + " and ";
                if (drp_EmploymentType.Text != "All")
                    lstrCondition = lstrCondition + " EmployementType='" + drp_EmploymentType.Text.Replace("'", "''") + "' and ";
                lstrCondition = lstrCondition + " EmployeeId>0) and ";
            }
            // The department and company filters apply even when the employee filter is off,
            // although their combo boxes are then disabled.
            if (drp_Department.SelectedIndex != 0)
            {
                // Listing 0 next to the chosen id also keeps rows whose DepartmentId is 0.
                lstrCondition = lstrCondition + "DepartmentId in (" + drp_Department.SelectedValue + ",0) and ";
            }
            // Index 0 is the first list entry. When it is selected, a non-admin user falls back to
            // their own company list through the next branch.
            if (drp_Company.SelectedIndex != 0)
            {
                // As with department, rows with CompanyId 0 also match.
                lstrCondition = lstrCondition + "(CompanyId in (" + drp_Company.SelectedValue + ",0)) and ";
            }
            else if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                lstrCondition = lstrCondition + " (CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
            }
            // Location "0" is the All entry. Non-admin users are then limited to their own
            // locations, whether or not the employee filter is on.
            if (drp_Location.SelectedValue.ToString() == "0" && !Convert.ToBoolean(User.objSystemUser.IsAdmin) && !(string.IsNullOrWhiteSpace(User.objSystemUser.LocationIds)))
            {
                lstrCondition = lstrCondition + " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
            }

            // Every clause ends in "and", so the last "and" is always the trailing connector, and
            // cutting there leaves a complete condition. An empty condition passes through
            // unchanged.
            if (lstrCondition != "" && lstrCondition.LastIndexOf("and") > 0)
                lstrCondition = lstrCondition.Remove(lstrCondition.LastIndexOf("and"));

            EmployeeDAL objEmployeeDAL = new EmployeeDAL();
            // The DAL fills the three lists by reference. Ids may come back with a trailing comma,
            // which is removed below: "12,15," becomes "12,15".
            objEmployeeDAL.GetEmployeeIdsDepartmentIds(lstrCondition, ref lstrEmployeeIds, ref lstrSelectedDepartmentIds, ref lstrConfigID, "");

            //Remove Last comma
            if (lstrSelectedDepartmentIds != "")
            {
                // Only a single trailing comma is removed: "4,7," becomes "4,7". A list without
                // one is kept as it is.
                if (lstrSelectedDepartmentIds.EndsWith(","))
                    lstrSelectedDepartmentIds = lstrSelectedDepartmentIds.Remove(lstrSelectedDepartmentIds.LastIndexOf(","));
            }
            if (lstrEmployeeIds != "")
            {
                if (lstrEmployeeIds.EndsWith(","))
                    lstrEmployeeIds = lstrEmployeeIds.Remove(lstrEmployeeIds.LastIndexOf(","));
            }
            // An employee with no match leaves slot 0 empty, which btn_Generate_Click treats as
            // "No Employee exists".
            lstr[0] = lstrEmployeeIds;
            lstr[1] = lstrSelectedDepartmentIds;
            lstr[2] = lstrConfigID;
            return lstr;
        }

        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only on an explicit dispose. The base Form then disposes its
        /// child controls.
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
        /// Creates and places all controls and wires the Load, CheckedChanged and two Click
        /// handlers. Layout is suspended while children are added and resumed at the end, and the
        /// form starts with the designer title that the Load handler later replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_ReportName = new System.Windows.Forms.Label();
            this.grp_Employee = new System.Windows.Forms.GroupBox();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.drp_EmploymentType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.drp_Location = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.lbl_EmployeeDesignation = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.lbl_EmployeeCategory = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.chk_IsExcat = new System.Windows.Forms.CheckBox();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.chk_IsFilterEmployee = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.chk_IsRecalculateAttendance = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar_CalculateAtt = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_ToDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_FromDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grp_Employee.SuspendLayout();
            this.panel2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.lbl_ReportName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(643, 47);
            this.panel1.TabIndex = 0;
            // 
            // lbl_ReportName
            // 
            this.lbl_ReportName.AutoSize = true;
            this.lbl_ReportName.Font = new System.Drawing.Font("Cambria", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ReportName.Location = new System.Drawing.Point(17, 15);
            this.lbl_ReportName.Name = "lbl_ReportName";
            this.lbl_ReportName.Size = new System.Drawing.Size(114, 16);
            this.lbl_ReportName.TabIndex = 0;
            this.lbl_ReportName.Text = "Graphical Report";
            // 
            // grp_Employee
            // 
            this.grp_Employee.Controls.Add(this.drp_Department);
            this.grp_Employee.Controls.Add(this.drp_EmploymentType);
            this.grp_Employee.Controls.Add(this.label14);
            this.grp_Employee.Controls.Add(this.lbl_EmploymentType);
            this.grp_Employee.Controls.Add(this.drp_Company);
            this.grp_Employee.Controls.Add(this.label13);
            this.grp_Employee.Controls.Add(this.drp_Location);
            this.grp_Employee.Controls.Add(this.label10);
            this.grp_Employee.Controls.Add(this.drp_Designation);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeDesignation);
            this.grp_Employee.Controls.Add(this.drp_Category);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeCategory);
            this.grp_Employee.Controls.Add(this.txt_EmployeeName);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeName);
            this.grp_Employee.Controls.Add(this.chk_IsExcat);
            this.grp_Employee.Controls.Add(this.txt_EmployeeCode);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeCode);
            this.grp_Employee.Controls.Add(this.chk_IsFilterEmployee);
            this.grp_Employee.Location = new System.Drawing.Point(7, 95);
            this.grp_Employee.Name = "grp_Employee";
            this.grp_Employee.Size = new System.Drawing.Size(620, 164);
            this.grp_Employee.TabIndex = 7;
            this.grp_Employee.TabStop = false;
            this.grp_Employee.Text = "                             ";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(439, 57);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(163, 22);
            this.drp_Department.TabIndex = 51;
            // 
            // drp_EmploymentType
            // 
            this.drp_EmploymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmploymentType.FormattingEnabled = true;
            this.drp_EmploymentType.Location = new System.Drawing.Point(438, 120);
            this.drp_EmploymentType.Name = "drp_EmploymentType";
            this.drp_EmploymentType.Size = new System.Drawing.Size(172, 22);
            this.drp_EmploymentType.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(363, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 50;
            this.label14.Text = "Department";
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(317, 123);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(114, 14);
            this.lbl_EmploymentType.TabIndex = 12;
            this.lbl_EmploymentType.Text = "Employeement Type";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(438, 26);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(163, 22);
            this.drp_Company.TabIndex = 49;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(373, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 14);
            this.label13.TabIndex = 48;
            this.label13.Text = "Company";
            // 
            // drp_Location
            // 
            this.drp_Location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Location.FormattingEnabled = true;
            this.drp_Location.Location = new System.Drawing.Point(438, 88);
            this.drp_Location.Name = "drp_Location";
            this.drp_Location.Size = new System.Drawing.Size(172, 22);
            this.drp_Location.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(328, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 14);
            this.label10.TabIndex = 10;
            this.label10.Text = "Employee Location";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.Enabled = false;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(139, 125);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(172, 22);
            this.drp_Designation.TabIndex = 9;
            // 
            // lbl_EmployeeDesignation
            // 
            this.lbl_EmployeeDesignation.AutoSize = true;
            this.lbl_EmployeeDesignation.Location = new System.Drawing.Point(5, 127);
            this.lbl_EmployeeDesignation.Name = "lbl_EmployeeDesignation";
            this.lbl_EmployeeDesignation.Size = new System.Drawing.Size(122, 14);
            this.lbl_EmployeeDesignation.TabIndex = 8;
            this.lbl_EmployeeDesignation.Text = "Employee Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.Enabled = false;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(139, 92);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(172, 22);
            this.drp_Category.TabIndex = 7;
            // 
            // lbl_EmployeeCategory
            // 
            this.lbl_EmployeeCategory.AutoSize = true;
            this.lbl_EmployeeCategory.Location = new System.Drawing.Point(21, 96);
            this.lbl_EmployeeCategory.Name = "lbl_EmployeeCategory";
            this.lbl_EmployeeCategory.Size = new System.Drawing.Size(107, 14);
            this.lbl_EmployeeCategory.TabIndex = 6;
            this.lbl_EmployeeCategory.Text = "Employee Category";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Enabled = false;
            this.txt_EmployeeName.Location = new System.Drawing.Point(139, 62);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(172, 22);
            this.txt_EmployeeName.TabIndex = 5;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(37, 63);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(91, 14);
            this.lbl_EmployeeName.TabIndex = 4;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // chk_IsExcat
            // 
            this.chk_IsExcat.AutoSize = true;
            this.chk_IsExcat.Enabled = false;
            this.chk_IsExcat.Location = new System.Drawing.Point(250, 30);
            this.chk_IsExcat.Name = "chk_IsExcat";
            this.chk_IsExcat.Size = new System.Drawing.Size(54, 18);
            this.chk_IsExcat.TabIndex = 3;
            this.chk_IsExcat.Text = "Exact";
            this.chk_IsExcat.UseVisualStyleBackColor = true;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Enabled = false;
            this.txt_EmployeeCode.Location = new System.Drawing.Point(139, 30);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(107, 22);
            this.txt_EmployeeCode.TabIndex = 2;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(41, 34);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(87, 14);
            this.lbl_EmployeeCode.TabIndex = 1;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // chk_IsFilterEmployee
            // 
            this.chk_IsFilterEmployee.AutoSize = true;
            this.chk_IsFilterEmployee.Location = new System.Drawing.Point(14, -1);
            this.chk_IsFilterEmployee.Name = "chk_IsFilterEmployee";
            this.chk_IsFilterEmployee.Size = new System.Drawing.Size(107, 18);
            this.chk_IsFilterEmployee.TabIndex = 0;
            this.chk_IsFilterEmployee.Text = "Filter Employee";
            this.chk_IsFilterEmployee.UseVisualStyleBackColor = true;
            this.chk_IsFilterEmployee.CheckedChanged += new System.EventHandler(this.chk_IsFilterEmployee_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2.Controls.Add(this.btn_Close);
            this.panel2.Controls.Add(this.btn_Generate);
            this.panel2.Controls.Add(this.chk_IsRecalculateAttendance);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 271);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(643, 38);
            this.panel2.TabIndex = 22;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(485, 9);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(87, 24);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new System.Drawing.Point(393, 9);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new System.Drawing.Size(87, 24);
            this.btn_Generate.TabIndex = 1;
            this.btn_Generate.Text = "Generate";
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // chk_IsRecalculateAttendance
            // 
            this.chk_IsRecalculateAttendance.AutoSize = true;
            this.chk_IsRecalculateAttendance.Location = new System.Drawing.Point(15, 15);
            this.chk_IsRecalculateAttendance.Name = "chk_IsRecalculateAttendance";
            this.chk_IsRecalculateAttendance.Size = new System.Drawing.Size(146, 18);
            this.chk_IsRecalculateAttendance.TabIndex = 0;
            this.chk_IsRecalculateAttendance.Text = "Recalculate Attendance";
            this.chk_IsRecalculateAttendance.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar_CalculateAtt,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 309);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(643, 25);
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar_CalculateAtt
            // 
            this.toolStripProgressBar_CalculateAtt.Name = "toolStripProgressBar_CalculateAtt";
            this.toolStripProgressBar_CalculateAtt.Size = new System.Drawing.Size(233, 19);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 20);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtp_ToDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtp_FromDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(6, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(621, 45);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // dtp_ToDate
            // 
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new System.Drawing.Point(281, 15);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new System.Drawing.Size(124, 22);
            this.dtp_ToDate.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(229, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "To Date";
            // 
            // dtp_FromDate
            // 
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new System.Drawing.Point(75, 15);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(130, 22);
            this.dtp_FromDate.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "From Date";
            // 
            // frm_SpecialReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(643, 334);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.grp_Employee);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_SpecialReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graphical Report";
            this.Load += new System.EventHandler(this.frm_SpecialReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_Employee.ResumeLayout(false);
            this.grp_Employee.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows ReportName after the load handler, with the custom wording applied by the second
        /// SetLableText call.
        /// </summary>
        private System.Windows.Forms.Label lbl_ReportName;
        private System.Windows.Forms.GroupBox grp_Employee;
        /// <summary>
        /// Its checked state decides whether GetEmployeesIdsDepartmentIds adds the employee-level
        /// clauses. It also enables or disables the filter controls.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_IsFilterEmployee;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        /// <summary>
        /// Affects only the employee code clause, switching it between an equals test and a
        /// contains match.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_IsExcat;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeCategory;
        private System.Windows.Forms.ComboBox drp_Category;
        private System.Windows.Forms.ComboBox drp_Designation;
        private System.Windows.Forms.Label lbl_EmployeeDesignation;
        private System.Windows.Forms.ComboBox drp_EmploymentType;
        private System.Windows.Forms.Label lbl_EmploymentType;
        /// <summary>
        /// Its selected value is read in two places: as a filter when the employee filter is on,
        /// and as the All test for the user's own locations.
        /// </summary>
        private System.Windows.Forms.ComboBox drp_Location;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Generate;
        /// <summary>
        /// Read once per Generate click, after validation and before the logs are queried.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_IsRecalculateAttendance;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Set only by CalculateAttendance, which resets it to 0 and raises it per employee id.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_CalculateAtt;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtp_ToDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtp_FromDate;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Any selection other than the first entry adds a department clause, whether or not the
        /// employee filter is checked.
        /// </summary>
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Any selection other than the first entry overrides the user's own company list in the
        /// condition.
        /// </summary>
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label label13;
    }
}
