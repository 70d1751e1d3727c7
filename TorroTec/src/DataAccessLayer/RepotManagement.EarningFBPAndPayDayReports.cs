/*
 * Builds payroll report data for a list of employees and a date range by running SQL against the
 * payroll tables and handing back DataSets or DataTables for the report layer. The earning,
 * present-day and theoretical reports open the shared connection, turn the comma-separated
 * employee list into numeric ids with ToSafeEmployeeIdList, fill tables through
 * SmartOfficePayroll_FillDataTable, and close the connection in a finally block.
 * GetFBPBalanceSheet works differently: it runs one scalar query per employee and FBP salary head
 * and builds its rows by hand. Two helpers compute distances, one through a web distance service
 * and one from coordinates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Web;
namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns four tables in a DataSet. Table 0 holds fixed earnings, additional earnings and
        /// paid FBP proofs merged into one table. Table 1 holds all salary heads, table 2 present
        /// days, and table 3 net earnings, all for the same employees and months. SortBy is
        /// appended as raw SQL after the WHERE clause of the two main earning queries.
        /// </summary>
        public DataSet EarningReport(string EmployeeIds, string FromMonth, string ToMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet ds = new DataSet();
            try
            {
                // The connection opened here is closed in the finally block, even when a query or
                // date conversion throws.
                OpenConnection();
                MasterCompanyManagement CompanyManagement = new MasterCompanyManagement();
                var GratutityId = CompanyManagement.GetMasterCompanyDetails().GratuitySalaryHeadId;
                var SalaryHeadManagement1 = new SalaryHeadManagement();
                SalaryHeadManagement1.GetSalaryHeadNameBySalaryHeadId(GratutityId);

                // Convert.ToDateTime throws if a date cannot be parsed. Reformatting as yyyy-MM-dd
                // gives an unambiguous value for the #-delimited date literals in the queries
                // below.
                FromMonth = Convert.ToDateTime(FromMonth).ToString("yyyy-MM-dd");
                ToMonth = Convert.ToDateTime(ToMonth).ToString("yyyy-MM-dd");
                // Only entries that parse as integers survive, so text that is not a number never
                // reaches the IN lists below.
                EmployeeIds = ToSafeEmployeeIdList(EmployeeIds);

                DataTable dtNormalSalary = new DataTable();
                DataTable dtAddSalary = new DataTable();
                DataTable dtSalaryHeads = new DataTable();
                DataTable dtPresentDays = new DataTable();
                DataTable dtFBP = new DataTable();
                DataTable dtNetEarning = new DataTable();

                // Fixed earnings: one row per employee, month and salary head, with employee,
                // company, department and category attributes joined in.
                string cSqlqry = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.Location, Employees.Grade, Employees.Team, Employees.Designation,Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, Employees.EmployementType, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName FROM ((((Employees INNER JOIN PRoll_EmployeeActualEarningSalaryHeads ON Employees.EmployeeId = PRoll_EmployeeActualEarningSalaryHeads.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId  where Employees.EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear between #" + FromMonth + "# and #" + ToMonth + "# " + SortBy;
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtNormalSalary);

                // Additional earnings are aliased to SalaryHeadAmount, SalaryHeadId and
                // SalaryHeadName, so their columns match the fixed-earning query and the merge
                // below lines them up in the same columns.
                cSqlqry = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.Location, Employees.Grade, Employees.Team, Employees.Designation,Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, Employees.EmployementType, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName,PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear, PRoll_ActualEmployeeAdditionalEarning.Amount as SalaryHeadAmount,  PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId as SalaryHeadId,PRoll_AdditionalEarning.AdditionalEarningName as SalaryHeadName FROM ((((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalEarning ON Employees.EmployeeId = PRoll_ActualEmployeeAdditionalEarning.EmployeeId) INNER JOIN PRoll_AdditionalEarning ON PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId  where Employees.EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear between #" + FromMonth + "# and #" + ToMonth + "# " + SortBy;
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtAddSalary);
                // After the merge, additional earning ids share the SalaryHeadId column with real
                // salary head ids, and the two kinds can only be told apart by SalaryHeadName.
                dtNormalSalary.Merge(dtAddSalary);

                // Loaded unfiltered, so callers can look up any head that appears in the merged
                // earnings.
                cSqlqry = " select * from PRoll_SalaryHeads ";
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtSalaryHeads);

                // Present days are filtered on the same employees and months as the earnings, but
                // are not joined to them.
                cSqlqry = "select * from PRoll_EmployeeActualPresentDays where EmployeeId in (" + EmployeeIds + ")  and SalaryMonthYear between #" + FromMonth + "# and #" + ToMonth + "# ";
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtPresentDays);

                // Net earnings use the PayrollMonth column, not SalaryMonthYear, for the same date
                // range.
                cSqlqry = "select * from PRoll_EmployeeNetEarnings where EmployeeId in (" + EmployeeIds + ")  and PayrollMonth between #" + FromMonth + "# and #" + ToMonth + "# ";
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtNetEarning);

                try
                {
                    // This query also uses the column aliases, so paid FBP amounts merge into the
                    // earnings table. Here the paid month stands in as SalaryMonthYear, and only
                    // rows with IsApproved true are taken. If this block throws, the exception is
                    // caught and the report is returned without FBP rows.
                    cSqlqry = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.Location, Employees.Grade, Employees.Team, Employees.Designation,Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, Employees.EmployementType, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, PRoll_FBPEmployeeProfSubmissionDetails.PaidInMonth as SalaryMonthYear, PRoll_FBPEmployeeProfSubmissionDetails.SubmittedProffAmount as SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName FROM ((((Employees INNER JOIN PRoll_FBPEmployeeProfSubmissionDetails ON Employees.EmployeeId = PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId  where Employees.EmployeeId in (" + EmployeeIds + ") and PaidInMonth between #" + FromMonth + "# and #" + ToMonth + "# and IsApproved='true'";
                    // The Replace points every mention of the proof-submission table at the
                    // monthly paid-proof table, so what is loaded is amounts actually paid, not
                    // invoices submitted.
                    SmartOfficePayroll_FillDataTable(cSqlqry.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtFBP);
                    dtNormalSalary.Merge(dtFBP);
                }
                catch (Exception)
                {

                }
            
                // Tables are added in this fixed order, so they sit at positions 0 to 3 of the
                // returned set.
                ds.Tables.Add(dtNormalSalary);
                ds.Tables.Add(dtSalaryHeads);
                ds.Tables.Add(dtPresentDays);
                ds.Tables.Add(dtNetEarning);
            }
            finally
            {
                CloseConnection();
            }

            return ds;
        }

        /// <summary>
        /// Asks a distance-matrix web service for a driving route in imperial units and returns the
        /// first distance in miles, or 0 when the response status is not OK.
        /// </summary>
        public double GetDrivingDistanceInMiles(string origin, string destination)
        {
            // Origin and destination are put into the query string exactly as passed.
            var request = System.Net.WebRequest.Create(
                      "https://maps.googleapis.com/maps/api/distancematrix/xml?origins=" + origin + "&destinations=" + destination + "&mode=driving&sensor=false&language=en-EN&units=imperial&key=YOUR_API_KEY");
            var response = request.GetResponse();
            var dataStream = response.GetResponseStream();
            var sreader = new
              System.IO.StreamReader(dataStream);
            var responsereader = sreader.ReadToEnd();
            response.Close(); var xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(responsereader);

            // Only the first status element is checked, so the result refers to the first origin
            // and destination pair.
            if (xmldoc.GetElementsByTagName("status")[0].ChildNodes[0].InnerText == "OK")
            {
                return Convert.ToDouble(xmldoc.GetElementsByTagName("distance")[0].ChildNodes[1].InnerText.Replace(" mi", ""));
            }
            else
            {
                // Any status other than OK gives 0, which callers cannot tell apart from a real
                // zero distance.
                return 0;
            }
        }

        /// <summary>
        /// Takes two latitude and longitude pairs and returns the great-circle distance between
        /// them in kilometres.
        /// </summary>
        public double GetDistanceBetweenPoints(double lat1, double long1, double lat2, double long2)
        {
            var d1 = new System.Device.Location.GeoCoordinate(lat1, long1);
            var d2 = new System.Device.Location.GeoCoordinate(lat2, long2);

            // GetDistanceTo returns metres. Dividing by 1000 and rounding to two places gives
            // kilometres, for example 12345.678 m becomes 12.35.
            return Math.Round((d1.GetDistanceTo(d2) / 1000),2);
        }


        /// <summary>
        /// Produces one row per employee and FBP salary head, covering the financial year up to
        /// PayrollMonth. Each value comes from a separate scalar query, so the number of database
        /// calls grows with employees times FBP heads.
        /// </summary>
        public DataTable GetFBPBalanceSheet(string EmployeeIds, string PayrollMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataTable dtData = new DataTable();
            dtData.Columns.Add("EmployeeCode", typeof(string));
            dtData.Columns.Add("EmployeeName", typeof(string));
            dtData.Columns.Add("FBPHeadName", typeof(string));
            dtData.Columns.Add("TotalYearlyLimit", typeof(decimal));
            dtData.Columns.Add("TotalFBPEarnedTillNow", typeof(decimal));
            dtData.Columns.Add("InvoiceSubmittedTilNow", typeof(decimal));
            dtData.Columns.Add("AmontReleaseTillNow", typeof(decimal));
            dtData.Columns.Add("InvoiceSubmittedCurrentMonth", typeof(decimal));
            dtData.Columns.Add("TotalPayableCurrentMonth", typeof(decimal));

            //Financial Date 
            string FinacialBeginDate = CommonFunction.GetFinancialYearBeginDate(PayrollMonth);
            // The begin date is used as a string inside the queries, while the end date is kept as
            // a DateTime for the month count.
            DateTime FinacialEndDate = CommonFunction.GetFinancialYearEndDateByMonth_DateTime(PayrollMonth);
            // Counts the months left in the financial year after PayrollMonth. If DateDiff_int
            // returns 5, remainingMonth is 4, and negative results are clamped to 0 on the next
            // line.
            var remainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, Convert.ToDateTime(PayrollMonth), FinacialEndDate) - 1;
            if (remainingMonth < 0) remainingMonth = 0;
            // PayrollMonthDate is the upper bound of every year-to-date query and the exact match
            // for the current-month queries.
            string PayrollMonthDate = Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd");

            // Only heads flagged IsFBP produce rows.
            string cSqlQry = "Select * from Proll_Salaryheads where IsFBP=1";
            DataTable dtSalHeads = SmartOfficePayroll_FillDataTable(cSqlQry, "");


            // Blank entries are skipped, but any other entry that is not a number makes
            // Convert.ToInt32 throw.
            foreach (string EmpId in EmployeeIds.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(EmpId))
                {
                    var employeeManagement = new EmployeeManagement();
                    int EmployeeId = Convert.ToInt32(EmpId);
                    var employee = employeeManagement.GetEmployeeDetails(EmployeeId);

                    foreach (DataRow dr in dtSalHeads.Rows)
                    {
                        var AccountHeadName = dr["SalaryHeadName"].ToString();
                        var AccountHead = dr["SalaryHeadId"].ToString();

                        //Total FBP Earnings
                        decimal TotalFBPEarned = 0;
                        decimal MaxFBPEarned = 0;
                        // Sums the FBP already earned from the start of the financial year through
                        // the payroll month, inclusive.
                        string SQryFBPEarnings = "SELECT     sum(FBPAmount)   FROM  PRoll_EmployeeEarnedFBPMonthWise where SalaryMonthYear between '" + FinacialBeginDate + "' and '" + PayrollMonthDate + "' and   "
                          + " EmployeeId=" + EmployeeId + " and SalaryHeadId=" + AccountHead + "";

                        MaxFBPEarned = SmartOfficePayroll_ExecuteScalarDecimal(SQryFBPEarnings, "");


                        decimal CurrMonthFBPEarned = 0;
                        // Reads the theoretical monthly rate for this head in the payroll month.
                        // The next line multiplies it by the months left in the year to project
                        // future FBP.
                        SQryFBPEarnings = "SELECT     SalaryHeadAmount   FROM  PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryMonthYear ='" + PayrollMonthDate + "' and   "
                        + " EmployeeId=" + EmployeeId + " and SalaryHeadId=" + AccountHead + "";

                        CurrMonthFBPEarned = SmartOfficePayroll_ExecuteScalarDecimal(SQryFBPEarnings, "");
                        // For example, a rate of 1000 with 4 remaining months adds 4000.
                        CurrMonthFBPEarned = CurrMonthFBPEarned * remainingMonth;


                        // Projected yearly total, calculated as earned so far plus the projection.
                        // With 6000 earned and 4000 projected, this gives 10000.
                        TotalFBPEarned = MaxFBPEarned + CurrMonthFBPEarned;

                        decimal InvoiceSubmittedTilNow = 0;
                        // Approved invoices submitted so far this financial year, summed from the
                        // submission table.
                        SQryFBPEarnings = "SELECT     sum(SubmittedProffAmount)   FROM  PRoll_FBPEmployeeProfSubmissionDetails where PaidInMonth between '" + FinacialBeginDate + "' and '" + PayrollMonthDate + "' and   "
                         + " EmployeeId=" + EmployeeId + " and IsApproved=1 and SalaryHeadId=" + AccountHead + "";

                        InvoiceSubmittedTilNow = SmartOfficePayroll_ExecuteScalarDecimal(SQryFBPEarnings, "");

                        decimal AmontReleaseTillNow = 0;
                        // Approved amounts actually paid so far this year, summed from the monthly
                        // paid-proof table.
                        SQryFBPEarnings = "SELECT     sum(SubmittedProffAmount)   FROM  PRoll_FBPMonthlyPaidProofDetails where PaidInMonth between '" + FinacialBeginDate + "' and '" + PayrollMonthDate + "' and   "
                         + " EmployeeId=" + EmployeeId + " and IsApproved=1 and SalaryHeadId=" + AccountHead + "";

                        AmontReleaseTillNow = SmartOfficePayroll_ExecuteScalarDecimal(SQryFBPEarnings, "");

                        decimal InvoiceSubmittedCurrentMonth = 0;
                        // The same two sums, limited to the payroll month alone.
                        SQryFBPEarnings = "SELECT     sum(SubmittedProffAmount)   FROM  PRoll_FBPEmployeeProfSubmissionDetails where PaidInMonth = '" + PayrollMonthDate + "' and   "
                         + " EmployeeId=" + EmployeeId + " and IsApproved=1 and SalaryHeadId=" + AccountHead + "";

                        InvoiceSubmittedCurrentMonth = SmartOfficePayroll_ExecuteScalarDecimal(SQryFBPEarnings, "");

                        decimal TotalPayableCurrentMonth = 0;
                        SQryFBPEarnings = "SELECT     sum(SubmittedProffAmount)   FROM  PRoll_FBPMonthlyPaidProofDetails where PaidInMonth ='" + PayrollMonthDate + "' and   "
                         + " EmployeeId=" + EmployeeId + " and IsApproved=1 and SalaryHeadId=" + AccountHead + "";

                        TotalPayableCurrentMonth = SmartOfficePayroll_ExecuteScalarDecimal(SQryFBPEarnings, "");
                        // Values map to columns by position. TotalFBPEarned fills
                        // TotalYearlyLimit, and MaxFBPEarned (earned to date) fills
                        // TotalFBPEarnedTillNow.
                        dtData.Rows.Add(employee.EmployeeCode,employee.EmployeeName,AccountHeadName, TotalFBPEarned, MaxFBPEarned, InvoiceSubmittedTilNow,
                            AmontReleaseTillNow, InvoiceSubmittedCurrentMonth, TotalPayableCurrentMonth);

                    }

                }
            }
            return dtData;
        }


        /// <summary>
        /// Returns one table of present-day records, with employee name and code added, for the
        /// cleaned employee list and date range.
        /// </summary>
        public DataSet PayandPresentDayReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();

                EmployeeIds = ToSafeEmployeeIdList(EmployeeIds);
                var dtReport = new DataTable();
                // Both dates are normalised to yyyy-MM-dd for the #-delimited literals, and SortBy
                // is appended as the ORDER BY.
                string cSqlqry = "SELECT Employees.EmployeeName, Employees.EmployeeCode, PRoll_EmployeeActualPresentDays.* FROM Employees INNER JOIN PRoll_EmployeeActualPresentDays ON Employees.EmployeeId = PRoll_EmployeeActualPresentDays.EmployeeId  where Employees.EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear between #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# " + SortBy;
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtReport);
                ds.Tables.Add(dtReport);
            }
            finally
            {
                CloseConnection();
            }

            return ds;
        }

        /// <summary>
        /// Returns the theoretical fixed salary rates per employee, month and head as table 0 and
        /// all salary heads as table 1.
        /// </summary>
        public DataSet TheoriticalReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();

                EmployeeIds = ToSafeEmployeeIdList(EmployeeIds);
                var dtReport = new DataTable();
                var dtSalaryHead = new DataTable();
                // The NOT IN list drops four specific salary head ids from the rates, while the
                // salary-head table loaded below still contains them.
                string cSqlqry = @"SELECT     Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Departments.DepartmentSName, Employees.Grade, Employees.Team,
                      Employees.Location, Employees.EmployementType, Employees.Designation,Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, Companies.CompanySName,
                      PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount,
                      PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName FROM   ((((      Employees INNER JOIN
                      Companies ON Employees.CompanyId = Companies.CompanyId ) INNER JOIN
                      Categories ON Employees.CategoryId = Categories.CategoryId ) INNER JOIN
                      Departments ON Employees.DepartmentId = Departments.DepartmentId ) INNER JOIN
                      PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails ON 
                      Employees.EmployeeId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId  ) INNER JOIN
                      PRoll_SalaryHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId in (" + EmployeeIds + @") AND PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear BETWEEN #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and PRoll_SalaryHeads.SalaryHeadId not in(2,14,15,22) ";
                // SortBy is appended after the WHERE clause, so it must begin with its own ORDER
                // BY.
                cSqlqry += SortBy;
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtReport);


                // Unfiltered, so the heads excluded above still appear here.
                cSqlqry = "select * from PRoll_SalaryHeads";
                SmartOfficePayroll_FillDataTable(cSqlqry, "", dtSalaryHead);
                ds.Tables.Add(dtReport);
                ds.Tables.Add(dtSalaryHead);
            }
            finally
            {
                CloseConnection();
            }
            return ds;
        }

        /// <summary>
        /// Splits on commas, trims each part and keeps only those that parse as int, re-emitting
        /// them in canonical form. For example, " 7, x,012,3" becomes "7,12,3", and null or no
        /// valid ids give an empty string.
        /// </summary>
        private static string ToSafeEmployeeIdList(string EmployeeIds)
        {
            var ids = new List<string>();
            if (EmployeeIds != null)
            {
                foreach (string EmpId in EmployeeIds.Split(','))
                {
                    int id;
                    // Leading zeros and surrounding spaces disappear because the parsed int is
                    // written back with ToString.
                    if (int.TryParse(EmpId.Trim(), out id))
                        ids.Add(id.ToString());
                }
            }
            // Order and duplicates from the input are kept, since only invalid entries are
            // dropped.
            return string.Join(",", ids);
        }

    }
}
