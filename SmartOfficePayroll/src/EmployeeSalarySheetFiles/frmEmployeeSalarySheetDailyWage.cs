/*
 * Shows and edits one employee's daily-wage earning and deduction amounts for a chosen effective
 * date. The employee list and the date picker both feed LoadData, which clears all slots, then
 * fills up to 10 earning and 5 deduction label/textbox pairs from the employee's salary-structure
 * heads and any stored amounts. Saving reads the slots back, turns each label's head name into a
 * head ID, and sends parallel comma-separated ID and amount lists, earnings first and then
 * deductions. IsDirtyLoad keeps the change handlers from reloading while the form is still being
 * set up.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using TorroTec;
using TorroTec.DataAccessLayer;
using Equin.ApplicationFramework;
using System.Net.Mail;

namespace SmartOfficePayroll.EmployeeSalarySheetFiles
{
    public partial class frmEmployeeSalarySheetDailyWage : Form
    {
        /// <summary>
        /// Employee to preselect in the list; it must be set before the form loads, because LoadEmp
        /// selects it by its string value.
        /// </summary>
        public int EmployeeId;
        /// <summary>
        /// Starts true so that the SelectedIndexChanged and ValueChanged events raised while the
        /// list is being bound do not call LoadData before the list and its selection are ready.
        /// </summary>
        public bool IsDirtyLoad = true;

        public frmEmployeeSalarySheetDailyWage()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The order matters: bind and preselect the employee first, then allow handler reloads,
        /// then load once for the initial selection.
        /// </summary>
        private void frmEmployeeSalarySheetDailyWage_Load(object sender, EventArgs e)
        {
            LoadEmp();
            this.IsDirtyLoad = false;
            LoadData();
        }
        
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (!IsDirtyLoad)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Binds employees filtered on RecordStatus=1, showing "name-code" text with EmployeeId as
        /// the value; the "value" and "text" members must match the column names the list returns.
        /// </summary>
        private void LoadEmp()
        {
            var rList = new ListManagement();
            var data = rList.GetRecordListItems("Employees", "EmployeeId",
                "EmployeeName+'-'+EmployeeCode", "Employees.RecordStatus=1", false, true, true, "");
            
            this.drp_EmployeeCodeWithName.DataSource = data;
            this.drp_EmployeeCodeWithName.ValueMember = "value";
            this.drp_EmployeeCodeWithName.DisplayMember = "text";
            this.drp_EmployeeCodeWithName.SelectedValue = EmployeeId.ToString();
            
        }

        private void drp_EmployeeCodeWithName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsDirtyLoad)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Blanks every slot and re-enables its textbox, so a head with fewer rows than the
        /// previous employee's leaves no stale names or amounts behind.
        /// </summary>
        private void ResetControlValues()
        {
            for(int i =1;i<=10;i++)
            {
                (this.Controls.Find("lbl_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as Label).Text = "";
                (this.Controls.Find("txt_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text = "";
                (this.Controls.Find("txt_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Enabled = true;

            }

            for (int i = 1; i <= 5; i++)
            {
                (this.Controls.Find("lbl_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as Label).Text = "";
                (this.Controls.Find("txt_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text = "";
                (this.Controls.Find("txt_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Enabled = true;

            }
        }

        private void LoadData()
        {
            ResetControlValues();
            // Needs a selected employee; the same ID string is used for both data lookups.
            string EmployeeId = drp_EmployeeCodeWithName.SelectedValue.ToString();
            string effectiveFrom = dtp_EffectiveFrom.Value.ToString("yyyy-MM-dd");

            var empSalMgmt = new EmployeeSalarySheetManagement();
            var dtEmployeeSalary = empSalMgmt.GetDailyWageTheoriticalData(effectiveFrom, EmployeeId);

            var objEmp = new EmployeeManagement();
            var empData = objEmp.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

            // Heads are read for the first day of the picked month, so any day in a month gives
            // "yyyy-MM-01" and the same head set.
            var dt = objEmp.GetSalaryStructureHeadsDataTable(empData.SalaryStructureId,
                dtp_EffectiveFrom.Value.ToString("yyyy-MM")+"-01", true);


            // Slot numbers count only earning rows, in table order. With more than 10 earning
            // heads (or 5 deduction heads), the extra heads have no slot and are skipped.
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToBoolean(dr["IsEarning"]))
                {
                    i++;

                    string salaryheadId = dr["SalaryHeadId"].ToString();
                    // A head with no stored amount keeps "0" in its box; a matching row overwrites
                    // it with SalaryHeadAmount.
                    var sheadRecord = dtEmployeeSalary.Select("SalaryHeadId=" + salaryheadId).FirstOrDefault();

                    
                    if (!(this.Controls.Find("txt_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() is TextBox))
                        continue;
                    (this.Controls.Find("lbl_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as Label).Text = dr["SalaryHeadName"].ToString();
                    (this.Controls.Find("txt_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text = "0";

                    if (sheadRecord != null)
                    {
                        (this.Controls.Find("txt_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text = sheadRecord["SalaryHeadAmount"].ToString();

                    }
                }
            }

            // Deduction amounts come from a separate query, but they are matched against the same
            // head table.
            var dtEmployeeDeductionSalary = empSalMgmt.GetDailyWageDeductionTheoriticalData(effectiveFrom, EmployeeId);


            // The counter restarts so that deductions fill their own slots from 1, independent of
            // how many earning heads there were.
            i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (!Convert.ToBoolean(dr["IsEarning"]))
                {
                    i++;

                    string salaryheadId = dr["SalaryHeadId"].ToString();
                    var sheadRecord = dtEmployeeDeductionSalary.Select("SalaryHeadId=" + salaryheadId).FirstOrDefault();

                    if (!(this.Controls.Find("txt_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() is TextBox))
                        continue;
                    (this.Controls.Find("lbl_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as Label).Text = dr["SalaryHeadName"].ToString();
                    (this.Controls.Find("txt_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text = "0";

                    if (sheadRecord != null)
                    {
                        (this.Controls.Find("txt_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text = sheadRecord["SalaryHeadAmount"].ToString();

                    }
                }
            }

        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Processes pending window messages before the synchronous database work begins.
            Application.DoEvents();
            //save record into database..
            string earnedHeadNames = "";
            string earnedHeadValues = "";

            string EmployeeId = drp_EmployeeCodeWithName.SelectedValue.ToString();
            string effectiveFrom = dtp_EffectiveFrom.Value.ToString("yyyy-MM-dd");


            var empManagement = new EmployeeManagement();

            // Runs past the 10 existing earning slots; for a missing number Find returns nothing,
            // the "is Label" test fails, and that number is skipped.
            for (int i = 1; i <= 20; i++)
            {

                if ((this.Controls.Find("lbl_EarningSalaryHead" + i.ToString(), true).FirstOrDefault()) is Label)
                {
                    string salHeadName = (this.Controls.Find("lbl_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as Label).Text.Trim();
                    // Thousands separators are removed, so "1,250.00" is sent as "1250.00"; a
                    // blank box is sent as "0".
                    string earnedHeadValue = (this.Controls.Find("txt_EarningSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text.Replace(",", "").Trim();

                    if (string.IsNullOrWhiteSpace(earnedHeadValue))
                        earnedHeadValue = "0";
                    // The ID is resolved from the label text, so a slot with no head name shown
                    // depends on what this lookup returns for that name.
                    string EarnedHeadId = new TorroTec.DataAccessLayer.SalaryHeadManagement().GetSalaryHeadIdBySalaryHeadName(salHeadName).ToString();

                    // A slot is left out when its ID is empty or "0", or when its value is exactly
                    // "-1.00". For example, heads 3 and 7 with amounts 500 and 120 produce "3,7,"
                    // and "500,120,", each with a trailing comma.
                    if (EarnedHeadId != "" && EarnedHeadId != "0" && earnedHeadValue != "-1.00")
                    {

                        earnedHeadNames += EarnedHeadId + ",";
                        earnedHeadValues += earnedHeadValue + ",";
                    }

                }
            }

            var empSalSheetMgmt = new EmployeeSalarySheetManagement();

            empSalSheetMgmt.UpdateDailyWagesEmployeeTheoriticalData(effectiveFrom, EmployeeId, earnedHeadNames, earnedHeadValues);


            //save deduction data 
            string deductionHeadNames = "";
            string deductionHeadValues = "";
            // As with earnings, the bound is larger than the 5 deduction slots, and the numbers
            // beyond them are skipped.
            for (int i = 1; i <= 10; i++)
            {

                if ((this.Controls.Find("lbl_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault()) is Label)
                {
                    string salHeadName = (this.Controls.Find("lbl_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as Label).Text.Trim();
                    string DeductionheadValue = (this.Controls.Find("txt_DeductionSalaryHead" + i.ToString(), true).FirstOrDefault() as TextBox).Text.Replace(",", "").Trim();

                    if (string.IsNullOrWhiteSpace(DeductionheadValue))
                        DeductionheadValue = "0";
                    string DeductionHeadId = new TorroTec.DataAccessLayer.SalaryHeadManagement().GetSalaryHeadIdBySalaryHeadName(salHeadName).ToString();

                    if (DeductionHeadId != "" && DeductionHeadId != "0" && DeductionheadValue != "-1.00")
                    {

                        deductionHeadNames += DeductionHeadId + ",";
                        deductionHeadValues += DeductionheadValue + ",";
                    }

                }
            }

            empSalSheetMgmt.UpdateDailyWagesEmployeeTheoriticalDeductionData(effectiveFrom, EmployeeId, deductionHeadNames, deductionHeadValues);


            MessageBox.Show("Details Saved Successfully.");
            // Reloads the form so that it shows the amounts as read back for the same employee and
            // date.
            this.LoadData();
        }
    }
}
