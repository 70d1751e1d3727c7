/*
 * Employee data-access operations built as SQL strings and run through the inherited
 * SmartOfficePayroll_* helpers, with SqlText and SqlNumber formatting the values. The
 * multi-approver method looks up the employee's category and the workflow rules, then finds which
 * roles the acting manager holds. It creates the tracking row if it is absent, records the
 * decision for each matching role, and reports whether every required role has approved. The
 * salary-head methods write theoretical fixed-earning rows month by month and add one audit entry
 * per change. AddEmployee trims and validates the model, inserts it and audits it. Some methods
 * open and close the connection themselves; others call the helpers directly.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using TorroTec.Models;
using System.Data;
using System.Globalization;
using TorroTec;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
#endregion


namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns true at once when no ApprovalWorkFlow rule matches EntityName for this
        /// employee's category. Otherwise it records ManagerId's decision in every role column the
        /// manager qualifies for, and returns whether all roles the workflow requires now hold
        /// status 1. InsertQuery must create the row that FilterExpression selects in
        /// MultiApproverTableName, because every update and the final check use FilterExpression
        /// verbatim as their WHERE clause.
        /// </summary>
        public bool Approve_Decline_MultiApproverDetails(string EmployeeId, string EntityName, string MultiApproverTableName, string FilterExpression, string InsertQuery, bool IsApproved, string ManagerId, string ManagerRemarks)
        {
            // The category drives every workflow query below. Rules stored with CategoryId 0 apply
            // to all categories.
            EmployeeManagement objEmplManagement = new EmployeeManagement();
            int CatNo = objEmplManagement.GetCategoryIdByEmployeeId(EmployeeId);

            // For an employee in category 3 this tests "CategoryId in (0,3)", so both general and
            // category-specific rules count.
            string query = "select count(*) from ApprovalWorkFlow where WorkFlowType='" + SqlText(EntityName) + "' and CategoryId in (0," + CatNo.ToString() + ")";
            if (SmartOfficePayroll_ExecuteScalarInt(query, "") > 0)
            {

                // The four role flags are computed independently. A manager who is, for example,
                // both primary manager and department head gets both columns updated in one call.
                query = "select count(*) from Employees where EmployeeId=" + SqlNumber(ManagerId) + " and IsCompnayHead=1";
                bool IsCompHead = SmartOfficePayroll_ExecuteScalarBool(query, "");
                query = "select count(*) from Employees where EmployeeId=" + SqlNumber(ManagerId) + " and IsDepartmentHead=1";
                bool IsDepHead = SmartOfficePayroll_ExecuteScalarBool(query, "");
                query = "select count(*) from EmployeeReportingManagers where ReportingManagerId=" + SqlNumber(ManagerId) + " and EmployeeId=" + SqlNumber(EmployeeId) + " and ManagerLevel='Primary'";
                bool IsPriManager = SmartOfficePayroll_ExecuteScalarBool(query, "");
                query = "select count(*) from EmployeeReportingManagers where ReportingManagerId=" + SqlNumber(ManagerId) + " and EmployeeId=" + SqlNumber(EmployeeId) + " and ManagerLevel='Secondary'";
                bool IsSecManager = SmartOfficePayroll_ExecuteScalarBool(query, "");


                // The tracking row is inserted only when FilterExpression finds none, so repeated
                // decisions on the same request update one row instead of adding another.
                query = "select count(*) from " + MultiApproverTableName + " where " + FilterExpression;
                if (SmartOfficePayroll_ExecuteScalarInt(query, "") == 0)
                {
                    SmartOfficePayroll_ExecuteNonQuery(InsertQuery, "");
                }
                // A non-zero PriCount means the workflow requires primary-manager approval. It is
                // reused in the final completeness check. The single & evaluates both operands,
                // which gives the same result as && for these bools.
                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='" + SqlText(EntityName) + "' and IsPrimaryManager=1 and CategoryId in (0," + CatNo.ToString() + ")";
                int PriCount = SmartOfficePayroll_ExecuteScalarInt(query, "");
                if (PriCount > 0 & IsPriManager)
                {
                    // Status 1 records an approval and 2 a decline. The manager id, remarks and
                    // local timestamp are stored alongside it.
                    if (IsApproved)
                        query = "Update " + MultiApproverTableName + " set IsPrimaryManagerApproved=1,PrimaryManagerId=" + SqlNumber(ManagerId) + ",PrimaryManagerRemarks='" + SqlText(ManagerRemarks) + "',PrimaryManagerLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;
                    else
                        query = "Update " + MultiApproverTableName + " set IsPrimaryManagerApproved=2,PrimaryManagerId=" + SqlNumber(ManagerId) + ",PrimaryManagerRemarks='" + SqlText(ManagerRemarks) + "',PrimaryManagerLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;

                    SmartOfficePayroll_ExecuteNonQuery(query, "");


                }

                // Same pattern for the secondary manager. This column is named
                // IsSecondaryApproved, and the final check must use the same name.
                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='" + SqlText(EntityName) + "' and IsSecondaryManager=1 and CategoryId in (0," + CatNo.ToString() + ")";
                int SecCount = SmartOfficePayroll_ExecuteScalarInt(query, "");
                if (SecCount > 0 & IsSecManager)
                {
                    if (IsApproved)
                        query = "Update " + MultiApproverTableName + " set IsSecondaryApproved=1,SecondaryManagerId=" + SqlNumber(ManagerId) + ",SecondaryManagerRemarks='" + SqlText(ManagerRemarks) + "',SecondaryManagerLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;
                    else
                        query = "Update " + MultiApproverTableName + " set IsSecondaryApproved=2,SecondaryManagerId=" + SqlNumber(ManagerId) + ",SecondaryManagerRemarks='" + SqlText(ManagerRemarks) + "',SecondaryManagerLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;

                    SmartOfficePayroll_ExecuteNonQuery(query, "");


                }

                // Same pattern for the company head, gated on the IsCompnayHead lookup above.
                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='" + SqlText(EntityName) + "' and IsCompanyHead=1 and CategoryId in (0," + CatNo.ToString() + ")";
                int CHCount = SmartOfficePayroll_ExecuteScalarInt(query, "");
                if (CHCount > 0 & IsCompHead)
                {
                    if (IsApproved)
                        query = "Update " + MultiApproverTableName + " set IsCompanyHeadApproved=1,CompanyHeadId=" + SqlNumber(ManagerId) + ",CompanyHeadRemarks='" + SqlText(ManagerRemarks) + "',CompanyHeadLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;
                    else
                        query = "Update " + MultiApproverTableName + " set IsCompanyHeadApproved=2,CompanyHeadId=" + SqlNumber(ManagerId) + ",CompanyHeadRemarks='" + SqlText(ManagerRemarks) + "',CompanyHeadLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;

                    SmartOfficePayroll_ExecuteNonQuery(query, "");


                }

                // Same pattern for the department head, gated on the IsDepartmentHead lookup
                // above.
                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='" + SqlText(EntityName) + "' and IsDepartmentHead=1 and CategoryId in (0," + CatNo.ToString() + ")";
                int DHCount = SmartOfficePayroll_ExecuteScalarInt(query, "");
                if (DHCount > 0 & IsDepHead)
                {
                    if (IsApproved)
                        query = "Update " + MultiApproverTableName + " set IsDepartmentHeadApproved=1,DepartmentHeadId=" + SqlNumber(ManagerId) + ",DepartmentHeadRemarks='" + SqlText(ManagerRemarks) + "',DepartmentHeadLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;
                    else
                        query = "Update " + MultiApproverTableName + " set IsDepartmentHeadApproved=2,DepartmentHeadId=" + SqlNumber(ManagerId) + ",DepartmentHeadRemarks='" + SqlText(ManagerRemarks) + "',DepartmentHeadLastModified='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + FilterExpression;

                    SmartOfficePayroll_ExecuteNonQuery(query, "");


                }

                // A condition is added only for roles the workflow requires. Example: with primary
                // manager and department head required, the check becomes "FilterExpression and
                // IsPrimaryManagerApproved=1 and IsDepartmentHeadApproved=1". A pending (null/0)
                // or declined (2) value in either column returns false.
                query = "select count(*) from " + MultiApproverTableName + " where " + FilterExpression;
                if (PriCount > 0)
                    query += " and IsPrimaryManagerApproved=1";
                if (SecCount > 0)
                    query += " and IsSecondaryApproved=1";
                if (CHCount > 0)
                    query += " and IsCompanyHeadApproved=1";
                if (DHCount > 0)
                    query += " and IsDepartmentHeadApproved=1";
                // False also covers the case where this manager held none of the required roles
                // and the other approvers have not yet acted.
                if (SmartOfficePayroll_ExecuteScalarInt(query, "") > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                // With no matching workflow rule the request counts as approved, and no tracking
                // row is inserted.
                return true;
            }

        }

        #region Excel Import
        /// <summary>
        /// Records one import event. PayrollMonth is stored as a date only, and ModifiedDateTime to
        /// the second. The finally block closes the connection even when the insert throws.
        /// </summary>
        public void AddImportPayrollExcelLogs(DateTime PayrollMonth, DateTime ModifiedDateTime, string ExcelFormatName, string ModifiedBy)
        {
            try
            {
                OpenConnection();
                string query = "insert into PRoll_ImportExcelLogs(PayrollMonth,ModifiedDateTime,ExcelFormatName,ModifiedBy) values('" + PayrollMonth.ToString("yyyy-MM-dd") + "','" + ModifiedDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(ExcelFormatName) + "','" + SqlText(ModifiedBy) + "')";
                SmartOfficePayroll_ExecuteNonQuery(query, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Builds one row per payroll month whose PayrollMonth falls between FromMonth and ToMonth,
        /// inclusive as SQL BETWEEN is. The span is set entirely by the caller's strings. Each row
        /// holds that month's total additional earnings, additional deductions and recovered
        /// advances from the three management classes.
        /// </summary>
        public DataTable GetLastThreeMonthsDashBoard(string FromMonth, string ToMonth)
        {
            string query = "PayrollMonth between '" + SqlText(FromMonth) + "' and '" + SqlText(ToMonth) + "'";
            PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
            DataTable dt = objPRoll_MonthManagement.GetPRoll_MonthsByFilterExpression(query);

            DataTable dtEarning = new DataTable();
            dtEarning.Columns.Add("PayrollMonth", typeof(string));
            dtEarning.Columns.Add("AdditionalEarningAmount", typeof(decimal));
            dtEarning.Columns.Add("AdditionalDeductionAmount", typeof(decimal));
            dtEarning.Columns.Add("AdvanceCollectedAmount", typeof(decimal));
            AdditionalEarningManagement objAdditionalEarningManagement = new AdditionalEarningManagement();
            AdditionalDeductionManagement objAdditionalDeductionManagement = new AdditionalDeductionManagement();
            AdvanceManagement objAdvanceManagement = new AdvanceManagement();
            foreach (DataRow dr in dt.Rows)
            {
                // The month is normalised to yyyy-MM-dd. That string is the key passed to all
                // three total lookups and the value stored in the string PayrollMonth column.
                string strSalaryDate = Convert.ToDateTime(dr["PayrollMonth"]).ToString("yyyy-MM-dd");
                decimal AdditionalEarningAmount = objAdditionalEarningManagement.GetTotalAdditionalEarningByMonth(strSalaryDate);
                decimal AdditionalDeductionAmount = objAdditionalDeductionManagement.GetTotalAdditionalDeductionByMonth(strSalaryDate);
                decimal AdvanceAmount = objAdvanceManagement.GetTotalAdvanceRecoveredByMonth(strSalaryDate);
                // Rows are added in the order the month table returns them. An empty range yields
                // a table with the four columns and no rows.
                dtEarning.Rows.Add(strSalaryDate, AdditionalEarningAmount, AdditionalDeductionAmount, AdvanceAmount);
            }
            return dtEarning;
        }

        /// <summary>
        /// Loads every import log row and maps it onto ImportExcelLogs objects. The list starts
        /// empty and is replaced by the mapped result. If the fill throws, the connection is still
        /// closed and the exception propagates.
        /// </summary>
        public List<ImportExcelLogs> GetImportExcelLogs()
        {
            DataTable dt = new DataTable();
            List<ImportExcelLogs> _list = new List<ImportExcelLogs>();
            try
            {
                OpenConnection();
                string strSQLQuery = "SELECT * FROM  PRoll_ImportExcelLogs";
                SmartOfficePayroll_FillDataTable(strSQLQuery, "", dt, "");
                _list = CommonFunction.ConvertDataTable<ImportExcelLogs>(dt);
            }
            finally
            {
                CloseConnection();
            }

            return _list;
        }


        #endregion

        #region AmountUpdate
        /// <summary>
        /// For each comma-separated employee id, computes a new amount for SalaryHeadId from that
        /// employee's latest stored row. It then writes that amount into every month from
        /// EffectiveFrom to EffectiveTo, updating an existing row or inserting a new one, and adds
        /// one audit entry per month.
        /// </summary>
        public void EmployeeIncrmentLumpSumUpdate(string EmployeeIds, string SalaryHeadId, int ByAmount, Double ByPercentage, DateTime EffectiveFrom, DateTime EffectiveTo)
        {
            OpenConnection();

            float Amount = 0;

            foreach (string EmployeeId in EmployeeIds.Split(','))
            {
                // Blank ids, such as from a trailing comma in "12,15,", are skipped.
                if (!String.IsNullOrWhiteSpace(EmployeeId))
                {
                    DateTime MonthDate = EffectiveFrom;

                    // ByAmount is checked first, so ByPercentage is used only when ByAmount is not
                    // positive.
                    if (ByAmount > 0)
                    {

                        // Rows are ordered newest month first so the scalar read picks up the
                        // latest amount. Example: a latest amount of 10000 with ByAmount 500 gives
                        // 10500.
                        string query = "select SalaryHeadAmount+ " + ByAmount + " from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId= '" + SqlText(EmployeeId) + "' and SalaryHeadId='" + SqlText(SalaryHeadId) + "' order by SalaryMonthYear desc";
                        // The value passes through ExecuteScalarInt, so any fractional part is
                        // lost before it reaches the float.
                        Amount = SmartOfficePayroll_ExecuteScalarInt(query, "");
                    }
                    else if (ByPercentage > 0)
                    {
                        // Percentage variant: 10000 at 7.5 gives 10000 + 750 = 10750.
                        string query = "select (SalaryHeadAmount+(SalaryHeadAmount* " + ByPercentage + "/100)) from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId= '" + SqlText(EmployeeId) + "' and SalaryHeadId='" + SqlText(SalaryHeadId) + "' order by SalaryMonthYear desc  ";
                        Amount = SmartOfficePayroll_ExecuteScalarInt(query, "");

                    }


                    // Inclusive month loop. AddMonths keeps EffectiveFrom's day where it can, so a
                    // start on the 31st becomes the last day of a shorter month, and later months
                    // keep that smaller day. Rows are matched by exact date, so EffectiveFrom must
                    // share the stored rows' day of month or new rows get inserted.
                    while (MonthDate <= EffectiveTo)
                    {

                        // Checks whether a row exists for this exact employee, head and month
                        // before choosing update or insert.
                        string query = "select 1 from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails  where EmployeeId= '" + SqlText(EmployeeId) + "' and SalaryHeadId='" + SqlText(SalaryHeadId) + "'  and SalaryMonthYear=#" + MonthDate.ToString("yyyy-MM-dd") + "#";

                        if (SmartOfficePayroll_ExecuteScalarInt(query, "") > 0)
                        {
                            // Overwrites the month's amount with the newly computed Amount rather
                            // than adding to it, so running the same increment twice does not
                            // compound it within the range.
                            query = "update PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails set SalaryHeadAmount=" + Amount + " where EmployeeId= '" + SqlText(EmployeeId) + "' and SalaryHeadId='" + SqlText(SalaryHeadId) + "'  and SalaryMonthYear=#" + MonthDate.ToString("yyyy-MM-dd") + "#";
                            SmartOfficePayroll_ExecuteNonQuery(query, "");

                        }
                        else
                        {
                            // The insert path converts Amount to int and writes SalaryHeadId as a
                            // number, while the update path compares SalaryHeadId as quoted text.
                            query = "insert into PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails(EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount) Values ('" + SqlText(EmployeeId) + "', '" + MonthDate.ToString("yyyy-MM-dd") + "' ," + SqlNumber(SalaryHeadId) + "," + Convert.ToInt32(Amount) + ") ";
                            SmartOfficePayroll_ExecuteNonQuery(query, "");

                        }
                        // The head name is looked up only for the audit text. The entry records
                        // the amount, month and head name against the employee.
                        SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                        var SalaryHead = objSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(SalaryHeadId));
                        string Change = string.Format("SalaryHeadAmount - {0} and SalaryMonthYear {1} and SalaryHeadName {2} from EmployeeIncrment Screen", Amount, MonthDate.ToString("yyyy-MM-dd"), SalaryHead);
                        objAuditLogManagement.AddAuditLogEntryWithEmployee((EmployeeId), Change);
                        MonthDate = MonthDate.AddMonths(1);
                    }
                }
            }

            // Closes the connection opened at the start, after all employees and months have been
            // written.
            CloseConnection();

        }
        /// <summary>
        /// For each employee, month and salary head combination, keeps only the row with the
        /// highest EmployeeFixedEarningSalaryRateDetailsId and deletes the rest. Example: ids 5 and
        /// 9 sharing one key leave only row 9. Combinations with a single row are untouched.
        /// </summary>
        public void DeleteDuplicateTheoriticalRows()
        {
            string query = "DELETE FROM PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails WHERE EmployeeFixedEarningSalaryRateDetailsId NOT IN (SELECT MAX(EmployeeFixedEarningSalaryRateDetailsId) FROM PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails GROUP BY EmployeeId,SalaryMonthYear,SalaryHeadId)";
            SmartOfficePayroll_ExecuteNonQuery(query, "");
        }
        #endregion

        /// <summary>
        /// Joins reporting-manager links to Employees and returns a manager's name only when that
        /// manager's Status is 'Working'. When several managers match, only the single scalar value
        /// is returned.
        /// </summary>
        public string GetReportingManager(string EmployeeId)
        {
            string sql = "select EmployeeName from employeereportingmanagers inner join employees on employeereportingmanagers.ReportingManagerId=employees.EmployeeId where employeereportingmanagers.employeeid=" + SqlNumber(EmployeeId) + " and employees.Status='Working'";
            return SmartOfficePayroll_ExecuteScalarString(sql, "");
        }

        /// <summary>
        /// Reads the employee's ApplicableFinancialYearSetting as an int through the scalar helper.
        /// </summary>
        public int GetApplicableFinancialYearSettingByEmployeeId(object EmployeeId)
        {
            string query = "select top 1 ApplicableFinancialYearSetting from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return SmartOfficePayroll_ExecuteScalarInt(query, "");
        }

        /// <summary>
        /// Reads the IsZeroITDeduction flag as a bool for the given employee.
        /// </summary>
        public bool IsZeroITDeduction(object EmployeeId)
        {
            string query = "select top 1 IsZeroITDeduction from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return SmartOfficePayroll_ExecuteScalarBool(query, "");
        }
        /// <summary>
        /// Reads the IsZeroSection10Exemption flag as a bool for the given employee.
        /// </summary>
        public bool IsZeroSection10Exemption(object EmployeeId)
        {
            string query = "select top 1 IsZeroSection10Exemption from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return SmartOfficePayroll_ExecuteScalarBool(query, "");
        }

        /// <summary>
        /// Reads the IsZeroHRA flag as a bool for the given employee.
        /// </summary>
        public bool GetEmployee_IsZeroHRA(object EmployeeId)
        {
            string query = "select top 1 IsZeroHRA from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return SmartOfficePayroll_ExecuteScalarBool(query, "");
        }

        /// <summary>
        /// Returns encashable leave balances for the leave year that contains the employee's
        /// resignation date (DOR).
        /// </summary>
        public DataTable GetEmployeeFinalClosingBalance(string EmployeeId)
        {
            string query = "Select DOR From Employees where EmployeeId=" + SqlNumber(EmployeeId);
            DateTime ResignationDate=SmartOfficePayroll_ExecuteScalarDateTime(query, "");


            // The leave year is named by the calendar year in which it starts. Example: with the
            // attendance year starting in April, a February resignation (2 < 4) uses the previous
            // calendar year. An April or later resignation keeps its own year.
            string Year = ResignationDate.Year.ToString();
            DateTime AttendanceStartDateYear = Convert.ToDateTime(new SettingsDAL().GetSettingsScaler("MasterSettings", "AttendanceYearStartOn", ""));
            // A January start means leave years match calendar years, so no adjustment is needed.
            if (AttendanceStartDateYear.Month != 1)
            {
                if (AttendanceStartDateYear.Month > ResignationDate.Month)
                {
                    Year = (Convert.ToInt32(Year) - 1).ToString();
                }
            }
            // Only leave types flagged IsLeaveEncashment are included. Each row carries the
            // balance with the type's id, code and name.
            query = "SELECT EmployeesLeavesBalance.LeaveBalance, LeaveTypes.LeaveTypeCode, LeaveTypes.LeaveTypeName, EmployeesLeavesBalance.LeaveTypeId FROM EmployeesLeavesBalance INNER JOIN LeaveTypes ON EmployeesLeavesBalance.LeaveTypeId = LeaveTypes.LeaveTypeId  where EmployeesLeavesBalance.employeeid=" + SqlNumber(EmployeeId) + " and  IsLeaveEncashment=1  and leaveyear=" + Year;
            return SmartOfficePayroll_FillDataTable(query, "");
        }

        /// <summary>
        /// Sets fixed amounts for several salary heads in one month for each listed employee,
        /// pairing Amounts and SalaryHeadIds by position. Example: heads "1,2,3" with amounts
        /// "500,600" update only heads 1 and 2. Only existing rows are updated, and none are
        /// inserted. Afterwards each employee's salary heads are re-allotted for that month.
        /// </summary>
        public void UpdateSalaryHeadLumpSum(string EmployeeIds, string ScreenName, string SalaryHeadIds, string SalaryMonthYear, string Amounts)
        {
            OpenConnection();
            foreach (string EmployeeId in EmployeeIds.Split(','))
            {
                // Both lists are re-split for every employee and always give the same arrays, so
                // every employee receives the same head/amount pairs.
                string[] amountList = Amounts.Split(',');
                string[] salaryHeadList = SalaryHeadIds.Split(',');
                for (int i = 0; i < amountList.Length && i < salaryHeadList.Length; i++)
                {
                    string amount = amountList[i];
                    string SalaryHeadId = salaryHeadList[i];
                        // An empty entry skips only its own pair. Example: amounts "500,,700"
                        // leave the second head unchanged.
                        if (!String.IsNullOrWhiteSpace(EmployeeId) && !String.IsNullOrWhiteSpace(amount) && !String.IsNullOrWhiteSpace(SalaryHeadId))
                        {
                            // SalaryMonthYear is parsed with Convert.ToDateTime and matched as an
                            // exact yyyy-MM-dd date, so it must name the stored row's day.
                            string query = "update PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails  set SalaryHeadAmount= " + SqlNumber(amount) + " where EmployeeId= '" + SqlText(EmployeeId) + "' and SalaryHeadId='" + SqlText(SalaryHeadId) + "'  and SalaryMonthYear=#" + System.Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                            SmartOfficePayroll_ExecuteNonQuery(query, "");
                            SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                            var SalaryHead = objSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(SalaryHeadId));
                            // One audit entry is written per employee and head, with the raw
                            // amount and month strings.
                            string Change = "SalaryHeadAmount - " + amount + " and SalaryMonthYear " + SalaryMonthYear + " and SalaryHeadName " + SalaryHead + " from UpdateSalaryHeadLumpSum Screen";
                            objAuditLogManagement.AddAuditLogEntryWithEmployee((EmployeeId), Change);
                        }
                }
            }
            // The allotment pass runs after this method's connection has been closed. It makes one
            // call per non-blank employee id, with SalaryMonthYear as both the start and end
            // month.
            CloseConnection();
            foreach (string EmployeeId in EmployeeIds.Split(','))
            {
                if (!String.IsNullOrWhiteSpace(EmployeeId))
                {
                    // The id is converted with Convert.ToInt32 here, so a non-numeric id throws in
                    // this pass even though the update loop treated it as text.
                    AllotAmountToSalaryHeadsByEmployeeId(Convert.ToInt32(EmployeeId), Convert.ToDateTime(SalaryMonthYear), Convert.ToDateTime(SalaryMonthYear), ScreenName, 0, 0, false, true, false);
                }
            }
        }

        /// <summary>
        /// Inserts one Employees row from the model after trimming identifier fields, defaulting
        /// LWD and running validateEmployee. It writes an audit entry for the new employee and
        /// returns an empty string when it completes; failures surface as exceptions.
        /// </summary>
        public string AddEmployee(Models.Employee objEmployee)
        {
            // Trimming keeps stray spaces out of stored identifiers and phone numbers. Null fields
            // stay null, and SqlText later writes them as empty strings.
            if (objEmployee.PANNo != null)
                objEmployee.PANNo = objEmployee.PANNo.Trim();
            if (objEmployee.PFNo != null)
                objEmployee.PFNo = objEmployee.PFNo.Trim();
            if (objEmployee.ESINo != null)
                objEmployee.ESINo = objEmployee.ESINo.Trim();
            if (objEmployee.AadharCardNo != null)
                objEmployee.AadharCardNo = objEmployee.AadharCardNo.Trim();
            if (objEmployee.UANNo != null)
                objEmployee.UANNo = objEmployee.UANNo.Trim();
            if (objEmployee.UIDNo != null)
                objEmployee.UIDNo = objEmployee.UIDNo.Trim();
            if (objEmployee.OfficialMobile != null)
                objEmployee.OfficialMobile = objEmployee.OfficialMobile.Trim();
            if (objEmployee.OfficialPhone != null)
                objEmployee.OfficialPhone = objEmployee.OfficialPhone.Trim();
            if (objEmployee.ContactNo != null)
                objEmployee.ContactNo = objEmployee.ContactNo.Trim();
            // A missing last working day becomes a far-future date so the model carries a value.
            if (objEmployee.LWD == null)
                objEmployee.LWD = Convert.ToDateTime("3000-01-01");

            // validateEmployee runs before the insert is built, so if it throws, no row is
            // written.
            OpenConnection();
            validateEmployee(objEmployee);
            // The column list and the values list must stay in the same order. A new column needs
            // its value added at the matching position. Text goes through SqlText and dates are
            // written as yyyy-MM-dd. IsConfirm, IsDoNotGeneratePayslip and IsIncludeInForm24Q are
            // written as 0 or 1 via Convert.ToInt16.
            string EmployeeSQLQuery = "INSERT INTO Employees (EmployeeName, EmployeeCode, StringCode, NumericCode, Gender, CompanyId, DepartmentId, Designation, CategoryId, MultiShiftGroupId, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployeeRFIDNumber, EmployementType, Status, EmployeeDevicePassword, EmployeeDeviceGroup, FatherName, MotherName, ResidentialAddress, PermanentAddress, ContactNo, Email, DOB, PlaceOfBirth, Nomenee1, Nomenee2, Remarks, RecordStatus, Location,BLOODGROUP, WorkPlace, ExtensionNo, LoginName, LoginPassword, Grade, Team, IsRecieveNotification, HolidayGroup, ShiftGroupId, LastModifiedBy, ShiftRotationMasterId, ReportTo, ShiftType, OfficialPhone, OfficialMobile,PersonaleMailID, UIDNo, PANNo, VoterIdNo, BankAccountNumber, ModeOfPayment, SalaryCalculateFrom, ISESINo, ESINo, ESIDispensary, ISPFNo, PFNo, PFNoDeptFile, IsRestrictPFcontri, IsZeroPension, IsZeroPT,IsTDSNotApplicable, WardCircle,SalaryStructureId,IsMetro,IsEmployerPFRestrict,IsInternationalWorker,IsContractEmployee,ISGratuity,ResignationCode,ReasonForLeaving,FinalSettlementSalaryHoldFrom,NoticePeriodDays,ShortFallInNotice,ExitInterviewRemarks,ExitRemarks,SpouseName,ExitInterviewDate,ResignationSubmittedOn,TentativeLeavingDate,DateOfJoiningPF,DateOfExitPF,FinancialInstitutionId,DrivingLicenseNo,AadharCardNo,RationCardNo,PassportNo,UANNo , AccountHolder , IFSCCode,ModeOfSalaryCalculation,IsExcludePayroll,IsOldEmployee,BasicRateDaily,IsOverridePFSetting,DailyWage1,DailyWage2,DailyWage3,DailyWage4,DailyWage5,DailyWage6,NameAsPerAadhar,IsZeroHRA,ApplicableFinancialYearSetting,IsZeroPTDeduction,IsZeroITDeduction,IsZeroSection10Exemption,ExpensePolicyId,AdvancePolicyId,IsConfirm,IsDoNotGeneratePayslip,IsIncludeInForm24Q)" +
                                        "values ('" + SqlText(objEmployee.EmployeeName) + "','" + SqlText(objEmployee.EmployeeCode) + "','" + SqlText(objEmployee.StringCode)
                                                + "'," + objEmployee.NumericCode.ToString() + ",'" + SqlText(objEmployee.Gender)
                                                + "'," + objEmployee.CompanyId.ToString() + "," + objEmployee.DepartmentId.ToString() + ",'" + SqlText(objEmployee.Designation)
                                                + "'," + objEmployee.CategoryId.ToString() + "," + objEmployee.MultiShiftGroupId.ToString() + ",'" + objEmployee.DOJ.ToString("yyyy-MM-dd")
                                                + "','" + objEmployee.DOR.ToString("yyyy-MM-dd") + "','" + objEmployee.DOC.ToString("yyyy-MM-dd") + "','" + SqlText(objEmployee.EmployeeCodeInDevice)
                                                + "','" + SqlText(objEmployee.EmployeeRFIDNumber) + "','" + SqlText(objEmployee.EmployementType) + "','" + SqlText(objEmployee.Status)
                                                + "','" + SqlText(objEmployee.EmployeeDevicePassword) + "','" + SqlText(objEmployee.EmployeeDeviceGroup) + "','" + SqlText(objEmployee.FatherName)
                                                + "','" + SqlText(objEmployee.MotherName) + "','" + SqlText(objEmployee.ResidentialAddress) + "','" + SqlText(objEmployee.PermanentAddress)
                                                + "','" + SqlText(objEmployee.ContactNo) + "','" + SqlText(objEmployee.Email) + "','" + objEmployee.DOB.ToString("yyyy-MM-dd")
                                                + "','" + SqlText(objEmployee.PlaceOfBirth) + "','" + SqlText(objEmployee.Nomenee1) + "','" + SqlText(objEmployee.Nomenee2)
                                                + "','" + SqlText(objEmployee.Remarks) + "'," + objEmployee.RecordStatus.ToString() + ",'" + SqlText(objEmployee.Location.ToString())
                                                + "','" + SqlText(objEmployee.BLOODGROUP) + "','" + SqlText(objEmployee.WorkPlace) + "','" + SqlText(objEmployee.ExtensionNo) + "','" + SqlText(objEmployee.LoginName)
                                                + "','" + SqlText(objEmployee.LoginPassword) + "','" + SqlText(objEmployee.Grade) + "','" + SqlText(objEmployee.Team)
                                                + "'," + objEmployee.IsRecieveNotification.ToString() + "," + objEmployee.HolidayGroup.ToString() + "," + objEmployee.ShiftGroupId.ToString() + ",'" + SqlText(objEmployee.LastModifiedBy)
                                                + "'," + objEmployee.ShiftRotationMasterId.ToString() + ",'" + SqlText(objEmployee.ReportTo) + "'"
                                                + ",'" + SqlText(objEmployee.ShiftType) + "','" + SqlText(objEmployee.OfficialPhone) + "','" + SqlText(objEmployee.OfficialMobile)
                                                + "','" + SqlText(objEmployee.PersonaleMailID) + "','" + SqlText(objEmployee.UIDNo) + "','" + SqlText(objEmployee.PANNo) + "'"
                                                + ",'" + SqlText(objEmployee.VoterIdNo) + "','" + SqlText(objEmployee.BankAccountNumber) + "','" + SqlText(objEmployee.ModeOfPayment) + "'"
                                                + ",'" + Convert.ToDateTime(objEmployee.SalaryCalculateFrom).ToString("yyyy-MM-dd") + "'," + objEmployee.ISESINo.ToString() + ",'" + SqlText(objEmployee.ESINo) + "'"
                                                + ",'" + SqlText(objEmployee.ESIDispensary) + "'," + objEmployee.ISPFNo.ToString() + ",'" + SqlText(objEmployee.PFNo) + "'"
                                                + ",'" + SqlText(objEmployee.PFNoDeptFile) + "'," + objEmployee.IsRestrictPFcontri.ToString() + "," + objEmployee.IsZeroPension.ToString() + "," + objEmployee.IsZeroPT.ToString() + "," + objEmployee.IsTDSNotApplicable.ToString()
                                                + ",'" + SqlText(objEmployee.WardCircle) + "'," + objEmployee.SalaryStructureId.ToString() + "," + objEmployee.IsMetro.ToString()
                                                + "," + objEmployee.IsEmployerPFRestrict.ToString() + ","
                                                + objEmployee.IsInternationalWorker.ToString() + "," + objEmployee.IsContractEmployee.ToString()
                                                + "," + objEmployee.ISGratuity.ToString() + ",'" + SqlText(objEmployee.ResignationCode) + "','" + SqlText(objEmployee.ReasonForLeaving)
                                                + "','" + Convert.ToDateTime(objEmployee.FinalSettlementSalaryHoldFrom).ToString("yyyy-MM-dd") + "','" + objEmployee.NoticePeriodDays.ToString() + "'," + objEmployee.ShortFallInNotice.ToString() + ",'" + SqlText(objEmployee.ExitInterviewRemarks) + "','"
                                                + SqlText(objEmployee.ExitRemarks) + "','" + SqlText(objEmployee.SpouseName) + "','" + Convert.ToDateTime(objEmployee.ExitInterviewDate).ToString("yyyy-MM-dd") + "','"
                                                + Convert.ToDateTime(objEmployee.ResignationSubmittedOn).ToString("yyyy-MM-dd") + "','" + Convert.ToDateTime(objEmployee.TentativeLeavingDate).ToString("yyyy-MM-dd") + "','"
                                                + Convert.ToDateTime(objEmployee.DateOfJoiningPF).ToString("yyyy-MM-dd") + "','" + Convert.ToDateTime(objEmployee.DateOfExitPF).ToString("yyyy-MM-dd") + "'," + objEmployee.FinancialInstitutionId.ToString() + ",'"
                                                + SqlText(objEmployee.DrivingLicenseNo) + "','" + SqlText(objEmployee.AadharCardNo) + "','" + SqlText(objEmployee.RationCardNo) + "','"
                                                + SqlText(objEmployee.PassportNo) + "','" + SqlText(objEmployee.UANNo) + "' , '" + SqlText(objEmployee.AccountHolder) + "' , '" + SqlText(objEmployee.IFSCCode)
                                                + "','" + SqlText(objEmployee.ModeOfSalaryCalculation) + "','" + objEmployee.IsExcludePayroll.ToString()
                                                + "','" + objEmployee.IsOldEmployee.ToString() + "','" + objEmployee.BasicRateDaily.ToString() + "'," + objEmployee.IsOverridePFSetting.ToString()
                                                + "," + objEmployee.DailyWage1.ToString() + "," + objEmployee.DailyWage2.ToString() + "," + objEmployee.DailyWage3.ToString()
                                                + "," + objEmployee.DailyWage4.ToString() + "," + objEmployee.DailyWage5.ToString() + "," + objEmployee.DailyWage6.ToString()
                                                + ",'" + SqlText(objEmployee.NameAsPerAadhar) + "'," + objEmployee.IsZeroHRA.ToString() + "," + objEmployee.ApplicableFinancialYearSetting.ToString()
                                                + "," + objEmployee.IsZeroPTDeduction.ToString() + "," + objEmployee.IsZeroITDeduction.ToString() + "," + objEmployee.IsZeroSection10Exemption.ToString()
                                                + "," + objEmployee.ExpensePolicyId.ToString() + "," + objEmployee.AdvancePolicyId.ToString()
                                                + "," + Convert.ToInt16(objEmployee.IsConfirm).ToString()
                                                + "," + Convert.ToInt16(objEmployee.IsDoNotGeneratePayslip).ToString()
                                                + "," + Convert.ToInt16(objEmployee.IsIncludeInForm24Q).ToString()
                                                + ")";

            SmartOfficePayroll_ExecuteNonQuery(EmployeeSQLQuery, "");
            
            // The audit entry is made from the inserted model with no previous state.
            objAuditLogManagement.AddAuditLogEntry(objEmployee, null, "", "", "", 0);
            CloseConnection();
            return "";
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal. Null becomes an empty string, and each
        /// single quote is doubled: it's becomes it''s.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Parses any value as a decimal under the invariant culture and writes it back with a dot
        /// decimal separator. "12.50" stays "12.50", and null becomes "0" because
        /// Convert.ToDecimal(null) returns zero. Non-numeric text throws FormatException.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }

}
