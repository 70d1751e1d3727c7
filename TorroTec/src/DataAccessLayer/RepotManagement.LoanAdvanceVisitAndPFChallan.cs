/*
 * Builds the data behind payroll and field-visit reports by running SQL through the inherited fill
 * helpers and shaping the results into DataTables or DataSets for the caller. Most methods take a
 * comma-separated list of employee ids, which is placed inside an IN clause. They also take date
 * strings, spliced between # delimiters or quotes, and an ORDER BY fragment in SortBy, which is
 * appended verbatim. The multi-query methods open the inherited connection once, run every query
 * and close it in a finally block, so it is released even when a query throws. Some reports then
 * work on rows in memory: picking the newest gross record, keeping advances by when their recovery
 * ends, counting visits per day or per customer, and renaming template field columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
 


namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        /// <summary>
        /// Gets the Employee Latest gross and CTC details
        /// </summary>
        /// <param name="FilterExpression">Role based EmployeeIds</param>
        /// <returns>Datatable containing Employee gross and CTC details</returns>
        public DataTable GetEmployeeLatestGrossCTCDetails(string FilterExpression, string SortBy = " order by stringCode,NumericCode")
        {
            // The result schema is fixed here and all five columns are untyped (string), so values
            // are copied across as text.
            DataTable dtAnswer = new DataTable();
            dtAnswer.Columns.Add("EmployeeCode");
            dtAnswer.Columns.Add("EmployeeName");
            dtAnswer.Columns.Add("EffectiveFrom");
            dtAnswer.Columns.Add("GrossSalary");
            dtAnswer.Columns.Add("CTC");

            DataTable OnRoleEmployees = new DataTable();
            String sSQL = "";

            // FilterExpression is spliced after "and", so it must be a complete condition over
            // Employees columns. In this branch SortBy is appended with no separating space, so it
            // relies on its own leading space.
            if (!String.IsNullOrWhiteSpace(FilterExpression))
            {
                // Only employees whose DOR is today or later and whose RecordStatus is 1 are kept.
                // The date is written in yyyy-MM-dd form between # delimiters.
                sSQL = "Select EmployeeId,EmployeeCode,EmployeeName from Employees where DOR>=#" + DateTime.Now.ToString("yyyy-MM-dd") + "# and RecordStatus=1 and " + FilterExpression + SortBy;
            }
            else
            {
                sSQL = "Select EmployeeId,EmployeeCode,EmployeeName from Employees where DOR>=#" + DateTime.Now.ToString("yyyy-MM-dd") + "# and RecordStatus=1 " + SortBy;
            }
            SmartOfficePayroll_FillDataTable(sSQL, "", OnRoleEmployees);

            DataTable dtGross = new DataTable();
            // The whole gross/CTC history is loaded once and searched in memory for each employee,
            // rather than queried once per employee.
            sSQL = "Select * from EmployeesGrossCTC";
            SmartOfficePayroll_FillDataTable(sSQL, "", dtGross);

            foreach (DataRow dr in OnRoleEmployees.Rows)
            {
                String EmployeeId = dr["EmployeeId"].ToString();
              
                // Select sorts the matches by EffectiveFrom descending, so FirstOrDefault yields
                // the newest record. For example, with two rows for one employee, the later
                // EffectiveFrom wins and the older row is ignored. EmployeeId is concatenated
                // unquoted, so it is matched as a number.
                DataRow dao = dtGross.Select("EmployeeId=" + EmployeeId, "EffectiveFrom desc").FirstOrDefault();

                // Employees with no gross/CTC row at all are left out of the result rather than
                // shown with blanks.
                if (dao != null)
                {
                    dtAnswer.Rows.Add(dr["EmployeeCode"].ToString(), dr["EmployeeName"].ToString(), dao["EffectiveFrom"].ToString(), dao["GrossSalary"].ToString(), dao["CTC"].ToString());
                }
            }
            return dtAnswer;
        }

        /// <summary>
        /// Lists negative-salary records for payroll months from FromMonth to ToMonth inclusive,
        /// joined to employee code and name. FromMonth and ToMonth must be date text the provider
        /// can read between # delimiters.
        /// </summary>
        public DataTable GetNegativeSalaryEmployee(string FilterExpression, string FromMonth, string ToMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataTable dtAnswer = new DataTable();


            // These names match the columns selected below, and the table is filled in place, so
            // the caller gets this schema.
            dtAnswer.Columns.Add("EmployeeCode");
            dtAnswer.Columns.Add("EmployeeName");
            dtAnswer.Columns.Add("PayrollMonth");
            dtAnswer.Columns.Add("EmployeeEarningAmount");
            dtAnswer.Columns.Add("AdvancePremiumamount");

            String sSQL = "";

            // FilterExpression follows the same contract as in the gross report: it is a full
            // condition appended after "and", and it is skipped when blank.
            if (!String.IsNullOrWhiteSpace(FilterExpression))
            {
                sSQL = "select PayrollMonth,EmployeeEarningAmount,AdvancePremiumamount,EmployeeCode,EmployeeName from Proll_EmployeeNegativeSalary inner join Employees on Proll_EmployeeNegativeSalary.EmployeeId=Employees.EmployeeId where PayrollMonth between #" + FromMonth + "# and #" + ToMonth + "# and " + FilterExpression + " " + SortBy;
            }
            else
            {
                sSQL = "select PayrollMonth,EmployeeEarningAmount,AdvancePremiumamount,EmployeeCode,EmployeeName from Proll_EmployeeNegativeSalary inner join Employees on Proll_EmployeeNegativeSalary.EmployeeId=Employees.EmployeeId  where PayrollMonth between #" + FromMonth + "# and #" + ToMonth + "# " + SortBy;
            }
            SmartOfficePayroll_FillDataTable(sSQL, "", dtAnswer);
            return dtAnswer;
        }

        /// <summary>
        /// Returns two tables for the given employees: loan recoveries scheduled between FromDate
        /// and ToDate, and every loan those employees hold, regardless of date. EmployeeIds must be
        /// a non-empty comma-separated list of numeric ids, because it is placed inside IN (...).
        /// </summary>
        public DataSet EmployeeLoanTransactionReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet dsEmployees = new DataSet();

            DataTable dtLoanTransaction = new DataTable();
            DataTable dtloan = new DataTable();

            try
            {
                OpenConnection();

                // Because of the inner joins, a recovery row appears only if its employee, loan,
                // category and department all exist. BETWEEN makes the LoanRecoverMontYear range
                // inclusive at both ends.
                String sSQL = "SELECT PRoll_Loan.LoanName, PRoll_EmployeeLoanPaymentDetails.LoanId, PRoll_EmployeeLoanPaymentDetails.LoanRecoverMontYear, PRoll_EmployeeLoanPaymentDetails.LoanAmountToRecover, PRoll_EmployeeLoanPaymentDetails.LastModifiedDate, PRoll_EmployeeLoanPaymentDetails.EmployeeLoanId, Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation, Employees.EmployementType, Employees.Grade, Employees.Team, Employees.Location, Employees.DOB, Employees.FatherName, Employees.Gender, Departments.DepartmentSName, Categories.CategorySName FROM (((PRoll_EmployeeLoanPaymentDetails INNER JOIN Employees ON PRoll_EmployeeLoanPaymentDetails.EmployeeId = Employees.EmployeeId) INNER JOIN PRoll_Loan ON PRoll_EmployeeLoanPaymentDetails.LoanId = PRoll_Loan.LoanId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId    where LoanRecoverMontYear between #" + FromDate + "# and  #" + ToDate + "# and Employees.EmployeeId in (" + EmployeeIds + ")";
                SmartOfficePayroll_FillDataTable(sSQL, "", dtLoanTransaction);

                sSQL = "SELECT PRoll_EmployeeLoan.* FROM PRoll_EmployeeLoan INNER JOIN Employees ON PRoll_EmployeeLoan.EmployeeId = Employees.EmployeeId where  Employees.EmployeeId in (" + EmployeeIds + ")";
                SmartOfficePayroll_FillDataTable(sSQL, "", dtloan);

                // Callers rely on this table order: index 0 holds the transactions and index 1
                // holds the loan rows.
                dsEmployees.Tables.Add(dtLoanTransaction);
                dsEmployees.Tables.Add(dtloan);

            }
            finally
            {
                // Closing here releases the connection even if a fill throws; the exception still
                // propagates to the caller.
                CloseConnection();
            }

            return dsEmployees;
        }

        /// <summary>
        /// Returns three tables for advances whose recovery runs to FromDate or later. They are:
        /// advance details with employee, company, department and category data; actual recovery
        /// payments; and scheduled installments already marked recovered.
        /// </summary>
        public DataSet AdvanceSummaryReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet dsEmployees = new DataSet();

            try
            {
                OpenConnection();

                DataTable dtEmployeeTransactions = new DataTable();

                DataTable dtActualpaymentDetails = new DataTable();
                DataTable dtPreviousEmployeeTransactions;

                // FromDate is parsed with the current culture. A value Convert.ToDateTime cannot
                // read throws here, and the finally block still closes the connection.
                DateTime date = Convert.ToDateTime(FromDate);
                String Filter;
                DataTable dt = new DataTable();
                String sSQL1 = "Select * from PRoll_EmployeeAdvance where  EmployeeId in(" + EmployeeIds + ") ";
                SmartOfficePayroll_FillDataTable(sSQL1, "", dt);

                String empAdvanceIds = "";
                foreach (DataRow row in dt.Rows)
                {

                    // An advance is kept when RecoverFrom plus NoOfInstallement months falls on or
                    // after FromDate. For example, recovery starting in January with 6
                    // installments ends in July: a FromDate in March keeps the advance, while one
                    // in August drops it.
                    DateTime obj = Convert.ToDateTime(row["RecoverFrom"]);
                    // Convert.ToInt16 throws an OverflowException for installment counts above
                    // 32767.
                    int noofinstall = Convert.ToInt16(row["NoOfInstallement"]);
                    int empadvId = Convert.ToInt32(row["EmployeeAdvanceId"]);
                    obj = obj.AddMonths(noofinstall);
                    if (obj >= date)
                    {
                        // Ids accumulate as text such as "12,15," with a trailing comma, which is
                        // stripped below.
                        empAdvanceIds = empAdvanceIds + (empadvId.ToString()) + ",";
                    }

                }
                if (empAdvanceIds.EndsWith(",")) { empAdvanceIds = empAdvanceIds.Remove(empAdvanceIds.LastIndexOf(",")); }
                // When no advance qualifies, the list becomes "0". The IN clause below stays valid
                // and, unless an advance has id 0, matches nothing, so the detail and installment
                // tables come back empty.
                if (string.IsNullOrWhiteSpace(empAdvanceIds)) { empAdvanceIds = "0"; }

                // The same filter drives both the detail query and the recovered-installments
                // query, so both tables cover the same set of advances.
                Filter = "EmployeeAdvanceId in (" + empAdvanceIds + ")";

                String sSQL = "SELECT Employees.EmployeeCode, Employees.EmployeeName, PRoll_EmployeeAdvance.EmployeeId, Employees.DepartmentId, Employees.Designation, Employees.EmployementType, Employees.FatherName, Employees.DOB, Employees.Location, Employees.Grade, Employees.Team, PRoll_Advance.AdvanceId, PRoll_Advance.AdvanceName, PRoll_Advance.AdvanceCode, PRoll_EmployeeAdvance.IssueDate, PRoll_EmployeeAdvance.PrincipalAmount, PRoll_EmployeeAdvance.RateOfInterest, PRoll_EmployeeAdvance.RecoverFrom, PRoll_EmployeeAdvance.IsNoToRecover, PRoll_EmployeeAdvance.LumpSum, PRoll_EmployeeAdvance.PrepayAmount, PRoll_EmployeeAdvance.PrepayAmountUpdatedOn, PRoll_EmployeeAdvance.LastModifiedOn, PRoll_EmployeeAdvance.LastModifiedBy, PRoll_EmployeeAdvance.NoOfInstallement, PRoll_EmployeeAdvance.Remarks, Companies.CompanySName, Categories.CategorySName, Departments.DepartmentSName, EmployeeAdvanceId  FROM ((((Employees INNER JOIN PRoll_EmployeeAdvance ON Employees.EmployeeId = PRoll_EmployeeAdvance.EmployeeId) INNER JOIN PRoll_Advance ON PRoll_EmployeeAdvance.AdvanceId = PRoll_Advance.AdvanceId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId where  " + Filter + " " + SortBy;
                SmartOfficePayroll_FillDataTable(sSQL, "", dtEmployeeTransactions);

                // Actual payments are filtered only by employee, not by the qualifying advances or
                // the date range. Callers match them to advances themselves, by EmployeeId and
                // AdvanceId.
                sSQL = "SELECT EmployeeId, AdvanceId,RecoverMontYear,AmountRecovered  FROM PRoll_ActualEmployeeAdvancePaymentDetails where EmployeeId in (" + EmployeeIds + ")";
                SmartOfficePayroll_FillDataTable(sSQL, "", dtActualpaymentDetails);

                dtPreviousEmployeeTransactions = new DataTable();
                // Only installments flagged IsRecovered=1 are returned; scheduled installments not
                // yet recovered are not in this table.
                sSQL = "SELECT *  FROM PRoll_EmployeeAdvancePaymentDetails where IsRecovered=1 and " + Filter;
                SmartOfficePayroll_FillDataTable(sSQL, "", dtPreviousEmployeeTransactions);

                // Callers rely on this order: index 0 holds advance details, 1 actual payments and
                // 2 recovered installments.
                dsEmployees.Tables.Add(dtEmployeeTransactions);
                dsEmployees.Tables.Add(dtActualpaymentDetails);
                dsEmployees.Tables.Add(dtPreviousEmployeeTransactions);

            }
            finally
            {
                CloseConnection();
            }

            return dsEmployees;
        }


        /// <summary>
        /// Returns two tables, each with the employees' master rows merged in. The first holds
        /// advance installments scheduled between FromDate and ToDate; the second holds every
        /// advance record of the employees.
        /// </summary>
        public DataSet EmployeeAdvanceTransactionReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet dsEmployees = new DataSet();
            DataTable dtEmpTransaction = new DataTable();
            DataTable dtPreTransDeatils = new DataTable();

            DataTable dtEmployee = new DataTable();

            try
            {
                OpenConnection();


                // The employee master is read first so it can be merged into both result tables.
                // The inner joins drop employees that lack a matching department or category.
                String sSQL = "select EmployeeId,EmployeeCode,EmployeeName,FatherName,DOB,Gender,Grade,Team,Location,EmployementType,Designation,DepartmentSName,CategorySName" +
                                " FROM (  Employees INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId ) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId" +
                                "  where EmployeeId in (" + EmployeeIds + ") " + SortBy;
                SmartOfficePayroll_FillDataTable(sSQL, "", dtEmployee);

                sSQL = "SELECT PRoll_Advance.AdvanceId, PRoll_Advance.AdvanceName, PRoll_EmployeeAdvancePaymentDetails.RecoverMontYear, PRoll_EmployeeAdvancePaymentDetails.AmountToRecover, PRoll_EmployeeAdvancePaymentDetails.LastModifiedDate, PRoll_EmployeeAdvancePaymentDetails.EmployeeAdvanceId, PRoll_EmployeeAdvancePaymentDetails.IsRecoveredInFullSettlement,PRoll_EmployeeAdvancePaymentDetails.AdjusteddAmountToRecover, Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation, Employees.Gender, Employees.FatherName, Employees.DOB, Employees.Location, Employees.Grade, Employees.Team, Employees.EmployementType, Categories.CategorySName, Departments.DepartmentSName FROM (((PRoll_EmployeeAdvancePaymentDetails INNER JOIN Employees ON PRoll_EmployeeAdvancePaymentDetails.EmployeeId = Employees.EmployeeId) INNER JOIN PRoll_Advance ON PRoll_EmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId"

                               + " where PRoll_EmployeeAdvancePaymentDetails.RecoverMontYear between #" + FromDate + "# and #" + ToDate + "#  and PRoll_EmployeeAdvancePaymentDetails.EmployeeId in (" + EmployeeIds + ") " + SortBy;
                SmartOfficePayroll_FillDataTable(sSQL, "", dtEmpTransaction);

                // Every advance record of the selected employees is read here, with no date
                // restriction.
                sSQL = "SELECT * FROM   PRoll_EmployeeAdvance INNER JOIN   Employees ON PRoll_EmployeeAdvance.EmployeeId = Employees.EmployeeId where PRoll_EmployeeAdvance.EmployeeId in (" + EmployeeIds + ") " + SortBy;
                SmartOfficePayroll_FillDataTable(sSQL, "", dtPreTransDeatils);

                // Merge brings the employee master rows, and any of their columns the target
                // lacks, into each result table. Consumers therefore find employee details even
                // for employees with no advance row in the range.
                dtEmpTransaction.Merge(dtEmployee);
                dsEmployees.Tables.Add(dtEmpTransaction);

                dtPreTransDeatils.Merge(dtEmployee);
                dsEmployees.Tables.Add(dtPreTransDeatils);
            }
            finally
            {
                CloseConnection();
            }

            return dsEmployees;
        }

        /// <summary>
        /// Lists visits for one visit template scheduled from the start of FromDate to 23:59 on
        /// ToDate. The template's seven field-value columns are renamed to the template's own field
        /// labels.
        /// </summary>
        public DataTable GetEmployeeVisitReport(String EmployeeIds, String FromDate, String ToDate, int SalesForceVisitTemplateId, string SortBy = " order by stringCode,NumericCode")
        {


            // Here the date bounds are quoted text with times appended, not # literals, so
            // FromDate and ToDate must be plain dates. The LEFT OUTER JOINs keep visits that have
            // no template row; their FieldNValue columns are then null. SortBy fills the fifth
            // placeholder.
            string sSQL = string.Format("SELECT Employees.EmployeeCode, Employees.EmployeeName,Employees.stringCode, Employees.NumericCode, HRMS_Customers.CustomerName, HRMS_EmployeeVisit.ScheduleVisitBeginTime, HRMS_EmployeeVisit.ScheduleVisitEndTime, HRMS_EmployeeVisit.ActualVisitBeginTime,HRMS_EmployeeVisit.ActualVisitEndTime, SalesForce_VisitTemplate.VisitTemplateName, SalesForce_EmployeeVisitTemplate.Field1Value, SalesForce_EmployeeVisitTemplate.Field2Value, SalesForce_EmployeeVisitTemplate.Field3Value,                   SalesForce_EmployeeVisitTemplate.Field4Value, SalesForce_EmployeeVisitTemplate.Field5Value, SalesForce_EmployeeVisitTemplate.Field6Value, SalesForce_EmployeeVisitTemplate.Field7Value" +
                                                " FROM     HRMS_EmployeeVisit INNER JOIN" +
                                                "                  Employees ON HRMS_EmployeeVisit.EmployeeId = Employees.EmployeeId INNER JOIN" +
                                                "                  HRMS_Customers ON HRMS_EmployeeVisit.CustomerId = HRMS_Customers.CustomerId LEFT OUTER JOIN" +
                                                "                  SalesForce_VisitTemplate ON HRMS_EmployeeVisit.SalesForceVisitTemplateId = SalesForce_VisitTemplate.SalesForceVisitTemplateId LEFT OUTER JOIN" +
                                                "                  SalesForce_EmployeeVisitTemplate ON HRMS_EmployeeVisit.EmployeeVisitId = SalesForce_EmployeeVisitTemplate.EmployeeVisitId where ScheduleVisitBeginTime between '{0} 00:00' and '{1} 23:59' and Employees.EmployeeId in ({2}) and HRMS_EmployeeVisit.SalesForceVisitTemplateId={3} {4}", FromDate, ToDate, EmployeeIds, SalesForceVisitTemplateId, SortBy);
            DataTable dt = SmartOfficePayroll_ReturnDataTable(sSQL);

            // The template is fetched by the same id used in the filter, and the first element is
            // taken, so looking up a template that does not exist makes this indexing fail.
            pelteLin_Library.ClassObj.HRMS_VisitTemplate objVisit = new pelteLin_Library.Data_Access_Layler.HRMSManagement().Get_HRMS_VisitTemplate(SalesForceVisitTemplateId)[0];
            // Spaces, commas and '#' are removed from each field label before it becomes a column
            // name, so "Next Visit, Date" becomes "NextVisitDate". A blank label leaves the
            // generic column name. Renaming throws a DuplicateNameException if two cleaned labels
            // match, or if a label matches an existing column.
            if (!String.IsNullOrWhiteSpace(objVisit.Field1Name))
            {
                dt.Columns["Field1Value"].ColumnName = objVisit.Field1Name.Replace(" ", "").Replace(",", "").Replace("#", "");
            }
            if (!String.IsNullOrWhiteSpace(objVisit.Field2Name))
            {
                dt.Columns["Field2Value"].ColumnName = objVisit.Field2Name.Replace(" ", "").Replace(",", "").Replace("#", "");
            }
            if (!String.IsNullOrWhiteSpace(objVisit.Field3Name))
            {
                dt.Columns["Field3Value"].ColumnName = objVisit.Field3Name.Replace(" ", "").Replace(",", "").Replace("#", "");
            }
            if (!String.IsNullOrWhiteSpace(objVisit.Field4Name))
            {
                dt.Columns["Field4Value"].ColumnName = objVisit.Field4Name.Replace(" ", "").Replace(",", "").Replace("#", "");
            }
            if (!String.IsNullOrWhiteSpace(objVisit.Field5Name))
            {
                dt.Columns["Field5Value"].ColumnName = objVisit.Field5Name.Replace(" ", "").Replace(",", "").Replace("#", "");
            }
            if (!String.IsNullOrWhiteSpace(objVisit.Field6Name))
            {
                dt.Columns["Field6Value"].ColumnName = objVisit.Field6Name.Replace(" ", "").Replace(",", "").Replace("#", "");
            }
            if (!String.IsNullOrWhiteSpace(objVisit.Field7Name))
            {
                dt.Columns["Field7Value"].ColumnName = objVisit.Field7Name.Replace(" ", "").Replace(",", "").Replace("#", "");
            }

            return dt;
        }

        /// <summary>
        /// Produces one row for each employee and day on which that employee had at least one
        /// visit, counting the visits by origin and by status.
        /// </summary>
        public DataTable GetEmployeeVisitCountReport(String EmployeeIds, String FromDate, String ToDate, string SortBy = " order by stringCode,NumericCode")
        {

            // Both bounds are parsed with the current culture, and the day loop below runs from
            // dtStart to dtEnd inclusive. If FromDate is after ToDate, the loop never runs and the
            // table comes back empty.
            DateTime dtStart = Convert.ToDateTime(FromDate);
            DateTime dtEnd = Convert.ToDateTime(ToDate);
            DataTable dtAnswer = new DataTable();
            dtAnswer.Columns.Add("EmployeeCode", typeof(string));
            dtAnswer.Columns.Add("EmployeeName", typeof(string));
            dtAnswer.Columns.Add("Company", typeof(string));
            dtAnswer.Columns.Add("Location", typeof(string));
            dtAnswer.Columns.Add("Date", typeof(string));
            // ScheduleVisitCount is typed int, while the other count columns are strings that hold
            // the counts as text.
            dtAnswer.Columns.Add("ScheduleVisitCount", typeof(int));
            dtAnswer.Columns.Add("AdhocVisitCount", typeof(string));
            dtAnswer.Columns.Add("TotalVisitCompleted", typeof(string));
            dtAnswer.Columns.Add("TotalVisitPending", typeof(string));
            dtAnswer.Columns.Add("TotalVisitOngoing", typeof(string));

            // The inner joins to companies, locations and customers drop any visit whose employee
            // or customer lacks a matching row in those tables.
            string sSQL = "select HRMS_EmployeeVisit.EmployeeId,EmployeeCode,EmployeeName,CompanySName,LocationName,CustomerName,HRMS_EmployeeVisit.CustomerId,VisitStatus,IsApproved,IsVisitAddByEmployee,ScheduleVisitBeginTime,ScheduleVisitEndTime,ActualVisitBeginTime,ActualVisitEndTime from HRMS_EmployeeVisit inner join employees on HRMS_EmployeeVisit.EmployeeId=employees.EmployeeId inner join Companies on Employees.CompanyId=Companies.CompanyId" +
                          " inner join locations on Employees.Location=Locations.LocationId inner join HRMS_Customers on HRMS_EmployeeVisit.CustomerId=HRMS_Customers.CustomerId where ScheduleVisitBeginTime between '" + FromDate + " 00:00' and '" + ToDate + " 23:59' and Employees.EmployeeId in (" + EmployeeIds + ") " + SortBy;
            DataTable dt = SmartOfficePayroll_ReturnDataTable(sSQL);
            DataView dv = new DataView(dt);
            // ToTable(true, ...) yields the distinct employee ids found in the fetched visits, so
            // employees with no visits in the range get no rows.
            DataTable dtEmps = dv.ToTable(true, "EmployeeId");
            for (DateTime date = dtStart; date <= dtEnd; date = date.AddDays(1))
            {
                foreach (DataRow dr in dtEmps.Rows)
                {
                    String eId = dr["EmployeeId"].ToString();

                    // Rows are picked in memory for one employee and one calendar day. The 00:00
                    // and 23:59 bounds are text that the DataTable expression compares against the
                    // ScheduleVisitBeginTime column.
                    DataRow[] dr1 = dt.Select("EmployeeId=" + eId + " and ScheduleVisitBeginTime >= '" + date.ToString("yyyy-MM-dd") + " 00:00' and ScheduleVisitBeginTime<= '" + date.ToString("yyyy-MM-dd") + " 23:59'");
                    // Days with no visits for this employee add nothing. The descriptive columns
                    // are taken from the first matching row.
                    if (dr1.Length > 0)
                    {
                        DataRow newRow = dtAnswer.NewRow();
                        newRow["EmployeeCode"] = dr1[0]["EmployeeCode"];
                        newRow["EmployeeName"] = dr1[0]["EmployeeName"];
                        newRow["Company"] = dr1[0]["CompanySName"];
                        newRow["Location"] = dr1[0]["LocationName"];
                        newRow["Date"] = date.ToString("dd-MMM-yyyy");
                        // A visit counts as ad hoc when IsVisitAddByEmployee equals 1 and as
                        // scheduled otherwise. For example, three visits in a day, one added by
                        // the employee, with statuses Checkout, Checkout and Pending, give 2
                        // scheduled, 1 ad hoc, 2 completed, 1 pending and 0 ongoing.
                        int ScheduleVisitsCount = dr1.CopyToDataTable().Select("IsVisitAddByEmployee<>1").Length;
                        int AdhocVisitsCount = dr1.CopyToDataTable().Select("IsVisitAddByEmployee=1").Length;
                        newRow["ScheduleVisitCount"] = ScheduleVisitsCount;
                        newRow["AdhocVisitCount"] = AdhocVisitsCount;

                        // Only the statuses Checkout, Pending and Ongoing are counted. A visit
                        // with any other status still adds to the origin counts but to none of the
                        // status totals.
                        int tCompleteCount = dr1.CopyToDataTable().Select("VisitStatus='Checkout'").Length;
                        int tPending = dr1.CopyToDataTable().Select("VisitStatus='Pending'").Length;
                        int tOngoing = dr1.CopyToDataTable().Select("VisitStatus='Ongoing'").Length;
                        newRow["TotalVisitCompleted"] = tCompleteCount;
                        newRow["TotalVisitPending"] = tPending;
                        newRow["TotalVisitOngoing"] = tOngoing;
                        dtAnswer.Rows.Add(newRow);

                    }

                }
            }
            return dtAnswer;
        }

        /// <summary>
        /// Produces one row for each employee and customer pair with at least one visit in the
        /// range. It uses the same origin and status counting as the daily report, but summed over
        /// the whole range.
        /// </summary>
        public DataTable GetEmployee_VS_CustomerVisitCountReport(String EmployeeIds, String FromDate, String ToDate, string SortBy = " order by stringCode,NumericCode")
        {

            DateTime dtStart = Convert.ToDateTime(FromDate);
            DateTime dtEnd = Convert.ToDateTime(ToDate);
            DataTable dtAnswer = new DataTable();
            dtAnswer.Columns.Add("EmployeeCode", typeof(string));
            dtAnswer.Columns.Add("EmployeeName", typeof(string));
            dtAnswer.Columns.Add("Company", typeof(string));
            dtAnswer.Columns.Add("Location", typeof(string));
            dtAnswer.Columns.Add("CustomerName", typeof(string));
            dtAnswer.Columns.Add("ScheduleVisitCount", typeof(int));
            dtAnswer.Columns.Add("AdhocVisitCount", typeof(int));
            dtAnswer.Columns.Add("TotalVisitCompleted", typeof(int));
            dtAnswer.Columns.Add("TotalVisitPending", typeof(int));
            dtAnswer.Columns.Add("TotalVisitOngoing", typeof(int));

            string sSQL = "select HRMS_EmployeeVisit.EmployeeId,EmployeeCode,EmployeeName,CompanySName,LocationName,CustomerName,HRMS_EmployeeVisit.CustomerId,VisitStatus,IsApproved,IsVisitAddByEmployee from HRMS_EmployeeVisit inner join employees on HRMS_EmployeeVisit.EmployeeId=employees.EmployeeId inner join Companies on Employees.CompanyId=Companies.CompanyId\r\ninner join locations on Employees.Location=Locations.LocationId inner join HRMS_Customers on HRMS_EmployeeVisit.CustomerId=HRMS_Customers.CustomerId where ScheduleVisitBeginTime between '" + FromDate + " 00:00' and '" + ToDate + " 23:59' and Employees.EmployeeId in (" + EmployeeIds + ") " + SortBy;
            DataTable dt = SmartOfficePayroll_ReturnDataTable(sSQL);
            DataView dv = new DataView(dt);
            DataTable dtEmps = dv.ToTable(true, "EmployeeId");
            // The customer ids are distinct across all employees, so each employee is tested
            // against every customer seen. The length check below skips pairs with no visits.
            DataTable dtcustomers = dv.ToTable(true, "CustomerId");

            foreach (DataRow dr in dtEmps.Rows)
            {
                String eId = dr["EmployeeId"].ToString();

                foreach (DataRow COdr in dtcustomers.Rows)
                {
                    String custId = COdr["CustomerId"].ToString();
                    // EmployeeId and CustomerId are concatenated unquoted, so both are matched as
                    // numbers.
                    DataRow[] dr1 = dt.Select("EmployeeId=" + eId + " and CustomerId=" + custId);
                    if (dr1.Length > 0)
                    {

                        DataRow newRow = dtAnswer.NewRow();
                        newRow["EmployeeCode"] = dr1[0]["EmployeeCode"];
                        newRow["EmployeeName"] = dr1[0]["EmployeeName"];
                        newRow["Company"] = dr1[0]["CompanySName"];
                        newRow["Location"] = dr1[0]["LocationName"];
                        newRow["CustomerName"] = dr1[0]["CustomerName"];
                        int ScheduleVisitsCount = dr1.CopyToDataTable().Select("IsVisitAddByEmployee<>1").Length;
                        int AdhocVisitsCount = dr1.CopyToDataTable().Select("IsVisitAddByEmployee=1").Length;
                        newRow["ScheduleVisitCount"] = ScheduleVisitsCount;
                        newRow["AdhocVisitCount"] = AdhocVisitsCount;

                        int tCompleteCount = dr1.CopyToDataTable().Select("VisitStatus='Checkout'").Length;
                        int tPending = dr1.CopyToDataTable().Select("VisitStatus='Pending'").Length;
                        int tOngoing = dr1.CopyToDataTable().Select("VisitStatus='Ongoing'").Length;
                        newRow["TotalVisitCompleted"] = tCompleteCount;
                        newRow["TotalVisitPending"] = tPending;
                        newRow["TotalVisitOngoing"] = tOngoing;
                        dtAnswer.Rows.Add(newRow);

                    }
                }
            }

            return dtAnswer;
        }



        /// <summary>
        /// Returns four tables for the monthly PF challan of the given employees: PF-enrolled
        /// employees, their PF deduction amounts for SalaryMonth, their present days for that
        /// month, and all companies.
        /// </summary>
        public DataSet PFChallan(String EmployeeIds, String SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            PRoll_MonthManagement objPayrollMonthEngine = new PRoll_MonthManagement();
            // The cut-off for the DOR check below is the payroll month begin date, not SalaryMonth
            // itself. SalaryMonth is parsed here, so an unreadable value throws even when
            // EmployeeIds is empty.
            String PayrollMonthBeginDate = objPayrollMonthEngine.GetPayrollMonthBeginDate(Convert.ToDateTime(SalaryMonth));
            DataSet dasOutPut = new DataSet();

            // With no employee ids, the empty DataSet is returned before any connection is opened,
            // since an empty IN () list would not form valid SQL.
            if (string.IsNullOrWhiteSpace(EmployeeIds))
            {
                return dasOutPut;
            }

            try
            {
                OpenConnection();

                DataTable dtEmployees = new DataTable();
                DataTable dtActualEmpPFGross = new DataTable();
                DataTable dtPresentDays = new DataTable();
                DataTable Companies = new DataTable();

                // Keeps employees with ISPFNo set to 1, a RecordStatus of 1 and a DOR on or after
                // the payroll month begin date.
                String sSQL = "select EmployeeId,CompanyId,PFNo,Status,EmployeeCode,EmployeeName,UANNo,FatherName,HusbandName,DOR,DOJ,DateOfJoiningPF,DateOfExitPF,IsInternationalWorker,ReasonForLeaving,DOB,Gender  from Employees where EmployeeId in (" + EmployeeIds + ") and DOR>=#" + PayrollMonthBeginDate + "# and ISPFNo=1 and RecordStatus=1" + SortBy;
                SmartOfficePayroll_FillDataTable(sSQL, "", dtEmployees);

                // Deduction rows match only when SalaryMonthYear exactly equals the date parsed
                // from SalaryMonth. The aliases expose the arrear and supplementary amounts under
                // arrear names, and RefundOfAdvance is a constant 0 column.
                sSQL = "select EmployeeId,PFGrossAmount,EmployerPFGross,PF_EmployeePFAmount,PFEmployeerPensionFundAmount,PFEmployeerPFAmount, PF_EmployeeVolPFAmount ,AccNo2Amount,AccNo21Amount,AccNo22Amount,GrossSalaryChallan,EmprPFContri,EPF_EPS_DiffContri,0 as RefundOfAdvance,ArrearPFGrossAmount as ArrearEPFWage,SupplementaryEmployeePFAmount as ArrearEPFEEShare,SupplementaryEmployerPFAmount as ArrearEPFERShare,SupplementaryEmployerPensionFundPFAmount as ArrearEPSShare  from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(sSQL, "", dtActualEmpPFGross);

                sSQL = "select EmployeeId,SalaryMonthYear,SalaryPayDays,PresentDays,SalaryCalendarDays,AbsentDays  from PRoll_EmployeeActualPresentDays where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(sSQL, "", dtPresentDays);

                // Every company is loaded, not only those of the selected employees; callers look
                // up each employee's company by CompanyId.
                sSQL = "select * from companies   ";
                SmartOfficePayroll_FillDataTable(sSQL, "", Companies);

                // Callers rely on this table order: index 0 holds employees, 1 deductions, 2
                // present days and 3 companies.
                dasOutPut.Tables.Add(dtEmployees);
                dasOutPut.Tables.Add(dtActualEmpPFGross);
                dasOutPut.Tables.Add(dtPresentDays);
                dasOutPut.Tables.Add(Companies);
            }
            finally
            {
                CloseConnection();
            }
            return dasOutPut;
        }

        /// <summary>
        /// Returns the employees, their arrear amounts for the payroll month and all companies, for
        /// the supplementary PF challan.
        /// </summary>
        public DataSet PFSupplemetaryChallanReport(String EmployeeIds, String SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet dasOutPut = new DataSet();

            try
            {
                OpenConnection();

                DataTable dtEmployees = new DataTable();

                DataTable dtEmployeeArrearAmount = new DataTable();

                DataTable Companies = new DataTable();

                // Here the DOR cut-off is SalaryMonth itself and RecordStatus is not filtered, so
                // any employee with ISPFNo set to 1 is included. EmployeeIds must hold at least
                // one id, because it goes straight into IN (...).
                String sSQL = "select EmployeeId,CompanyId,PFNo,Status,EmployeeCode,EmployeeName,UANNo,FatherName,HusbandName,DOR,DOJ,DateOfJoiningPF,DateOfExitPF,ReasonForLeaving,DOB,Gender  from Employees where EmployeeId in (" + EmployeeIds + ") and DOR>=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and ISPFNo=1 " + SortBy;
                SmartOfficePayroll_FillDataTable(sSQL, "", dtEmployees);

                // Arrear rows match only when PayrollMonth exactly equals the date parsed from
                // SalaryMonth.
                sSQL = "select *  from PRoll_EmployeeArrearAmount where EmployeeId in (" + EmployeeIds + ") and PayrollMonth=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(sSQL, "", dtEmployeeArrearAmount);

                sSQL = "select * from companies   ";
                SmartOfficePayroll_FillDataTable(sSQL, "", Companies);

                // Callers rely on this table order: index 0 holds employees, 1 arrear amounts and
                // 2 companies.
                dasOutPut.Tables.Add(dtEmployees);
                dasOutPut.Tables.Add(dtEmployeeArrearAmount);
                dasOutPut.Tables.Add(Companies);

            }
            finally
            {
                CloseConnection();
            }
            return dasOutPut;
        }

    }
}
