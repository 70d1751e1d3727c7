/*
 * Builds a shift-roster attendance report over a date range of at most 31 days, and can send a
 * text message to employees whose attendance in a shift is at or below a chosen percentage. The
 * filter controls are turned into one filter string by GetEmployeesIdsDepartmentIdsforMultishift.
 * The comma-separated employee ids it returns drive an optional recalculation, the log query and
 * the per-group tally in LoadShiftRosterWiseDailyAttendanceDatatable. That tally fills the table
 * shown by frmReportViewer and, as a side effect, the form-level objSendSMSDatatable of flagged
 * employees. btn_SendSMS_Click reads that table, building it first if no report was generated, and
 * SendSMS fills a configured URL template and logs each reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using pelteLin_Library;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;

using pelteLin.Reports;
using TorroTec;

namespace pelteLin
{
    public partial class frm_ShiftRosterWiseMultiShiftReport : Form
    {
        /// <summary>
        /// Rows of employees with at least one shift at or below the threshold, holding code, name,
        /// contact number and a comma list of shift codes. It stays null until Generate or Send
        /// first runs, and btn_SendSMS_Click uses that null to decide whether it must build the
        /// data itself.
        /// </summary>
        DataTable objSendSMSDatatable = null;
        /// <summary>
        /// Recreated on every SendSMS call and used there to log each send attempt.
        /// </summary>
        MessageLogDAL objMessageLogManagement;
        public string ReportType = "";

        public frm_ShiftRosterWiseMultiShiftReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Labels are set and every list and combo is filled before the dates are set, so the
        /// filter controls hold data before the user can enable them.
        /// </summary>
        private void frm_DailyAttendanceMultiShift_Load(object sender, EventArgs e)
        {
            SetLableText();
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();

            // The last two assignments decide the starting range: from the first day of the
            // current month to today.
            dtp_ToDate.Value = dtp_FromDate.Value.AddDays(30);
            dtp_FromDate.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-1");
            dtp_ToDate.Value = DateTime.Now.Date;
        }


        private void SetLableText()
        {
            // Each label takes its text from an AppSettings key, so the wording can be changed in
            // the configuration file without recompiling. A missing key gives null, which string
            // concatenation treats as empty.
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCategory.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " " + ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_EmployeeDesignation.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " " + ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
           
            chk_filtercompany.Text = "Filter " + ConfigurationManager.AppSettings["CompanyCustomText"];
            chk_IsFilterDepartment.Text = "Filter " + ConfigurationManager.AppSettings["DepartmentCustomText"];
            chk_IsFilterEmployee.Text = "Filter " + ConfigurationManager.AppSettings["EmployeeCustomText"];
            lbl_Location.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " Location";
         
        }

        /// <summary>
        /// Fills the company list box. Each item is read later as a DataRowView with an "Id" column
        /// when the company filter is built.
        /// </summary>
        private void LoadCompany()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ListBox("Company", lst_Companies, false, "");
        }

        /// <summary>
        /// Fills the department list box, whose items are likewise read as DataRowView rows with an
        /// "Id" column.
        /// </summary>
        private void LoadDepartment()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ListBox("Department", lst_Departments, false, "");
        }

        /// <summary>
        /// The combo fillers pass true in the fourth argument. The filter builder treats a selected
        /// value of 0, or the text "All", as no filter for these combos.
        /// </summary>
        private void LoadCategory()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }

        private void LoadEmployeeLocation()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("Location", drp_Location, "", true, false, "", false);
        }

        private void LoadEmploymentType()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }

        private void LoadDesignation()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }

      
        /// <summary>
        /// Employee filter controls are enabled only while the employee filter box is ticked. The
        /// filter builder reads their values only in that case as well.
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

        private void chk_IsFilterDepartment_CheckedChanged(object sender, EventArgs e)
        {
            lst_Departments.Enabled = chk_IsFilterDepartment.Checked;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region ShiftRosterDailyAttendance

        /// <summary>
        /// Checks run in this order: at least one matching employee, From not after To, To not
        /// after today, and a span of at most 31 days. Only then are attendance recalculated and
        /// the report built.
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            DataGridDAL objDataGridDAL = new DataGridDAL();
            // Element 0 of the returned array is the comma-separated list of employee ids that
            // match the current filters.
            string MultishiftEmployeeIds = GetEmployeesIdsDepartmentIdsforMultishift()[0];
            if (MultishiftEmployeeIds.EndsWith(","))
                MultishiftEmployeeIds = MultishiftEmployeeIds.Remove(MultishiftEmployeeIds.LastIndexOf(','));

            // An empty id list means no employee matched the filters, and nothing more is done.
            if (MultishiftEmployeeIds == "" || MultishiftEmployeeIds == null)
            {
                MessageBox.Show("No Employee exists", "Daily Attendance Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (dtp_FromDate.Value.Date > dtp_ToDate.Value.Date)
            {
                MessageBox.Show("From Date should not be greater than To Date.", "Daily Attendance Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (dtp_ToDate.Value.Date > DateTime.Now.Date)
            {
                MessageBox.Show("To Date should not be greater than Current Date.", "Daily Attendance Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The span is measured in days by CommonFunction.DateDiff. A result above 31 stops the
            // report.
            if (CommonFunction.DateDiff(DateInterval.Day, dtp_FromDate.Value, dtp_ToDate.Value) > (31))
            {
                MessageBox.Show("This report can be generated for maximum 31 days.", "Daily Attendance Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Recalculation runs before the logs are read, so the report picks up the freshly
            // calculated results.
            if (chk_IsRecalculateAttendance.Checked)
                CalculateAttendance();


            // Uses DataTable-style #date# literals from 00:00 on the first day to 23:59 on the
            // last, so whole days are covered. For ids 12 and 15 the filter starts
            // "MultiShiftAttendanceLogs.EmployeeId in(12,15) and AttendanceDate between #".
            string MultiShiftAttendanceLogs_AttClaculationFilterExpression = "MultiShiftAttendanceLogs.EmployeeId in(" + MultishiftEmployeeIds + ") and AttendanceDate between #" + dtp_FromDate.Value.ToString("yyyy-MM-dd") + " 00:00# and #" + dtp_ToDate.Value.ToString("yyyy-MM-dd") + " 23:59# order by MultiShiftAttendanceLogs.EmployeeId,AttendanceDate";
            string Employee_filterExpression = "EmployeeId in(" + MultishiftEmployeeIds + ")";

            frmReportViewer RptViewer = new frmReportViewer();
            RptViewer.ReportName = "Shift Group Wise Report";

            // Cleared here so that a failed or empty run leaves no flagged rows from an earlier
            // run. The load call below rebuilds the table.
            objSendSMSDatatable = new DataTable();

            Attendance.ShiftGroupWise_DailyAttendanceReportDataTable objData = LoadShiftRosterWiseDailyAttendanceDatatable(MultiShiftAttendanceLogs_AttClaculationFilterExpression, Employee_filterExpression);
            if (objData.Rows.Count == 0)
            {
                MessageBox.Show("No Attendance logs exists", "Shift Group Wise Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The first argument of each ReportDataSource is the dataset name the report
            // definition binds to, so it must match that definition exactly.
            RptViewer.ReportDataSource1 = new ReportDataSource("ShiftGroupWise_DailyAttendanceReport", (DataTable)objData);

            Attendance.ReportHeaderFooterDataTable objHeaderFooterDatatable = new Attendance.ReportHeaderFooterDataTable();
            Attendance.ReportHeaderFooterRow objReportHeaderFooterRow = objHeaderFooterDatatable.NewReportHeaderFooterRow();
            objReportHeaderFooterRow.ReportName = "Shift Roster Wise Report";
            objReportHeaderFooterRow.ReportFromDate = dtp_FromDate.Value.ToString("dd-MMM-yyyy");
            objReportHeaderFooterRow.ReportToDate = dtp_ToDate.Value.ToString("dd-MMM-yyyy");
            // The header row carries the report title, the dates formatted as dd-MMM-yyyy, and the
            // logged-in user's login name.
            objReportHeaderFooterRow.LoginName = User.objSystemUser.LoginName;

            objHeaderFooterDatatable.AddReportHeaderFooterRow(objReportHeaderFooterRow);

            RptViewer.ReportDataSource2 = new ReportDataSource("ReportHeaderFooter", (DataTable)objHeaderFooterDatatable);

            // Each parameter passes a configured caption to the report, so its column headers use
            // the same custom wording as this form's labels.
            ReportParameter RpEmployeeHeaderText = new ReportParameter("RpEmployeeHeaderText", ConfigurationManager.AppSettings["EmployeeCustomText"]);
            RptViewer.RpEmployeeHeaderText = RpEmployeeHeaderText;
            ReportParameter RpEmpCodeHeaderText = new ReportParameter("RpEmpCodeHeaderText", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
            RptViewer.RpEmpCodeHeaderText = RpEmpCodeHeaderText;
            ReportParameter RpEmpNameHeaderText = new ReportParameter("RpEmpNameHeaderText", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            RptViewer.RpEmpNameHeaderText = RpEmpNameHeaderText;
            ReportParameter RpCompanyHeaderText = new ReportParameter("RpCompanyHeaderText", ConfigurationManager.AppSettings["CompanyCustomText"]);
            RptViewer.RpCompanyHeaderText = RpCompanyHeaderText;
            ReportParameter RpDepartmentHeaderText = new ReportParameter("RpDepartmentHeaderText", ConfigurationManager.AppSettings["DepartmentCustomText"]);
            RptViewer.RpDepartmentHeaderText = RpDepartmentHeaderText;
            ReportParameter RpCategoryHeaderText = new ReportParameter("RpCategoryHeaderText", ConfigurationManager.AppSettings["CategoryCustomText"]);
            RptViewer.RpCategoryHeaderText = RpCategoryHeaderText;
            ReportParameter RpGradeHeaderText = new ReportParameter("RpGradeHeaderText", ConfigurationManager.AppSettings["GradeCustomText"]);
            RptViewer.RpGradeHeaderText = RpGradeHeaderText;
            ReportParameter RpTeamHeaderText = new ReportParameter("RpTeamHeaderText", ConfigurationManager.AppSettings["TeamCustomText"]);
            RptViewer.RpTeamHeaderText = RpTeamHeaderText;
            ReportParameter RpEmploymentTypeHeaderText = new ReportParameter("RpEmploymentTypeHeaderText", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
            RptViewer.RpEmploymentTypeHeaderText = RpEmploymentTypeHeaderText;
            ReportParameter RpDesignationHeaderText = new ReportParameter("RpDesignationHeaderText", ConfigurationManager.AppSettings["DesignationCustomText"]);
            RptViewer.RpDesignationHeaderText = RpDesignationHeaderText;

            // The threshold is sent to the report as 0 when the percentage box is unticked or
            // empty. Otherwise the digits typed into the three-digit mask are used.
            int PercentageText = 0;
            if (chk_PresentPercetage.Checked == true && txt_PresentPercent.Text != "")
            {
                PercentageText = Convert.ToInt32(txt_PresentPercent.Text);
            }
            ReportParameter RpPercentageText = new ReportParameter("RpPercentageText", PercentageText.ToString());
            RptViewer.RpPercentageText = RpPercentageText;

            RptViewer.ShowDialog();
        }

        /// <summary>
        /// Returns the Shift Roster Data for Shift Roster Wise Daily Attendance Report
        /// </summary>
        /// <param name="MultiShiftAttendanceLogs_AttClaculationFilterExpression">Filter Expression for the Attendance Calculation Table</param>
        /// <param name="Employee_filterExpression">Filter Expression for the Employee Table</param>
        /// <returns>ShiftGroupWise_DailyAttendanceReportDataTable</returns>
        public Attendance.ShiftGroupWise_DailyAttendanceReportDataTable LoadShiftRosterWiseDailyAttendanceDatatable(string MultiShiftAttendanceLogs_AttClaculationFilterExpression, string Employee_filterExpression)
        {
            // Reads four tables and builds one report row per employee in each shift group. For
            // each shift in the group, the row gets that shift's code, its count of attended days,
            // and a rounded percentage of the employee's working days.
            Attendance.ShiftGroupWise_DailyAttendanceReportDataTable objData = new Attendance.ShiftGroupWise_DailyAttendanceReportDataTable();
            DataGridDAL objDataGridDAL = new DataGridDAL();
            // Only these two fetches are filtered. Every shift group and every shift are loaded,
            // so shift codes can be looked up by id.
            DataTable objDataTable_MultiShiftAttendanceLogs_AttClaculation = objDataGridDAL.getDataGridRecords("MultiShiftAttendanceLogs_AttClaculation", MultiShiftAttendanceLogs_AttClaculationFilterExpression, "", "", "");

            DataTable objDatatable_multishiftEmp = objDataGridDAL.getDataGridRecords("MultiShiftEmployees", Employee_filterExpression, "", "", "");
            DataTable objDataTable_MultiShiftGroup = objDataGridDAL.getDataGridRecords("MultiShiftGroup", "", "", "", "");
            DataTable objDataTable_MultiShift = objDataGridDAL.getDataGridRecords("MultiShift", "", "", "", "");


            // The column order here must match the order of values passed to Rows.Add further
            // down.
            objSendSMSDatatable = new DataTable();
            objSendSMSDatatable.Columns.Add("EmployeeCode");
            objSendSMSDatatable.Columns.Add("EmployeeName");
            objSendSMSDatatable.Columns.Add("ContactNo");
            objSendSMSDatatable.Columns.Add("LessPercentageSubjects");
          

            // Log flags are compared as strings against these zeros, so a log row counts only when
            // both WeeklyOff and Holiday read "0".
            int CompareWeekOff = 0, CompareHoliday = 0;
            double ProcessedEmployees = 0;

            toolStripProgressBar_CalculateAtt.Value = 0;
            DataRow[] dr_Totalemp;
            foreach (DataRow dr in objDataTable_MultiShiftGroup.Rows)
            {
                // ShiftIds is expected to start and end with a comma. Removing the first character
                // and cutting at the last comma turns ",3,7," into "3,7", which splits into
                // ["3","7"].
                string ShiftID = dr["ShiftIds"].ToString();
                if (ShiftID != "")
                {
                    ShiftID = ShiftID.Remove(0, 1);
                    ShiftID = ShiftID.Remove(ShiftID.LastIndexOf(','));

                    string[] Shifts = ShiftID.Split(',');
                    // Picks the group's employees from the already filtered employee table, so
                    // only employees that matched the filters appear.
                    dr_Totalemp = objDatatable_multishiftEmp.Select("MultiShiftGroupId=" + dr["MultiShiftGroupId"].ToString());
                    string lessPercentageShifts = "";
                    foreach (DataRow dr_emp in dr_Totalemp)
                    {
                        // All log rows for this employee within the date range. Shift matching
                        // below scans these rows.
                        DataRow[] dr_Empwiseratt = objDataTable_MultiShiftAttendanceLogs_AttClaculation.Select("EmployeeId=" + dr_emp["EmployeeId"].ToString());

                        Attendance.ShiftGroupWise_DailyAttendanceReportRow objRow = objData.NewShiftGroupWise_DailyAttendanceReportRow();
                        lessPercentageShifts = "";
                        objRow.EmployeeCode = dr_emp["EmployeeCode"].ToString();
                        objRow.EmployeeName = dr_emp["EmployeeName"].ToString();
                        objRow.Designation = dr_emp["Designation"].ToString();
                        objRow.EmployementType = dr_emp["EmployementType"].ToString();
                        objRow.Location = dr_emp["Location"].ToString();
                        objRow.Grade = dr_emp["Grade"].ToString();
                        objRow.Team = dr_emp["Team"].ToString();
                        objRow.CompanyFName = dr_emp["CompanyFName"].ToString();
                        objRow.DepartmentSName = dr_emp["DepartmentSName"].ToString();

                        // All nine shift code slots start empty, so slots past the group's shift
                        // count show blank in the report.
                        objRow.MultiShift1 = "";
                        objRow.MultiShift2 = "";
                        objRow.MultiShift3 = "";
                        objRow.MultiShift4 = "";
                        objRow.MultiShift5 = "";
                        objRow.MultiShift6 = "";
                        objRow.MultiShift7 = "";
                        objRow.MultiShift8 = "";
                        objRow.MultiShift9 = "";


                        // Working days are log rows that are neither weekly off nor holiday. This
                        // count is the divisor for every shift percentage of this employee.
                        int TotalDays = objDataTable_MultiShiftAttendanceLogs_AttClaculation.Select("EmployeeId=" + dr_emp["EmployeeId"].ToString() + " and WeeklyOff=0 and Holiday=0").Count();
                        // Shift i of the group goes into column slot i+1, which fills the
                        // MultiShift1 to MultiShift9 columns in group order.
                        for (int i = 0; i <= Shifts.Length - 1; i++)
                        {
                            int TotalAttendedShifts = 0;


                            foreach (DataRow dr_Shiftwiseratt in dr_Empwiseratt)
                            {

                                // A day counts once for this shift when it is a working day and
                                // any of the nine shift slots in the log holds this shift id with
                                // status "P". Several matching slots on one day still add only
                                // one.
                                if (dr_Shiftwiseratt["WeeklyOff"].ToString() == CompareWeekOff.ToString() && dr_Shiftwiseratt["Holiday"].ToString() == CompareHoliday.ToString() &&
                                    (dr_Shiftwiseratt["MultiShiftId1"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift1StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId2"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift2StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId3"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift3StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId4"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift4StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId5"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift5StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId6"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift6StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId7"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift7StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId8"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift8StatusCode"].ToString() == "P" ||
                                    dr_Shiftwiseratt["MultiShiftId9"].ToString() == Shifts[i].ToString() && dr_Shiftwiseratt["MultiShift9StatusCode"].ToString() == "P"))
                                {
                                    TotalAttendedShifts++;
                                }

                            }

                            // Column names are built from the slot number, so the attended count
                            // and the shift code land in the same slot.
                            objRow["Multishift" + (i + 1) + "Attended"] = TotalAttendedShifts.ToString();
                            // The shift code is taken from the first MultiShift row whose id
                            // equals this shift id.
                            objRow["MultiShift" + (i + 1)] = objDataTable_MultiShift.Select("MultiShiftId=" + Shifts[i].ToString())[0]["MultiShiftCode"].ToString();


                            // With no working days, no percentage is written and the shift cannot
                            // be flagged.
                            if (TotalDays > 0)
                            {
                                // For example, 2 attended out of 3 working days gives 66.67, shown
                                // as "67%". With a threshold of 66, the unrounded 66.67 is
                                // compared and the shift is not flagged.
                                double MultiShiftPresentPercent = ((double)TotalAttendedShifts / TotalDays) * 100;
                                objRow["MultiShiftPresentPercent" + (i + 1)] = (Convert.ToInt32(MultiShiftPresentPercent)).ToString() + "%";
                                if (chk_PresentPercetage.Checked == true && txt_PresentPercent.Text != "")
                                {
                                    if (MultiShiftPresentPercent <= Convert.ToInt32(txt_PresentPercent.Text))
                                    {
                                        // Flagged shift codes gather with a trailing comma, for
                                        // example "A,C,". The comma is cut off after the loop.
                                        lessPercentageShifts += objRow["MultiShift" + (i + 1)].ToString() + ",";
                                    }
                                }

                            }
                        }
                        // An employee gets an SMS row only when at least one shift was flagged.
                        // The row takes the contact number from the employee table.
                        if (lessPercentageShifts != "")
                        {
                            lessPercentageShifts = lessPercentageShifts.Remove(lessPercentageShifts.LastIndexOf(","));
                            objSendSMSDatatable.Rows.Add(dr_emp["EmployeeCode"].ToString(), dr_emp["EmployeeName"].ToString(), dr_emp["ContactNo"].ToString(), lessPercentageShifts);
                        }
                        // The employee's working-day count is stored once in Multishift1Total, not
                        // per shift.
                        objRow["Multishift1Total"] = TotalDays.ToString();
                        objRow.ShiftGroupName = dr["MultiShiftGroupSName"].ToString();
                        objData.AddShiftGroupWise_DailyAttendanceReportRow(objRow);
                    }
                }
                // Progress counts shift groups, including groups with empty ShiftIds. After 2 of 4
                // groups the bar is set to 50. With no groups, the loop body never runs, so no
                // division by zero occurs.
                ProcessedEmployees++;
                int MultiProgressvalue = (int)((ProcessedEmployees / objDataTable_MultiShiftGroup.Rows.Count) * 100);
                toolStripProgressBar_CalculateAtt.Value = MultiProgressvalue;
                toolStripProgressBar_CalculateAtt.Increment(MultiProgressvalue);
            }
            return objData;

        }

        /// <summary>
        /// Builds a filter string from the ticked filters, asks EmployeeDAL for the matching ids,
        /// and returns employee ids in element 0 and company ids in element 1. Element 2 is left
        /// null.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIdsforMultishift()
        {
            string[] strFilterString = new string[3];
            string MultiEmployeeFilter = "";
            string EmployeeIds = "";
            string CompanyIds = "";

            if (chk_IsFilterEmployee.Checked == true)
            {
                // The employee block is wrapped in parentheses and closed with "EmployeeId>0)", so
                // it is valid even when none of its fields is filled.
                MultiEmployeeFilter = "(";
                if (txt_EmployeeCode.Text.Trim() != "")
                {
                    // Exact mode compares the code with "="; otherwise a like '%…%' match is used.
                    // Single quotes are doubled so the text stays inside its string literal.
                    if (chk_IsExcat.Checked == true)
                        MultiEmployeeFilter += " EmployeeCode='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
                    else
                        MultiEmployeeFilter += " EmployeeCode like '%" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "%' and ";
                }

                if (txt_EmployeeName.Text.Trim() != "")
                    MultiEmployeeFilter += " EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";

                // A category value of 0, a location value of "0" or the text "All" leaves that
                // field out of the filter.
                if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
                    MultiEmployeeFilter += " CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";

                if (drp_Designation.Text != "All")
                    MultiEmployeeFilter += " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";

                if (drp_Location.SelectedValue.ToString() != "0")
                    MultiEmployeeFilter += " Location='" + drp_Location.SelectedValue.ToString().Replace("'", "''") + "' and ";

                if (drp_EmploymentType.Text != "All")
                    MultiEmployeeFilter += " EmployementType='" + drp_EmploymentType.Text.Replace("'", "''") + "' and ";


                MultiEmployeeFilter += " EmployeeId>0) and ";
            }


            if (chk_IsFilterDepartment.Checked == true)
            {
                // Each selected department id is added followed by a comma, and a closing "0" ends
                // the list. Departments 4 and 9 give "Employees.DepartmentId in (4,9,0)"; with
                // none selected the list is just "(0)".
                MultiEmployeeFilter += "Employees.DepartmentId in (";

                for (int i = 0; i < lst_Departments.Items.Count; i++)
                {
                    if (lst_Departments.GetSelected(i) == true)
                    {
                        DataRowView objDRV = (DataRowView)(lst_Departments.Items[i]);
                        MultiEmployeeFilter += objDRV["Id"].ToString() + ",";
                    }
                }
                MultiEmployeeFilter += "0) and ";
            }

            // An explicit company choice wins. Otherwise a non-admin user with company ids set is
            // limited to those companies.
            if (chk_filtercompany.Checked)
            {
                MultiEmployeeFilter += " CompanyId in (";
                for (int i = 0; i < lst_Companies.Items.Count; i++)
                {
                    if (lst_Companies.GetSelected(i) == true)
                    {
                        DataRowView objDRV = (DataRowView)(lst_Companies.Items[i]);
                        MultiEmployeeFilter += objDRV["Id"].ToString() + ",";
                    }
                }
                MultiEmployeeFilter += "0) and ";

            }
            else if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                MultiEmployeeFilter += " (CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
            }

            // Every clause ends with " and ", so the last "and" always belongs to the final
            // clause, and cutting from it drops the trailing connector.
            if (MultiEmployeeFilter != "" && MultiEmployeeFilter.LastIndexOf("and")>0)
                MultiEmployeeFilter = MultiEmployeeFilter.Remove(MultiEmployeeFilter.LastIndexOf("and"));

            EmployeeDAL objEmployee = new EmployeeDAL();
            // The DAL fills both ref strings. Trailing commas are trimmed below, so callers get
            // lists like "5,8,13".
            objEmployee.GetEmployeeIdsDepartmentIds_MultiShift(MultiEmployeeFilter, ref EmployeeIds, ref CompanyIds);

            if (CompanyIds != "" && CompanyIds.EndsWith(","))
                CompanyIds = CompanyIds.Remove(CompanyIds.LastIndexOf(','));

            if (EmployeeIds != "" && EmployeeIds.EndsWith(","))
                EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(','));

            strFilterString[0] = EmployeeIds;
            strFilterString[1] = CompanyIds;

            return strFilterString;
        }

        /// <summary>
        /// Recomputes the same employee and company ids as the report and recalculates each
        /// employee's attendance over whole days from 00:00 to 23:59.
        /// </summary>
        public void CalculateAttendance()
        {
            string[] EmpCompIds = GetEmployeesIdsDepartmentIdsforMultishift();
            string EmployeeIds = EmpCompIds[0];
            string CompanyIds = EmpCompIds[1];

            string fromDate = dtp_FromDate.Value.ToString("yyyy-MM-dd") + " 00:00";
            string toDate = dtp_ToDate.Value.ToString("yyyy-MM-dd") + " 23:59";

            // One calculator is built for the whole run with the full id lists, then called once
            // per employee.
            CalculateAttendance_MultiShift objCal_att = new CalculateAttendance_MultiShift(fromDate, toDate, CompanyIds, EmployeeIds);
            toolStripProgressBar_CalculateAtt.Value = 0;
            double ProcessedEmployees = 0;

            // Blank parts of the split are skipped but still counted. For "5,8,13" the progress
            // value after the first employee is 33.
            foreach (string EmpId in EmployeeIds.Split(','))
            {
                if (EmpId != "")
                    objCal_att.CalculateEmployeeAttendance(fromDate, toDate, EmpId);

                ProcessedEmployees++;
                int progressvalue = (int)((ProcessedEmployees / EmployeeIds.Split(',').Length) * 100);
                toolStripProgressBar_CalculateAtt.Value = progressvalue;
                toolStripProgressBar_CalculateAtt.Increment(progressvalue);
            }
        }

        #endregion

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

        #region "Helper Functions"

        /// <summary>
        /// Selects or clears every company, which makes it possible to pick all companies for the
        /// filter in one step.
        /// </summary>
        public void selectDeselectAllItems_Company(bool selectedValue)
        {
            for (int i = 0; i < lst_Companies.Items.Count; i++)
            {
                lst_Companies.SetSelected(i, selectedValue);
            }
        }
        public void selectDeselectAllItems_Department(bool selectedValue)
        {
            for (int i = 0; i < lst_Departments.Items.Count; i++)
            {
                lst_Departments.SetSelected(i, selectedValue);
            }
        }

        #endregion

        /// <summary>
        /// The threshold box, the SMS text and the Send button are enabled only while the
        /// percentage filter is ticked, so flagging and sending always run with a threshold in use.
        /// </summary>
        private void chk_PresentPercetage_CheckedChanged(object sender, EventArgs e)
        {
            txt_PresentPercent.Enabled = chk_PresentPercetage.Checked;
            txt_SMSText.Enabled = chk_PresentPercetage.Checked;
            btn_SendSMS.Enabled = chk_PresentPercetage.Checked;
        }

        private void btn_SendSMS_Click(object sender, EventArgs e)
        {
            SMSSettings objSMSSettings;
            // When no report has been generated, the same id lookup and tally are run to fill the
            // SMS table. This filter uses the plain dates without times.
            if (objSendSMSDatatable == null)
            {
                string MultishiftEmployeeIds = GetEmployeesIdsDepartmentIdsforMultishift()[0];
                if (MultishiftEmployeeIds == "" || MultishiftEmployeeIds == null)
                {
                    MessageBox.Show("No Record Found.", "Send SMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string MultiShiftAttendanceLogs_AttClaculationFilterExpression = "MultiShiftAttendanceLogs.EmployeeId in(" + MultishiftEmployeeIds + ") and AttendanceDate between #" + dtp_FromDate.Value.ToString("yyyy-MM-dd") + "# and #" + dtp_ToDate.Value.ToString("yyyy-MM-dd") + " # order by MultiShiftAttendanceLogs.EmployeeId,AttendanceDate";
                string Employee_filterExpression = "EmployeeId in(" + MultishiftEmployeeIds + ")";
                LoadShiftRosterWiseDailyAttendanceDatatable(MultiShiftAttendanceLogs_AttClaculationFilterExpression, Employee_filterExpression);
            }
            // Nothing is sent when no employee was flagged.
            if (objSendSMSDatatable.Rows.Count == 0)
            {
                MessageBox.Show("No Record Found.", "Send SMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SettingsDAL objSettingsDAL = new SettingsDAL();
            // SMS settings are read once and shared by every message in this batch.
            objSMSSettings = objSettingsDAL.GetSMSSettingsDetails("");
            foreach (DataRow dr in objSendSMSDatatable.Rows)
            {
                SendSMS(objSMSSettings, dr["ContactNo"].ToString(), dr["EmployeeCode"].ToString(), dr["EmployeeName"].ToString(), dr["LessPercentageSubjects"].ToString());
            }
        }

        /// <summary>
        /// Sends one message per comma-separated number by filling the configured URL template and
        /// calling it with GET. Each attempt is logged with the reply or the error text. Nothing is
        /// sent when the number or the message text is empty.
        /// </summary>
        public void SendSMS(SMSSettings objSMSSettings, string MobileNumber, string EmployeeCode, string EmployeeName, string Subjects)
        {
            objMessageLogManagement = new MessageLogDAL();
            string reply = "";
            if (MobileNumber != "" && txt_SMSText.Text.Trim() != "")
            {
                // $$EmployeeCode$$, $$EmployeeName$$ and $$Subjects$$ in the typed text are
                // replaced with this employee's values. Subjects holds the flagged shift codes.
                string MessageText = txt_SMSText.Text.Trim().Replace("$$EmployeeCode$$", EmployeeCode).Replace("$$EmployeeName$$", EmployeeName).Replace("$$Subjects$$", Subjects);
                string Password = CommonFunction.Decrypt(objSMSSettings.SMSPassword);
                foreach (string MobileNo in MobileNumber.Split(','))
                {
                    // Only the message text is URL-escaped. The user name, password, sender id and
                    // number are inserted as they are.
                    string sURL = objSMSSettings.SMSURL.Replace("$$UserName$$", objSMSSettings.UserName);
                    sURL = sURL.Replace("$$Password$$", Password);
                    sURL = sURL.Replace("$$SenderId$$", objSMSSettings.SenderId);
                    sURL = sURL.Replace("$$MobileNumber$$", MobileNo);
                    sURL = sURL.Replace("$$MessageText$$", Uri.EscapeDataString(MessageText));
                    // "##" in the configured URL stands for "&". Because this runs after
                    // substitution, a "##" inside the credentials also becomes "&".
                    sURL = sURL.Replace("##", "&");


                    using (WebClient client = new WebClient())
                    {
                        // A WebException from this call is logged as a failure and the next number
                        // is tried.
                        try
                        {
                            reply = client.DownloadString(sURL);
                        }
                        catch (WebException ex)
                        {
                            objMessageLogManagement.AddMessageLog(EmployeeCode, "", MessageText, ex.Message, 0, MobileNo);
                            continue;
                        }

                        // A reply containing "invalid" in any case is logged as 0, even if it also
                        // has a success marker. Every other reply, including one that matches no
                        // test, is logged as 1.
                        int Success = 1;
                        if (reply.ToLower().Contains("invalid"))
                            Success = 0;
                        else if (reply.Contains(objSMSSettings.SuccessStatusValue))
                            Success = 1;
                        else if (reply.Contains("Status=0,"))
                            Success = 1;
                        else if (reply.ToLower().Contains("success"))
                            Success = 1;

                        objMessageLogManagement.AddMessageLog(EmployeeCode, "", MessageText, reply, Success, MobileNo);
                    }
                }
            }
        }
    }

}
