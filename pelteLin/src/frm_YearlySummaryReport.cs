/*
 * Builds a month-by-month attendance summary for one year, for each employee that matches the
 * chosen filters, and shows it in a report viewer. On load the form fills the filter drop-downs
 * and the year list. On Generate, GetEmployeesIdsDepartmentIds turns the filter controls into a
 * condition string and gets a comma-separated list of employee ids from the data layer. The
 * handler then loads that year's attendance logs for those ids in one query. For each id and each
 * of the twelve months it counts log rows into present, absent, holiday, weekly-off and leave
 * totals, adding one typed row per month. Finally it builds a header/footer row and header-text
 * parameters from app settings and opens frmReportViewer modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using pelteLin.Reports;
using pelteLin_Library;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using Microsoft.Reporting.WinForms;
using TorroTec;

namespace pelteLin
{
    public partial class frm_YearlySummaryReport : Form
    {
        DataTable objLeaveEntriesorOutDoorEntriesDataTable;
        Attendance.EmployeeLeaveorOutDoorEntriesDataTable objEmployeeLeaveorOutDoorEntriesDataTable;
        public string ReportName;
        public frm_YearlySummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every filter control before the user can press Generate.
        /// GetEmployeesIdsDepartmentIds reads SelectedValue and SelectedIndex from these
        /// drop-downs, so they must be loaded first. Index 0 of the group-by list is "Department
        /// Wise", which is sent to the report as RpGroupType.
        /// </summary>
        private void frm_YearlySummaryReport_Load(object sender, EventArgs e)
        {
            SetLableText();
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();
            chk_IsFilterEmployee.Enabled = true;
            // The year list comes from a shared helper. Generate parses drp_Year.Text both as a
            // date prefix and as an integer, so each entry must be a plain four-digit year.
            CommonFunction.LoadYear(ref drp_Year);
            drp_GroupBy.SelectedIndex = 0;
        }

        #region Common Function used in Form


        /// <summary>
        /// Replaces the designer captions with wording from app settings. AppSettings returns null
        /// for a missing key, and concatenating null gives an empty piece: with no
        /// EmployeeCustomText key the location label reads " Location".
        /// </summary>
        private void SetLableText()
        {
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCategory.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " " + ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_EmployeeDesignation.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " " + ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            chk_IsFilterEmployee.Text = "Filter " + ConfigurationManager.AppSettings["EmployeeCustomText"];
            lbl_Location.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " Location";
        }

        /// <summary>
        /// Each Load method creates its own ListDAL and asks it to fill one drop-down from the
        /// named list. The empty third argument means no extra condition.
        /// GetEmployeesIdsDepartmentIds treats SelectedValue 0 or SelectedIndex 0 as "no filter".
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
        /// <summary>
        /// Non-admin users with a non-empty LocationIds string only see their own locations. The
        /// ids are pasted as they are into an "in (...)" condition, so LocationIds must already be
        /// a comma-separated list of numbers.
        /// </summary>
        private void LoadEmployeeLocation()
        {
            ListDAL objListDAL = new ListDAL();
            string whereClause = "";
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.LocationIds != "")
            {
                whereClause = whereClause + " (LocationId in (" + User.objSystemUser.LocationIds + ")) ";
            }

            objListDAL.GetItems_ComboBox("EmpLocation", drp_Location, whereClause, true, false, "", false);
        }

        #endregion

        #region All Events Functions

        /// <summary>
        /// Enables or disables all nine detail filter controls together. The designer starts only
        /// code, name, exact, category and designation disabled. Company, department, location and
        /// employment type stay enabled until the box is first ticked and unticked. Department and
        /// company filters are applied in GetEmployeesIdsDepartmentIds whether or not this box is
        /// ticked.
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
            this.Close();
        }

        /// <summary>
        /// Generates the report in four stages: resolve the employee ids, load one year of
        /// attendance logs, count statuses per employee per month, then hand the table and
        /// parameters to the viewer. It stops with a message box when no ids or no logs are found.
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            DataGridDAL objdataGridDAL = new DataGridDAL();
            Attendance.EmployeeYearlySummaryDataTable objEmployeeYearlySummaryDataTable = new Attendance.EmployeeYearlySummaryDataTable();
            // Only the first element is used here. It is whatever the data-access call wrote into
            // its first ref argument, and this method treats it as the comma-separated employee id
            // list.
            string[] sIds = GetEmployeesIdsDepartmentIds();
            string employeeIds = sIds[0];

            // Removes a single trailing comma so the list can go into an "in (...)" clause and
            // Split yields no empty last entry. For example, "12,15," becomes "12,15".
            if (employeeIds.EndsWith(","))
                employeeIds = employeeIds.Remove(employeeIds.LastIndexOf(",", StringComparison.Ordinal));

            if (employeeIds == "" || employeeIds == null)
            {
                MessageBox.Show("No Employee exists", "Yearly Summary Report", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }


            //select attendance log according to filter
            DateTime ReportFromDate = Convert.ToDateTime(drp_Year.Text + "-01-01");
            // The range covers the whole calendar year, 1 January to 31 December.
            // Convert.ToDateTime must parse text such as "2024-01-01", so a non-numeric year text
            // throws here.
            DateTime ReportToDate = Convert.ToDateTime(drp_Year.Text + "-12-31");
            // Despite its name, this string is the full record condition: the employee id list,
            // the year range as #-delimited date literals, and a sort by employee then date. It is
            // passed to getDataGridRecords together with the same dates as plain strings.
            string orderBy = "AttendanceLogs.EmployeeId in(" + employeeIds + ") and AttendanceDate between #" +
                             ReportFromDate.ToString("yyyy-MM-dd") + "# and #" + ReportToDate.ToString("yyyy-MM-dd") +
                             " # order by AttendanceLogs.EmployeeId,AttendanceDate";
            DataTable objDataTableAttendance = objdataGridDAL.getDataGridRecords("AttendanceLogs", orderBy,
                ReportFromDate.ToString("yyyy-MM-dd"), ReportToDate.ToString("yyyy-MM-dd"), "");


            if (objDataTableAttendance.Rows.Count == 0)
            {
                MessageBox.Show("No Attendance logs exists", "Yearly Summary Report", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // The bar is reset before the loop. After each employee it is set to the share of ids
            // finished, as a percentage.
            toolStripProgressBar_CalculateAtt.Value = 0;
            double progress = 0;
            int l = 1;
            // Each non-empty id produces exactly twelve summary rows, one per month, even for
            // months with no log rows; those months come out as all-zero counts.
            foreach (string s1 in employeeIds.Split(','))
            {
                if (s1 != "")
                {
                    //Calculated for month wise
                    int i = 1;
                    for (i = 1; i <= 12; i++)
                    {
                        l = 1;
                        Attendance.EmployeeYearlySummaryRow objEmployeeYearlySummaryRow = objEmployeeYearlySummaryDataTable.NewEmployeeYearlySummaryRow();
                        // Builds the first and last day of month i as text for the in-memory
                        // Select. For 2024 and i=2, s is "2024-02-01" and s2 is "2024-02-29",
                        // because DaysInMonth(2024, 2) returns 29.
                        string s = drp_Year.Text + "-" + i.ToString().PadLeft(2, '0') + "-01";
                        string s2 = drp_Year.Text + "-" + i.ToString().PadLeft(2, '0') + "-" + DateTime.DaysInMonth(Convert.ToInt32(drp_Year.Text), i);

                        // Filters the already-loaded year of logs in memory instead of querying
                        // again. s1 is pasted unquoted into the expression, so each id must be
                        // numeric.
                        DataRow[] drEmployeeId =
                            objDataTableAttendance.Select("AttendanceDate >= '" + s + "' and AttendanceDate <='" + s2 +
                                                          "' and EmployeeId=" + s1);

                        double PresentCount = 0;
                        int AbsentCount = 0;
                        int HolidayCount = 0;
                        int HolidayPresentCount = 0;
                        int WeeklyOffCount = 0;
                        int WeeklyOffPresentCount = 0;
                        int PLLeaveCount = 0;
                        int CLLeaveCount = 0;
                        int SLLeaveCount = 0;
                        int OtherLeaveCount = 0;

                        objEmployeeYearlySummaryRow.MonthName = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i);
                        // Employee details are fetched inside the month loop, so every one of the
                        // twelve rows repeats the same employee columns. These columns are what
                        // the report groups and sorts on.
                        EmployeeAllDetails objEmployeeAllDetails =
                            new EmployeeDAL().GetEmployeeInnerJoinDetailsByEmployeeId(Convert.ToInt32(s1));

                        objEmployeeYearlySummaryRow.EmployeeCode = objEmployeeAllDetails.EmployeeCode;
                        objEmployeeYearlySummaryRow.StringCode = objEmployeeAllDetails.StringCode;
                        // NumericCode falls back to 0 when the stored value cannot be converted to
                        // a 64-bit integer. Such employees sort first within their StringCode in
                        // the report view.
                        try
                        {
                            objEmployeeYearlySummaryRow.NumericCode = Convert.ToInt64(objEmployeeAllDetails.NumericCode);
                        }
                        catch (Exception)
                        {
                            objEmployeeYearlySummaryRow.NumericCode = 0;
                        }
                        objEmployeeYearlySummaryRow.EmployeeName = objEmployeeAllDetails.EmployeeName;
                        objEmployeeYearlySummaryRow.Designation = objEmployeeAllDetails.Designation;
                        objEmployeeYearlySummaryRow.EmployementType = objEmployeeAllDetails.EmployementType;
                        objEmployeeYearlySummaryRow.Location = objEmployeeAllDetails.Location;
                        objEmployeeYearlySummaryRow.Grade = objEmployeeAllDetails.Grade;
                        objEmployeeYearlySummaryRow.Team = objEmployeeAllDetails.Team;
                        objEmployeeYearlySummaryRow.CategorySName = objEmployeeAllDetails.CategorySName;
                        objEmployeeYearlySummaryRow.CompanyFName = objEmployeeAllDetails.CompanyFName;
                        objEmployeeYearlySummaryRow.CompanySName = objEmployeeAllDetails.CompanySName;
                        objEmployeeYearlySummaryRow.DepartmentSName = objEmployeeAllDetails.DepartmentSName;
                        
                        // Image paths are built from the application folder plus the company short
                        // name or the employee code with a .jpg extension. They are written in a
                        // File: form for the report to load.
                        objEmployeeYearlySummaryRow.CompanyLogo = "File:\\\\" + AppDomain.CurrentDomain.BaseDirectory + "Company Logos\\" + objEmployeeAllDetails.CompanySName + ".jpg";
                        objEmployeeYearlySummaryRow.EmployeePhoto = "File:\\\\" + AppDomain.CurrentDomain.BaseDirectory + "Employee Photos\\" + objEmployeeAllDetails.EmployeeCode + ".jpg";

                        // Each log row is counted in at most one total, the first branch in this
                        // chain that matches. The order therefore decides the bucket. A "P" row on
                        // a holiday counts as present, not as holiday-present. A row on leave is
                        // counted as leave before the holiday checks run. Rows that match no
                        // branch are counted nowhere.
                        foreach (DataRow drEntry in drEmployeeId)
                        {
                            string sStatusCode = drEntry["StatusCode"].ToString();
                            string sLeaveTypeId = drEntry["LeaveTypeId"].ToString();


                            #region Comapare Same

                            // Worked example for one month: 20 "P" rows, 2 "½P" rows, 1 row on
                            // leave with LeaveTypeId 3 and 1 "A" row. The result is PresentCount
                            // 21, AbsentCount 1, CLLeaveCount 1 and TotalLeaveCount 1.
                            if (sStatusCode.Equals("P"))
                            {
                                PresentCount = PresentCount + 1;
                            }
                            else if (sStatusCode.Equals("A") || sStatusCode.Equals("WOA") ||
                                     sStatusCode.Equals("HOA") || sStatusCode.Equals("ALD") ||
                                     sStatusCode.Equals("APLD") || sStatusCode.Equals("ACL"))
                            {
                                AbsentCount = AbsentCount + 1;
                            }
                            else if (sStatusCode.Equals("½P") || sStatusCode.Equals("½PLD") ||
                                sStatusCode.Equals("½PPLD") ||
                                sStatusCode.Equals("½PCL") || sStatusCode.Equals("½PL") ||
                                sStatusCode.Equals("½PE"))
                            {
                                // Half-day codes add 0.5, which is why PresentCount is a double
                                // while the other totals are ints.
                                PresentCount = PresentCount + 0.5;
                            }
                            else if (Convert.ToBoolean(drEntry["IsOnLeave"]) && sLeaveTypeId.Equals("3"))
                            {
                                CLLeaveCount = CLLeaveCount + 1;
                            }
                            else if (Convert.ToBoolean(drEntry["IsOnLeave"]) && sLeaveTypeId.Equals("4"))
                            {
                                PLLeaveCount = PLLeaveCount + 1;
                            }
                            else if (Convert.ToBoolean(drEntry["IsOnLeave"]) && sLeaveTypeId.Equals("5"))
                            {
                                SLLeaveCount = SLLeaveCount + 1;
                            }
                            else if (Convert.ToBoolean(drEntry["IsOnLeave"]) && (
                                         !sLeaveTypeId.Equals("3") && !sLeaveTypeId.Equals("4") &&
                                         !sLeaveTypeId.Equals("5")))
                            {
                                OtherLeaveCount = OtherLeaveCount + 1;
                            }

                                #endregion

                            #region Comapare Same

                                else if (Convert.ToBoolean(drEntry["Holiday"]) &&
                                    Convert.ToDouble(drEntry["Present"]) == 0)
                            {
                                HolidayCount = HolidayCount + 1;
                            }
                            else if (Convert.ToBoolean(drEntry["WeeklyOff"]) &&
                                     Convert.ToDouble(drEntry["Present"]) == 0)
                            {
                                WeeklyOffCount = WeeklyOffCount + 1;
                            }
                            else if (Convert.ToBoolean(drEntry["Holiday"]) &&
                                     Convert.ToDouble(drEntry["Present"]) > 0)
                            {
                                HolidayPresentCount = HolidayPresentCount + 1;
                            }
                            else if (Convert.ToBoolean(drEntry["WeeklyOff"]) &&
                                     Convert.ToDouble(drEntry["Present"]) > 0)
                            {
                                WeeklyOffPresentCount = WeeklyOffPresentCount + 1;
                            }

                                #endregion

                            l = l + 1;
                        }

                        // Totals are stored as strings because the typed table columns take text.
                        // TotalLeaveCount is the sum of the four leave totals and leaves out
                        // absences.
                        objEmployeeYearlySummaryRow.PresentCount = PresentCount.ToString();
                        objEmployeeYearlySummaryRow.AbsentCount = AbsentCount.ToString();
                        objEmployeeYearlySummaryRow.HolidayCount = HolidayCount.ToString();
                        objEmployeeYearlySummaryRow.HolidayPresentCount = HolidayPresentCount.ToString();
                        objEmployeeYearlySummaryRow.WeeklyOffCount = WeeklyOffCount.ToString();
                        objEmployeeYearlySummaryRow.WeeklyOffPresentCount = WeeklyOffPresentCount.ToString();
                        objEmployeeYearlySummaryRow.PLLeaveCount = PLLeaveCount.ToString();
                        objEmployeeYearlySummaryRow.CLLeaveCount = CLLeaveCount.ToString();
                        objEmployeeYearlySummaryRow.SLLeaveCount = SLLeaveCount.ToString();
                        objEmployeeYearlySummaryRow.OtherLeaveCount = OtherLeaveCount.ToString();
                        objEmployeeYearlySummaryRow.TotalLeaveCount =
                            (PLLeaveCount + CLLeaveCount + SLLeaveCount + OtherLeaveCount).ToString();


                        objEmployeeYearlySummaryDataTable.AddEmployeeYearlySummaryRow(objEmployeeYearlySummaryRow);

                    }

                    progress++;
                    // Progress is the percentage of ids handled so far. With 4 ids, after the
                    // second one it is (int)(2 / 4 * 100) = 50. The division uses doubles, so it
                    // is not truncated to zero.
                    int p1 = (int)(progress / employeeIds.Split(',').Length * 100);
                    toolStripProgressBar_CalculateAtt.Value = p1;
                    toolStripProgressBar_CalculateAtt.Increment(p1);
                }
            }

            #region FillSpecifiedReport

            // This local hides the public ReportName field; the viewer gets this fixed title.
            string ReportName = "Yearly Summary Report";
            Attendance.ReportHeaderFooterDataTable objReportHeaderFooterDataTable = new Attendance.ReportHeaderFooterDataTable();
            Attendance.ReportHeaderFooterRow objReportHeaderFooterRow = objReportHeaderFooterDataTable.NewReportHeaderFooterRow();
            objReportHeaderFooterRow.ReportName = ReportName;
            // The header shows the period as month and year text, for example "Jan,2024" to
            // "Dec,2024", rather than full dates.
            objReportHeaderFooterRow.ReportFromDate = "Jan," + drp_Year.Text;
            objReportHeaderFooterRow.ReportToDate = "Dec," + drp_Year.Text;
            objReportHeaderFooterRow.LoginName = User.objSystemUser.LoginName;
            objReportHeaderFooterDataTable.AddReportHeaderFooterRow(objReportHeaderFooterRow);

            frmReportViewer objfrmReportViewer = new frmReportViewer { ReportName = ReportName };

            // The view sorts rows by StringCode then NumericCode, so the report lists employees in
            // code order, with their twelve months together.
            DataView dv1 = new DataView(objEmployeeYearlySummaryDataTable, "", "StringCode,NumericCode",
                DataViewRowState.CurrentRows);
            // ReportDataSource names are matched to the report's dataset names, so these two
            // strings must stay in step with the report definition.
            objfrmReportViewer.ReportDataSource1 = new ReportDataSource("EmployeeYearlySummary", dv1);
            objfrmReportViewer.ReportDataSource2 = new ReportDataSource("ReportHeaderFooter",
                objReportHeaderFooterDataTable);
            // Passes the group-by choice as its display text, for example "Department Wise", so
            // the report has to compare against these exact captions.
            ReportParameter objReportParameter = new ReportParameter("RpGroupType", drp_GroupBy.Text);
            objfrmReportViewer.objReportParameter = objReportParameter;

            ReportParameter RpEmployeeHeaderText = new ReportParameter("RpEmployeeHeaderText",
                ConfigurationManager.AppSettings["EmployeeCustomText"]);
            objfrmReportViewer.RpEmployeeHeaderText = RpEmployeeHeaderText;

            ReportParameter RpEmpCodeHeaderText = new ReportParameter("RpEmpCodeHeaderText",
                ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
            objfrmReportViewer.RpEmpCodeHeaderText = RpEmpCodeHeaderText;

            ReportParameter RpEmpNameHeaderText = new ReportParameter("RpEmpNameHeaderText",
                ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            objfrmReportViewer.RpEmpNameHeaderText = RpEmpNameHeaderText;

            ReportParameter RpCompanyHeaderText = new ReportParameter("RpCompanyHeaderText",
                ConfigurationManager.AppSettings["CompanyCustomText"]);
            objfrmReportViewer.RpCompanyHeaderText = RpCompanyHeaderText;

            ReportParameter RpDepartmentHeaderText = new ReportParameter("RpDepartmentHeaderText",
                ConfigurationManager.AppSettings["DepartmentCustomText"]);
            objfrmReportViewer.RpDepartmentHeaderText = RpDepartmentHeaderText;

            ReportParameter RpCategoryHeaderText = new ReportParameter("RpCategoryHeaderText",
                ConfigurationManager.AppSettings["CategoryCustomText"]);
            objfrmReportViewer.RpCategoryHeaderText = RpCategoryHeaderText;

            ReportParameter RpGradeHeaderText = new ReportParameter("RpGradeHeaderText", ConfigurationManager.AppSettings["GradeCustomText"]);
            objfrmReportViewer.RpGradeHeaderText = RpGradeHeaderText;

            ReportParameter RpTeamHeaderText = new ReportParameter("RpTeamHeaderText",
                ConfigurationManager.AppSettings["TeamCustomText"]);
            objfrmReportViewer.RpTeamHeaderText = RpTeamHeaderText;

            ReportParameter RpEmploymentTypeHeaderText = new ReportParameter("RpEmploymentTypeHeaderText",
                ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
            objfrmReportViewer.RpEmploymentTypeHeaderText = RpEmploymentTypeHeaderText;

            ReportParameter RpDesignationHeaderText = new ReportParameter("RpDesignationHeaderText",
                ConfigurationManager.AppSettings["DesignationCustomText"]);
            objfrmReportViewer.RpDesignationHeaderText = RpDesignationHeaderText;

            // Opens the viewer modally; this handler does not return until the viewer is closed.
            objfrmReportViewer.ShowDialog();

            #endregion
        }

        #endregion

        #region Calculate Attendance Logs

        /// <summary>
        /// Builds a condition string from the filter controls and asks EmployeeDAL to resolve it
        /// into id lists returned through ref arguments. It returns three strings: index 0 is used
        /// by Generate as the employee id list, and indexes 1 and 2 hold the category and
        /// designation lists.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {
            string[] sIds = new string[3];
            string employeeIds = "";
            string departmentIds = "";
            string categoryIds = "";
            string designationIds = "";
            string strEmpIds = "";

            if (strEmpIds == "" || strEmpIds == null)
            {
                #region Selected Employee Wise

                if (chk_IsFilterEmployee.Checked)
                {
                    // The employee sub-filter opens a parenthesis that "EmployeeId>0)" always
                    // closes, so the group stays valid even when no detail field is filled. Each
                    // clause ends in " and " so the next one can be appended.
                    employeeIds = "(";
                    //EmployeeCode
                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        if (chk_IsExcat.Checked)
                        {
                            // Single quotes in user text are doubled so the value stays inside its
                            // quoted literal. With Exact ticked the code must match fully;
                            // otherwise it matches anywhere within EmployeeCode.
                            employeeIds = employeeIds + " EmployeeCode='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
                        }
                        else
                        {
                            employeeIds = employeeIds + " EmployeeCode like '%" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "%' and ";
                        }
                    }
                    //Employee Name
                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        employeeIds = employeeIds + " EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
                    }
                    //Employee Category
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        employeeIds = employeeIds + " CategoryId=" + drp_Category.SelectedValue + " and ";
                    }

                    // Designation and employment type are matched on the drop-down's display text,
                    // with "All" meaning no filter. Category and location are matched on their
                    // ids, with 0 meaning no filter.
                    if (drp_Designation.Text != "All")
                    {
                        employeeIds = employeeIds + " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";
                    }

                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        employeeIds = employeeIds + " Location=" + drp_Location.SelectedValue + " and ";
                    }
                    if (drp_EmploymentType.Text != "All")
                    {
                        employeeIds = employeeIds + " EmployementType='" + drp_EmploymentType.Text.Replace("'", "''") + "' and ";
                    }
                    employeeIds = employeeIds + " EmployeeId>0) and ";

                }

                #endregion

                #region Department Wise

                // Index 0 is taken as "All". A chosen department also lets through rows whose
                // DepartmentId is 0, since the list is "(id,0)"; company is handled the same way
                // below.
                if (drp_Department.SelectedIndex != 0)
                {
                    employeeIds = employeeIds + "DepartmentId in (" + drp_Department.SelectedValue + ",0) and ";
                }

                #endregion

                #region Company Wise

                //Company Wise
                if (drp_Company.SelectedIndex != 0)
                {
                    employeeIds = employeeIds + "CompanyId in (" + drp_Company.SelectedValue + ",0) and ";
                }
                else if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) &&
                         User.objSystemUser.strCompanyIds != "")
                {
                    employeeIds = employeeIds + " (CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
                }

                #endregion

                #region For Location Wise
                // This repeats the location restriction from LoadEmployeeLocation for the "All"
                // location choice, so non-admin users cannot reach other locations by leaving the
                // location unset. SelectedValue must not be null here, or ToString throws.
                if (drp_Location.SelectedValue.ToString() == "0" && !Convert.ToBoolean(User.objSystemUser.IsAdmin) && !string.IsNullOrWhiteSpace(User.objSystemUser.LocationIds))
                {
                    employeeIds = employeeIds + " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
                }
                #endregion

                // Removes the final dangling "and". With code "E1" exact and nothing else set, "(
                // EmployeeCode='E1' and  EmployeeId>0) and " becomes "( EmployeeCode='E1' and
                // EmployeeId>0) ". With no filters at all the condition stays empty.
                if (employeeIds != "")
                    if (employeeIds.LastIndexOf("and") > 0)
                        employeeIds = employeeIds.Remove(employeeIds.LastIndexOf("and", StringComparison.Ordinal));

                EmployeeDAL objEmployeeDAL = new EmployeeDAL();
                objEmployeeDAL.GetEmployeeIdsDepartmentIds(employeeIds, ref departmentIds, ref categoryIds, ref designationIds, "");



                {
                    // Trailing commas left by the data layer are trimmed from the category and
                    // department lists. The designation list is returned as it came back.
                    if (categoryIds != "" && categoryIds.EndsWith(","))
                        categoryIds = categoryIds.Remove(categoryIds.LastIndexOf(",", StringComparison.Ordinal));
                    if (departmentIds != "" && departmentIds.EndsWith(","))
                        departmentIds = departmentIds.Remove(departmentIds.LastIndexOf(",", StringComparison.Ordinal));

                    sIds[0] = departmentIds;
                    sIds[1] = categoryIds;
                    sIds[2] = designationIds;
                }
            }

            else
            {
                sIds[0] = strEmpIds;
                sIds[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }
            return sIds;
        }

        #endregion
    }
}
