/*
 * Lists working employees who hold a leave balance for the chosen leave type and year that is not
 * yet carried forward. For each one it computes how much of that year's credit was used, how much
 * carries into the next year and how much lapses, and on request writes these figures back. The
 * Load handler fills the filter lists, presets the year and clears isDirtyLoad before the first
 * PopulateDataGrid; until then, any filter event that calls PopulateDataGrid does nothing.
 * PopulateDataGrid narrows records by a leave-type condition and then by GenarateFilterExpression,
 * and adds computed columns. btn_AssignLeave_Click reads those columns back from the checked rows,
 * so they reflect the selections at the last refresh.
 */
using pelteLin_Library;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TorroTec;

namespace pelteLin
{
    public partial class frmEmployeeAnnualLeaveAccrual : Form
    {
        /// <summary>
        /// Set in SetCustomText from the EmployeeCustomText app setting and substituted for
        /// "Employee" in the window caption.
        /// </summary>
        string EmployeeCustomText;
        public frmEmployeeAnnualLeaveAccrual()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stays true while the Load handler fills and presets the combo boxes, so change events
        /// raised by that filling skip PopulateDataGrid, which would otherwise read half-loaded
        /// selections.
        /// </summary>
        bool isDirtyLoad = true;
        /// <summary>
        /// LoadLeaveType and the year preset must run before PopulateDataGrid, which reads
        /// drp_LeaveType.SelectedValue and drp_Year.Text directly.
        /// </summary>
        private void frmAssignEmployeeRestrictedHoliday_Load(object sender, EventArgs e)
        {
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadStatus();
            LoadEmploymentType();
            LoadDesignation();
            LoadLeaveType();
            CommonFunction.LoadYear(ref this.drp_Year);
            // Presets the previous calendar year; in 2025, for example, the list shows "2024".
            this.drp_Year.Text = (DateTime.Now.Year - 1).ToString();
            this.drp_Status.SelectedIndex = 0;
            // Cleared before the first PopulateDataGrid call, which otherwise returns without
            // building the grid.
            isDirtyLoad = false;
            DG_Employeees.AutoGenerateColumns = false;
            PopulateDataGrid();
            // Runs after the grid is filled; it rewrites only the designer-defined column headers,
            // not the bound data.
            SetCustomText();
        }
        private void SetCustomText()
        {
            // Reads label captions from app settings by key; a missing key yields null, which a
            // Label shows as empty text.
            lbl_EmployeeName.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            lbl_Company.Text = System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"];
            lbl_Department.Text = System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"];
            lbl_Category.Text = System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"];
            lbl_Designation.Text = System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"];
            lbl_EmploymentType.Text = System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"];
            EmployeeCustomText = System.Configuration.ConfigurationManager.AppSettings["EmployeeCustomText"];
            // String.Replace with a null replacement removes every "Employee", so a missing
            // setting strips the word from the caption.
            this.Text = this.Text.Replace("Employee", EmployeeCustomText);
            // Each header passes through every replacement in turn, so text inserted by one step
            // can be matched by a later step.
            foreach (DataGridViewColumn col in DG_Employeees.Columns)
            {
                col.HeaderText = col.HeaderText.Replace("Employee Code", System.Configuration.ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Employee Name", System.Configuration.ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Company", System.Configuration.ConfigurationManager.AppSettings["CompanyCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Department", System.Configuration.ConfigurationManager.AppSettings["DepartmentCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Category", System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Designation", System.Configuration.ConfigurationManager.AppSettings["DesignationCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Employment Type", System.Configuration.ConfigurationManager.AppSettings["EmploymentTypeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Grade", System.Configuration.ConfigurationManager.AppSettings["GradeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Team", System.Configuration.ConfigurationManager.AppSettings["TeamCustomText"]);
            }
        }
        /// <summary>
        /// GenarateFilterExpression treats a selected value of 0 in the company, category and
        /// department lists as "no filter", and "0" likewise for designation and employment type.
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

        private void LoadStatus()
        {
            // Clears the items before refilling so that repeated loads do not duplicate entries.
            drp_Status.Items.Clear();
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("EmploymentStatus", drp_Status, "", true, false, "", false);
        }

        private void LoadEmploymentType()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("EmploymentType", drp_EmpType, "", true, false, "", false);
        }

        private void LoadDesignation()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }
        /// <summary>
        /// PopulateDataGrid converts this list's selected value with Convert.ToInt16, so its values
        /// must be numeric leave type ids.
        /// </summary>
        private void LoadLeaveType()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ComboBox("LeaveTypeWithRHAndCOFF", drp_LeaveType, "", false, false, "", false);
        }
        /// <summary>
        /// The grid is rebuilt in three stages: a condition from the leave type's gender narrows
        /// the employee records, the UI filters narrow them further in memory, and per-employee
        /// figures are computed with several data calls per row.
        /// </summary>
        public void PopulateDataGrid()
        {
            if (!isDirtyLoad)
            {
                DataGridDAL objDataGridDAL = new DataGridDAL();
                string MaxRecords = "0";

                // These leave type details drive the gender clause below and the carry-forward cap
                // used in every row's figures.
                LeaveType objLeaveType = new LeaveTypeDAL().GetLeaveTypeDetails(Convert.ToInt16(drp_LeaveType.SelectedValue), "");
                string LeaveTypeId = drp_LeaveType.SelectedValue.ToString();
                string leaveYear = drp_Year.Text;
                string Condition = "";
                // The comparison here ignores case, while the per-row check further down compares
                // the gender text exactly.
                if (objLeaveType.Gender.ToLower().Equals("male"))
                {
                    // Limits the list to working, active employees with a balance row for this
                    // type and year whose carried-forward flag is 0 or null.
                    Condition = "EmployeeId in(Select EmployeeId from EmployeesLeavesBalance where LeaveTypeId=" + drp_LeaveType.SelectedValue?.ToString() + " and LeaveYear=" + drp_Year.Text + " and (IsLeaveCarryForwarded=0 or IsLeaveCarryForwarded is null)) and Gender='Male' and Status='Working' and Employees.RecordStatus=1";
                }
                else if (objLeaveType.Gender.ToLower().Equals("female"))
                {
                    Condition = "EmployeeId in(Select EmployeeId from EmployeesLeavesBalance where LeaveTypeId=" + drp_LeaveType.SelectedValue?.ToString() + " and LeaveYear=" + drp_Year.Text + " and (IsLeaveCarryForwarded=0 or IsLeaveCarryForwarded is null)) and Gender='Female' and Status='Working' and Employees.RecordStatus=1";
                }
                else
                {
                    // Any other gender value, such as "All", adds no gender clause.
                    Condition = "EmployeeId in(Select EmployeeId from EmployeesLeavesBalance where LeaveTypeId=" + drp_LeaveType.SelectedValue?.ToString() + " and LeaveYear=" + drp_Year.Text + " and (IsLeaveCarryForwarded=0 or IsLeaveCarryForwarded is null)) and Status='Working' and Employees.RecordStatus=1";

                }


                DataTable dt = objDataGridDAL.getDataGridRecordsWithMaxRecords("Employee", Condition, Convert.ToInt16(MaxRecords), "", "");
                EmployeeDAL empDAL = new EmployeeDAL();
                // The UI filters are applied in a separate query that returns matching employee
                // ids as one string.
                string strFilterExpression = GenarateFilterExpression();
                string EmpIds = "";
                empDAL.GetEmployeeIds(strFilterExpression, ref EmpIds);
                if (!string.IsNullOrWhiteSpace(EmpIds))
                {
                    // Appends a final 0 entry; with a trailing comma, as in "12,15,", this gives
                    // "12,15,0", and the filter's EmployeeId>0 clause keeps 0 from matching any
                    // employee.
                    EmpIds = EmpIds + "0";
                    DataRow[] dr = dt.Select("EmployeeId in(" + EmpIds + ")");
                    // CopyToDataTable throws on an empty row set, so no matches fall back to
                    // Clone, which keeps the columns with no rows.
                    if (dr.Length > 0)
                    {
                        dt = new DataTable();
                        dt = dr.CopyToDataTable();
                    }
                    else
                    {
                        dt = dt.Clone();
                    }
                }
                else
                {
                    // With no matching ids the grid shows an empty table that still has the schema
                    // the added columns need.
                    dt = dt.Clone();
                }

                // Added after filtering so that both the copied and the cloned table carry them;
                // the grid columns and btn_AssignLeave_Click read them by these names.
                dt.Columns.Add("TotalCredited", typeof(Double));
                dt.Columns.Add("TotalTaken", typeof(Double));
                dt.Columns.Add("RemainingBalance", typeof(Double));
                dt.Columns.Add("CarryForward", typeof(Double));
                dt.Columns.Add("LeaveLapse", typeof(Double));
                dt.Columns.Add("SelectedYearRemainingBalance", typeof(Double));
                dt.Columns.Add("OpeningBalance", typeof(Double));

                // Only the month and day of this setting are used: month 1 means leave years
                // follow the calendar year, and any other month means a year that starts mid-year.
                DateTime attYearStartOn = Convert.ToDateTime(new SettingsDAL().GetSettingsScaler("MasterSettings", "AttendanceYearStartOn", ""));
                EmployeeLeaveEntryDAL objEmployeeLeaveEntryDAL = new EmployeeLeaveEntryDAL();

                foreach (DataRow item in dt.Rows)
                {
                    string empId = item["EmployeeId"].ToString();
                    string empCode = item["EmployeeCode"].ToString();
                    int leavecarrymaxlimit = 0;
                    // This copy of the cap is used only when chk_CheckForthisYear limits the
                    // opening balance.
                    leavecarrymaxlimit = objLeaveType.LeaveCarryMaxLimit;

                    // Loads the full employee record for every row, which is used here for gender
                    // and joining date.
                    Staff emp = empDAL.GetEmployeeDetails(Convert.ToInt32(item["EmployeeId"]));
                    bool IsValidLeaveForEmployee = false;
                    double TotalCredited = 0;
                    double TotalTaken = 0;
                    double LeaveLapse = 0;
                    double CarryForward = 0;
                    double RemainingBalance = 0;
                    double SelectedYearRemainingBalance = 0;
                    double OpeningBalance = 0;
                    // Employees whose gender does not exactly match the leave type, unless the
                    // type is "All", stay in the grid with all figures at zero.
                    if (objLeaveType.Gender.Equals("All") || objLeaveType.Gender.Equals(emp.Gender))
                    {
                        IsValidLeaveForEmployee = true;
                    }
                    if (IsValidLeaveForEmployee)
                    {
                        double creditedCount1 = 0;

                        TotalCredited = 0;
                        TotalTaken = 0;
                        LeaveLapse = 0;
                        CarryForward = 0;
                        RemainingBalance = 0;
                        SelectedYearRemainingBalance = 0;
                        OpeningBalance = 0;
                        // Employees who joined after 30 December of the selected year get zero
                        // figures; for year 2024, someone joining on 2024-12-31 is excluded.
                        if (Convert.ToDateTime(emp.DOJ) <= Convert.ToDateTime(leaveYear + "-12-30"))
                        {
                            double intTotalTakenCount = 0;
                            // Leave taken is counted over the calendar year or the financial year,
                            // depending on the start month.
                            if (attYearStartOn.Month == 1)
                            {
                                intTotalTakenCount = objEmployeeLeaveEntryDAL.GetEmployeeLeaveEntryCountByYear(empId, LeaveTypeId, leaveYear);
                            }
                            else
                            {
                                intTotalTakenCount = objEmployeeLeaveEntryDAL.GetEmployeeLeaveEntryCountByFinancialYear(empId, LeaveTypeId, leaveYear);
                            }

                            // Credits count when their cycle falls in the selected attendance year.
                            DateTime dtCycleStart = Convert.ToDateTime(leaveYear + "-" + attYearStartOn.ToString("MM-dd"));
                            // With an April 1 start and year 2024, the window is 2024-04-01 to
                            // 2025-03-31, from AddYears(1) minus one day.
                            double yearlycreditedcount = objEmployeeLeaveEntryDAL.GetEmployeeYearlyCredited(empId, LeaveTypeId, dtCycleStart.ToString("yyyy-MM-dd"), dtCycleStart.AddYears(1).AddDays(-1).ToString("yyyy-MM-dd"));
                            // The unused part of this year's credit; 18 credited and 5 taken gives
                            // 13, and taking more than was credited gives a negative value.
                            creditedCount1 = yearlycreditedcount - intTotalTakenCount;
                            // The part above the carry cap lapses; 13 unused with a cap of 10
                            // gives 3, and anything at or below the cap gives 0.
                            LeaveLapse = creditedCount1 - objLeaveType.LeaveCarryMaxLimit;
                            if (LeaveLapse < 0)
                                LeaveLapse = 0;

                            TotalCredited = yearlycreditedcount;
                            TotalTaken = intTotalTakenCount;
                            SelectedYearRemainingBalance = creditedCount1;
                            // The stored balance for the selected year, looked up by employee id.
                            RemainingBalance = objEmployeeLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(empId.ToString(), LeaveTypeId, drp_Year.Text);
                            if (attYearStartOn.Month != 1)
                            {
                                // For mid-year leave years, the next year's stored balance, looked
                                // up by employee code, is added to the remaining balance.
                                double nextyearoneleave = Convert.ToDouble(objEmployeeLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeId(empCode, LeaveTypeId, (Convert.ToInt16(drp_Year.Text) + 1).ToString()));
                                RemainingBalance = RemainingBalance + nextyearoneleave;
                            }

                            // Carries the smaller of the unused credit and the cap; 13 against 10
                            // carries 10.
                            CarryForward = creditedCount1 > objLeaveType.LeaveCarryMaxLimit ? objLeaveType.LeaveCarryMaxLimit : creditedCount1;
                            // Removes this year's unused remainder and adds back only the carried
                            // part; a remaining balance of 15 with 13 unused and 10 carried gives
                            // 12. CarryForward is clamped only after this line, so a negative
                            // value lowers the opening balance.
                            OpeningBalance = (RemainingBalance - creditedCount1) + CarryForward;
                            // When checked, the opening balance is capped as well; 12 becomes 10
                            // with a cap of 10.
                            if (chk_CheckForthisYear.Checked)
                            {
                                if (OpeningBalance > leavecarrymaxlimit)
                                {
                                    OpeningBalance = leavecarrymaxlimit;
                                }
                            }
                            if (CarryForward < 0)
                                CarryForward = 0;
                            if (OpeningBalance < 0)
                                OpeningBalance = 0;
                        }


                    }
                    // Every row gets all seven values, so skipped employees show zeros rather than
                    // empty cells.
                    item["TotalCredited"] = TotalCredited;
                    item["TotalTaken"] = TotalTaken;
                    item["CarryForward"] = CarryForward;
                    item["SelectedYearRemainingBalance"] = SelectedYearRemainingBalance;
                    item["RemainingBalance"] = RemainingBalance;
                    item["LeaveLapse"] = LeaveLapse;
                    item["OpeningBalance"] = OpeningBalance;

                }

                DG_Employeees.DataSource = dt;
                // Only the designer-defined columns appear; the extra query columns stay in the
                // table but are not shown.
                DG_Employeees.AutoGenerateColumns = false;
                TBL_count.Text = "Total Number of records-" + dt.Rows.Count.ToString();
            }
        }
        /// <summary>
        /// Builds a filter fragment in which each optional clause ends in " and ", so the fixed
        /// final clause closes the chain. With no filters set, only the working-status and
        /// positive-id clauses remain. Single quotes in typed text are doubled before being
        /// embedded.
        /// </summary>
        public string GenarateFilterExpression()
        {
            string FilterExpression = "";
            if (txt_EmployeeName.Text.Trim() != "")
            {
                FilterExpression += " EmployeeName like '%" + txt_EmployeeName.Text.Replace("'", "''") + "%' and ";
            }
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                FilterExpression += " EmployeeCode like '%" + txt_EmployeeCode.Text.Replace("'", "''") + "%' and ";
            }
            if (Convert.ToInt32(drp_Company.SelectedValue) != 0)
            {
                FilterExpression += " Companies.CompanyId=" + drp_Company.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt32(drp_Category.SelectedValue) != 0)
            {
                FilterExpression += " Categories.CategoryId=" + drp_Category.SelectedValue.ToString() + " and ";
            }
            if (Convert.ToInt32(drp_Department.SelectedValue) != 0)
            {
                FilterExpression += " Departments.DepartmentId=" + drp_Department.SelectedValue.ToString() + " and ";
            }
            if (drp_Status.Text != "All")
            {
                FilterExpression += " Status='" + drp_Status.Text.Replace("'", "''") + "' and ";
            }
            if (drp_Designation.SelectedValue.ToString() != "0")
            {
                FilterExpression += " Designation='" + drp_Designation.SelectedValue?.ToString().Replace("'", "''") + "' and ";

            }
            if (drp_EmpType.SelectedValue.ToString() != "0")
            {
                FilterExpression += " EmployementType='" + drp_EmpType.SelectedValue?.ToString().Replace("'", "''") + "' and ";
            }
            FilterExpression += "  Status='Working' and EmployeeId>0 ";
            return FilterExpression;
        }

        /// <summary>
        /// Sets the checkbox cell in every grid row; btn_AssignLeave_Click reads these cells back
        /// through EditedFormattedValue.
        /// </summary>
        private void chk_All_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in DG_Employeees.Rows)
            {
                dgvr.Cells["chk_Emp"].Value = chk_All.Checked;

            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Each filter change triggers a full rebuild, including the per-employee data calls.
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
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        /// <summary>
        /// Writes back the figures last computed into the grid for each checked row. For mid-year
        /// leave years, the selected year's balance is zeroed and the opening balance is carried
        /// into the next year from its start date, such as 2025-04-01 for an April start and year
        /// 2024. For calendar leave years the carry date is January 1 of the next year.
        /// </summary>
        private void btn_AssignLeave_Click(object sender, EventArgs e)
        {
            int cout = 0;
            toolStripProgressBar1.Value = 0;

            List<string> selectedEmp = new List<string>();
            EmployeeLeaveEntryDAL objEmployeeLeaveEntryDAL = new EmployeeLeaveEntryDAL();
            DateTime attYearStartOn = Convert.ToDateTime(new SettingsDAL().GetSettingsScaler("MasterSettings", "AttendanceYearStartOn", ""));
            string leaveYear = drp_Year.Text;
            // Convert.ToInt16 limits the year text to the short range and throws if it is not
            // numeric.
            string NextYear = (Convert.ToInt16(drp_Year.Text) + 1).ToString();
            foreach (DataGridViewRow Selectedrow in this.DG_Employeees.Rows)
            {
                // EditedFormattedValue also picks up a checkbox whose edit has not yet been
                // committed to the cell.
                if (Convert.ToBoolean(Selectedrow.Cells["chk_Emp"].EditedFormattedValue))
                {
                    string EmployeeId = Selectedrow.Cells["EmployeeId"].Value.ToString();
                    string leavetypeid = drp_LeaveType.SelectedValue.ToString();
                    string empcode = Selectedrow.Cells["EmployeeCode"].Value.ToString();
                    string TotalCredited = Selectedrow.Cells["TotalCredited"].Value.ToString();
                    double LeaveLapse = Convert.ToDouble(Selectedrow.Cells["LeaveLapse"].Value.ToString());
                    double OpeningBalance = Convert.ToDouble(Selectedrow.Cells["OpeningBalance"].Value.ToString());
                    selectedEmp.Add(EmployeeId.ToString());

                    // Passes the credited total as text together with the lapse, using the figures
                    // from the last grid refresh rather than new calculations.
                    objEmployeeLeaveEntryDAL.DeductEmployeeLeaveBalance(empcode, leavetypeid, TotalCredited, LeaveLapse, leaveYear);
                    if (attYearStartOn.Month != 1)
                    {
                        objEmployeeLeaveEntryDAL.ZeroEmployeeLeaveBalance(EmployeeId.ToString(), leavetypeid, leaveYear);
                        objEmployeeLeaveEntryDAL.CarryForwardEmployeeLeaveBalance(empcode, leavetypeid,
                      OpeningBalance, NextYear, NextYear + "-" + attYearStartOn.ToString("MM-dd"), true);

                    }
                    else
                    {
                        objEmployeeLeaveEntryDAL.CarryForwardEmployeeLeaveBalance(empcode, leavetypeid,
                       OpeningBalance, NextYear, NextYear + "-01-01", false);

                    }
                    cout++;
                    int progress = Convert.ToInt32(((float)cout / (float)selectedEmp.Count()) * 100);
                    toolStripProgressBar1.Value = progress;
                    toolStripProgressBar1.Increment(progress);
                }
            }
            // This check runs after the loop, so when no rows are checked nothing has been written
            // before the message appears.
            if (selectedEmp.Count() == 0)
            {
                MessageBox.Show("Please select at least one Employee.");
                return;
            }
            MessageBox.Show("Employee Leave Carry Forwarded successfully.", "Success");
        }

        /// <summary>
        /// Changing the year, leave type or cap checkbox rebuilds the grid so the figures match
        /// what assignment will read.
        /// </summary>
        private void drp_Year_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void drp_LeaveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void chk_CheckForthisYear_CheckedChanged(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }
    }
}
