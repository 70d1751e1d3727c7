/*
 * Shows yearly FBP declaration rows for the selected financial year in a grid and saves each row's
 * YearlyTotalAmount back through EmployeeFBPDeclarationManagement. On load, the year, company and
 * department combos are filled while isDirtyLoad is still true. Any SelectedIndexChanged events
 * raised while the combos are being bound therefore skip the query. The flag is then cleared and
 * the grid is filled once. Every later reload builds its filter string with
 * GenarateFilterExpression and calls GetBPDeclaration with "Monthly" and 30. The name and code
 * boxes narrow that same result further with a DataView RowFilter.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using pelteLin_Library.Data_Access_Layler;

using TorroTec.DataAccessLayer;
using Equin.ApplicationFramework;

namespace SmartOfficePayroll.EmployeeFBPMonthlyDeclaration
{
    public partial class frm_EmployeeFBPDeclarationMonthlyPage : Form
    {
        /// <summary>
        /// Stays true until every combo has been filled, so PopulateDataGrid cannot read a
        /// half-bound selection.
        /// </summary>
        bool isDirtyLoad = true;
        public frm_EmployeeFBPDeclarationMonthlyPage()
        {
            this.InitializeComponent();
        }
        private void frm_EmployeeFBPDeclarationMonthlyPage_Load(object sender, EventArgs e)
        {
            LoadFinancialYear();
            LoadCompany();
            LoadDepartment();
            this.isDirtyLoad = false;
            this.PopulateDataGrid();
        }
        private void LoadCompany()
        {
            new ListDAL().GetItems_ComboBox("Company", this.drp_Company, "", true, false);
        }
        private void LoadDepartment()
        {
            new ListDAL().GetItems_ComboBox("Department", this.drp_Department, "", true, false);
        }
        private void LoadFinancialYear()
        {
            List<RecordList> financialYearRecords = new ListManagement().GetRecordListItems("FinancialYear");
            drp_Year.DataSource = financialYearRecords;
            drp_Year.ValueMember = "value";
            drp_Year.DisplayMember = "text";
            // Months one to three count toward the year that began earlier, so February of year Y
            // selects Y-1 and April selects Y.
            drp_Year.SelectedValue = (DateTime.Now.Month <= 3) ? (DateTime.Now.Year - 1).ToString() : DateTime.Now.Year.ToString();
        }
        private void btn_Save_Click(object sender, EventArgs e)
        {
            var empBPObj = new EmployeeFBPDeclarationManagement();
            string errorEmplList = "";
            foreach (DataGridViewRow dgvrow in Grid_EmployeeFBPDeclaration.Rows)
            {
                // Convert.ToInt64 rounds a fractional amount to the nearest even integer, so
                // 1500.5 becomes 1500 and 1501.5 becomes 1502. The two Int16 conversions below
                // throw OverflowException for values above 32767.
                Int64 TotalAmount = Convert.ToInt64(dgvrow.Cells["YearlyTotalAmount"].Value);
                int employeeId = Convert.ToInt32(dgvrow.Cells["EmployeeId"].Value);
                string empCode = Convert.ToString(dgvrow.Cells["EmployeeCode"].Value);
                int salaryHeadId = Convert.ToInt16(dgvrow.Cells["SalaryHeadId"].Value);
                int financialYear = Convert.ToInt16(dgvrow.Cells["FinancialYear"].Value);

                // Every grid row is sent, whether or not it was edited, and Remarks is always
                // blank. If one update throws, the loop stops and the rows before it stay saved.
                EmployeeFBPDeclarationMonthly empBP = new EmployeeFBPDeclarationMonthly()
                {
                    EmployeeId = employeeId,
                    SalaryHeadId = salaryHeadId,
                    AnnualDeclared = Convert.ToDecimal(TotalAmount),
                    FinancialYear = financialYear,
                    Remarks = ""
                };
                empBPObj.UpdateEmployeeFBPDeclarationMonthly(empBP);
            }
            MessageBox.Show("FBP Declaration Saved Successfully.</br>" + errorEmplList);
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void PopulateDataGrid()
        {
            // Returns without doing anything while the load sequence is still filling the combos.
            if (!this.isDirtyLoad)
            {
                this.Grid_EmployeeFBPDeclaration.AutoGenerateColumns = false;

                EmployeeFBPDeclarationManagement employeeBPObj = new EmployeeFBPDeclarationManagement();
                string filterExpression = this.GenarateFilterExpression();
                DataTable empFBPMonthlyDtbl = employeeBPObj.GetBPDeclaration("Monthly", Convert.ToInt16(drp_Year.SelectedValue), 30, filterExpression);
                this.Grid_EmployeeFBPDeclaration.DataSource = empFBPMonthlyDtbl;
                // Counts the rows the query returned, not the rows a later name or code filter
                // leaves visible.
                lbl_SelectedRecordsCount.Text = "Total Selected Records - " + empFBPMonthlyDtbl.Rows.Count.ToString();

            }
        }

        private void txt_empname_TextChanged(object sender, EventArgs e)
        {
            EmployeeFBPDeclarationManagement employeeBPObj = new EmployeeFBPDeclarationManagement();
            // Reloads with the same filter as the grid, so the company and department selections
            // and the company restriction still apply, and the name text narrows the rows further.
            DataView dv = employeeBPObj.GetBPDeclaration("Monthly", Convert.ToInt16(drp_Year.SelectedValue), 30, this.GenarateFilterExpression()).DefaultView;
            // Typing O'Br becomes O''Br, so the quote does not end the LIKE literal. An empty box
            // gives '%%', which matches every row.
            dv.RowFilter = string.Format("EmployeeName like '%{0}%'", EscapeLikeValue(this.txt_empname.Text));
            this.Grid_EmployeeFBPDeclaration.DataSource = dv.ToTable();
        }

        private void txt_EmployeeCode_TextChanged(object sender, EventArgs e)
        {
            EmployeeFBPDeclarationManagement employeeBPObj = new EmployeeFBPDeclarationManagement();
            DataView dv = employeeBPObj.GetBPDeclaration("Monthly", Convert.ToInt16(drp_Year.SelectedValue), 30, this.GenarateFilterExpression()).DefaultView;
            // Matches the typed text anywhere in the code, so typing 12 keeps rows whose codes are
            // E120 and A312.
            dv.RowFilter = string.Format("EmployeeCode like '%{0}%'", EscapeLikeValue(this.txt_EmployeeCode.Text));
            this.Grid_EmployeeFBPDeclaration.DataSource = dv.ToTable();
        }

        /// <summary>
        /// Puts [, ], * and % inside brackets so that the DataView LIKE operator treats them
        /// literally, and doubles single quotes. A null input gives an empty string, so "50%"
        /// becomes "50[%]".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in value ?? "")
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    escaped.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        private void cbox_financial_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PopulateDataGrid();
        }

        private void drp_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PopulateDataGrid();
        }

        private void drp_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PopulateDataGrid();
        }

        

        
        /// <summary>
        /// Each optional clause ends with "and", and the fixed "EmployeeId&gt;0" always closes the
        /// chain, so the string never ends on a dangling "and". For company 2, department 5 and an
        /// admin user, the result is "CompanyId=2 and  DepartmentId=5 and  EmployeeId&gt;0 ".
        /// </summary>
        public string GenarateFilterExpression()
        {
            string filterExpression = "";

            // A selected value of zero adds no company clause. A null SelectedValue also converts
            // to zero.
            if (Convert.ToInt16(drp_Company.SelectedValue) != 0)
            {
                filterExpression = filterExpression + "CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt16(drp_Department.SelectedValue) != 0)
            {
                filterExpression = filterExpression + " DepartmentId=" + this.drp_Department.SelectedValue.ToString() + " and ";
            }
            // Users who are not admins and have a company list are restricted to those companies
            // with an IN clause.
            if (!Convert.ToBoolean(LoginModule.IsAdmin) && !string.IsNullOrWhiteSpace(LoginModule.CompanyIds))
            {
                filterExpression = filterExpression + " (Employees.CompanyId in (" + LoginModule.CompanyIds + ")) and ";
            }
            filterExpression = filterExpression + " EmployeeId>0 ";
            return filterExpression;
        }

    }
}
