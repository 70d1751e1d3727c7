/*
 * Builds provident-fund (PF) and ESI challan reports for daily-wage employees over a date range.
 * Each report method reads per-day statutory amounts and per-day attendance rows for all the
 * requested employees in two queries, then walks the comma-separated ID list and filters those
 * tables per employee. Master data comes from EmployeeManagement, and the results go into typed
 * Payroll report rows. The PF report returns text lines, either CSV or "#~#"-separated, and in CSV
 * mode ends with an account summary line computed from rates effective at the end date. The ESI
 * report returns its rows in a list of data tables.
 */
using ClosedXML.Excel;
using TorroTec.Models;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace TorroTec.DataAccessLayer
{
    public partial class ReportControllerManagement : DatabaseGlobal
    {
        /// <summary>
        /// Cleans an ID list before it is pasted into an IN clause. It splits on commas, trims each
        /// entry and keeps only entries that parse as int, then rejoins them. For example " 12,
        /// x,7" becomes "12,7". A null or empty input is returned as it is, and the result is empty
        /// if no entry parses.
        /// </summary>
        private static string ToSafeIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids)) return ids;
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        /// <summary>
        /// Strips every '#' and single quote so a caller's value cannot end the #-delimited date
        /// literal it is placed in. A null input stays null; the remaining text is not checked as a
        /// date.
        /// </summary>
        private static string ToSafeDateLiteral(string value)
        {
            return value == null ? null : value.Replace("#", "").Replace("'", "");
        }

        /// <summary>
        /// Returns either one "Error-" line or the challan lines. The first employee that fails a
        /// UAN or name check ends the whole call, so nothing from earlier employees is returned
        /// with the error. IsCSVFile adds the header and summary and switches the separator to
        /// commas.
        /// </summary>
        public StringBuilder PFChallanDailyWageReport_Click(string EmployeeIds, string FromDate, string ToDate,bool IsCSVFile)
        {
            DataTable Attendancedt = new DataTable();
            string sql = "SELECT Proll_EmployeeDailyStatuory.EmployeeId, Proll_EmployeeDailyStatuory.AttendanceDate, Proll_EmployeeDailyStatuory.PFEmployeeAmount, Proll_EmployeeDailyStatuory.PFEmployerAmount, Proll_EmployeeDailyStatuory.PFPensionFundAmount, Proll_EmployeeDailyStatuory.EmployeeESIAmount, Proll_EmployeeDailyStatuory.EmployerESI, Proll_EmployeeDailyStatuory.ESIGrossAmount, Proll_EmployeeDailyStatuory.GrossSalaryChallan, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation, Employees.Team, Employees.Grade FROM Proll_EmployeeDailyStatuory INNER JOIN Employees ON (Proll_EmployeeDailyStatuory.EmployeeId = Employees.EmployeeId) AND (Proll_EmployeeDailyStatuory.EmployeeId = Employees.EmployeeId)  where Employees.EmployeeId in (" + ToSafeIdList(EmployeeIds) + ") and Proll_EmployeeDailyStatuory.AttendanceDate between #" + ToSafeDateLiteral(FromDate) + "# and #" + ToSafeDateLiteral(ToDate) + "#";
            SmartOfficePayroll_FillDataTable(sql, "", Attendancedt, "");
            DataTable dtLeavePresent = new DataTable();
            sql = "SELECT * from PRoll_EmployeeDailyActualPresentDays  where EmployeeId in (" + ToSafeIdList(EmployeeIds) + ") and AttendanceDate between #" + ToSafeDateLiteral(FromDate) + "# and #" + ToSafeDateLiteral(ToDate) + "#";
            SmartOfficePayroll_FillDataTable(sql, "", dtLeavePresent, "");
            StringBuilder sb = new StringBuilder();
            string ErrorString = "";
            Payroll.PFChallanReportDataTable dtPFChallan = new Payroll.PFChallanReportDataTable();
            // The raw ID list is used here, not the cleaned one, so an entry that is not a whole
            // number makes Convert.ToInt32 below throw.
            foreach (string empIds in EmployeeIds.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(empIds))
                {
                    var datatable = Attendancedt.Select("EmployeeId=" + empIds);
                    var datatableLeave = dtLeavePresent.Select("EmployeeId=" + empIds);
                    var empMgmt = new EmployeeManagement();
                    var employee = empMgmt.GetEmployeeDetails(Convert.ToInt32(empIds));
                    var dr = dtPFChallan.NewPFChallanReportRow();
                    var PFNO = employee.PFNo;
                    var UANNO = employee.UANNo;
                    var BankAccountNumber = employee.BankAccountNumber;
                    var EmployeeID = employee.EmployeeCode;
                    dr.MemberID = PFNO;
                    dr.UANNo = UANNO;
                    dr.MemberName = employee.EmployeeName;
                    bool HasSpecialChar = false;
                    // The name is checked now, but the name error is only recorded when the UAN
                    // number is present. The else-if gives the UAN check priority.
                    HasSpecialChar = ContainsSpecialChars(dr.MemberName);
                    if (string.IsNullOrWhiteSpace(UANNO))
                    {
                        ErrorString = ErrorString + "UAN Number is not available for EmployeeCode-" + EmployeeID + "." + Environment.NewLine;
                    }
                    else if (HasSpecialChar)
                    {
                        ErrorString = ErrorString + "Name should not contains Special Character for EmployeeCode-" + EmployeeID + "." + Environment.NewLine;
                    }

                    // ErrorString is never cleared, but the method returns as soon as it is
                    // non-empty, so at most one error message is ever produced.
                    if (!string.IsNullOrWhiteSpace(ErrorString))
                    {
                        sb.AppendLine("Error-" + ErrorString);
                        return sb;
                    }

                    var dob = Convert.ToDateTime(employee.DOB);
                    var doj = Convert.ToDateTime(employee.DOJ);
                    var dor = Convert.ToDateTime(employee.DOR);
                    var status = employee.Status;
                    // Only "Working" fills joining, gender and relation fields and only "Resigned"
                    // fills exit fields; any other status leaves both groups unset.
                    if (status == "Working")
                    {
                        dr.DateOfJoiningEPF = Convert.ToDateTime(employee.DateOfJoiningPF).ToString("dd/MM/yyyy");
                        // Any gender other than "Male" becomes "F". The relation code then
                        // follows: "F" for male members, "S" otherwise.
                        dr.Gender = employee.Gender == "Male" ? "M" : "F";
                        dr.FatherHusbandName = dr.Gender == "M" ? Convert.ToString(employee.FatherName) : Convert.ToString(employee.FatherName);
                        dr.RelationWithMember = dr.Gender == "M" ? "F" : "S";
                        dr.DOB = Convert.ToDateTime(employee.DOB).ToString("dd/MM/yyyy");
                        HasSpecialChar = false;
                        HasSpecialChar = ContainsSpecialChars(dr.FatherHusbandName);
                        if (dr.DateOfJoiningEPF == "")
                        {
                            dr.DateOfJoiningEPF = doj.ToString("dd/MM/yyyy");
                        }
                        else if (employee.DateOfJoiningPF == DateTime.MinValue)
                        {
                            dr.DateOfJoiningEPF = doj.ToString("dd/MM/yyyy");
                        }
                        dr.DateOfJoiningEPS = dr.DateOfJoiningEPF;

                        // This error is appended after the early-return check above, so it is
                        // reported here and ends the report at once.
                        if (HasSpecialChar)
                        {
                            ErrorString = ErrorString + "Father/Husband Name should not contains Special Character for EmployeeCode-" + EmployeeID + "." + Environment.NewLine;
                            sb.AppendLine("Error-" + ErrorString);
                            return sb;
                        }
                    }
                    if (status == "Resigned")
                    {
                        dr.DateOfExitingEPF = Convert.ToDateTime(employee.DateOfExitPF).ToString("dd/MM/yyyy");
                        dr.DateOfExitingEPS = Convert.ToDateTime(employee.DateOfExitPF).ToString("dd/MM/yyyy");
                        // Only the first character of the leaving reason is kept, and an empty
                        // reason stays empty.
                        dr.ReasonForLeaving = employee.ReasonForLeaving == string.Empty ? "" : employee.ReasonForLeaving.Substring(0, 1);
                        if (dr.DateOfExitingEPF == "")
                        {
                            dr.DateOfExitingEPF = dor.ToString("dd/MM/yyyy");
                        }
                        else if (employee.DateOfExitPF == DateTime.MinValue)
                        {
                            dr.DateOfExitingEPF = dor.ToString("dd/MM/yyyy");
                        }
                    }



                    int GrossSalaryCharge = 0;
                    int EPSWage = 0;
                    int PFAmount = 0;
                    int EPSAmount = 0;
                    int EmployerAmount = 0;
                    int GrossSalaryChallan = 0;
                    int EPF_EPS_DiffContri = 0;
                    int AccNo21Amount = 0;
                    // Sums the employee's daily rows into whole numbers. EPSWage and
                    // GrossSalaryChallan copy the running gross on each pass, so all three end
                    // equal. For example, days of 500 and 600 give 1100 for each. Each value goes
                    // through Convert.ToInt32, which rounds a fractional amount before it is
                    // added.
                    foreach (System.Data.DataRow row in datatable)
                    {
                        GrossSalaryCharge += Convert.ToInt32(row["GrossSalaryChallan"]);
                        EPSWage = GrossSalaryCharge;
                        GrossSalaryChallan = GrossSalaryCharge;
                        PFAmount += Convert.ToInt32(row["PFEmployeeAmount"]);
                        EPSAmount += Convert.ToInt32(row["PFPensionFundAmount"]);
                        EmployerAmount += Convert.ToInt32(row["PFEmployerAmount"]);

                    }
                    int NCPDays = 0;
                    foreach (System.Data.DataRow row in datatableLeave)
                    {
                        // A day counts as a non-contributory (NCP) day only when AbsentDays
                        // converts to exactly 1. Convert.ToInt16 rounds half to even, so 0.5
                        // becomes 0 and is not counted. Rows of 1, 0.5 and 0 give 1 NCP day.
                        NCPDays += Convert.ToInt16(row["AbsentDays"]) == 1 ? 1 : 0;
                    }
                    dr.EPFWage = GrossSalaryCharge;
                    dr.EPSWage = EPSWage;
                    dr.EPFContriRemitt = PFAmount;
                    dr.EPSContriRemitt = EPSAmount;
                    dr.VolPFContri = 0;
                    dr.GrossSalaryChallan = GrossSalaryChallan;
                    // EPF_EPS_DiffContri and AccNo21Amount are still 0 here, so the difference
                    // column equals the employer contribution and the Account21 total stays 0.
                    dr.EPF_EPS_DiffContri = EPF_EPS_DiffContri;
                    dr.EmprPFContri = EmployerAmount;
                    dr.AccNo21Amount = AccNo21Amount;
                    dr.EmployerEPFContriDue = EmployerAmount;
                    dr.EmployerEPFContriRemitt = EmployerAmount;
                    dr.NCPDays = Convert.ToInt16(NCPDays);

                    dtPFChallan.AddPFChallanReportRow(dr);
                }

            }

            // The header is written only in CSV mode. Its eleven columns match the eleven fields
            // joined for each row below.
            string header = "UAN,Member Name,Gross Wages,EPF Wages,EPS WAGES,EDLI WAGES,EPF CONTRI REMITTED,EPS CONTRI REMITTED,EPF EPS DIFF REMITTED,NCP DAYS,REFUND OF ADVANCES";
            if (IsCSVFile)
            {
              sb.AppendLine(header);
            }
            foreach (System.Data.DataRow row in dtPFChallan.Rows)
            {
                // EDLI wages reuse EPSWage. EPF remitted is the employee plus voluntary
                // contribution, and the EPS-difference column is the employer contribution plus
                // EPF_EPS_DiffContri. RefundOfAdvance is not set in this method, so a DBNull there
                // prints as an empty string.
                string s = row["UANNo"].ToString() + "#~#" + row["MemberName"].ToString() + "#~#" + row["GrossSalaryChallan"].ToString() + "#~#" + row["EPFWage"].ToString() + "#~#" + row["EPSWage"].ToString() + "#~#" + row["EPSWage"].ToString() + "#~#" + ((Convert.ToInt64(row["EPFContriRemitt"])) + (Convert.ToInt64(row["VolPFContri"]))).ToString() + "#~#" + (Convert.ToInt64(row["EPSContriRemitt"])).ToString() + "#~#" + (Convert.ToDecimal(row["EmprPFContri"]) + Convert.ToDecimal(row["EPF_EPS_DiffContri"])).ToString() + "#~#" + row["NCPDays"] + "#~#" + row["RefundOfAdvance"].ToString();
                if (IsCSVFile)
                {
                    s = s.Replace("#~#", ",");
                }
                sb.AppendLine(s);
            }
            var TotalPFGross = 0f;
            var EmployerPFGross = 0f;
            PFESIRateManagement pfesiRateMgmt = new PFESIRateManagement();
            // Rates are looked up by the end date. That date is parsed with the current culture
            // and then passed as yyyy-MM-dd.
            var pfesiratedetails = pfesiRateMgmt.GePFESIRateDetailsByEffectiveFrom(Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd"));
            TotalPFGross = pfesiratedetails.AccNo2Percentage;
            var Account21Percentage = pfesiratedetails.AccNo21Percentage;
            EmployerPFGross = pfesiratedetails.AccNo22Percentage;
            var MINAmount2 = pfesiratedetails.AccNo2MinCharges;
            var MINAmount22 = pfesiratedetails.AccNo22MinCharges;
            var MINAmount21 = pfesiratedetails.AccNo21MinCharges;

            if (IsCSVFile)
            {
                decimal TBasicPFGross = 0, TBasicEPSGross = 0, GrossPF, GrossEPS, GrossPensionEPF,GrossPensionEDLI,GrossPensionAdmin;

                GrossPF = GrossEPS = GrossPensionEPF = GrossPensionEDLI = GrossPensionAdmin = 0;
                foreach (System.Data.DataRow row in dtPFChallan.Rows)
                {
                    // DBNull wages count as 0 here. The contribution columns just below go through
                    // Convert.ToInt64 without that guard.
                    TBasicEPSGross += row["EPSWage"] == DBNull.Value ? 0 : Convert.ToDecimal(row["EPSWage"]);
                    TBasicPFGross += row["EPFWage"] == DBNull.Value ? 0 : Convert.ToDecimal(row["EPFWage"]);
                    GrossPF += (decimal)((Convert.ToInt64(row["EmprPFContri"])) + (Convert.ToInt64(row["VolPFContri"])) + (Convert.ToInt64(row["EPFContriRemitt"])));
                    GrossEPS += (decimal)((Convert.ToInt64(row["EPSContriRemitt"])));
                    GrossPensionAdmin += (decimal)((Convert.ToInt64(row["AccNo21Amount"])));
                }
                // Percentages are stored as whole percent and divided by 100. For example, an EPF
                // wage total of 10000 at 0.5 gives 50, and a minimum charge of 500 then raises it
                // to 500 through the floor below.
                GrossPensionEPF = TBasicPFGross * Convert.ToDecimal(TotalPFGross / 100f);
                // The EDLI charge applies the AccNo22 percentage to the EPS wage total, not to the
                // EPF wage total.
                GrossPensionEDLI = TBasicEPSGross * Convert.ToDecimal(EmployerPFGross / 100f);
                if (GrossPensionEPF < Convert.ToDecimal(MINAmount2))
                {
                    GrossPensionEPF = Convert.ToDecimal(MINAmount2);
                }
                if(GrossPensionEDLI < Convert.ToDecimal(MINAmount22))
                {
                    GrossPensionEDLI = Convert.ToDecimal(MINAmount22);
                }

                // Five blank lines separate the member rows from the single summary line.
                sb.AppendLine("");
                sb.AppendLine("");
                sb.AppendLine("");
                sb.AppendLine("");
                sb.AppendLine("");
                // The summary is one comma-separated line of label and value pairs, in a fixed
                // order: PF gross, then accounts 1, 10, 2, 21 and 22.
                sb.AppendLine("TotalPFGross," + TBasicPFGross.ToString() + ",Account1Amount," + GrossPF.ToString() + ",Account10Amount," + GrossEPS.ToString() + ",Account2Amount," + GrossPensionEPF.ToString() + ",Account21Amount," + GrossPensionAdmin.ToString() + ",Account22Amount," + GrossPensionEDLI.ToString());

            }
            return sb;


        }
        /// <summary>
        /// Produces ESI rows only for employees whose ISESINo flag is set. Each row holds the
        /// member's ESI number, name, summed ESI gross, paid days and reason code.
        /// </summary>
        public List<DataTable> ESIDailyChallanReport_Click(string EmployeeIds, string FromDate, string ToDate)
        {
            var esichallanreportDatatable = new List<DataTable>();
            DataTable Attendancedt = new DataTable();
            string sql = "SELECT Proll_EmployeeDailyStatuory.EmployeeId, Proll_EmployeeDailyStatuory.AttendanceDate, Proll_EmployeeDailyStatuory.PFEmployeeAmount, Proll_EmployeeDailyStatuory.PFEmployerAmount, Proll_EmployeeDailyStatuory.PFPensionFundAmount, Proll_EmployeeDailyStatuory.EmployeeESIAmount, Proll_EmployeeDailyStatuory.EmployerESI, Proll_EmployeeDailyStatuory.ESIGrossAmount, Proll_EmployeeDailyStatuory.GrossSalaryChallan, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation, Employees.Team, Employees.Grade FROM Proll_EmployeeDailyStatuory INNER JOIN Employees ON (Proll_EmployeeDailyStatuory.EmployeeId = Employees.EmployeeId) AND (Proll_EmployeeDailyStatuory.EmployeeId = Employees.EmployeeId)  where Employees.EmployeeId in (" + ToSafeIdList(EmployeeIds) + ") and Proll_EmployeeDailyStatuory.AttendanceDate between #" + ToSafeDateLiteral(FromDate) + "# and #" + ToSafeDateLiteral(ToDate) + "#";
            SmartOfficePayroll_FillDataTable(sql, "", Attendancedt, "");

            DataTable dtLeavePresent = new DataTable();
            sql = "SELECT * from PRoll_EmployeeDailyActualPresentDays  where EmployeeId in (" + ToSafeIdList(EmployeeIds) + ") and AttendanceDate between #" + ToSafeDateLiteral(FromDate) + "# and #" + ToSafeDateLiteral(ToDate) + "#";
            SmartOfficePayroll_FillDataTable(sql, "", dtLeavePresent, "");

            Payroll.ESIChallanReportDataTable dtESIChallan = new Payroll.ESIChallanReportDataTable();
            // As in the PF report, a non-numeric entry in the raw list makes Convert.ToInt32
            // throw.
            foreach (string empIds in EmployeeIds.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(empIds))
                {
                    var empMgmt = new EmployeeManagement();
                    var employee = empMgmt.GetEmployeeDetails(Convert.ToInt32(empIds));
                    if (!employee.ISESINo) continue;

                    var dr = dtESIChallan.NewESIChallanReportRow();
                    dr.IPNumber = employee.ESINo;
                    dr.IPName = employee.EmployeeName;
                    var status = employee.Status;
                    // Any status other than "Working" gets a last working day taken from the
                    // resignation date.
                    if (status != "Working")
                    {
                        dr.LastWorkingDay = Convert.ToDateTime(employee.DOR).ToString("dd/MM/yyyy");
                    }
                    var datatable = Attendancedt.Select("EmployeeId=" + empIds);
                    var datatableLeave = dtLeavePresent.Select("EmployeeId=" + empIds);
                    decimal ESIGross = 0, PayDays = 0;
                    foreach (System.Data.DataRow row in datatable)
                    {
                        // Each daily ESI gross goes through Convert.ToInt64, so it is rounded
                        // before it is summed.
                        ESIGross += (decimal)Convert.ToInt64(row["ESIGrossAmount"]);
                    }
                    foreach (System.Data.DataRow row in datatableLeave)
                    {
                        // Each row is one day; the part of it not absent is paid, so a half-day
                        // absence pays half a day.
                        PayDays += 1 - Convert.ToDecimal(row["AbsentDays"]);
                    }

                    dr.ESIGross = ESIGross.ToString();
                    dr.PayDays = PayDays.ToString();
                    // Reason "0" is the default. Reason "2" is used only when the paid-days text
                    // is exactly "0" and the employee is not working, as when there are no
                    // attendance rows in the range.
                    dr.ReasonCode = "0";
                    if (dr.PayDays == "0" && status != "Working")
                    {
                        dr.ReasonCode = "2";
                    }
                    dtESIChallan.AddESIChallanReportRow(dr);
                    esichallanreportDatatable.Add(dtESIChallan);
                }
            }
            esichallanreportDatatable.Add(dtESIChallan);

            return esichallanreportDatatable;

        }

    }
}
