/*
 * Lets a user narrow an employee list with drop-downs and text boxes, tick employees in the grid,
 * and assign up to nine multi-shift choices over a date range to all ticked employees in one call.
 * On load the lookup lists are filled first, and only then is isDirtyLoad cleared, so the
 * SelectedIndexChanged handlers, which all call PopulateDataGrid, do nothing until every list
 * holds its final items. PopulateDataGrid asks GenarateFilterExpression for a filter string and
 * rebinds the grid from DataGridDAL. btn_AssignShift_Click gathers the ticked EmployeeId values
 * and the shift and date choices into a MultiShiftEmployeeShift object for EmployeeMultiShiftDAL.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library.ClassObj;
using System.Collections;

namespace pelteLin
{
    public partial class frmAssignEmployeeMultiShift : Form
    {
        /// <summary>
        /// True while the lookup lists are being filled; PopulateDataGrid returns at once while it
        /// is set, so any SelectedIndexChanged raised during loading causes no query.
        /// </summary>
        bool isDirtyLoad = true;
        /// <summary>
        /// Word that replaces "Employee" in the title and message boxes; it stays null until
        /// SetCustomText has run.
        /// </summary>
        string EmployeeCustomText;
        public frmAssignEmployeeMultiShift()
        {
            InitializeComponent();
        }

        #region Form Event

        private void frmAssignEmployeeMultiShift_Load(object sender, EventArgs e)
        {
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();
            LoadMultiShift();
            // Still ignored by PopulateDataGrid because isDirtyLoad is true; LoadStatus has
            // already replaced the designer's items with the "EmploymentStatus" list.
            drp_Status.SelectedIndex = 0;
            // Cleared just before the first PopulateDataGrid call, so that call and every later
            // handler call run the query.
            isDirtyLoad = false;

            // Set before binding so that only the designer columns appear, each tied to a table
            // field through its DataPropertyName.
            DG_Employee.AutoGenerateColumns = false;
            PopulateDataGrid();
            // Runs after binding and rewrites labels and column headers in place.
            SetCustomText();
        }
        /// <summary>
        /// Each Replace swaps a whole phrase inside a header, so "Company" becomes the
        /// CompanyCustomText value, while the headers "Code" and "Name" contain neither "Employee
        /// Code" nor "Employee Name" and stay as they are. A missing setting passes null to
        /// Replace, which removes the phrase.
        /// </summary>
        private void SetCustomText()
        {
            lbl_EmployeeName.Text= ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text= ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_Designation.Text= ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            EmployeeCustomText = ConfigurationManager.AppSettings["EmployeeCustomText"];
            Text = Text.Replace("Employee", EmployeeCustomText);

            foreach (DataGridViewColumn column in DG_Employee.Columns)
            {
                column.HeaderText = column.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Company", ConfigurationManager.AppSettings["CompanyCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Department", ConfigurationManager.AppSettings["DepartmentCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Category", ConfigurationManager.AppSettings["CategoryCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Designation", ConfigurationManager.AppSettings["DesignationCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Employment Type", ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Grade", ConfigurationManager.AppSettings["GradeCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Team", ConfigurationManager.AppSettings["TeamCustomText"]);
            }
        }
        #endregion

        #region Load Methods
        private void LoadCompany()
        {
            ListDAL objDAL = new ListDAL();
            // The filter lists pass true as the fourth argument where the shift lists pass false;
            // GenarateFilterExpression treats a selected value of 0 as no filter.
            objDAL.GetItems_ComboBox("Company", drp_Company, "", true, false, "", false);

        }
        private void LoadDepartment()
        {
            ListDAL objDAL = new ListDAL();
            objDAL.GetItems_ComboBox("Department", drp_Department, "", true, false, "", false);

        }    
        private void LoadCategory()
        {
            ListDAL objDAL = new ListDAL();
            objDAL.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);

        }    
        private void LoadStatus()
        {
            // Clears the designer's "All/Working/Resigned" items before the list is refilled from
            // the "EmploymentStatus" lookup.
            drp_Status.Items.Clear();
            ListDAL objDAL = new ListDAL();           
            objDAL.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true, false, "", false);
        }       
        private void LoadEmploymentType()
        {
            ListDAL objDAL = new ListDAL();
            objDAL.GetItems_ComboBox("EmploymentType", drp_EmpType, "", true, false, "", false);
        }       
        private void LoadDesignation()
        {
            ListDAL objDAL = new ListDAL();
            objDAL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }       

        /// <summary>
        /// Fills all nine shift lists from the same "MultiShift" lookup, each on its own, so every
        /// list keeps a separate selection.
        /// </summary>
        private void LoadMultiShift()
        {
            ListDAL objDAL = new ListDAL();
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift1, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift2, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift3, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift4, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift5, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift6, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift7, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift8, "", false, false, "", false);
            objDAL.GetItems_ComboBox("MultiShift", drp_Shift9, "", false, false, "", false);
        }    
        #region Data Grid Control Event

        /// <summary>
        /// Rebinding replaces the grid rows, so ticks in the unbound chk_Emp column are cleared on
        /// every refilter.
        /// </summary>
        private void PopulateDataGrid()
        {
            if (!isDirtyLoad)
            {
                DataGridDAL objDatagrid = new DataGridDAL();
                string strFilter = "";
                strFilter = GenarateFilterExpression();

                DataTable objDataTable = objDatagrid.getDataGridRecords("MultiShiftEmployees", strFilter, "", "", "");
                DG_Employee.DataSource = objDataTable;
                DG_Employee.AutoGenerateColumns = false;

                // Counts rows in the returned table, so 25 matches show "Total Number of
                // records-25".
                TBL_count.Text = "Total Number of records-" + objDataTable.Rows.Count.ToString();


            }
        }
        #endregion

        #region Filter Methods

        /// <summary>
        /// Every clause ends in " and ", and the fixed "EmployeeId&gt;0" closes the string, so the
        /// result is never empty and never ends in "and". For example, a name "O'Neil" and company
        /// 3 give " EmployeeName like '%O''Neil%' and  Companies.CompanyId=3 and   EmployeeId&gt;0
        /// ", with single quotes doubled.
        /// </summary>
        public string GenarateFilterExpression()
        {
            string strFilter="";
            if (txt_EmployeeName.Text.Trim() != "")
            {
                strFilter += " EmployeeName like '%" + txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }           
             if (txt_EmployeeCode.Text.Trim() != "")
             {
                 strFilter += " EmployeeCode like '%" + txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
             }
              
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty or unfilled list adds
            // no clause.
            if (Convert.ToInt32(drp_Company.SelectedValue) != 0)
            {
                strFilter += " Companies.CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }         
            if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
            {
                strFilter += " Categories.CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
            }         
            if (Convert.ToInt32(drp_Department.SelectedValue) != 0)
            {
                strFilter += " Departments.DepartmentId=" + drp_Department.SelectedValue.ToString() + " and ";
            }           
            // Status is matched by displayed text, not by value; only an entry shown as "All" adds
            // no clause.
            if (drp_Status.Text != "All")
            {
                strFilter += " Status='" + drp_Status.Text.Replace("'", "''") + "' and ";
            }           
            // Employment type and designation are tested by value against "0" but matched by their
            // displayed text.
            if (drp_EmpType.SelectedValue != null && drp_EmpType.SelectedValue.ToString() != "0")
            {
                strFilter += " EmployementType='" + drp_EmpType.Text.Replace("'", "''") + "' and ";
            }          
            if (drp_Designation.SelectedValue != null && drp_Designation.SelectedValue.ToString() != "0")
            {
                strFilter += " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";
            }
            // For non-admin users, the comma lists on the logged-in user limit companies,
            // departments and locations; the company list also admits 0. Admins get none of these
            // clauses.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                strFilter += " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.DepartmentIds != "")
            {
                strFilter += " (Departments.DepartmentId in (" + User.objSystemUser.DepartmentIds + ")) and ";
            }
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.LocationIds != "")
            {
                strFilter += " (Employees.Location in (" + User.objSystemUser.LocationIds + ")) and ";
            }
            strFilter += "  EmployeeId>0 ";
          
            return strFilter;
        }

        #endregion
        #endregion

        #region Control Event

       

        /// <summary>
        /// Ticks are read from EditedFormattedValue so that a checkbox still being edited is
        /// counted; an unset cell converts to false.
        /// </summary>
        private void btn_AssignShift_Click(object sender, EventArgs e)
        {
            EmployeeMultiShiftDAL objDAL = new EmployeeMultiShiftDAL();
            int chkCount = 0;
            MultiShiftEmployeeShift objDTO = new MultiShiftEmployeeShift();
            objDTO.EmployeeIds = new ArrayList();
            ArrayList arr = new ArrayList();
            for (int i = 0; i < DG_Employee.Rows.Count; i++)
            {
                if (Convert.ToBoolean(DG_Employee.Rows[i].Cells["chk_Emp"].EditedFormattedValue))
                {
                    chkCount++;
                    int EmployeeId = Convert.ToInt32(DG_Employee.Rows[i].Cells["EmployeeId"].Value);
                    arr.Add(EmployeeId.ToString());
                }
            }
            // Stops before any DAL call when nothing is ticked.
            if (chkCount == 0)
            {
                MessageBox.Show("Please select at least one Employee.".Replace("Employee", EmployeeCustomText), "Employee Shift", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
                   
           objDTO.EmployeeIds = arr;
           objDTO.MultiShiftEmployeeShiftId = 0;
           objDTO.LastModifiedBy=User.objSystemUser.LoginName;
                // Both dates are sent as yyyy-MM-dd strings, which drops the time part.
                objDTO.Shiftdate = dtp_FromDate.Value.ToString("yyyy-MM-dd");
            objDTO.ToDate = dtp_ToDate.Value.ToString("yyyy-MM-dd");
            // A shift list with no selection gives null, which converts to 0.
            objDTO.MultiShiftId1 = Convert.ToInt32(drp_Shift1.SelectedValue);
            objDTO.MultiShiftId2 = Convert.ToInt32(drp_Shift2.SelectedValue);
            objDTO.MultiShiftId3 = Convert.ToInt32(drp_Shift3.SelectedValue);
            objDTO.MultiShiftId4 = Convert.ToInt32(drp_Shift4.SelectedValue);
            objDTO.MultiShiftId5 = Convert.ToInt32(drp_Shift5.SelectedValue);
            objDTO.MultiShiftId6 = Convert.ToInt32(drp_Shift6.SelectedValue);
            objDTO.MultiShiftId7 = Convert.ToInt32(drp_Shift7.SelectedValue);
            objDTO.MultiShiftId8 = Convert.ToInt32(drp_Shift8.SelectedValue);
            objDTO.MultiShiftId9 = Convert.ToInt32(drp_Shift9.SelectedValue);
            objDAL.AssignEmployeeMultiShift(objDTO, "");
                    
                   
            // Shown once AssignEmployeeMultiShift returns without throwing.
            MessageBox.Show("Employee Multi Shift Assigned Successfully.".Replace("Employee", EmployeeCustomText), "Employee Multi Shift".Replace("Employee", EmployeeCustomText), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
                 
            
        }            

        /// <summary>
        /// Sets every current row; rows bound by a later refilter start unticked even while chk_All
        /// stays checked.
        /// </summary>
        private void chk_All_CheckedChanged(object sender, EventArgs e)
        {
            bool Checked = chk_All.Checked;
            foreach (DataGridViewRow item in DG_Employee.Rows)
            {
                item.Cells["chk_Emp"].Value = Checked;
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each filter drop-down with a handler requeries at once; the company list and the two
        /// text boxes have no handler and apply only through btn_Filter_Click.
        /// </summary>
        private void drp_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }
        private void drp_Category_SelectedIndexChanged(object sender, EventArgs e)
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
        #endregion

        /// <summary>
        /// The only path that applies the name, code and company filters.
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

    }
}
