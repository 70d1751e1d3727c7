/*
 * Builds a gratuity report for employees picked through filter controls and shows it in a report
 * viewer. On load, the company and department list boxes and four drop-downs are filled, and each
 * filter checkbox enables the controls it governs. Both buttons call GenerateReport with a report
 * name. GenerateReport clears shared static fields on GlobalReportViewerClass and gets a
 * comma-separated employee id list from GetEmployeesIdsDepartmentIds, which turns the checked
 * filters into a criteria string for EmployeeDAL. The ids then go through RepotManagement and
 * ReportControllerManagement into a typed table, which frmReportViewer reads from those static
 * fields when shown modally.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using TorroTec;
using TorroTec.DataAccessLayer;
using Microsoft.Reporting.WinForms;

#endregion

namespace SmartOfficePayroll.Reports
{
    public partial class frm_GratuityReport : System.Windows.Forms.Form
    {
        public string ReportType = "";
        /// <summary>
        /// When this is non-empty, GetEmployeesIdsDepartmentIds returns it as the employee list
        /// unchanged and skips the filter controls; when it is empty or null, the filters decide.
        /// </summary>
        string MultipleEmployeeIds = "";

        public frm_GratuityReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every list the filters read, so GetEmployeesIdsDepartmentIds can read
        /// SelectedValue and list items later.
        /// </summary>
        private void frm_MonthlyAttendance_Load(object sender, System.EventArgs e)
        {

            Control.CheckForIllegalCrossThreadCalls = false;

            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();
        }

        /// <summary>
        /// GetEmployeesIdsDepartmentIds later casts each item of lst_Companies and lst_Departments
        /// to DataRowView and reads its "Id" column, so the items must keep that shape.
        /// </summary>
        private void LoadCompany()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL dalList = new pelteLin_Library.Data_Access_Layler.ListDAL();
            dalList.GetItems_ListBox("Company", lst_Companies, false, "");
        }
        private void LoadDepartment()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL dalList = new pelteLin_Library.Data_Access_Layler.ListDAL();
            dalList.GetItems_ListBox("Department", lst_Departments, false, "");
        }
        private void LoadCategory()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL dalList = new pelteLin_Library.Data_Access_Layler.ListDAL();
            // GetEmployeesIdsDepartmentIds treats a SelectedValue of 0 for category and location,
            // and the text "All" for designation and employment type, as no filter for that field.
            dalList.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }
        private void LoadEmployeeLocation()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL dalList = new pelteLin_Library.Data_Access_Layler.ListDAL();
            dalList.GetItems_ComboBox("Location", drp_Location, "", true, false, "", false);
        }
        private void LoadEmploymentType()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL dalList = new pelteLin_Library.Data_Access_Layler.ListDAL();
            dalList.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }
        private void LoadDesignation()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL dalList = new pelteLin_Library.Data_Access_Layler.ListDAL();
            dalList.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }

        /// <summary>
        /// Only chk_IsFilterEmployee.Checked decides whether these fields are used. Values typed
        /// before unchecking stay in the disabled controls but are ignored.
        /// </summary>
        private void chk_IsFilterEmployee_CheckedChanged(object sender, System.EventArgs e)
        {
            txt_EmployeeCode.Enabled = chk_IsFilterEmployee.Checked;
            txt_EmployeeName.Enabled = chk_IsFilterEmployee.Checked;
            chk_IsExcat.Enabled = chk_IsFilterEmployee.Checked;
            drp_Category.Enabled = chk_IsFilterEmployee.Checked;
            drp_Designation.Enabled = chk_IsFilterEmployee.Checked;
            drp_Location.Enabled = chk_IsFilterEmployee.Checked;
            drp_EmploymentType.Enabled = chk_IsFilterEmployee.Checked;
        }

        private void chk_IsFilterDepartment_CheckedChanged(object sender, System.EventArgs e)
        {
            lst_Departments.Enabled = chk_IsFilterDepartment.Checked;
        }

        
        /// <summary>
        /// Clears header texts and month bounds on the shared static class so values left by an
        /// earlier report do not appear on this one.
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
        /// ReportName "EmployeeGratuity" selects the detail report, and any other value selects the
        /// summary. The steps run in this order: clear parameters, resolve ids, publish ids, stop
        /// if empty, query, then show the viewer.
        /// </summary>
        private void GenerateReport(string ReportName)
        {

            NullifiesParameters();

            // Only the employee ids (index 0) are used here. The department ids in index 1 are not
            // needed.
            string[] s = GetEmployeesIdsDepartmentIds();
            string EmployeeIds = s[0];

            GlobalReportViewerClass.NullifiedParameters();
            GlobalReportViewerClass.EmployeeIds = EmployeeIds;

            // Stops before any report query when no employee matches. At that point the shared
            // EmployeeIds field already holds the empty value.
            if (string.IsNullOrWhiteSpace(EmployeeIds))
            {
                MessageBox.Show("No Employee Exists.");
                return;

            }

            if (ReportName == "EmployeeGratuity")
            {
                GlobalReportViewerClass.ReportName = "EmployeeGratuity";

            }
            else
            {
                GlobalReportViewerClass.ReportName = "EmployeeSummaryGratuity";
            }
            RepotManagement MRepotManagement = new RepotManagement();
            // For ids "12,15" the criteria passed is "Employees.EmployeeId in(12,15)".
            DataSet DS = MRepotManagement.EmployeeGratuityReport("Employees.EmployeeId in(" + EmployeeIds + ")");
            ReportControllerManagement MReportControllerManagement = new ReportControllerManagement();
            var resultSet = MReportControllerManagement.EmployeeGratuityReport_Click(DS);
            // ImportRow copies the values of each row of the first result table into the typed
            // table, matching columns by name.
            Payroll.EmployeeGratuityDataTable DT = new Payroll.EmployeeGratuityDataTable();
            foreach (DataRow dr in resultSet[0].Rows)
            {
                DT.ImportRow(dr);
            }
            // The name "EmployeeGratuity" is the dataset name the report binds to, and both the
            // detail and the summary report use it.
            GlobalReportViewerClass.ReportDataSource1 = new ReportDataSource("EmployeeGratuity", DT.DefaultView);
            var Obj = new frmReportViewer();
            // ShowDialog blocks until the viewer closes. The viewer gets its data from the static
            // fields set above, so they must be assigned before this call.
            Obj.ShowDialog();
        }

        //Check Special Char.
        bool ContainsSpecialChars(string value)
        {
            // Returns true as soon as value contains any one listed character. For example, "A-12"
            // is true because of "-".
            return new[] { "~", "`", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "+", "=", "\"", "'","{","}","[","]",";","_",":","-"}
            .Any(value.Contains);
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text stays inside a quoted SQL literal, so O'Neil
            // becomes O''Neil. A null value becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region GetEmployeesIdsDepartmentIds
        /// <summary>
        /// Returns a two-element array of comma-separated employee ids and department ids. The
        /// filter path builds a criteria string that ends in an order-by clause and lets
        /// EmployeeDAL resolve it into both lists.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {
            string[] s = new string[2];
            string CriteriaCondition = "";
            string EmployeeIds = "";
            string DepartmentIds = "";
            if (MultipleEmployeeIds == "" || MultipleEmployeeIds == null)
            {
                if (chk_IsFilterEmployee.Checked)
                {
                    // Each employee field that is set adds "condition and ". The closing "
                    // EmployeeId>0)" ends the last dangling "and". With code "E1" marked exact and
                    // category 3, the result is "( EmployeeCode='E1' and  CategoryId=3 and
                    // EmployeeId>0) and ".
                    CriteriaCondition = "(";
                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        // When Exact is checked, the code must match in full. Otherwise it is
                        // matched as a substring with like '%...%'.
                        if (chk_IsExcat.Checked)
                        {
                            CriteriaCondition = CriteriaCondition + " EmployeeCode='" + EscapeSql(txt_EmployeeCode.Text.Trim()) + "' and ";
                        }
                        else
                        {
                            CriteriaCondition = CriteriaCondition + " EmployeeCode like '%" + EscapeSql(txt_EmployeeCode.Text.Trim()) + "%' and ";
                        }
                    }

                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        CriteriaCondition = CriteriaCondition + " EmployeeName like '%" + EscapeSql(txt_EmployeeName.Text.Trim()) + "%' and ";
                    }
                    // SelectedValue is converted to Int16 here, and 0 stands for all categories.
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        CriteriaCondition = CriteriaCondition + " CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
                    }
                    if (drp_Designation.Text != "All")
                    {
                        CriteriaCondition = CriteriaCondition + " Designation='" + EscapeSql(drp_Designation.Text) + "' and ";
                    }
                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        CriteriaCondition = CriteriaCondition + " Location='" + EscapeSql(Convert.ToString(drp_Location.SelectedValue)) + "' and ";
                    }
                    if (drp_EmploymentType.Text != "All")
                    {
                        CriteriaCondition = CriteriaCondition + " EmployementType='" + EscapeSql(drp_EmploymentType.Text) + "' and ";
                    }

                    CriteriaCondition = CriteriaCondition + " EmployeeId>0) and ";
                }

                if (chk_IsFilterDepartment.Checked)
                {
                    // Each selected id is followed by a comma, and the trailing "0" closes the
                    // list. Selecting ids 4 and 7 gives "DepartmentId in (4,7,0) and ". Selecting
                    // none gives "in (0)".
                    CriteriaCondition = CriteriaCondition + "DepartmentId in (";
                    for (int i = 0; i < lst_Departments.Items.Count; i++)
                    {
                        if (lst_Departments.GetSelected(i))
                        {
                            DataRowView Drw = (System.Data.DataRowView)lst_Departments.Items[i];
                            CriteriaCondition = CriteriaCondition + Drw["Id"].ToString() + ",";
                        }
                    }
                    CriteriaCondition = CriteriaCondition + "0) and ";
                }

                // Built the same way as the department list, using the selected company ids.
                if (chk_filtercompany.Checked)
                {
                    CriteriaCondition = CriteriaCondition + " CompanyId in (";
                    for (int i = 0; i < lst_Companies.Items.Count; i++)
                    {
                        if (lst_Companies.GetSelected(i))
                        {
                            DataRowView Drw = (System.Data.DataRowView)lst_Companies.Items[i];
                            CriteriaCondition = CriteriaCondition + Drw["Id"].ToString() + ",";
                        }
                    }
                    CriteriaCondition = CriteriaCondition + "0) and ";
                }
                // The final " EmployeeId>0" absorbs the "and" left by any earlier group. With no
                // filter checked, the whole criteria is " EmployeeId>0 order by
                // StringCode,NumericCode".
                CriteriaCondition = CriteriaCondition + " EmployeeId>0 order by StringCode,NumericCode";

                pelteLin_Library.Data_Access_Layler.EmployeeDAL DAL = new pelteLin_Library.Data_Access_Layler.EmployeeDAL();
                // EmployeeDAL fills both strings through the ref parameters.
                DAL.GetEmployeeIdsDepartmentIds(CriteriaCondition, ref EmployeeIds, ref DepartmentIds);

                // Removes a single trailing comma, so "5,9," becomes "5,9".
                if (DepartmentIds != "" && DepartmentIds.EndsWith(","))
                {
                    DepartmentIds = DepartmentIds.Remove(DepartmentIds.LastIndexOf(","));
                }
                if (EmployeeIds != "" && EmployeeIds.EndsWith(","))
                {
                    EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(","));
                }
                s[0] = EmployeeIds;
                s[1] = DepartmentIds;
            }
            else
            {
                // Uses the preset employee list without querying.
                s[0] = MultipleEmployeeIds;
                s[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }
            return s;

        }
        #endregion




        private void chk_filtercompany_CheckedChanged(object sender, System.EventArgs e)
        {
            lst_Companies.Enabled = chk_filtercompany.Checked;
        }

        /// <summary>
        /// The four link handlers pass true to select every item or false to clear every item in
        /// their list.
        /// </summary>
        private void lnk_CompanySelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Company(true);
        }

        private void lnk_CompanyDeSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Company(false);
        }

        private void lnk_DepartmentSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Department(true);
        }

        private void lnk_DepartmentDeSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Department(false);
        }


        /// <summary>
        /// Sets each index one by one. Because the list uses MultiSimple selection, every item
        /// keeps its own state.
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

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
        }

        /// <summary>
        /// "Generate" produces the detailed gratuity report.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GenerateReport("EmployeeGratuity");
        }

        /// <summary>
        /// "Summary Report" produces the summary gratuity report from the same employee selection.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            GenerateReport("EmployeeSummaryGratuity");
        }
    }
}
