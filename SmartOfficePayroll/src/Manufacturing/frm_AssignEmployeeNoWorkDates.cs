/*
 * Lists employees in a grid filtered by company, department, name and code, lets the user tick
 * rows, and sends each ticked row's EmployeeId with the picked attendance date to
 * AssignEmployeeNoWorkDates, then shows every returned status in one message. Load binds both
 * drop-downs before clearing isDirtyLoad, so any SelectedIndexChanged raised during binding
 * returns from PopulateDataGrid without querying. After that, the Filter button and either
 * drop-down rebuild the grid through PopulateDataGrid, which takes its where clause from
 * GenarateFilterExpression. TotalSelectedRecordsCount holds the number of ticked rows and is
 * updated by the cell-click and select-all handlers.
 */
#pragma warning disable
using System;
using System.Data;
using System.Windows.Forms;

namespace SmartOfficePayroll.Manufacturing
{
    public partial class frm_AssignEmployeeNoWorkDates : Form
    {
        /// <summary>
        /// Stays true until both drop-downs are bound in Load; while it is true, PopulateDataGrid
        /// does nothing.
        /// </summary>
        private bool isDirtyLoad = true;

        public frm_AssignEmployeeNoWorkDates()
        {
            InitializeComponent();
        }   
        //-------------------------------------------------------------------------------------------------------------
        private void frm_AssignEmployeeNoWorkDates_Load(object sender, EventArgs e)
        {
            // Both lists must be bound before the flag is cleared, because
            // GenarateFilterExpression reads both SelectedValues.
            LoadDepartment();
            LoadCompany();
            isDirtyLoad = false;
            this.PopulateDataGrid();
        }
        //-------------------------------------------------------------------------------------------------------------
        private void LoadDepartment()
        {
            // Lists only rows with RecordStatus=1; each item exposes "value" and "text", which the
            // binding below uses.
            var dept = new TorroTec.DataAccessLayer.ListManagement().GetRecordListItems("Departments", "DepartmentId", "DepartmentSName", "RecordStatus=1", false, true, false, "");
            this.drp_Department.DataSource = dept;
            this.drp_Department.ValueMember = "value";
            this.drp_Department.DisplayMember = "text";
        }
        //-------------------------------------------------------------------------------------------------------------
        private void LoadCompany()
        {
            // Same binding as LoadDepartment, but for the company list.
            var dept = new TorroTec.DataAccessLayer.ListManagement().GetRecordListItems("Companies", "CompanyId", "CompanySName", "RecordStatus=1", false, true, false, "");
            this.drp_Company.DataSource = dept;
            this.drp_Company.ValueMember = "value";
            this.drp_Company.DisplayMember = "text";
        }
        //-------------------------------------------------------------------------------------------------------------
        private void PopulateDataGrid()
        {
            if (!isDirtyLoad)
            {
                pelteLin_Library.Data_Access_Layler.DataGridDAL Dgd = new pelteLin_Library.Data_Access_Layler.DataGridDAL();
                string filterExpression = "";
                filterExpression = this.GenarateFilterExpression();
                // The grid's columns bind to the returned table by their DataPropertyName, so the
                // column names in the result must match the designer columns.
                System.Data.DataTable dt = Dgd.getDataGridRecords("Employee", filterExpression, "", "", "");
                this.DG_Employee.DataSource = dt;
                this.DG_Employee.AutoGenerateColumns = false;
                // The count comes from the rows returned after filtering, not from all employees.
                this.TBL_count.Text = "Total Number of records-" + dt.Rows.Count.ToString();
            }
        }
        //-------------------------------------------------------------------------------------------------------------
        public string GenarateFilterExpression()
        {
            // Each optional clause ends in " and " so the fixed EmployeeId>0 tail closes the
            // chain. For example, name O'Neil and company 3 give " EmployeeName like '%O''Neil%'
            // and  Companies.CompanyId=3 and  EmployeeId>0 Order by EmployeeCode asc".
            string sWhere = "";
            if (this.txt_EmployeeName.Text.Trim() != "")
            {
                // Single quotes are doubled so that a name containing one stays inside the SQL
                // string literal.
                sWhere = sWhere + " EmployeeName like '%" + this.txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }

            if (this.txt_EmployeeCode.Text.Trim() != "")
            {
                sWhere = sWhere + " EmployeeCode like '%" + this.txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
            }

            // A SelectedValue of 0, or null, which converts to 0, adds no company condition.
            if (Convert.ToInt16(this.drp_Company.SelectedValue) != 0)
            {
                sWhere = sWhere + " Companies.CompanyId=" + this.drp_Company.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt16(this.drp_Department.SelectedValue) != 0)
            {
                sWhere = sWhere + " Departments.DepartmentId=" + this.drp_Department.SelectedValue.ToString() + " and ";
            }            

            sWhere += " EmployeeId>0 Order by EmployeeCode asc";
            return sWhere;
        }
        //-------------------------------------------------------------------------------------------------------------
        private void btn_AssignEntry_Click(object sender, EventArgs e)
        {
            int records = 0;
            string message = "";
            foreach (DataGridViewRow item in DG_Employee.Rows)
            {
                // EditedFormattedValue also counts a tick that is still being edited in the cell,
                // which the committed Value might not show yet.
                if (Convert.ToBoolean(item.Cells["chk_Emp"].EditedFormattedValue))
                {
                    records++;
                    int empId = Convert.ToInt32(item.Cells["EmployeeId"].Value);
                    // Every ticked row gets the same date, sent as yyyy-MM-dd text.
                    string date = Convert.ToDateTime(dtp_AttendanceDate.Value).ToString("yyyy-MM-dd");
                    System.Collections.Hashtable empObject = new System.Collections.Hashtable();
                    empObject.Add("EmployeeId", empId);
                    empObject.Add("AttendanceDate", date);
                    // One call is made per ticked row; each returned status becomes one line of
                    // the final message.
                    string status = new TorroTec.DataAccessLayer.ManufacturingManagement().AssignEmployeeNoWorkDates(empObject, "");
                    message = message + status + Environment.NewLine;
                }                
            }
            
            // When no row is ticked, nothing is sent and only the error message is shown.
            if (records > 0)
            {
                MessageBox.Show(message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Please select at least one Employee.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //-------------------------------------------------------------------------------------------------------------
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //-------------------------------------------------------------------------------------------------------------
        private long TotalSelectedRecordsCount;

        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void DG_Employee_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG_Employee.Columns[e.ColumnIndex].Name == "chk_Emp")
            {
                // During CellContentClick, EditedFormattedValue gives the state after the click,
                // so a new tick adds one and a cleared tick subtracts one.
                if (Convert.ToBoolean(DG_Employee[e.ColumnIndex, e.RowIndex].EditedFormattedValue))
                {
                    TotalSelectedRecordsCount += 1;
                }
                else
                {
                    TotalSelectedRecordsCount -= 1;
                }
                this.lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount.ToString();
            }
        }

        private void chk_All_CheckedChanged(object sender, EventArgs e)
        {
            // The count is rebuilt rather than adjusted. With 12 rows, checking gives 12 and
            // unchecking resets it to 0, whatever was ticked before.
            TotalSelectedRecordsCount = 0;
            foreach (DataGridViewRow dr in DG_Employee.Rows)
            {
                TotalSelectedRecordsCount += 1;
                dr.Cells["chk_Emp"].Value = chk_All.Checked;
            }
            if (chk_All.Checked == false)
            {
                TotalSelectedRecordsCount = 0;
            }
            this.lbl_SelectedRecordsCount.Text = "Total Selected Records - " + TotalSelectedRecordsCount.ToString();
        }
    }
}
