/*
 * Lets the user pick an additional earning, a pay month, a from and to month, a formula and an
 * amount, then tick employees in a filtered grid and save one earning record for all of them. Load
 * fills every drop-down first and only then queries the grid, because GenarateFilterExpression
 * reads those drop-downs. Filter controls and buttons re-run PopulateDataGrid. The header check
 * box and grid clicks share TotalSelectedRecordsCount for the selection label. A caller that sets
 * EmployeeAdditionalEarningId to a non-zero value before showing the form gets the stored record
 * preloaded, and saving then updates that record instead of adding one.
 */
using TorroTec;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SmartOfficePayroll.AdditionalEarningListFiles;
using pelteLin_Library.Data_Access_Layler;

namespace SmartOfficePayroll.EmployeeAdditionalEarningFiles
{
    public partial class frmAllotEmployeeAdditionalEarning : Form
    {
        public frmAllotEmployeeAdditionalEarning()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set to false at the end of Load.
        /// </summary>
        private bool isDirtyLoad = true;
        /// <summary>
        /// Running count of ticked rows shown in lbl_SelectedRecordsCount. The header check box
        /// resets it, and each click on a row check box adds or removes one.
        /// </summary>
        private long TotalSelectedRecordsCount;
        private string EmployeeCustomText;
        /// <summary>
        /// Zero means a new allotment. Any other value makes Load fill the inputs from that stored
        /// record and makes saving update it.
        /// </summary>
        public int EmployeeAdditionalEarningId;
        /// <summary>
        /// Comma-separated EmployeeId list built on save, each id followed by a comma.
        /// </summary>
        private string EmployeeIdss;
        private string SortExpression = "order by StringCode asc,NumericCode asc";
        private string EmpCodesortOrder = "";
        /// <summary>
        /// Set to false after a successful save. Because it is public, the caller can read it once
        /// the dialog returns.
        /// </summary>
        public bool IsDirtyLoad = true;

        /// <summary>
        /// Filling the drop-downs whose SelectedIndexChanged handlers call PopulateDataGrid can
        /// re-query the grid as each list is bound. Lists not yet bound have a null SelectedValue,
        /// which Convert.ToInt16 turns into 0, so they add no condition.
        /// </summary>
        private void frmAllotEmployeeAdditionalEarning_Load(object sender, EventArgs e)
        {
            DG_Employee.AutoGenerateColumns = false;
            LoadAdditionalEarning();
            LoadPayMonth();
            LoadToMonth();
            LoadfromMonth();
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();
            LoadFormula();
            // Picks the first item of the list that LoadStatus rebuilt. The status condition is
            // left out only when the shown text is exactly "All".
            drp_Status.SelectedIndex = 0;
            isDirtyLoad = false;
            PopulateDataGrid();
            // Runs after the combo boxes are bound, so the stored values can match their items.
            if (EmployeeAdditionalEarningId != 0)
            {
                LoadEmployeeAdditionalEarning();
            }

        }

        /// <summary>
        /// Sends the generated where-text to the generic grid DAL for the "Employee" source. The
        /// status strip shows the returned row count, and DG_Employee binds by DataPropertyName
        /// because Load turned off column generation.
        /// </summary>
        private void PopulateDataGrid()
        {
            EmployeeManagement objEmployeement = new EmployeeManagement();
            string filter = GenarateFilterExpression();
            string sortExpression = "";
            pelteLin_Library.Data_Access_Layler.DataGridDAL DataRetrive = new DataGridDAL();
            DataTable dt = DataRetrive.getDataGridRecords("Employee", filter + sortExpression, "", "", "");
            DG_Employee.DataSource = dt;
            TBL_count.Text = "Total Number of Records-" + dt.Rows.Count.ToString();
          
        }
        /// <summary>
        /// Month values are formatted "MMM-yyyy", meaning the culture's abbreviated month name then
        /// a four-digit year. This must match the text values bound to the month combo boxes, or
        /// the selection does not change.
        /// </summary>
        private void LoadEmployeeAdditionalEarning()
        {
            EmployeeAdditionalEarningManagement OBJDAL = new EmployeeAdditionalEarningManagement();
            EmployeeAdditionalEarning _EmployeeAdditionalEarning = OBJDAL.GetEmployeeAdditionalEarningsDetails(EmployeeAdditionalEarningId);

            cbox_additionl.SelectedValue = _EmployeeAdditionalEarning.AdditionalEarningId.ToString();
            cbox_Formula.SelectedValue = _EmployeeAdditionalEarning.FormulaId.ToString();
            cbox_from.SelectedValue = _EmployeeAdditionalEarning.FromMonth.ToString("MMM-yyyy");
            cbox_paymonth.SelectedValue = _EmployeeAdditionalEarning.PayMonth.ToString("MMM-yyyy");
            cbox_To.SelectedValue = _EmployeeAdditionalEarning.ToMonth.ToString("MMM-yyyy");
            txt_amount.Text = _EmployeeAdditionalEarning.Amount.ToString();

        }
        private void LoadAdditionalEarning()
        {
            ListManagement OBJDAL = new ListManagement();
            List<RecordList> _AdditionalEarning = OBJDAL.GetRecordListItems("PRoll_AdditionalEarning", "AdditionalEarningId", "AdditionalEarningName", "",
                        false, false, false, "");

            cbox_additionl.DataSource = _AdditionalEarning;
            cbox_additionl.ValueMember = "value";
            cbox_additionl.DisplayMember = "text";
        }
        /// <summary>
        /// All three month lists come from the same PRoll_Month query and start on the session's
        /// payroll month. Each combo box gets its own list instance, so changing one does not move
        /// the others.
        /// </summary>
        private void LoadPayMonth()
        {
            ListManagement OBJDAL = new ListManagement();
            List<RecordList> _PayMonth = OBJDAL.GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth", "",
                        false, false, false, "");
            cbox_paymonth.DataSource = _PayMonth;
            cbox_paymonth.ValueMember = "value";
            cbox_paymonth.DisplayMember = "text";
            cbox_paymonth.SelectedValue= LoginModule.SelectedPayrollMonth;
        }
        private void LoadfromMonth()
        {
            ListManagement OBJDAL = new ListManagement();
            List<RecordList> _PayMonth = OBJDAL.GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth", "",
                        false, false, false, "");
            cbox_from.DataSource = _PayMonth;
            cbox_from.ValueMember = "value";
            cbox_from.DisplayMember = "text";
            cbox_from.SelectedValue = LoginModule.SelectedPayrollMonth;
        }
        private void LoadToMonth()
        {
            ListManagement OBJDAL = new ListManagement();
            List<RecordList> _PayMonth = OBJDAL.GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth", "",
                        false, false, false, "");
            cbox_To.DataSource = _PayMonth;
            cbox_To.ValueMember = "value";
            cbox_To.DisplayMember = "text";
            cbox_To.SelectedValue = LoginModule.SelectedPayrollMonth;
        }

        private void LoadFormula()
        {
            ListManagement OBJDAL = new ListManagement();
            List<RecordList> _Formula = OBJDAL.GetRecordListItems("PRoll_Formula", "FormulaId", "FormulaName", "",
                        false, false, true, "");
            cbox_Formula.DataSource = _Formula;
            cbox_Formula.ValueMember = "value";
            cbox_Formula.DisplayMember = "text";

        }
        /// <summary>
        /// Builds a SQL condition in which each active filter ends with " and ", and the closing "
        /// EmployeeId&gt;0 " finishes the chain. For example, name text ab'c plus company 3 gives "
        /// EmployeeName like '%ab''c%' and  Companies.CompanyId=3 and  EmployeeId&gt;0 ". With no
        /// filters set, only " EmployeeId&gt;0 " remains.
        /// </summary>
        public string GenarateFilterExpression()
        {
            string filter = "";
            if (txt_EmployeeName.Text.Trim() != "")
            {
                // Single quotes are doubled so the typed text stays inside the SQL string literal.
                filter = filter + " EmployeeName like '%" + txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                filter = filter + " EmployeeCode like '%" + txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
            }
            // A value of 0 means no company condition. Convert.ToInt16 requires a numeric value
            // that fits in a 16-bit integer; the same holds for category and department.
            if (Convert.ToInt16(drp_Company.SelectedValue) != 0)
            {
                filter = filter + " Companies.CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
            {
                filter = filter + " Categories.CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt16(drp_Department.SelectedValue) != 0)
            {
                filter = filter + " Departments.DepartmentId=" + drp_Department.SelectedValue.ToString() + " and ";
            }
            if (drp_Status.Text != "All")
            {
                filter = filter + " Status='" + drp_Status.Text.Replace("'", "''") + "' and ";
            }
            // Employment type and designation are matched on the displayed text, not on the bound
            // value. A value of "0" skips the condition.
            if (drp_EmpType.SelectedValue != null)
            {
                if (drp_EmpType.SelectedValue.ToString() != "0")
                {
                    filter = filter + " EmployementType='" + drp_EmpType.Text.Replace("'", "''") + "' and ";
                }
            }
            if (drp_Designation.SelectedValue != null)
            {
                if (drp_Designation.SelectedValue.ToString() != "0")
                {
                    filter = filter + " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";
                }
            }
            // Users who are not admins only see employees of the companies listed in
            // LoginModule.CompanyIds. The list is inserted as written into an IN clause.
            if (!Convert.ToBoolean(LoginModule.IsAdmin) && !string.IsNullOrWhiteSpace(LoginModule.CompanyIds))
            {
                filter = filter + " (Employees.CompanyId in (" + LoginModule.CompanyIds + ")) and ";
            }
            filter = filter + " EmployeeId>0 ";
            return filter;
        }

        private void LoadCategory()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objlist = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objlist.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }
        private void LoadStatus()
        {
            // Clears the fixed items set in the designer, so the status list comes only from the
            // EmploymentStatus lookup.
            drp_Status.Items.Clear();
            pelteLin_Library.Data_Access_Layler.ListDAL objlist = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objlist.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true, false, "", false);
        }
        private void LoadEmploymentType()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objlist = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objlist.GetItems_ComboBox("EmploymentType", drp_EmpType, "", true, false, "", false);
        }
        private void LoadDesignation()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objlist = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objlist.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }
        private void LoadCompany()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objlist = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objlist.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);
        }

        private void LoadDepartment()
        {
            pelteLin_Library.Data_Access_Layler.ListDAL objlist = new pelteLin_Library.Data_Access_Layler.ListDAL();
            objlist.GetItems_ComboBox("Department", drp_Department, "", true, false, "", false);
        }
        
        /// <summary>
        /// Copies the header state into every row. The count becomes the number of rows when
        /// checked and 0 when unchecked.
        /// </summary>
        private void chk_box_CheckedChanged(object sender, EventArgs e)
        {
            TotalSelectedRecordsCount = 0;
            foreach (DataGridViewRow obj in DG_Employee.Rows)
            {
                TotalSelectedRecordsCount = TotalSelectedRecordsCount + 1;
                obj.Cells["chk_Emp"].Value = chk_box.Checked;
            }
            if (chk_box.Checked == false)
            {
                TotalSelectedRecordsCount = 0;
            }
            lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount.ToString();
        }

        /// <summary>
        /// Collects the ticked rows. EditedFormattedValue is read so a box clicked but not yet
        /// committed still counts. Two ticked ids 5 and 9 give "5,9,".
        /// </summary>
        private void btn_AllotEmployeeAdditionalEarning_Click(object sender, EventArgs e)
        {
            EmployeeAdditionalEarning _EmployeeAdditionalEarning = new EmployeeAdditionalEarning();
            EmployeeIdss = "";
            foreach (DataGridViewRow obj in DG_Employee.Rows)
            {
                if (Convert.ToBoolean(obj.Cells["chk_Emp"].EditedFormattedValue) == true)
                {
                    EmployeeIdss = EmployeeIdss + Convert.ToString(obj.Cells["EmployeeId"].Value) + ",";
                }


            }
            if (string.IsNullOrWhiteSpace(EmployeeIdss))
            {
                MessageBox.Show("please select atleast one employee.");
                return;
            }
            if (!EmployeeIdss.EndsWith(","))
            {
                EmployeeIdss = EmployeeIdss + ",";
            }

            _EmployeeAdditionalEarning.EmployeeIds = EmployeeIdss;
            // Each SelectedValue is turned into a string and parsed, so every combo box needs a
            // selection. Months are parsed with the current culture.
            _EmployeeAdditionalEarning.AdditionalEarningId =
                                    Convert.ToInt32(cbox_additionl.SelectedValue.ToString()); 
            _EmployeeAdditionalEarning.PayMonth =  Convert.ToDateTime(cbox_paymonth.SelectedValue.ToString());
            _EmployeeAdditionalEarning.FromMonth = Convert.ToDateTime(cbox_from.SelectedValue.ToString());
            _EmployeeAdditionalEarning.ToMonth = Convert.ToDateTime(cbox_To.SelectedValue.ToString());
            _EmployeeAdditionalEarning.FormulaId = Convert.ToInt32(cbox_Formula.SelectedValue.ToString());
            decimal amount = 0;
            // An empty amount box saves 0. Text that is present but not a decimal stops the save.
            if (txt_amount.Text.Trim() != "" && !decimal.TryParse(txt_amount.Text.Trim(), out amount))
            {
                MessageBox.Show("Please enter a valid amount.", "Additional Earning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _EmployeeAdditionalEarning.Amount = amount;

            // A non-empty message from the shared model check blocks saving and is shown to the
            // user.
            string message = CommonFunction.GetErrorResult(_EmployeeAdditionalEarning);
            if (!string.IsNullOrWhiteSpace(message))
            {
                MessageBox.Show(message, "Additional Earning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EmployeeAdditionalEarningManagement OBJDAL = new EmployeeAdditionalEarningManagement();
            // A stored earning loaded for a non-zero id is updated in place and stays with its employee.
            if (EmployeeAdditionalEarningId != 0)
            {
                _EmployeeAdditionalEarning.EmployeeAdditionalEarningId = EmployeeAdditionalEarningId;
                _EmployeeAdditionalEarning.EmployeeId = OBJDAL.GetEmployeeAdditionalEarningsDetails(EmployeeAdditionalEarningId).EmployeeId;
                OBJDAL.UpdateEmployeeAdditionalEarnings(_EmployeeAdditionalEarning);
            }
            else
            {
                OBJDAL.AddEmployeeAdditionalEarnings(_EmployeeAdditionalEarning);
            }
            MessageBox.Show("Employee Additional Earning Saved Successfully.", "Additional Earning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
            IsDirtyLoad = false;
        }

        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Opens the earning list modally and then rebinds cbox_additionl, so entries created there
        /// can be chosen. Rebinding resets the current selection.
        /// </summary>
        private void btn_AdditionalEarningList_Click(object sender, EventArgs e)
        {
            frmadditionalEarningList obj = new frmadditionalEarningList();
            obj.ShowDialog();
            LoadAdditionalEarning();
        }


        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The clicked cell's new state is only in EditedFormattedValue at this point, so it
        /// decides whether the running count goes up or down.
        /// </summary>
        private void DG_Employee_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG_Employee.Columns[e.ColumnIndex].Name == "chk_Emp")
            {
                if (Convert.ToBoolean(DG_Employee[e.ColumnIndex, e.RowIndex].EditedFormattedValue) == true)
                {
                    TotalSelectedRecordsCount = TotalSelectedRecordsCount + 1;
                }
                else
                {
                    TotalSelectedRecordsCount = TotalSelectedRecordsCount - 1;
                }
                lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount.ToString();
            }
        }

        /// <summary>
        /// Every filter drop-down re-queries the grid as soon as its selection changes, including
        /// while Load binds the lists.
        /// </summary>
        private void drp_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();

        }

        private void drp_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();

        }

        private void drp_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();

        }

        private void drp_Designation_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();

        }

        private void drp_EmpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }
    }
}
