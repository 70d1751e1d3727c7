/*
 * Builds the report tables for a monthly provident fund register and a daily wage report out of
 * DataSets that the caller has already filled. PFRegister_Click copies the company rows and the
 * per-employee PF rows into typed Payroll tables. It then totals those rows, applies the rate
 * settings for the salary month, and writes the account totals onto the first employee row.
 * DailyWagesReport_Click first turns the earning rows into wage rows. It then walks every date in
 * the range for each distinct employee, appending deduction rows, and finally copies the
 * net-earning rows into a second table. Both methods read their input tables by position and
 * return their typed tables in a list in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using System.Web.Mvc;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Net.NetworkInformation;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System.Web;
using System.Net.Mail;
using System.Web.UI.HtmlControls;




namespace TorroTec.DataAccessLayer
{
    public partial class ReportControllerManagement : DatabaseGlobal
    {

        /// <summary>
        /// Reads five tables by index: company details, PF employee rows, settings, PF numbers per
        /// company and days info. A DataSet with fewer tables throws. SalaryMonth must parse with
        /// Convert.ToDateTime, because it is stored as text on the company rows and parsed as a
        /// date for each employee row and for the rate lookup. Returns the company information
        /// table first and the monthly report table second.
        /// </summary>
        public List<System.Data.DataTable> PFRegister_Click(DataSet objDataSet, string SalaryMonth)
        {
            List<System.Data.DataTable> MasterDataTable = new List<System.Data.DataTable>();
            System.Data.DataTable dtCompanyDetails = objDataSet.Tables[0];
            System.Data.DataTable dtPFEmployeeTable = objDataSet.Tables[1];
            System.Data.DataTable dtSettings = objDataSet.Tables[2];
            System.Data.DataTable dtPFNumberDetails = objDataSet.Tables[3];
            System.Data.DataTable dtDaysInfo = objDataSet.Tables[4];

            Payroll.CompanyPFInformationDataTable objCompanyPFInformationDataTable = new Payroll.CompanyPFInformationDataTable();
            Payroll.PFMonthlyReportDataTable objPFMonthlyReportDataTable = new Payroll.PFMonthlyReportDataTable();
            // These locals keep only the last company row's name and address, and every employee
            // row gets them. With no company rows, each employee row gets empty strings.
            string EstablishmentName = "";
            string EstablishmentAddress = "";

            foreach (System.Data.DataRow dr in dtCompanyDetails.Rows)
            {
                Payroll.CompanyPFInformationRow objCompanyPFInformationRow = objCompanyPFInformationDataTable.NewCompanyPFInformationRow();
                objCompanyPFInformationRow.ResponsiblePerosnName = dr["ResponsiblePerosnName"].ToString();
                objCompanyPFInformationRow.EstablishmentAddress = dr["MasterCompanyAddress"].ToString();
                objCompanyPFInformationRow.EstablishmentName = dr["MasterCompanyName"].ToString();
                EstablishmentName = dr["MasterCompanyName"].ToString();
                EstablishmentAddress = dr["MasterCompanyAddress"].ToString();
                objCompanyPFInformationRow.EstablishmentCode = dr["MasterCompanyCode"].ToString();
                objCompanyPFInformationRow.GroupCode = dr["MasterCompanyGroupCode"].ToString();
                objCompanyPFInformationRow.MasterCompanyPFNo = dr["MasterCompanyPFNo"].ToString();
                objCompanyPFInformationRow.StatementMonth = SalaryMonth;
                objCompanyPFInformationDataTable.AddCompanyPFInformationRow(objCompanyPFInformationRow);

            }
            // Reading Rows[0] means the settings table must hold at least one row, or
            // IndexOutOfRangeException is thrown.
            System.Data.DataRow drSettings = dtSettings.Rows[0];
            foreach (System.Data.DataRow dr in dtPFEmployeeTable.Rows)
            {
                Payroll.PFMonthlyReportRow objPFMonthlyReportRow = objPFMonthlyReportDataTable.NewPFMonthlyReportRow();
                // Convert.ToInt16 limits CompanyId to the Int16 range of -32768 to 32767. A larger
                // id throws OverflowException.
                int EmpCompanyid = Convert.ToInt16(dr["CompanyId"]);
                // Only the first PF-number row for the company is used. When none matches,
                // CompanyPFNumber and CompanySName are left unassigned on this row.
                System.Data.DataRow drPFCompany = dtPFNumberDetails.Select("CompanyId=" + EmpCompanyid.ToString()).FirstOrDefault();
                if (drPFCompany != null)
                {
                    objPFMonthlyReportRow.CompanyPFNumber = drPFCompany["PFNumber"] == System.DBNull.Value ? "" : Convert.ToString(drPFCompany["PFNumber"]);
                    objPFMonthlyReportRow.CompanySName = drPFCompany["CompanySName"] == System.DBNull.Value ? "" : Convert.ToString(drPFCompany["CompanySName"]);
                }

                objPFMonthlyReportRow.EmployeePFNumber = dr["PFNo"].ToString();
                string EmployeeId = dr["EmployeeId"].ToString();
                objPFMonthlyReportRow.EmployeeName = dr["EmployeeName"].ToString();
                objPFMonthlyReportRow.EmployeeCode = dr["EmployeeCode"].ToString();
                // Null amounts become 0. Convert.ToInt32 on a decimal rounds to the nearest whole
                // number with ties to even, so 1234.5 becomes 1234 and 1235.5 becomes 1236.
                objPFMonthlyReportRow.EmployeePFGross = dr["PFGrossAmount"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["PFGrossAmount"]);
                objPFMonthlyReportRow.EmployerPFGross = dr["EmployerPFGross"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["EmployerPFGross"]);
                // Caps the employer PF gross at 15000, so 18000 is stored as 15000 and 12000 stays
                // as it is. The capped value is what feeds the employer total that the Acc21 and
                // Acc22 amounts are computed from.
                if (objPFMonthlyReportRow.EmployerPFGross > 15000)
                {
                    objPFMonthlyReportRow.EmployerPFGross = 15000;
                }
                objPFMonthlyReportRow.EmployeeContriEPF = dr["PF_EmployeePFAmount"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["PF_EmployeePFAmount"]);
                objPFMonthlyReportRow.EmployerContritEPF = dr["EmprPFContri"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["EmprPFContri"]);
                objPFMonthlyReportRow.VPFAmount = dr["PF_EmployeeVolPFAmount"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["PF_EmployeeVolPFAmount"]);
                objPFMonthlyReportRow.VPFAmount = dr["PF_EmployeeVolPFAmount"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["PF_EmployeeVolPFAmount"]);
                objPFMonthlyReportRow.EPSWage = dr["EPSWage"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["EPSWage"]);
                objPFMonthlyReportRow.UANNo = dr["UANNo"] == System.DBNull.Value ? "" : Convert.ToString(dr["UANNo"]);
                // The EPF/EPS difference is added to the employer EPF contribution, so
                // EmprPFContri 1800 with a difference of 50 gives 1850. That combined figure later
                // counts toward the Acc1 total.
                decimal PFDifferences = dr["EPF_EPS_DiffContri"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["EPF_EPS_DiffContri"]);
                objPFMonthlyReportRow.EmployerContritEPF = objPFMonthlyReportRow.EmployerContritEPF + PFDifferences;

                objPFMonthlyReportRow.EmployerContritEPS = (dr["PFEmployeerPensionFundAmount"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["PFEmployeerPensionFundAmount"]));
                // SalaryMonth is parsed again for every employee row. Text that does not parse
                // throws FormatException partway through building the table.
                objPFMonthlyReportRow.SalaryMonth = Convert.ToDateTime(SalaryMonth);
                objPFMonthlyReportRow.MasterCompanyName = EstablishmentName;
                objPFMonthlyReportRow.MasterCompanyAddress = EstablishmentAddress;
                // AbsentDays starts from the PF row. If the days table has a row for the same
                // EmployeeId, it is replaced by calendar days minus pay days, for example 30 -
                // 26.5 = 3.5.
                objPFMonthlyReportRow.AbsentDays = dr["AbsentDays"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["AbsentDays"]);
                System.Data.DataRow dr1 = dtDaysInfo.Select("EmployeeId=" + EmployeeId).FirstOrDefault();
                if (dr1 != null)
                {
                    objPFMonthlyReportRow.AbsentDays = (Convert.ToDecimal(dr1["SalaryCalendarDays"]) - Convert.ToDecimal(dr1["SalaryPayDays"]));
                }

                objPFMonthlyReportDataTable.AddPFMonthlyReportRow(objPFMonthlyReportRow);
            }
            // Running totals over the built report rows. EmployerTotalPF sums the capped employer
            // gross, EmployeeTotalPF sums the employee gross, EmployerTotalPF1 sums employee EPF,
            // employer EPF and VPF, and EmployerTotalPF2 sums employer EPS.
            Decimal EmployeeTotalPF = 0;
            Decimal EmployerTotalPF = 0;
            Decimal EmployerTotalPF1 = 0;
            Decimal EmployerTotalPF2 = 0;

            foreach (System.Data.DataRow dr in objPFMonthlyReportDataTable.Rows)
            {

                EmployerTotalPF += dr["EmployerPFGross"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["EmployerPFGross"]);
                EmployeeTotalPF += dr["EmployeePFGross"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["EmployeePFGross"]);
                // The three columns read here were all assigned in the loop above, with nulls
                // already turned into 0, so this line needs no DBNull check.
                EmployerTotalPF1 += Convert.ToInt64(dr["EmployeeContriEPF"]) + Convert.ToInt64(dr["EmployerContritEPF"]) + Convert.ToInt64(dr["VPFAmount"]);
                EmployerTotalPF2 += dr["EmployerContritEPS"] == System.DBNull.Value ? 0 : Convert.ToInt64(dr["EmployerContritEPS"]);
            }
            Decimal Acc2Amount = 0;
            Decimal Acc21Amount = 0;
            Decimal Acc22Amount = 0;

            float EmployeeAcc2Per = 0;
            float EmployerAcc10Per = 0;
            float Acc22MinChargesPer = 0;
            float Acc2MinChargesPer = 0;
            float Acc21Per = 0;
            float Acc21MinCharges = 0;



            // The rate record is looked up with the salary month formatted as a yyyy-MM-dd string.
            // Its percentages and minimum charges drive the Acc2, Acc21 and Acc22 amounts below.
            PFESIRateManagement ObjectPFRateManagement = new PFESIRateManagement();
            PF_ESICRate ObjectPFRateSetting = ObjectPFRateManagement.GePFESIRateDetailsByEffectiveFrom(Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd"));
            EmployeeAcc2Per = ObjectPFRateSetting.AccNo2Percentage;
            EmployerAcc10Per = ObjectPFRateSetting.AccNo22Percentage;
            Acc2MinChargesPer = ObjectPFRateSetting.AccNo2MinCharges;
            Acc22MinChargesPer = ObjectPFRateSetting.AccNo22MinCharges;
            Acc21Per = ObjectPFRateSetting.AccNo21Percentage;
            Acc21MinCharges = ObjectPFRateSetting.AccNo21MinCharges;

            // Each percentage is divided by 100 as a float and then converted to decimal before
            // multiplying. For example, an employee gross total of 200000 at 0.5 percent gives
            // 1000.
            Acc2Amount = EmployeeTotalPF * Convert.ToDecimal((EmployeeAcc2Per / 100f));
            // Acc21 and Acc22 are both based on the capped employer gross total, not on the
            // employee gross total. For example, 150000 at 0.5 percent gives 750.
            Acc21Amount = EmployerTotalPF * Convert.ToDecimal((Acc21Per / 100f));
            Acc22Amount = EmployerTotalPF * Convert.ToDecimal((EmployerAcc10Per / 100f));

            // Each computed amount is raised to its minimum charge when it falls below it. For
            // example, a computed 300 against a minimum of 500 becomes 500, while 1000 against 500
            // stays 1000.
            if (Acc2Amount < Convert.ToDecimal(Acc2MinChargesPer))
            {
                Acc2Amount = Convert.ToDecimal(Acc2MinChargesPer);
            }
            if (Acc21Amount < Convert.ToDecimal(Acc21MinCharges))
            {
                Acc21Amount = Convert.ToDecimal(Acc21MinCharges);
            }
            if (Acc22Amount < Convert.ToDecimal(Acc22MinChargesPer))
            {
                Acc22Amount = Convert.ToDecimal(Acc22MinChargesPer);
            }
            // The complete account totals are written only onto the first report row, and the
            // other rows leave these columns unset. With no employee rows, the totals are computed
            // but never stored.
            if (objPFMonthlyReportDataTable.Rows.Count > 0)
            {
                // Convert.ToInt64 rounds each decimal total to the nearest whole number with ties
                // to even, so 1000.5 is stored as 1000.
                objPFMonthlyReportDataTable.Rows[0]["CompleteAcc1Amount"] = Convert.ToInt64(EmployerTotalPF1);
                objPFMonthlyReportDataTable.Rows[0]["CompleteAcc2Amount"] = Convert.ToInt64(Acc2Amount);
                objPFMonthlyReportDataTable.Rows[0]["CompleteAcc10Amount"] = Convert.ToInt64(EmployerTotalPF2);

                objPFMonthlyReportDataTable.Rows[0]["CompleteAcc21Amount"] = Convert.ToInt64(Acc21Amount);
                objPFMonthlyReportDataTable.Rows[0]["CompleteAcc22Amount"] = Convert.ToInt64(Acc22Amount);
            }
            // The company information table is added first and the monthly report second, so each
            // table is found by its position in the list.
            MasterDataTable.Add(objCompanyPFInformationDataTable);
            MasterDataTable.Add(objPFMonthlyReportDataTable);
            return MasterDataTable;


        }

        /// <summary>
        /// Reads four tables by index. These are earning rows per head, PF and ESI amounts per
        /// employee per date, net earnings, and statutory deduction rows. Returns the wage table
        /// first and the net-earning table second. The wage table mixes earning rows, where
        /// IsEarning is true, and deduction rows, where it is false.
        /// </summary>
        public List<System.Data.DataTable> DailyWagesReport_Click(DataSet objEarnedSalaryDataTable, DateTime FromDate, DateTime ToDate)
        {
            List<System.Data.DataTable> ListDataTable = new List<System.Data.DataTable>();
            Payroll.EmployeeDailyWagesDataTable objDataTable = new Payroll.EmployeeDailyWagesDataTable();
            Payroll.EmployeeDailyWageStatuoryDataTable objStatuoryDataTable = new Payroll.EmployeeDailyWageStatuoryDataTable();
            Payroll.EmployeeDailyWageNetEarningDataTable objNetEarningDataTable = new Payroll.EmployeeDailyWageNetEarningDataTable();
            System.Data.DataTable distinctDataTable = new System.Data.DataTable();
            // The distinct EmployeeId values of table 1 decide which employees get deduction rows.
            // An employee who appears only in the statutory table gets none, even if that table
            // has rows for them.
            distinctDataTable = objEarnedSalaryDataTable.Tables[1].DefaultView.ToTable(true, new string[] { "EmployeeId" });
            System.Data.DataTable employeededuction = objEarnedSalaryDataTable.Tables[1];
            System.Data.DataTable employeenetearnedtaxdetails = objEarnedSalaryDataTable.Tables[2];
            System.Data.DataTable employeestatuorydeduction = objEarnedSalaryDataTable.Tables[3];
            // Each earning row becomes exactly one wage row, whatever the date range passed in.
            foreach (System.Data.DataRow dr in objEarnedSalaryDataTable.Tables[0].Rows)
            {
                Payroll.EmployeeDailyWagesRow objResultRow = objDataTable.NewEmployeeDailyWagesRow();
                Payroll.EmployeeDailyWageStatuoryRow objEmployeeDailyWageStatuoryRow = objStatuoryDataTable.NewEmployeeDailyWageStatuoryRow();
                objResultRow.EmployeeId = dr["EmployeeId"].ToString();
                objResultRow.EmployeeName = dr["EmployeeName"].ToString();
                objResultRow.EmployeeCode = dr["EmployeeCode"].ToString();
                objResultRow.Designation = dr["Designation"].ToString();
                objResultRow.Grade = dr["Grade"].ToString();
                objResultRow.Team = dr["Team"].ToString();
                // The attendance date is stored as dd-MMM-yyyy text, so the month abbreviation
                // follows the current culture and the time of day is dropped.
                objResultRow.AttendanceDate = (Convert.ToDateTime(dr["AttendanceDate"])).ToString("dd-MMM-yyyy");
                // AbsentDays has no null default here, unlike the amount fields, so the source
                // column must hold a value or the conversion throws.
                objResultRow.AbsentDays = Convert.ToDecimal(dr["AbsentDays"]);
                objResultRow.SalaryHeadName = dr["SalaryHeadName"].ToString();
                objResultRow.SalaryHeadPrintName = dr["SalaryHeadPrintName"].ToString();
                objResultRow.SalaryHeadAmount = dr["SalaryHeadAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["SalaryHeadAmount"]);
                objResultRow.NetEarning = dr["NetEarning"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["NetEarning"]);
                objResultRow.IsEarning = true;
                objDataTable.AddEmployeeDailyWagesRow(objResultRow);

            }
            // The loop covers FromDate to ToDate inclusive, one day at a time. If FromDate is
            // later than ToDate, no deduction rows are added. Three days with four employees gives
            // twelve passes of the inner loop.
            for (DateTime FetchFromDate = FromDate; FetchFromDate <= ToDate; FetchFromDate = FetchFromDate.AddDays(1))
            {


                foreach (System.Data.DataRow dr in distinctDataTable.Rows)
                {

                    int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                    // The employee record is loaded once per employee per day. It supplies the
                    // identity fields only for the statutory deduction rows below.
                    EmployeeManagement ObEmployeeManagement = new EmployeeManagement();
                    Employee objEmployee = ObEmployeeManagement.GetEmployeeDetails(EmployeeId);

                    // The filter spans one calendar day from 00:00 to 23:59, so a row stamped
                    // after 23:59:00 falls outside it. Only the first matching row is used, so a
                    // second row for the same day is ignored.
                    System.Data.DataRow dr1 = employeededuction.Select("EmployeeId=" + EmployeeId.ToString() + " and AttendanceDate >= '" + FetchFromDate.ToString("yyyy-MM-dd") + " 00:00' and AttendanceDate<='" + FetchFromDate.ToString("yyyy-MM-dd") + " 23:59'").FirstOrDefault();

                    // Unlike the PF/ESI lookup above, every statutory row for that employee and
                    // day is taken here.
                    System.Data.DataRow[] dtStatuoryDeduction = employeestatuorydeduction.Select("EmployeeId=" + EmployeeId.ToString() + " and AttendanceDate >= '" + FetchFromDate.ToString("yyyy-MM-dd") + " 00:00' and AttendanceDate<='" + FetchFromDate.ToString("yyyy-MM-dd") + " 23:59'");
                    // A matching row yields five deduction rows: employee PF, employer PF, pension
                    // fund, employee ESI and employer ESI. Null amounts become 0, so the five rows
                    // are added even when the amounts are zero.
                    if (dr1 != null)
                    {
                        decimal EmployeePFAmount = dr1["PFEmployeeAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr1["PFEmployeeAmount"]);
                        decimal EmployerPFAmount = dr1["PFEmployerAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr1["PFEmployerAmount"]);
                        decimal EmployerPFPension = dr1["PFPensionFundAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr1["PFPensionFundAmount"]);
                        decimal EmployeeESIAmount = dr1["EmployeeESIAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr1["EmployeeESIAmount"]);
                        decimal EmployerESIAmount = dr1["EmployerESI"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr1["EmployerESI"]);
                        if (dr1["ESIGrossAmount"] != System.DBNull.Value)
                        {
                            decimal ESIGrossAmount = Convert.ToDecimal(dr1["ESIGrossAmount"]);
                        }
                        // Identity fields for these five rows come from the deduction row itself,
                        // not from the employee record loaded above. The head name is the literal
                        // source column name.
                        Payroll.EmployeeDailyWagesRow objResultRow1 = objDataTable.NewEmployeeDailyWagesRow();
                        objResultRow1.EmployeeId = dr1["EmployeeId"].ToString();
                        objResultRow1.EmployeeName = dr1["EmployeeName"].ToString();
                        objResultRow1.EmployeeCode = dr1["EmployeeCode"].ToString();
                        objResultRow1.Designation = dr1["Designation"].ToString();
                        objResultRow1.Grade = dr1["Grade"].ToString();
                        objResultRow1.Team = dr1["Team"].ToString();
                        objResultRow1.AttendanceDate = (Convert.ToDateTime(dr1["AttendanceDate"])).ToString("dd-MMM-yyyy");
                        objResultRow1.SalaryHeadName = "PFEmployeeAmount";
                        objResultRow1.SalaryHeadAmount = EmployeePFAmount;
                        objResultRow1.IsEarning = false;
                        objDataTable.AddEmployeeDailyWagesRow(objResultRow1);
                        Payroll.EmployeeDailyWagesRow objResultRow2 = objDataTable.NewEmployeeDailyWagesRow();
                        objResultRow2.EmployeeId = dr1["EmployeeId"].ToString();
                        objResultRow2.EmployeeName = dr1["EmployeeName"].ToString();
                        objResultRow2.EmployeeCode = dr1["EmployeeCode"].ToString();
                        objResultRow2.Designation = dr1["Designation"].ToString();
                        objResultRow2.Grade = dr1["Grade"].ToString();
                        objResultRow2.Team = dr1["Team"].ToString();
                        objResultRow2.AttendanceDate = (Convert.ToDateTime(dr1["AttendanceDate"])).ToString("dd-MMM-yyyy");
                        objResultRow2.SalaryHeadName = "PFEmployerAmount";
                        objResultRow2.SalaryHeadAmount = EmployerPFAmount;
                        objResultRow2.IsEarning = false;
                        objDataTable.AddEmployeeDailyWagesRow(objResultRow2);
                        Payroll.EmployeeDailyWagesRow objResultRow3 = objDataTable.NewEmployeeDailyWagesRow();
                        objResultRow3.EmployeeId = dr1["EmployeeId"].ToString();
                        objResultRow3.EmployeeName = dr1["EmployeeName"].ToString();
                        objResultRow3.EmployeeCode = dr1["EmployeeCode"].ToString();
                        objResultRow3.Designation = dr1["Designation"].ToString();
                        objResultRow3.Grade = dr1["Grade"].ToString();
                        objResultRow3.Team = dr1["Team"].ToString();
                        objResultRow3.AttendanceDate = (Convert.ToDateTime(dr1["AttendanceDate"])).ToString("dd-MMM-yyyy");
                        objResultRow3.SalaryHeadName = "PFPensionFundAmount";
                        objResultRow3.SalaryHeadAmount = EmployerPFPension;
                        objResultRow3.IsEarning = false;
                        objDataTable.AddEmployeeDailyWagesRow(objResultRow3);
                        Payroll.EmployeeDailyWagesRow objResultRow4 = objDataTable.NewEmployeeDailyWagesRow();
                        objResultRow4.EmployeeId = dr1["EmployeeId"].ToString();
                        objResultRow4.EmployeeName = dr1["EmployeeName"].ToString();
                        objResultRow4.EmployeeCode = dr1["EmployeeCode"].ToString();
                        objResultRow4.Designation = dr1["Designation"].ToString();
                        objResultRow4.Grade = dr1["Grade"].ToString();
                        objResultRow4.Team = dr1["Team"].ToString();
                        objResultRow4.AttendanceDate = (Convert.ToDateTime(dr1["AttendanceDate"])).ToString("dd-MMM-yyyy");
                        objResultRow4.SalaryHeadName = "EmployeeESIAmount";
                        objResultRow4.SalaryHeadAmount = EmployeeESIAmount;
                        objResultRow4.IsEarning = false;
                        objDataTable.AddEmployeeDailyWagesRow(objResultRow4);
                        Payroll.EmployeeDailyWagesRow objResultRow5 = objDataTable.NewEmployeeDailyWagesRow();
                        objResultRow5.EmployeeId = dr1["EmployeeId"].ToString();
                        objResultRow5.EmployeeName = dr1["EmployeeName"].ToString();
                        objResultRow5.EmployeeCode = dr1["EmployeeCode"].ToString();
                        objResultRow5.Designation = dr1["Designation"].ToString();
                        objResultRow5.Grade = dr1["Grade"].ToString();
                        objResultRow5.Team = dr1["Team"].ToString();
                        objResultRow5.AttendanceDate = (Convert.ToDateTime(dr1["AttendanceDate"])).ToString("dd-MMM-yyyy");

                        objResultRow5.SalaryHeadName = "EmployerESI";
                        objResultRow5.SalaryHeadAmount = EmployerESIAmount;
                        objResultRow5.IsEarning = false;
                        objDataTable.AddEmployeeDailyWagesRow(objResultRow5);
                    }
                    // Statutory rows take their identity fields from the loaded employee record
                    // and their head name and amount from the source row. SalaryHeadAmount has no
                    // null default, so a null amount throws.
                    foreach (System.Data.DataRow dr3 in dtStatuoryDeduction)
                    {
                        Payroll.EmployeeDailyWagesRow objResultRow7 = objDataTable.NewEmployeeDailyWagesRow();
                        objResultRow7.EmployeeId = EmployeeId.ToString(); ;
                        objResultRow7.EmployeeName = objEmployee.EmployeeName;
                        objResultRow7.EmployeeCode = objEmployee.EmployeeCode;
                        objResultRow7.Designation = objEmployee.Designation;
                        objResultRow7.Grade = objEmployee.Grade;
                        objResultRow7.Team = objEmployee.Team;
                        objResultRow7.AttendanceDate = (Convert.ToDateTime(dr3["AttendanceDate"])).ToString("dd-MMM-yyyy");
                        objResultRow7.SalaryHeadName = dr3["SalaryHeadName"].ToString();
                        objResultRow7.SalaryHeadAmount = Convert.ToDecimal(dr3["SalaryHeadAmount"]);
                        objResultRow7.IsEarning = false;
                        objDataTable.AddEmployeeDailyWagesRow(objResultRow7);


                    }
                }
            }
            // Net-earning rows are copied one for one, without reference to the date range or to
            // the distinct employee list.
            foreach (System.Data.DataRow dr in employeenetearnedtaxdetails.Rows)
            {
                Payroll.EmployeeDailyWageNetEarningRow objResultRow = objNetEarningDataTable.NewEmployeeDailyWageNetEarningRow();
                objResultRow.EmployeeId = dr["EmployeeId"].ToString();
                objResultRow.EmployeeName = dr["EmployeeName"].ToString();
                objResultRow.EmployeeCode = dr["EmployeeCode"].ToString();
                objResultRow.Designation = dr["Designation"].ToString();
                objResultRow.Grade = dr["Grade"].ToString();
                objResultRow.Team = dr["Team"].ToString();
                objResultRow.AttendanceDate = (Convert.ToDateTime(dr["AttendanceDate"])).ToString("dd-MMM-yyyy");
                objResultRow.AbsentDays = Convert.ToDecimal(dr["AbsentDays"]);
                objResultRow.NetEarning = dr["NetEarning"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["NetEarning"]);

                objNetEarningDataTable.AddEmployeeDailyWageNetEarningRow(objResultRow);
            }

            // The wage table goes first and the net-earning table second, so each is found by its
            // position in the list.
            ListDataTable.Add(objDataTable);
            ListDataTable.Add(objNetEarningDataTable);


            return ListDataTable;




        }


    }
}
