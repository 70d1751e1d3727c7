/*
 * Builds a yearly leave summary report from filter choices on this form. On load, the labels take
 * custom text from the application settings and every filter list is filled. When Generate is
 * clicked, GetEmployeesIdsDepartmentIds turns the filters and the signed-in user's limits into a
 * where clause and gets the matching employee ids. btn_Generate_Click then looks up each employee
 * and each selected leave type, and writes one row per pair with leave taken, balance and yearly
 * limit. The sorted rows and a header row go to a modal report viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using Microsoft.Reporting.WinForms;
using System.Configuration;
using TorroTec;

namespace pelteLin
{
    public partial class frm_LeaveSummary : Form
    {
        private System.Data.DataTable objLeaveEntriesorOutDoorEntriesDataTable;
        private Attendance.EmployeeLeaveorOutDoorEntriesDataTable objEmployeeLeaveorOutDoorEntriesDataTable;
        public string ReportName;
        /// <summary>
        /// Set by the caller before the form is shown, because LoadLeaveType runs during Load and
        /// preselects this value once the leave-type list is filled.
        /// </summary>
        public int LeaveTypeId;

        public frm_LeaveSummary()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The lists must be filled here before any filter is read, since
        /// GetEmployeesIdsDepartmentIds reads SelectedValue, SelectedIndex and Text from every one
        /// of them.
        /// </summary>
        private void frm_LeaveEntries_Load(object sender, EventArgs e)
        {
            SetLableText();
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();
            // The employee-level filters start disabled in the designer, so this checkbox is how
            // the user reaches them.
            chk_IsFilterEmployee.Enabled = true;
            // drp_Year.Text is later passed as the year to both the leave-taken count and the
            // balance lookup.
            CommonFunction.LoadYear(ref drp_Year);
            LoadLeaveType();
        }

        //** Set Custom Text for Labels from Config File
        private void SetLableText()
        {
            // The AppSettings indexer returns null for a missing key, so the label then shows no
            // text rather than failing.
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCategory.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " " + ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_EmployeeDesignation.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " " + ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            chk_IsFilterEmployee.Text = "Filter " + ConfigurationManager.AppSettings["EmployeeCustomText"];
            lbl_Location.Text = ConfigurationManager.AppSettings["EmployeeCustomText"] + " Location";
        }

        private void LoadLeaveType()
        {
            ListDAL objListDAL = new ListDAL();
            // Elsewhere this form treats the entry with text "All" as "every leave type", so that
            // entry must stay in this list.
            objListDAL.GetItems_ComboBox("LeaveTypeWithRHAndCOFF", drp_LeaveType, "", true);
            drp_LeaveType.SelectedValue = LeaveTypeId;
        }

        private void LoadCompany()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Company", drp_Company, "", true);
        }

        private void LoadDepartment()
        {

            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Department", drp_Department, "", true);
        }

        private void LoadCategory()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Category", drp_Category, "", true);
        }

        private void LoadEmploymentType()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true);
        }

        private void LoadDesignation()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Designation", drp_Designation, "", true);
        }

        private void LoadEmployeeLocation()
        {
            ListDAL objListDAL = new ListDAL();
            string strWhere = "";

            // Only non-admin users with a location list get a restricted list; admins, or users
            // whose LocationIds is empty, see every location.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                if (User.objSystemUser.LocationIds != "")
                {
                    // With LocationIds "3,5" the clause becomes " (LocationId in (3,5)) ".
                    strWhere = strWhere + " (LocationId in (" + User.objSystemUser.LocationIds + ")) ";
                }
            }

            objListDAL.GetItems_ComboBox("EmpLocation", drp_Location, strWhere, true);
        }

        /// <summary>
        /// While unchecked, GetEmployeesIdsDepartmentIds skips the whole bracketed group of
        /// employee filters, so values left in these disabled controls have no effect.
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
            this.Close();
        }

        /// <summary>
        /// Builds one report row per matching employee and per selected leave type, then shows the
        /// report. It relies on GetEmployeesIdsDepartmentIds for the employee ids.
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            // Only element 0, the comma-separated employee ids with the trailing comma removed, is
            // used here.
            string Ids = GetEmployeesIdsDepartmentIds()[0];
            // With no matching employee the method stops before any query, so no report window
            // opens.
            if (Ids.Trim() == "")
            {
                MessageBox.Show("No Employee Exists.", "Leave Summary Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataGridDAL objDataGridDAL = new DataGridDAL();
            EmployeeLeaveEntryDAL objEmployeeLeaveEntryDAL = new EmployeeLeaveEntryDAL();
            Attendance.EmployeeLeaveSummary_ReportDataTable objEmployeeLeaveSummary_ReportDataTable = new Attendance.EmployeeLeaveSummary_ReportDataTable();

            DataTable dt = new DataTable();
            DataTable dtLT = new DataTable();

            // For ids "12,15" this gives "Employees.EmployeeId in(12,15) ". All employee details
            // are fetched in one query and looked up per id inside the loop.
            string EID = "Employees.EmployeeId in(" + Ids + ") ";

            dt = objDataGridDAL.getDataGridRecords("Employee", EID, "", "", "");

            string LTid = "";

            // The "All" entry selects every leave type with a positive id; any other choice
            // selects exactly one type, e.g. "LeaveTypeId=4".
            if (drp_LeaveType.Text.Equals("All"))
            {
                LTid = "LeaveTypeId>0";
            }
            else
            {
                LTid = "LeaveTypeId=" + drp_LeaveType.SelectedValue.ToString();
            }

            dtLT = objDataGridDAL.getDataGridRecords("LeaveType", LTid, "", "", "");

            toolStripProgressBar_CalculateAtt.Value = 0;
            // c is a double so the division below is not integer division. With 4 ids, the bar
            // reads 25, 50, 75 and then 100.
            double c = 0;
            foreach (string EId in Ids.Split(','))
            {
                if (EId != "")
                {
                    c = c + 1;

                    int k = (int)((c / Ids.Split(',').Length) * 100);
                    toolStripProgressBar_CalculateAtt.Value = k;

                    // An id with no row in dt produces no report rows at all.
                    DataRow[] dr1 = dt.Select("EmployeeId=" + EId);

                    if (dr1.Length > 0)
                    {
                        // Every leave type in dtLT produces a row for this employee, so 10
                        // employees and 5 leave types give 50 rows.
                        for (int i = 0; i < dtLT.Rows.Count; i++)
                        {

                            Attendance.EmployeeLeaveSummary_ReportRow objEmployeeLeaveSummary_ReportRow = objEmployeeLeaveSummary_ReportDataTable.NewEmployeeLeaveSummary_ReportRow();

                            objEmployeeLeaveSummary_ReportRow.EmployeeCode = dr1[0]["EmployeeCode"].ToString();
                            objEmployeeLeaveSummary_ReportRow.StringCode = dr1[0]["StringCode"].ToString();
                            // A NumericCode that is DBNull or not numeric throws during
                            // conversion, and the row gets 0 so it still sorts.
                            try
                            {
                                objEmployeeLeaveSummary_ReportRow.NumericCode = Convert.ToInt64(dr1[0]["NumericCode"]);
                            }
                            catch (Exception)
                            {
                                objEmployeeLeaveSummary_ReportRow.NumericCode = 0;
                            }
                            objEmployeeLeaveSummary_ReportRow.EmployeeName = dr1[0]["EmployeeName"].ToString();
                            objEmployeeLeaveSummary_ReportRow.Designation = dr1[0]["Designation"].ToString();
                            objEmployeeLeaveSummary_ReportRow.EmployementType = dr1[0]["EmployementType"].ToString();
                            objEmployeeLeaveSummary_ReportRow.Location = dr1[0]["Location"].ToString();
                            objEmployeeLeaveSummary_ReportRow.Grade = dr1[0]["Grade"].ToString();
                            objEmployeeLeaveSummary_ReportRow.Team = dr1[0]["Team"].ToString();
                            objEmployeeLeaveSummary_ReportRow.CategorySName = dr1[0]["CategorySName"].ToString();
                            objEmployeeLeaveSummary_ReportRow.CompanyFName = dr1[0]["CompanyFName"].ToString();
                            objEmployeeLeaveSummary_ReportRow.CompanySName = dr1[0]["CompanySName"].ToString();
                            objEmployeeLeaveSummary_ReportRow.DepartmentSName = dr1[0]["DepartmentSName"].ToString();
                            // Kept so it can be compared with the leave type's Gender when the
                            // balance falls back to the yearly limit.
                            String localGender = dr1[0]["Gender"].ToString();
                            objEmployeeLeaveSummary_ReportRow.LeaveType = dtLT.Rows[i]["LeaveTypeCode"].ToString();

                            // The taken count is looked up by employee id, while the balance below
                            // is looked up by employee code.
                            double LeaveTypeTaken = objEmployeeLeaveEntryDAL.GetEmployeeLeaveEntryCountByYear(EId, dtLT.Rows[i]["LeaveTypeId"].ToString(), drp_Year.Text);
                            string LeaveTypeBalance = "";

                                LeaveTypeBalance = objEmployeeLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeId(dr1[0]["EmployeeCode"].ToString(), dtLT.Rows[i]["LeaveTypeId"].ToString(), drp_Year.Text);

                                string localGenderFromLT = dtLT.Rows[i]["Gender"].ToString();

                                // An empty balance falls back to YearlyLimit only when the leave
                                // type is for "All" genders or matches the employee's gender. For
                                // example, a "Female" type shown for a "Male" employee keeps an
                                // empty balance.
                                if (LeaveTypeBalance == "")
                                {
                                    if (  dtLT.Rows[i]["Gender"].ToString().Equals("All") || localGender.Equals(localGenderFromLT))
                                    {
                                        LeaveTypeBalance = dtLT.Rows[i]["YearlyLimit"].ToString();
                                    }
                                }

                            objEmployeeLeaveSummary_ReportRow.LeaveTypeTaken = LeaveTypeTaken.ToString();
                            objEmployeeLeaveSummary_ReportRow.LeaveTypeBalance =LeaveTypeBalance.ToString();
                            // The allowed column always shows YearlyLimit, even where the gender
                            // rule left the balance empty.
                            objEmployeeLeaveSummary_ReportRow.LeaveTypeAllowed = dtLT.Rows[i]["YearlyLimit"].ToString();

                            objEmployeeLeaveSummary_ReportDataTable.AddEmployeeLeaveSummary_ReportRow(objEmployeeLeaveSummary_ReportRow);
                        }
                    }


                }
            }


            // A single header row carries the signed-in login name and the report title for the
            // viewer's second data source.
            Attendance.ReportHeaderFooterDataTable objReportHeaderFooterDataTable;
            objReportHeaderFooterDataTable = new Attendance.ReportHeaderFooterDataTable();

            Attendance.ReportHeaderFooterRow objReportHeaderFooterRow;
            objReportHeaderFooterRow = objReportHeaderFooterDataTable.NewReportHeaderFooterRow();

            objReportHeaderFooterRow.LoginName = User.objSystemUser.LoginName;

            objReportHeaderFooterRow.ReportName = "Employee Leave Summary";
            objReportHeaderFooterDataTable.AddReportHeaderFooterRow(objReportHeaderFooterRow);

            pelteLin.Reports.frmReportViewer objfrmReportViewer = new Reports.frmReportViewer();

            objfrmReportViewer.ReportName = "Employee Leave Summary";
            DataView dv;
            // The rows are sorted by StringCode and then NumericCode. Because NumericCode is
            // numeric, 2 comes before 10, where text ordering would put 10 first.
            dv = new DataView((DataTable)objEmployeeLeaveSummary_ReportDataTable, "", "StringCode,NumericCode", DataViewRowState.CurrentRows);

            // The names given to each ReportDataSource are the dataset names the report binds to,
            // so they must match the report definition.
            objfrmReportViewer.ReportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource("EmployeeLeaveSummary_Report", dv);
            objfrmReportViewer.ReportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource("ReportHeaderFooter", objReportHeaderFooterDataTable);

            // These parameters pass on the same custom header texts from the application settings
            // that the form's labels use.
            ReportParameter p1 = new ReportParameter("RpEmployeeHeaderText", ConfigurationManager.AppSettings["EmployeeCustomText"]);
            objfrmReportViewer.RpEmployeeHeaderText = p1;
            ReportParameter p2 = new ReportParameter("RpEmpCodeHeaderText", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
            objfrmReportViewer.RpEmpCodeHeaderText = p2;
            ReportParameter p3 = new ReportParameter("RpEmpNameHeaderText", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            objfrmReportViewer.RpEmpNameHeaderText = p3;
            ReportParameter p4 = new ReportParameter("RpCompanyHeaderText", ConfigurationManager.AppSettings["CompanyCustomText"]);
            objfrmReportViewer.RpCompanyHeaderText = p4;
            ReportParameter p5 = new ReportParameter("RpDepartmentHeaderText", ConfigurationManager.AppSettings["DepartmentCustomText"]);
            objfrmReportViewer.RpDepartmentHeaderText = p5;
            ReportParameter p6 = new ReportParameter("RpCategoryHeaderText", ConfigurationManager.AppSettings["CategoryCustomText"]);
            objfrmReportViewer.RpCategoryHeaderText = p6;
            ReportParameter p7 = new ReportParameter("RpGradeHeaderText", ConfigurationManager.AppSettings["GradeCustomText"]);
            objfrmReportViewer.RpGradeHeaderText = p7;
            ReportParameter p8 = new ReportParameter("RpTeamHeaderText", ConfigurationManager.AppSettings["TeamCustomText"]);
            objfrmReportViewer.RpTeamHeaderText = p8;
            ReportParameter p9 = new ReportParameter("RpEmploymentTypeHeaderText", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
            objfrmReportViewer.RpEmploymentTypeHeaderText = p9;
            ReportParameter p10 = new ReportParameter("RpDesignationHeaderText", ConfigurationManager.AppSettings["DesignationCustomText"]);
            objfrmReportViewer.RpDesignationHeaderText = p10;

            // Modal, so this handler does not return until the viewer is closed.
            objfrmReportViewer.ShowDialog();
        }

        #region Function

        /// <summary>
        /// Returns three comma-separated strings: [0] employee ids, [1] employee codes and [2]
        /// department ids, all for the employees matching the current filters.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {
            string[] i = new string[3];
            string strwhere = "";
            string Ids = "";
            string EmployeeCodes = "";
            string RptEmployee = "";
            string DepartmentIds = "";
            if ((RptEmployee == "") || (RptEmployee == null))
            {
                if (chk_IsFilterEmployee.Checked)
                {
                    // Each condition ends in " and ". The group is closed with " EmployeeId>0)",
                    // so it always has a last term even when no filter is filled in.
                    strwhere = "(";

                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        if (chk_IsExcat.Checked)
                        {
                            // Single quotes are doubled so a value such as O'Neil stays inside the
                            // quoted literal.
                            strwhere = strwhere + " EmployeeCode='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
                        }
                        else
                        {
                            // Without Exact, the code matches anywhere, so "12" finds "A120" and
                            // "312".
                            strwhere = strwhere + " EmployeeCode like '%" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "%' and ";
                        }
                    }

                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        strwhere = strwhere + " EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
                    }

                    // Value 0 is the no-filter entry in this list. Designation and employment type
                    // use the text "All" instead.
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        strwhere = strwhere + " CategoryId=" + drp_Category.SelectedValue + " and ";
                    }

                    if (drp_Designation.Text != "All")
                    {
                        strwhere = strwhere + " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";
                    }

                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        strwhere = strwhere + " Location=" + drp_Location.SelectedValue + " and ";
                    }

                    if (drp_EmploymentType.Text != "All")
                    {
                        strwhere = strwhere + " EmployementType='" + drp_EmploymentType.Text.Replace("'", "''") + "' and ";
                    }

                    strwhere += " EmployeeId>0) and ";
                }

                // Index 0 means no department was picked. A non-admin is then limited to their own
                // DepartmentIds. Department 0 is always added, e.g. "DepartmentId in (4,0) and ".
                if (drp_Department.SelectedIndex != 0)
                {
                    strwhere = strwhere + "DepartmentId in (" + drp_Department.SelectedValue + ",0) and ";
                }
                else if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
                {
                    if (User.objSystemUser.DepartmentIds != "")
                    {
                        strwhere = strwhere + "DepartmentId in (" + User.objSystemUser.DepartmentIds + ",0) and ";
                    }
                }

                if (drp_Company.SelectedIndex != 0)
                {
                    // A picked company also admits CompanyId 0, but the non-admin list below does
                    // not add 0.
                    strwhere = strwhere + "CompanyId in (" + drp_Company.SelectedValue + ",0) and ";
                }
                else if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
                {
                    if (User.objSystemUser.strCompanyIds != "")
                    {
                        strwhere = strwhere + " (CompanyId in (" + User.objSystemUser.strCompanyIds + ")) and ";
                    }
                }

                // This applies even when the employee filter is off, so a non-admin user stays
                // within their own locations.
                if (drp_Location.SelectedIndex == 0 && !Convert.ToBoolean(User.objSystemUser.IsAdmin) && !string.IsNullOrWhiteSpace(User.objSystemUser.LocationIds))
                {
                    strwhere = strwhere + "Location in (" + User.objSystemUser.LocationIds + ") and "; 
                }

                // Every clause ends in " and ", so the last "and" is the trailing one. "(...
                // EmployeeId>0) and " becomes "(... EmployeeId>0) ". An empty strwhere is passed
                // as is, which leaves no condition.
                if (strwhere != "")
                {
                    if (strwhere.LastIndexOf("and") > 0)
                    {
                        strwhere = strwhere.Remove(strwhere.LastIndexOf("and"));
                    }
                }


                EmployeeDAL objEmployeeDAL = new EmployeeDAL();
                // The DAL fills Ids, EmployeeCodes and DepartmentIds through the ref arguments,
                // using the built where clause.
                objEmployeeDAL.GetEmployeeIdsDepartmentIds(strwhere, ref Ids, ref EmployeeCodes, ref DepartmentIds, "");


                // The trailing comma is removed from codes and ids so callers can put them
                // straight into an "in (...)" list. DepartmentIds is returned as the DAL gave it.
                if (EmployeeCodes != "")
                {
                    if (EmployeeCodes.EndsWith(","))
                    {
                        EmployeeCodes = EmployeeCodes.Remove(EmployeeCodes.LastIndexOf(","));
                    }
                }
                if (Ids != "")
                {
                    if (Ids.EndsWith(","))
                    {
                        Ids = Ids.Remove(Ids.LastIndexOf(","));
                    }
                }
                i[0] = Ids;
                i[1] = EmployeeCodes;
                i[2] = DepartmentIds;
            }
            else
            {
                i[0] = RptEmployee;
                i[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }

            return i;
        }



        #endregion



    }
}
