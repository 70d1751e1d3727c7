/*
 * Builds the data tables behind yearly payroll and labour forms by running SQL against the payroll
 * database, with one public method per form. Each method builds a query string and fetches rows
 * through DataGridDAL or the SmartOfficePayroll_ helpers that this partial class calls
 * unqualified. It then copies or totals values into typed rows of the Payroll dataset and returns
 * a new table. Form21Report and FormUReportDataTable return one summary row, Form14Report and
 * LWFReturnReport collapse monthly rows into one row per employee code, and FormHReportEarned
 * emits rows per payroll month. Form11_FormF, FormHReportEarned and FormUReportDataTable first
 * rebuild the caller's ID list with ToIdList, and FormUReportDataTable also passes its month
 * strings through ToSqlText; each call creates its own objects, so calls do not depend on one
 * another's order.
 */
using pelteLin_Library.Data_Access_Layler;
using TorroTec.Models;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public partial class ReportControllerManagement:DatabaseGlobal
    {
        /// <summary>
        /// Rebuilds a comma-separated ID list so that each entry is a parsed long written back in
        /// invariant digits. For example, " 12, 7,,003" gives "12,7,3": empty pieces are dropped,
        /// whitespace is trimmed and leading zeros are lost. A piece that is not an integer throws
        /// FormatException, and one beyond long's range throws OverflowException, so a bad list
        /// stops the report before any SQL runs. Null, empty or whitespace input comes back
        /// unchanged.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrWhiteSpace(ids))
                return ids;
            return string.Join(",", ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => long.Parse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, "it's" becomes "it''s". Null is returned as null.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Fills one Form21 row for a calendar year by totalling monthly attendance, duration and
        /// leave figures for active male and female employees, then adding the year's resignation
        /// count and company details.
        /// </summary>
        public Payroll.Form21DataTable Form21Report(string EmployeeIds, int Year)
        {
            // The year runs from January 1 to December 31. The loop below advances FromDate by one
            // month, so it runs 12 times (Jan 1 through Dec 1) and stops once Jan 1 of the next
            // year passes ToDate.
            DateTime FromDate = Convert.ToDateTime(Year.ToString() + "-01-01");
            DateTime ToDate = Convert.ToDateTime(Year.ToString() + "-12-31");
            // Kept as text because FromDate is advanced inside the loop, while the resignation
            // query after the loop needs the original year bounds.
            string date11 = FromDate.ToString("yyyy-MM-dd");
            string date12 = ToDate.ToString("yyyy-MM-dd");
            // The "IsSingleAttTable" master setting chooses between one attendance table and one
            // table per month.
            bool IsSingleAttTable = new SettingsDAL().GetSettingsScalerBool("MasterSettings", "IsSingleAttTable", "");
            long TotalMenDaysAttendance = 0;
            long TotalWomenDaysAttendance = 0;
            long TotalHoursWorkedMen = 0;
            long TotalHoursWorkedWomen = 0;
            long TotalWorkersOnLeaveMen = 0;
            long TotalWorkersOnLeaveWomen = 0;
            long TotalResignedEmployee = 0;
            // These four values are fixed constants that go into the report as they are, not
            // figures computed from data.
            long AvrageDailyMenWorker = 50, AvrageDailyWomenWorker = 50, AvrageWeeklyMenHour = 50, AvrageWeeklyWomenHour = 48;


            MasterCompanyManagement masterCompanyManagement = new MasterCompanyManagement();
            // Read before the loop; only its name, address, type and code reach the row.
            MasterCompany masterCompany = masterCompanyManagement.GetMasterCompanyDetails();
            while (FromDate <= ToDate)
            {
                string AttTableName = "AttendanceLogs";
                if (IsSingleAttTable == false)
                {
                    // Per-month table names use the "M_yyyy" pattern, with no leading zero on the
                    // month, so March 2023 reads "AttendanceLogs_3_2023".
                    AttTableName = "AttendanceLogs_" + FromDate.ToString("M_yyyy");
                }
                // Each figure is a scalar count or sum over that month's table, limited to
                // employees with RecordStatus=1 and the given Gender. The men and women queries in
                // each pair differ only in the Gender literal.
                long MenAttDays = SmartOfficePayroll_ExecuteScalarWithTryCathLong("Select Count(*)  from " + AttTableName + " where EmployeeId in (Select distinct EmployeeId from Employees where RecordStatus=1 and Gender='Male')", "");
                long WomenAttDays = SmartOfficePayroll_ExecuteScalarWithTryCathLong("Select Count(*)  from " + AttTableName + " where EmployeeId in (Select distinct EmployeeId from Employees where RecordStatus=1 and Gender='Female')", "");
                TotalMenDaysAttendance = TotalMenDaysAttendance + MenAttDays;
                TotalWomenDaysAttendance = TotalWomenDaysAttendance + WomenAttDays;
                long MenTotalDuration = SmartOfficePayroll_ExecuteScalarWithTryCathLong("Select Sum(TotalDuration)  from " + AttTableName + " where EmployeeId in (Select distinct EmployeeId from Employees where RecordStatus=1 and Gender='Male')", "");
                long WomenTotalDuration = SmartOfficePayroll_ExecuteScalarWithTryCathLong("Select Sum(TotalDuration)  from " + AttTableName + " where EmployeeId in (Select distinct EmployeeId from Employees where RecordStatus=1 and Gender='Female')", "");
                TotalHoursWorkedMen = TotalHoursWorkedMen + MenTotalDuration;
                TotalHoursWorkedWomen = TotalHoursWorkedWomen + WomenTotalDuration;
                // The leave figures sum LeaveStatus over rows flagged IsOnLeave=1 rather than
                // counting those rows.
                long MenTotalOnLeave = SmartOfficePayroll_ExecuteScalarWithTryCathLong("Select Sum(LeaveStatus)  from " + AttTableName + " where IsOnLeave=1 and EmployeeId in (Select distinct EmployeeId from Employees where RecordStatus=1 and Gender='Male')", "");
                long WomenTotalOnLeave = SmartOfficePayroll_ExecuteScalarWithTryCathLong("Select Sum(LeaveStatus)  from " + AttTableName + " where IsOnLeave=1 and  EmployeeId in (Select distinct EmployeeId from Employees where RecordStatus=1 and Gender='Female')", "");
                TotalWorkersOnLeaveMen = TotalWorkersOnLeaveMen + MenTotalOnLeave;
                TotalWorkersOnLeaveWomen = TotalWorkersOnLeaveWomen + WomenTotalOnLeave;
                // Advancing FromDate at the end keeps the table name and all six queries tied to
                // the same month.
                FromDate = FromDate.AddMonths(1);
            }
            // Resignations are counted over the whole Employees table by DOR within the year,
            // without the RecordStatus filter used in the loop.
            TotalResignedEmployee = SmartOfficePayroll_ExecuteScalarWithTryCathLong("Select Count(*)  from Employees where DOR Between #" + date11 + "# and #" + date12 + "#", "");
            // The totals go into a single row, so this table always holds exactly one row.
            Payroll.Form21DataTable dt = new Payroll.Form21DataTable();
            Payroll.Form21Row row = dt.NewForm21Row();
            row.TotalMenDaysAttendance = TotalMenDaysAttendance.ToString();
            row.TotalWomenDaysAttendance = TotalWomenDaysAttendance.ToString();
            // The summed TotalDuration is divided by 60 in integer arithmetic, which drops any
            // remainder: 125 becomes 2.
            row.TotalHoursWorkedMen = (TotalHoursWorkedMen / 60).ToString();
            row.TotalHoursWorkedWomen = (TotalHoursWorkedWomen / 60).ToString();
            row.TotalWorkersOnLeaveMen = TotalWorkersOnLeaveMen.ToString();
            row.TotalWorkersOnLeaveWomen = TotalWorkersOnLeaveWomen.ToString();
            row.TotalResignedEmployee = TotalResignedEmployee.ToString();
            row.AvrageDailyMenWorker = AvrageDailyMenWorker.ToString();
            row.AvrageDailyWomenWorker = AvrageDailyWomenWorker.ToString();
            row.AvrageWeeklyMenHour = AvrageWeeklyMenHour.ToString();
            row.AvrageWeeklyWomenHour = AvrageWeeklyWomenHour.ToString();
            row.TotalResignedEmployee = TotalResignedEmployee.ToString();
            // The registration number is always blank; the other company fields come from
            // masterCompany.
            row.FactoryRegNumber = "";
            row.FactoryName = masterCompany.MasterCompanyName;
            row.FactoryAddress = masterCompany.MasterCompanyAddress;
            row.NatureOfIndustry = masterCompany.MasterCompanyType;
            row.CodeNo = masterCompany.MasterCompanyCode;
           
            dt.AddForm21Row(row);
            return dt;
        }
        /// <summary>
        /// Builds Form14 with one row per employee code. Each month's net earning, gross, pay days
        /// and paid leave are spread into columns named after the month.
        /// </summary>
        public Payroll.Form14DataTable Form14Report(string EmployeeIds, int Year)
        {
            DateTime FromDate = Convert.ToDateTime(Year.ToString() + "-01-01");
            DateTime ToDate = Convert.ToDateTime(Year.ToString() + "-12-31");
            // The same Between clause is applied to both PayrollMonth and SalaryMonthYear, which
            // the join already requires to be equal.
            string whereCondNetEarnings = " Between #" + FromDate.ToString("yyyy-MM-dd") + "# and #" + ToDate.ToString("yyyy-MM-dd") + "#";

            string query = "SELECT        PRoll_EmployeeNetEarnings.EmployeeNetEarningId, PRoll_EmployeeNetEarnings.PayrollMonth, PRoll_EmployeeNetEarnings.NetEarning, PRoll_EmployeeNetEarnings.GrossTotal, " +
                         " PRoll_EmployeeNetEarnings.TotalDeduction, PRoll_EmployeeActualPresentDays.SalaryMonthYear, PRoll_EmployeeActualPresentDays.SalaryPayDays, PRoll_EmployeeActualPresentDays.TotalPaidLeaveTaken," +
                  " Employees.EmployeeCode, Employees.EmployeeName, Employees.Gender, Employees.DOJ, Employees.DOC, Employees.DOR,FatherName,FatherName, " +
                         " Companies.CompanySName, Departments.DepartmentSName, Locations.LocationName" +
        " FROM            PRoll_EmployeeNetEarnings INNER JOIN " +
                         " PRoll_EmployeeActualPresentDays ON PRoll_EmployeeNetEarnings.EmployeeId = PRoll_EmployeeActualPresentDays.EmployeeId AND PRoll_EmployeeNetEarnings.PayrollMonth = PRoll_EmployeeActualPresentDays.SalaryMonthYear INNER JOIN " +
                         " Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN " +
                         " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN " +
                         " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN " +
                         " Locations ON Employees.Location = Locations.LocationId " +
        " where PRoll_EmployeeNetEarnings.PayrollMonth " + whereCondNetEarnings + " and PRoll_EmployeeActualPresentDays.SalaryMonthYear " + whereCondNetEarnings + "";



            // A single query fetches every employee-month row for the year. All later lookups
            // filter this in-memory table with DataTable.Select instead of going back to the
            // database.
            DataTable dt = new DataGridDAL().getDataGridRecordsWithSQL(query, "");

            // ToTable(true, ...) keeps only distinct EmployeeCode values, giving the list of
            // employees to emit.
            DataTable dte = dt.DefaultView.ToTable(true, "EmployeeCode");

            Payroll.Form14DataTable dtData = new Payroll.Form14DataTable();
            foreach (DataRow dr in dte.Rows)
            {
                Payroll.Form14Row row = dtData.NewForm14Row();
                string EmployeeCode = dr["EmployeeCode"].ToString();
                row.EmployeeCode = EmployeeCode;

                // Indexing [0] cannot fail here, because every code in dte was taken from dt. The
                // first matching row supplies the fields that do not change from month to month.
                DataRow drMainEmployee = dt.Select("EmployeeCode='" + EmployeeCode + "'")[0];
                row.DOJ = drMainEmployee["DOJ"].ToString();
                row.DOR = drMainEmployee["DOR"].ToString();
                row.EmployeeName = drMainEmployee["EmployeeName"].ToString();
                row.FatherName = drMainEmployee["FatherName"].ToString();
                row.Company = drMainEmployee["CompanySName"].ToString();
                row.Department = drMainEmployee["DepartmentSName"].ToString();
                // Runs 12 times, once for each month start of the year.
                for (DateTime date = FromDate; date <= ToDate; date = date.AddMonths(1))
                {

                    DataRow drNext = dt.Select("EmployeeCode='" + EmployeeCode + "' and PayrollMonth='" + date.ToString("yyy-MM-dd") + "'").FirstOrDefault();
                    if (drNext != null)
                    {
                        // The column prefix is the current culture's abbreviated month name. Under
                        // an English culture, January fills "JanEarnedWage", "JanGrossSalary",
                        // "JanPayDays" and "JanLeaveTaken". Months with no matching row keep the
                        // new row's default values.
                        string SMonth = date.ToString("MMM");
                        row[SMonth + "EarnedWage"] = drNext["NetEarning"].ToString();
                        row[SMonth + "GrossSalary"] = drNext["GrossTotal"].ToString();
                        row[SMonth + "PayDays"] = drNext["SalaryPayDays"].ToString();
                        row[SMonth + "LeaveTaken"] = drNext["TotalPaidLeaveTaken"].ToString();
                    }
                }
                dtData.AddForm14Row(row);
            }

            return dtData;

        }
        /// <summary>
        /// Builds the LWF return over any date range: one row per employee code, with that
        /// employee's LWF contributions and their employer's contributions summed across the
        /// months.
        /// </summary>
        public Payroll.LWFReturnDataTable LWFReturnReport(string EmployeeIds, DateTime FromDate, DateTime ToDate)
        {
            string whereCond = " Between #" + FromDate.ToString("yyyy-MM-dd") + "# and #" + ToDate.ToString("yyyy-MM-dd") + "#";

            // Joins deductions to earnings on both EmployeeId and the month, so each result row
            // holds one employee's deduction and gross pay for one payroll month.
            string query = "SELECT        Employees.EmployeeCode, Employees.EmployeeName, Employees.FatherName, Employees.UIDNo, Employees.ESINo, Employees.PFNo, Employees.Gender, Employees.ContactNo, Employees.DOB, Employees.DOR, Employees.DOJ," +
                         " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, PRoll_ActualEmployeePF_ESI_PT_Deductions.LWFEmployeeContri, PRoll_ActualEmployeePF_ESI_PT_Deductions.LWFEmployerContri, PRoll_EmployeeNetEarnings.GrossTotal" +
        " FROM            PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                         " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                         " PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId AND PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId AND " +
                         " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth " +
        "where PRoll_EmployeeNetEarnings.PayrollMonth " + whereCond + " and PRoll_EmployeeNetEarnings.PayrollMonth " + whereCond + "";



            DataTable dt = new DataGridDAL().getDataGridRecordsWithSQL(query, "");

            DataTable dte = dt.DefaultView.ToTable(true, "EmployeeCode");

            Payroll.LWFReturnDataTable dtData = new Payroll.LWFReturnDataTable();
            foreach (DataRow dr in dte.Rows)
            {
                Payroll.LWFReturnRow row = dtData.NewLWFReturnRow();
                string EmployeeCode = dr["EmployeeCode"].ToString();
                row.EmployeeCode = EmployeeCode;
                // Only codes with a matching row get a report row; the first match supplies the
                // fields that do not vary by month.
                DataRow drMainEmployee = dt.Select("EmployeeCode='" + EmployeeCode + "'").FirstOrDefault();
                if (drMainEmployee != null)
                {
                    // Convert.ToDateTime throws InvalidCastException on DBNull, so DOJ, DOR and
                    // DOB must be filled for every employee in the range. The text fields below
                    // instead fall back to "".
                    row.DOJ = Convert.ToDateTime(drMainEmployee["DOJ"]).ToString("dd-MMM-yyyy");
                    row.DOL = Convert.ToDateTime(drMainEmployee["DOR"]).ToString("dd-MMM-yyyy");
                    row.DOB = Convert.ToDateTime(drMainEmployee["DOB"]).ToString("dd-MMM-yyyy");
                    row.FatherName = drMainEmployee["FatherName"] == DBNull.Value ? "" : drMainEmployee["FatherName"].ToString();
                    row.AadharNumber = drMainEmployee["UIDNo"] == DBNull.Value ? "" : drMainEmployee["UIDNo"].ToString();
                    row.ESINo = drMainEmployee["ESINo"] == DBNull.Value ? "" : drMainEmployee["ESINo"].ToString();
                    row.EmployeeName = drMainEmployee["EmployeeName"] == DBNull.Value ? "" : drMainEmployee["EmployeeName"].ToString();
                    row.PFNo = drMainEmployee["PFNo"] == DBNull.Value ? "" : drMainEmployee["PFNo"].ToString();
                    row.Gender = drMainEmployee["Gender"] == DBNull.Value ? "" : drMainEmployee["Gender"].ToString();
                    row.MobileNo = drMainEmployee["ContactNo"] == DBNull.Value ? "" : drMainEmployee["ContactNo"].ToString();
                    // The gross wage comes from the employee's first row only, so it is one
                    // month's GrossTotal rather than a sum over the range.
                    row.GrossWage =Convert.ToDecimal( drMainEmployee["GrossTotal"]);
                    // Steps from FromDate in whole months up to ToDate, looking up this employee's
                    // deduction row at each step. Steps with no row add nothing to the sums.
                    DateTime date = FromDate;
                    decimal totalEmpContri = 0, totalEmplyrContri = 0, totalTotalCont = 0;
                    while (date <= ToDate)
                    {

                        DataRow drNext = dt.Select("EmployeeCode='" + EmployeeCode + "' and SalaryMonthYear='" + date.ToString("yyy-MM-dd") + "'").FirstOrDefault();
                        if (drNext != null)
                        {
                            totalEmpContri = totalEmpContri + Convert.ToDecimal(drNext["LWFEmployeeContri"]);
                            totalEmplyrContri = totalEmplyrContri + Convert.ToDecimal(drNext["LWFEmployerContri"]);
                            // After each matched month the grand total is recomputed from both
                            // running sums. For example, employee shares of 10 and 10 with
                            // employer shares of 20 and 20 end as 20, 40 and a total of 60.
                            totalTotalCont = totalEmpContri + totalEmplyrContri;
                        }
                        date = date.AddMonths(1);
                    }
                    row.EmployeeShare = totalEmpContri;
                    row.EmployerShare = totalEmplyrContri;
                    row.TotalAmount = totalTotalCont;


                    dtData.AddLWFReturnRow(row);
                }
            }


            return dtData;

        }
        /// <summary>
        /// Returns the personal, statutory and bank details of the requested employees, one row per
        /// record returned by the query, each stamped with the master company name.
        /// </summary>
        public Payroll.EmployeeDetailsDataTable Form11_FormF(string EmployeeIds, int Year)
        {
            EmployeeIds = ToIdList(EmployeeIds);
            // The INNER JOINs leave out any employee whose department, company, designation or
            // location ID has no match. There is no RecordStatus filter here.
            string query = "SELECT Employees.EmployeeCode,ifsccode, Employees.EmployeeName, Employees.FatherName,UANNo, Employees.DOJ,ContactNo,ESINo,PFNo,Gender, Employees.DOR, Employees.DOB, Employees.ContactNo, Employees.MaritialStatus, Employees.Email, Employees.UIDNo, Employees.PANNo, Employees.BankAccountNumber, Employees.ResidentialAddress, Employees.PermanentAddress, Employees.Nomenee1, Employees.Nomenee2, Employees.Nomenee1Per, Employees.Nomenee2Per, Designations.DesignationsName, Companies.CompanySName, Departments.DepartmentSName, Locations.LocationName " +
                        " FROM            Employees INNER JOIN " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId INNER JOIN " +
                        " Locations ON Employees.Location = Locations.LocationId  where Employees.EmployeeId in (" + EmployeeIds + ")";

            DataTable dt = new DataGridDAL().getDataGridRecordsWithSQL(query, "");

            Payroll.EmployeeDetailsDataTable dtData = new Payroll.EmployeeDetailsDataTable();
            MasterCompanyManagement masterCompanyManagement = new MasterCompanyManagement();
            // Read once outside the loop and copied into every row.
            string MasterCompanyName = masterCompanyManagement.GetMasterCompanyDetails().MasterCompanyName;
            foreach (DataRow dr in dt.Rows)
            {

                Payroll.EmployeeDetailsRow row = dtData.NewEmployeeDetailsRow();
                row.EmployeeCode = dr["EmployeeCode"].ToString();
                row.EmployeeName = dr["EmployeeName"].ToString();
                row.FatherName = dr["FatherName"] == DBNull.Value ? "" : dr["FatherName"].ToString();
                row.AadharNumber = dr["UIDNo"] == DBNull.Value ? "" : dr["UIDNo"].ToString();
                row.ESINo = dr["ESINo"] == DBNull.Value ? "" : dr["ESINo"].ToString();
                row.PFNo = dr["PFNo"] == DBNull.Value ? "" : dr["PFNo"].ToString();
                row.Gender = dr["Gender"].ToString();
                row.MobileNo = dr["ContactNo"] == DBNull.Value ? "" : dr["ContactNo"].ToString();
                // These dates go through Convert.ToDateTime, which throws on DBNull, so DOJ, DOR
                // and DOB must be present. They are written as, for example, 05-Jan-2023 under an
                // English culture.
                row.DOJ = Convert.ToDateTime(dr["DOJ"]).ToString("dd-MMM-yyyy");
                row.DOL = Convert.ToDateTime(dr["DOR"]).ToString("dd-MMM-yyyy");
                row.DOB = Convert.ToDateTime(dr["DOB"]).ToString("dd-MMM-yyyy");
                // A null marital status is reported as "Unmarried", while the other nullable text
                // fields become "".
                row.MaritialStatus = dr["MaritialStatus"] == DBNull.Value ? "Unmarried" : dr["MaritialStatus"].ToString();
                row.Email = dr["Email"] == DBNull.Value ? "" : dr["Email"].ToString();
                row.PANNo = dr["PANNo"] == DBNull.Value ? "" : dr["PANNo"].ToString();
                row.BankAccountNumber = dr["BankAccountNumber"] == DBNull.Value ? "" : dr["BankAccountNumber"].ToString();
                row.IFSCCode = dr["ifsccode"] == DBNull.Value ? "" : dr["ifsccode"].ToString();
                row.UANNo = dr["UANNo"] == DBNull.Value ? "" : dr["UANNo"].ToString();
                row.DepartmentSName = dr["DepartmentSName"].ToString();
                row.CompanySName = dr["CompanySName"].ToString();
                // The addresses have no DBNull check; DBNull.Value.ToString() already yields an
                // empty string.
                row.ResidentialAddress = dr["ResidentialAddress"].ToString();
                row.PermanentAddress = dr["PermanentAddress"].ToString();
                row.MasterCompanyName = MasterCompanyName;
                dtData.AddEmployeeDetailsRow(row);
            }
            return dtData;
        }
        /// <summary>
        /// Builds the Form H earned-leave register for the requested active employees over the
        /// financial year that CommonFunction derives from Year. It emits one row per payroll
        /// month, repeated for each earned-leave entry in that month.
        /// </summary>
        public Payroll.EmployeeEarnedLeaveDataTable FormHReportEarned(string EmployeeIds, int Year)
        {
            EmployeeIds = ToIdList(EmployeeIds);
            string query = "SELECT Employees.EmployeeId,Employees.EmployeeCode, Employees.EmployeeName, Employees.FatherName, Employees.DOJ,ESINo,PFNo,Gender, Employees.DOR, Employees.DOB, Employees.ContactNo, Employees.MaritialStatus, Employees.Email, Employees.UIDNo, Employees.PANNo, Employees.BankAccountNumber, Employees.ResidentialAddress, Employees.PermanentAddress, Employees.Nomenee1, Employees.Nomenee2, Employees.Nomenee1Per, Employees.Nomenee2Per, Designations.DesignationsName, Companies.CompanySName, Departments.DepartmentSName, Locations.LocationName " +
                        " FROM            Employees INNER JOIN " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId INNER JOIN " +
                        " Locations ON Employees.Location = Locations.LocationId where Employees.RecordStatus=1";
            // Narrows the RecordStatus=1 employees to the rebuilt ID list.
            query = query + " and EmployeeId in (" + EmployeeIds + ")";
            DataTable dt = new DataGridDAL().getDataGridRecordsWithSQL(query, "");

            Payroll.EmployeeEarnedLeaveDataTable dtData = new Payroll.EmployeeEarnedLeaveDataTable();
            // The LeaveTypeId of the type flagged IsEarnedLeave=1 scopes both the credit history
            // and the leave entries queried below.
            query = "SELECT LeaveTypeId FROM LeaveTypes WHERE IsEarnedLeave=1";
            int LeaveTypeId = SmartOfficePayroll_ExecuteScalarInt(query, "");

            // The financial-year bounds are strings from CommonFunction and are quoted into the
            // queries as they are.
            string FromDate = CommonFunction.GetFinancialYearBeginDateByYear(Year);
            string ToDate = CommonFunction.GetFinancialYearEndDateByYear(Year);

            foreach (DataRow dr in dt.Rows)
            {
                // For each employee, two queries run: one for the payroll months in the year, and
                // one for the earned-leave credits in the year. The credits are kept in memory for
                // the per-month lookup below.
                query = "SELECT * FROM PRoll_EmployeeActualPresentDays WHERE EmployeeId=" + dr["EmployeeId"].ToString() + " AND SalaryMonthYear between '" + FromDate + "' and '" + ToDate + "'";
                DataTable dtAct = SmartOfficePayroll_FillDataTable(query, "");

                query = "SELECT * FROM EmployeeLeaveCreditHistory WHERE LeaveTypeId=" + LeaveTypeId.ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " AND CreditedCycle between '" + FromDate + "' and '" + ToDate + "'";
                DataTable dtCred = SmartOfficePayroll_FillDataTable(query, "");


                foreach (DataRow dr1 in dtAct.Rows)
                {
                    string FromDate1, ToDate1;
                    // Each payroll month becomes a range from SalaryMonthYear to the day before
                    // the same date one month later, so 2023-04-01 gives 2023-04-01 to 2023-04-30.
                    FromDate1 = Convert.ToDateTime(dr1["SalaryMonthYear"]).ToString("yyyy-MM-dd");
                    ToDate1 = Convert.ToDateTime(dr1["SalaryMonthYear"]).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveTypeId=" + LeaveTypeId.ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " AND LeaveDate between '" + FromDate1 + "' and '" + ToDate1 + "'";
                    DataTable dtSub = SmartOfficePayroll_FillDataTable(query, "");

                    // A month with leave entries gets one row per entry; a month without them gets
                    // a single row with blank leave columns. Either way, every payroll month
                    // appears at least once.
                    if (dtSub.Rows.Count > 0)
                    {

                        foreach (DataRow dr2 in dtSub.Rows)
                        {
                            Payroll.EmployeeEarnedLeaveRow row = dtData.NewEmployeeEarnedLeaveRow();
                            row.EmployeeCode = dr["EmployeeCode"].ToString();
                            row.EmployeeName = dr["EmployeeName"].ToString();
                            row.FatherName = dr["FatherName"].ToString();
                            row.DOJ = Convert.ToDateTime(dr["DOJ"]).ToString("dd/MM/yyyy");

                            row.ResidentalAddress = dr["ResidentialAddress"].ToString();
                            row.FromDate = FromDate1;
                            row.ToDate = ToDate1;
                            // Pay days are taken from PresentDays, not SalaryPayDays.
                            row.PayDays = dr1["PresentDays"].ToString();

                            // Takes the first credit whose CreditedCycle falls inside the month.
                            // If there is none, LeaveEarned keeps the row's default value.
                            DataRow drCandit = dtCred.Select("CreditedCycle>='" + FromDate1 + "' AND CreditedCycle<='" + ToDate1 + "'").FirstOrDefault();
                            if (drCandit != null)
                            {
                                row.LeaveEarned = drCandit["Credited"].ToString();
                            }
                            row.LA_FromDate = Convert.ToDateTime(dr2["LeaveDate"]).ToString("dd-MMM-yyyy");
                            row.LA_Todate = Convert.ToDateTime(dr2["ToDate"]).ToString("dd-MMM-yyyy");
                            // Adds one to the day difference so both end dates count: a difference
                            // of 2 between the 3rd and the 5th gives 3 days.
                            row.LA_Days = CommonFunction.DateDiff_int(DateInterval.Day, Convert.ToDateTime(dr2["LeaveDate"]).Date, Convert.ToDateTime(dr2["ToDate"]).Date) + 1 + "";
                            dtData.AddEmployeeEarnedLeaveRow(row);
                        }
                    }
                    else
                    {
                        Payroll.EmployeeEarnedLeaveRow row = dtData.NewEmployeeEarnedLeaveRow();
                        row.EmployeeCode = dr["EmployeeCode"].ToString();
                        row.EmployeeName = dr["EmployeeName"].ToString();
                        row.FatherName = dr["FatherName"].ToString();
                        row.DOJ = Convert.ToDateTime(dr["DOJ"]).ToString("dd/MM/yyyy");

                        row.ResidentalAddress = dr["ResidentialAddress"].ToString();
                        row.FromDate = FromDate1;
                        row.ToDate = ToDate1;
                        row.PayDays = dr1["PresentDays"].ToString();

                        DataRow drCandit = dtCred.Select("CreditedCycle>='" + FromDate1 + "' AND CreditedCycle<='" + ToDate1 + "'").FirstOrDefault();
                        if (drCandit != null)
                        {
                            row.LeaveEarned = drCandit["Credited"].ToString();
                        }
                        // Empty strings mark a month in which no earned leave was taken.
                        row.LA_FromDate = "";
                        row.LA_Todate = "";
                        row.LA_Days = "";
                        dtData.AddEmployeeEarnedLeaveRow(row);
                    }

                }


            }
            return dtData;
        }

        /// <summary>
        /// Fills the single Form U row with company and contact details, employee counts, company
        /// working days, and days worked and gross salary split by gender for the given month
        /// range.
        /// </summary>
        public Payroll.FormUDataTable FormUReportDataTable(string EmployeeIds,string FinancialYearBeginMonth, string FinancialYearEndMonth)
        {
            // The IDs and month strings are normalised here because all of them are concatenated
            // into the queries below.
            EmployeeIds = ToIdList(EmployeeIds);
            FinancialYearBeginMonth = ToSqlText(FinancialYearBeginMonth);
            FinancialYearEndMonth = ToSqlText(FinancialYearEndMonth);
            Payroll.FormUDataTable dt = new Payroll.FormUDataTable();
            Payroll.FormURow rw = dt.NewFormURow();
           string  query = "SELECT * FROM Proll_Mastercompany";
            // Only the first row of Proll_Mastercompany is read, and Rows[0] throws
            // IndexOutOfRangeException if the table is empty.
            DataRow drc = SmartOfficePayroll_FillDataTable(query, "").Rows[0];

            rw.MasterCompanyName = drc["MasterCompanyName"] == DBNull.Value ? "" : drc["MasterCompanyName"].ToString();
            rw.MasterCompanyAddress = drc["MasterCompanyAddress"] == DBNull.Value ? "" : drc["MasterCompanyAddress"].ToString();
            rw.Email = drc["Email"] == DBNull.Value ? "" : drc["Email"].ToString();
            rw.ResponsiblePerosnName = drc["ResponsiblePerosnName"] == DBNull.Value ? "" : drc["ResponsiblePerosnName"].ToString();
            rw.ResPersonDesignation = drc["ResPersonDesignation"] == DBNull.Value ? "" : drc["ResPersonDesignation"].ToString();
            rw.ResPersonAddress = drc["ResPersonAddress"] == DBNull.Value ? "" : drc["ResPersonAddress"].ToString();
            rw.ResPersonEmail = drc["ResPersonEmail"] == DBNull.Value ? "" : drc["ResPersonEmail"].ToString();
            rw.ResPersonMobileNumber = drc["ResPersonMobileNumber"] == DBNull.Value ? "" : drc["ResPersonMobileNumber"].ToString();

            rw.ManagerDesignation = drc["ManagerDesignation"] == DBNull.Value ? "" : drc["ManagerDesignation"].ToString();
            rw.ManagerAddress = drc["ManagerAddress"] == DBNull.Value ? "" : drc["ManagerAddress"].ToString();
            rw.ManagerEmail = drc["ManagerEmail"] == DBNull.Value ? "" : drc["ManagerEmail"].ToString();
            rw.ManagerMobileNumber = drc["ManagerMobileNumber"] == DBNull.Value ? "" : drc["ManagerMobileNumber"].ToString();
            rw.ManagerName = drc["ManagerName"] == DBNull.Value ? "" : drc["ManagerName"].ToString();

            // The men and women counted are those with RecordStatus=1 and a DOR on or after the
            // period start. The resigned count instead requires DOR to fall inside the period.
            query = "SELECT count(*) FROM Employees where DOR>='" + FinancialYearBeginMonth + "' and RecordStatus=1 and Gender='Female'  and EmployeeId in (" + EmployeeIds + ")";
            int TotalFame = SmartOfficePayroll_ExecuteScalarInt(query, "");

            query = "SELECT count(*) FROM Employees where DOR>='" + FinancialYearBeginMonth + "' and RecordStatus=1 and Gender='Male' and EmployeeId in (" + EmployeeIds + ")";
            int TotalMen = SmartOfficePayroll_ExecuteScalarInt(query, "");

            query = "SELECT count(*) FROM Employees where DOR between '" + FinancialYearBeginMonth + "' and '" + FinancialYearEndMonth + "' and RecordStatus=1 and EmployeeId in (" + EmployeeIds + ")";
            int TotalResEmpl = SmartOfficePayroll_ExecuteScalarInt(query, "");
            rw.ResignedEmployeeCount = TotalResEmpl.ToString();
            rw.MenCount = TotalMen.ToString();
            rw.FemaleCount = TotalFame.ToString();


            // Company working days are the sum of SalaryCalendayDays over PRoll_Month rows in the
            // period and do not depend on any employee.
            query = "SELECT sum(SalaryCalendayDays) FROM PRoll_Month where PayrollMonth between '" + FinancialYearBeginMonth + "' and '" + FinancialYearEndMonth + "'";
            int TotDayCompWorked = SmartOfficePayroll_ExecuteScalarInt(query, "");
            rw.NoOfDayCompanyWorked = TotDayCompWorked.ToString();


            // FOR XML PATH('') concatenates ",id" for each matching employee into one string, for
            // example ",4,9".
            query = "select (select ','+cast(EmployeeId as varchar(50)) from employees where DOR>='" + FinancialYearBeginMonth + "' and RecordStatus=1 and Gender='Female'  and EmployeeId in ("+ EmployeeIds + ") FOR XML PATH('')) as a ";
            string FEmployeeIds = SmartOfficePayroll_ExecuteScalarString(query, "");
            query = "select (select ','+cast(EmployeeId as varchar(50)) from employees where DOR>='" + FinancialYearBeginMonth + "' and RecordStatus=1 and Gender='Male'  and EmployeeId in ("+ EmployeeIds+") FOR XML PATH('')) as a ";
            string MEmployeeIds = SmartOfficePayroll_ExecuteScalarString(query, "");


            // The leading 0 turns that string into a valid list: ",4,9" gives "(0,4,9)", and an
            // empty string gives "(0)", which matches only an EmployeeId of 0.
            query = "select sum(SalaryPayDays) from PRoll_EmployeeActualPresentDays where employeeid in (0" + MEmployeeIds + ") and  SalaryMonthYear between '" + FinancialYearBeginMonth + "' and '" + FinancialYearEndMonth + "'";
            decimal MenPayDays = SmartOfficePayroll_ExecuteScalarDecimal(query, "");
            rw.NoOfMenDaysWorked = MenPayDays.ToString();

            query = "select sum(SalaryPayDays) from PRoll_EmployeeActualPresentDays where employeeid in (0" + FEmployeeIds + ") and  SalaryMonthYear between '" + FinancialYearBeginMonth + "' and '" + FinancialYearEndMonth + "'";
            decimal FemPayDays = SmartOfficePayroll_ExecuteScalarDecimal(query, "");
            rw.NoOfWomenDaysWorked = FemPayDays.ToString();
           
            // Gross totals are summed from PRoll_EmployeeNetEarnings using the same gendered ID
            // lists and the same period.
            query = "select sum(GrossTotal) from PRoll_EmployeeNetEarnings where employeeid in (0" + MEmployeeIds + ") and  PayrollMonth between '" + FinancialYearBeginMonth + "' and '" + FinancialYearEndMonth + "'";
            decimal MSalary = SmartOfficePayroll_ExecuteScalarDecimal(query, "");
            rw.TotalamountOfSalaryForMen = MSalary.ToString();
            query = "select sum(GrossTotal) from PRoll_EmployeeNetEarnings where employeeid in (0" + FEmployeeIds + ") and  PayrollMonth between '" + FinancialYearBeginMonth + "' and '" + FinancialYearEndMonth + "'";
            decimal FemSalary = SmartOfficePayroll_ExecuteScalarDecimal(query, "");
            rw.TotalamountOfSalaryForWomen = FemSalary.ToString();

            dt.AddFormURow(rw);

            return dt;
        }

        /// <summary>
        /// True when the value holds one of the characters the PF (ECR) and ESI upload files do not
        /// accept in names.
        /// </summary>
        bool ContainsSpecialChars(string value)
        {
            // Checks 24 single-character strings with ordinal String.Contains. "X-Y" and "A_B"
            // return true, but spaces, digits and full stops are not in the list, so "A.B C1"
            // returns false.
            return new[] { "~", "`", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "+", "=", "\"", "'", "{", "}", "[", "]", ";", "_", ":", "-" }
                .Any(value.Contains);
        }
    }
}
