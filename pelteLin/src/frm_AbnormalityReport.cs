/*
 * Collects filters for an attendance report, turns them into a list of employee ids, and counts
 * for each employee how often a chosen abnormality (absence, late arrival or early leaving) lasted
 * a set number of consecutive days within a date range. On load, the lookup combo boxes are filled
 * through ListDAL and the status picker is set, which also sets the days label. Generate checks
 * the dates, gets the id list from GetEmployeesIdsDepartmentIds, and then
 * getContinuousAbnormalityDatatable reads AttendanceLogs rows for those ids and dates and scans
 * them per employee. The result goes to a modal report viewer, together with a one-row header
 * table and heading texts from app settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using System.Configuration;

namespace pelteLin
{
    public partial class frm_AbnormalityReport : Form
    {
        public frm_AbnormalityReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It fills every lookup before the status index is set, and
        /// setting SelectedIndex to 0 raises SelectedIndexChanged, so the days label is also set
        /// here for "Absent".
        /// </summary>
        private void frm_AbnormalityReport_Load(object sender, EventArgs e)
        {
            SetLableText();
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();
            drp_AbnormalityStatus.SelectedIndex = 0;
            chk_IsFilterEmployee.Enabled = true;
        }

        /// <summary>
        /// Replaces the designer label texts with wording from appSettings, so the employee terms
        /// on screen match the ones later passed to the report as header parameters. A missing key
        /// adds nothing to a concatenation: if EmployeeCustomText is absent, the location label
        /// reads just " Location".
        /// </summary>
        private void SetLableText()
        {
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCategory.Text = ConfigurationManager.AppSettings["EmployeeCustomText"]+" "+ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_EmployeeDesignation.Text = ConfigurationManager.AppSettings["EmployeeCustomText"]+" "+ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            chk_IsFilterEmployee.Text = "Filter " +ConfigurationManager.AppSettings["EmployeeCustomText"];
            lbl_Location.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " Location";
        }

        /// <summary>
        /// Each Load method fills one combo box from a named list through a new ListDAL.
        /// GetEmployeesIdsDepartmentIds treats index 0, value 0 or the text "All" as "no filter"
        /// for these boxes.
        /// </summary>
        private void LoadCompany()
        {
            new ListDAL().GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
        }

        private void LoadDepartment()
        {
            new ListDAL().GetItems_ComboBox("Department", drp_Department, "", true, false, "", false);
        }

        private void LoadCategory()
        {
            new ListDAL().GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }

        private void LoadEmploymentType()
        {
            new ListDAL().GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }

        private void LoadDesignation()
        {
            new ListDAL().GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }

        /// <summary>
        /// Limits the location list for users who are not admins. For example, LocationIds "3,7"
        /// gives the fragment " (LocationId in (3,7)) ". Admins, and users with an empty
        /// LocationIds, get an empty where string.
        /// </summary>
        private void LoadEmployeeLocation()
        {
            string strWhere = "";
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.LocationIds != "")
            {
                strWhere += " (LocationId in (" + User.objSystemUser.LocationIds + ")) ";
            }
            new ListDAL().GetItems_ComboBox("EmpLocation", drp_Location, strWhere, true, false, "", false);
        }

        /// <summary>
        /// Switches every employee-level filter control on or off to match the checkbox. The
        /// designer creates them disabled. GetEmployeesIdsDepartmentIds reads these controls only
        /// while the box is checked.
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

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks the date range, makes sure at least one employee matches the filters, then builds
        /// the report inputs and shows the viewer as a modal dialog.
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so the time of day in the pickers does not affect
            // the checks.
            DateTime dtFromDate = dtp_FromDate.Value.Date;
            DateTime dtToDate = dtp_ToDate.Value.Date;
            if (dtFromDate > dtToDate)
            {
                MessageBox.Show("From Date should not be greater than To Date.", "Abnormality Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dtToDate > DateTime.Now.Date)
            {
                MessageBox.Show("To Date should not be greater than Current Date.", "Abnormality Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Slot [0] is used here as the employee id list. getContinuousAbnormalityDatatable
            // calls the lookup again, so the filters are evaluated twice per Generate.
            string empIds = GetEmployeesIdsDepartmentIds()[0];
            if (empIds.Trim() == "")
            {
                MessageBox.Show("No Employee Exists.", "Abnormality Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // The header/footer table gets exactly one row, carrying the report title, the
                // formatted date range and the login name.
                Attendance.ReportHeaderFooterDataTable dtReportHeaderFooter = new Attendance.ReportHeaderFooterDataTable();

                Attendance.ReportHeaderFooterRow drHeaderFooterRow;
                drHeaderFooterRow = dtReportHeaderFooter.NewReportHeaderFooterRow();

                drHeaderFooterRow.ReportName = "Continuous Abnormality Report";
                drHeaderFooterRow.ReportFromDate = dtFromDate.ToString("dd-MMM-yyyy");
                drHeaderFooterRow.ReportToDate = dtToDate.ToString("dd-MMM-yyyy");
                drHeaderFooterRow.LoginName = User.objSystemUser.LoginName;

                dtReportHeaderFooter.AddReportHeaderFooterRow(drHeaderFooterRow);

                pelteLin.Reports.frmReportViewer objfRptViwer = new pelteLin.Reports.frmReportViewer();
                objfRptViwer.ReportName = "Continuous Abnormality Report";
                // The abnormality rows are sorted by StringCode, then NumericCode, before they
                // reach the report data source "ContinuousAbnormality".
                DataView dv = new DataView(getContinuousAbnormalityDatatable(), "", "StringCode,NumericCode", DataViewRowState.CurrentRows);
                objfRptViwer.ReportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource("ContinuousAbnormality", dv);
                objfRptViwer.ReportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource("ReportHeaderFooter", dtReportHeaderFooter);
                // Each ReportParameter passes one heading text from appSettings, so the report
                // columns use the same custom terms as the form labels.
                Microsoft.Reporting.WinForms.ReportParameter rpEmployeeHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpEmployeeHeaderText", ConfigurationManager.AppSettings["EmployeeCustomText"]);
                objfRptViwer.RpEmployeeHeaderText = rpEmployeeHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpEmpCodeHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpEmpCodeHeaderText", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                objfRptViwer.RpEmpCodeHeaderText = rpEmpCodeHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpEmpNameHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpEmpNameHeaderText", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                objfRptViwer.RpEmpNameHeaderText = rpEmpNameHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpCompanyHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpCompanyHeaderText", ConfigurationManager.AppSettings["CompanyCustomText"]);
                objfRptViwer.RpCompanyHeaderText = rpCompanyHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpDepartmentHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpDepartmentHeaderText", ConfigurationManager.AppSettings["DepartmentCustomText"]);
                objfRptViwer.RpDepartmentHeaderText = rpDepartmentHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpCategoryHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpCategoryHeaderText", ConfigurationManager.AppSettings["CategoryCustomText"]);
                objfRptViwer.RpCategoryHeaderText = rpCategoryHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpGradeHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpGradeHeaderText", ConfigurationManager.AppSettings["GradeCustomText"]);
                objfRptViwer.RpGradeHeaderText = rpGradeHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpTeamHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpTeamHeaderText", ConfigurationManager.AppSettings["TeamCustomText"]);
                objfRptViwer.RpTeamHeaderText = rpTeamHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpEmployementTypeHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpEmploymentTypeHeaderText", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                objfRptViwer.RpEmploymentTypeHeaderText = rpEmployementTypeHeader;
                Microsoft.Reporting.WinForms.ReportParameter rpDesignationHeader = new Microsoft.Reporting.WinForms.ReportParameter("RpDesignationHeaderText", ConfigurationManager.AppSettings["DesignationCustomText"]);
                objfRptViwer.RpDesignationHeaderText = rpDesignationHeader;
                objfRptViwer.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the attendance logs for the filtered employees and date range, then counts, per
        /// employee, the runs of consecutive abnormal days that reach the length set in drp_Days.
        /// An employee is returned only if that count is above zero.
        /// </summary>
        public Attendance.ContinuousAbnormalityDataTable getContinuousAbnormalityDatatable()
        {
            string empIds = GetEmployeesIdsDepartmentIds()[0];
            // ",0" is appended so the IN list still holds a value after the ids. The dates are
            // written as #yyyy-MM-dd# literals, and the rows are ordered by AttendanceDate because
            // the counting below expects each employee's days in date order.
            string strCriteria = "AttendanceLogs.EmployeeId in(" + empIds + ",0) and AttendanceDate between #" + dtp_FromDate.Value.ToString("yyyy-MM-dd") + "# and #" + dtp_ToDate.Value.ToString("yyyy-MM-dd") + "# order by AttendanceDate";
            DataGridDAL objDataGridDAL = new DataGridDAL();
            Attendance.ContinuousAbnormalityDataTable dtAbnormality = new Attendance.ContinuousAbnormalityDataTable();

            DataTable dtAbLogs = objDataGridDAL.getDataGridRecords("AttendanceLogs", strCriteria, dtp_FromDate.Value.ToString("yyyy-MM-dd"), dtp_ToDate.Value.ToString("yyyy-MM-dd"), "");
            // Ids come from a comma-separated string such as "5,8". Empty entries are skipped
            // below.
            string[] strEmpIds = empIds.Split(',');

            foreach (string empId in strEmpIds)
            {
                if (empId != "")
                {
                    // Picks this employee's log rows out of the single table loaded above. An
                    // employee with no rows gets a count of 0 and is left out.
                    DataRow[] drCurrentEmp = dtAbLogs.Select("EmployeeId=" + empId);
                    int ContDayAbn = 0;
                    int NoOfTimes = 0;
                    // One result row per employee. Its descriptive fields are overwritten on every
                    // log row, so it ends up holding the values from the last row scanned.
                    Attendance.ContinuousAbnormalityRow drRow = dtAbnormality.NewContinuousAbnormalityRow();

                    foreach (DataRow drAbLogRow in drCurrentEmp)
                    {
                        drRow.EmployeeCode = drAbLogRow["EmployeeCode"].ToString();
                        drRow.StringCode = drAbLogRow["StringCode"].ToString();
                        // A NumericCode that cannot be converted falls back to 0, so the row still
                        // gets a value for the sort key used in the report view.
                        try
                        {
                            drRow.NumericCode = Convert.ToInt64(drAbLogRow["NumericCode"]);
                        }
                        catch (Exception)
                        {
                            drRow.NumericCode = 0;
                        }
                        drRow.EmployeeName = drAbLogRow["EmployeeName"].ToString();
                        // Builds a file path to the company logo, made of the application base
                        // directory, a "Company Logos" folder and the company short name plus
                        // ".jpg".
                        drRow.CompanyLogo = @"File:\\" + AppDomain.CurrentDomain.BaseDirectory + @"Company Logos\" + drAbLogRow["CompanySName"].ToString() + ".jpg";
                        drRow.DepartmentSName = drAbLogRow["DepartmentSName"].ToString();
                        drRow.CompanyFName = drAbLogRow["CompanyFName"].ToString();

                        string status = drAbLogRow["StatusCode"].ToString();
                        int LateBy = Convert.ToInt32(drAbLogRow["LateBy"]);
                        int EarlyBy = Convert.ToInt32(drAbLogRow["EarlyBy"]);

                        // Each branch applies the same counter rule, using a different test for an
                        // abnormal day: status "A", LateBy above 0, or EarlyBy above 0. An
                        // abnormal day adds 1 and a normal day resets the counter to 0.
                        if (drp_AbnormalityStatus.Text.Equals("Absent"))
                        {
                            if (status.Equals("A"))
                            {
                                ContDayAbn++;
                            }
                            else
                            {
                                ContDayAbn = 0;
                            }
                            // When a run reaches the chosen length (1 to 5 on the control), one
                            // occurrence is counted and the counter restarts, so runs do not
                            // overlap. With 2 days and the sequence A,A,A,A,P,A, the counter goes
                            // 1,2 (count 1),1,2 (count 2),0,1, and NoOfTimes ends at 2.
                            if (ContDayAbn.Equals(Convert.ToInt32(drp_Days.Value)))
                            {
                                NoOfTimes++;
                                ContDayAbn = 0;
                            }                               
                        }
                        else if (drp_AbnormalityStatus.Text.Equals("Late Coming"))
                        {
                            if (LateBy > 0)
                            {
                                ContDayAbn++;
                            }
                            else
                            {
                                ContDayAbn = 0;
                            }
                            if (ContDayAbn.Equals(Convert.ToInt32(drp_Days.Value)))
                            {
                                NoOfTimes++;
                                ContDayAbn = 0;
                            }
                        }
                        else if (drp_AbnormalityStatus.Text.Equals("Early Going"))
                        {
                            if (EarlyBy > 0)
                            {
                                ContDayAbn++;
                            }
                            else
                            {
                                ContDayAbn = 0;
                            }
                            if (ContDayAbn.Equals(Convert.ToInt32(drp_Days.Value)))
                            {
                                NoOfTimes++;
                                ContDayAbn = 0;
                            }
                        }
                    }
                    // Only employees with at least one complete run are added, so the table holds
                    // nothing for anyone below the threshold.
                    drRow.NoOfTimes = NoOfTimes.ToString();
                    if (NoOfTimes > 0)
                    {
                        dtAbnormality.AddContinuousAbnormalityRow(drRow);
                    }
                }
            }
            return dtAbnormality;
        }

        /// <summary>
        /// Doubles each single quote so typed text stays inside its quoted literal; for example,
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Turns the screen filters into a WHERE fragment. The lookup fills its second, third and
        /// fourth arguments with employee ids, department ids and quoted device codes, so it returns
        /// employee ids in [0], department ids in [1] and device codes in [2].
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {
            // The array is filled from the lookup's ref outputs. The value written into the
            // variable named DepartmentIds is placed in [0], which the callers in this form use as
            // employee ids.
            string[] strIds = new string[3];
            string sqlStr = "";
            string EmployeeIds = "";
            string DepartmentIds = "";
            string strTotalEmp = "";

            if (sqlStr == "" || sqlStr == null)
            {
                // Every employee clause ends with " and ". The group is closed with
                // "EmployeeId>0)", so the parentheses always contain a complete condition even
                // when no box has a value.
                if (chk_IsFilterEmployee.Checked)
                {
                    sqlStr += "(";

                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        if (chk_IsExcat.Checked)
                            sqlStr += " EmployeeCode='" + EscapeSqlText(txt_EmployeeCode.Text.Trim()) + "' and ";
                        else
                            sqlStr += " EmployeeCode like '%" + EscapeSqlText(txt_EmployeeCode.Text.Trim()) + "%' and ";
                    }
                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        sqlStr += " EmployeeName like '%" + EscapeSqlText(txt_EmployeeName.Text.Trim()) + "%' and ";
                    }
                    // Category and location are compared by selected value, where 0 means all.
                    // Designation and employment type are compared by their displayed text against
                    // "All".
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        sqlStr += " CategoryId=" + drp_Category.SelectedValue + " and ";
                    }
                    if (drp_Designation.Text != "All")
                    {
                        sqlStr += " Designation='" + EscapeSqlText(drp_Designation.Text) + "' and ";
                    }
                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        sqlStr += " Location="+drp_Location.SelectedValue + " and ";
                    }
                    if (drp_EmploymentType.Text != "All")
                    {
                        sqlStr += " EmployementType='" + EscapeSqlText(drp_EmploymentType.Text) + "' and ";
                    }
                    sqlStr += " EmployeeId>0) and ";
                }
                // Selected department and company ids are matched together with 0, so rows stored
                // with id 0 are included as well.
                if (drp_Department.SelectedIndex != 0)
                {
                    sqlStr += "DepartmentId in (" + drp_Department.SelectedValue + ",0) and ";
                }
                if (drp_Company.SelectedIndex != 0)
                {
                    sqlStr += "CompanyId in (" + drp_Company.SelectedValue + ",0) and ";
                }
                else
                {
                    // When no company is chosen, a user who is not an admin is limited to their
                    // own company ids.
                    if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
                    {
                        sqlStr += " (CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
                    }
                }
                // This runs even when the employee filter is unchecked: if location is left at 0,
                // a user who is not an admin is still limited to their own locations.
                if (drp_Location.SelectedValue.ToString() == "0" && !Convert.ToBoolean(User.objSystemUser.IsAdmin) && !string.IsNullOrWhiteSpace(User.objSystemUser.LocationIds))
                {
                    sqlStr += " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
                }
                // Removes the last " and ", which always comes from the last clause added. For
                // example, "( EmployeeCode='E1' and  EmployeeId>0) and " becomes "(
                // EmployeeCode='E1' and  EmployeeId>0) ". An empty filter is passed on as "".
                if (sqlStr != "" && sqlStr.LastIndexOf("and") > 0)
                {
                    sqlStr = sqlStr.Remove(sqlStr.LastIndexOf("and"));
                }
                // The lookup fills the three ref strings. Any of them may come back with a
                // trailing comma.
                new EmployeeDAL().GetEmployeeIdsDepartmentIds(sqlStr, ref DepartmentIds, ref EmployeeIds, ref strTotalEmp, "");

                // Trims one trailing comma, for example "5,8," becomes "5,8", so the list can be
                // placed straight into an IN clause.
                if (EmployeeIds != "" && EmployeeIds.EndsWith(","))
                {
                    EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(","));
                }
                if (DepartmentIds != "" && DepartmentIds.EndsWith(","))
                {
                    DepartmentIds = DepartmentIds.Remove(DepartmentIds.LastIndexOf(","));
                }
                strIds[0] = DepartmentIds;
                strIds[1] = EmployeeIds;
                strIds[2] = strTotalEmp;
            }
            else
            {
                strIds[0] = sqlStr;
                strIds[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }
            return strIds;
        }

        /// <summary>
        /// Keeps the days label in line with the chosen abnormality. A text not listed here leaves
        /// the label unchanged.
        /// </summary>
        private void drp_AbnormalityStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drp_AbnormalityStatus.Text.Equals("Absent"))
            {
                lbl_AbnormalityType.Text = "No of continuous Absent days";
            }
            else if (drp_AbnormalityStatus.Text.Equals("Early Going"))
            {
                lbl_AbnormalityType.Text = "No of continuous Early days";
            }
            else if (drp_AbnormalityStatus.Text.Equals("Late Coming"))
            {
                lbl_AbnormalityType.Text = "No of continuous Late days";
            }
        }
    }
}
