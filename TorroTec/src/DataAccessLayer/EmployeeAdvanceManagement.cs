/*
 * Keeps employee salary advances and the monthly recovery rows scheduled for them in a payroll
 * database, using query helpers inherited from DatabaseGlobal. AddEmployeeAdvance checks month
 * locks, duplicates and the employee's advance policy through ValidateEmployeeAdvancePolicy, then
 * inserts one header row per employee id. For approved advances that are to be recovered,
 * InsertMonthlyPremium computes the installment and writes one PRoll_EmployeeAdvancePaymentDetails
 * row per month through PRoll_EmployeeAdvancePaymentDetailsInsert. UpdateEmployeeAdvance can send
 * a non-admin change through a multi-approver step, then rebuilds a changed advance by deleting
 * its rows and calling AddEmployeeAdvance again. The remaining methods edit, prepay, close or
 * delete recovery rows, read advances into models or DataTables, and many of them add an audit log
 * entry naming the advance.
 */
using System; using System.Collections.Generic; using System.Diagnostics; using System.Linq; using System.Media; using System.Web; using Microsoft.CSharp;
using System.Data; using System.Data.SqlClient; using System.Data.OleDb;
using TorroTec.Models;
using pelteLin_Library.Data_Access_Layler;
namespace TorroTec.DataAccessLayer
{
    /// <summary>
    ///  This file performs Employee Advance Management operations.
    /// This file performs CRUD Operations Management.
    /// Create,read,update and delete operations performs in this file.
    /// </summary>
    public class EmployeeAdvanceManagement : DatabaseGlobal
    {


        #region Common Methods

        /// <summary>
        /// Shared audit logger. The add, edit, prepay, close and delete methods use it to record a
        /// text description against the employee id after their database writes.
        /// </summary>
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();

        /// <summary>
        /// Applies the policy rules in a fixed order and returns the message of the first rule that
        /// fails, or an empty string when all pass; callers treat any non-blank result as a
        /// refusal. Each history query leaves out objEmployeeAdvance.EmployeeAdvanceId, so an
        /// advance being edited is not counted against itself.
        /// </summary>
        public string ValidateEmployeeAdvancePolicy( EmployeeAdvance objEmployeeAdvance, Employee objEmployee)
        {
            AdvancePolicyManagement objAdvancePolicyManagement = new AdvancePolicyManagement();
            // Callers only reach this method when the employee's AdvancePolicyId is above zero, so
            // a policy id is always supplied here.
            var objAdvancePolicy = objAdvancePolicyManagement.GetGetAdvancePolicyDetails(objEmployee.AdvancePolicyId);
            // Another advance of this employee that still has IsApproved=0 blocks the request, so
            // only one application can be pending at a time.
            string cmdCheck = string.Format("select  1 from PRoll_EmployeeAdvance where EmployeeId={0} and IsApproved=0 and EmployeeAdvanceId<>{1}", objEmployee.EmployeeId, objEmployeeAdvance.EmployeeAdvanceId);
            if (SmartOfficePayroll_ExecuteScalarBool(cmdCheck))
            {
                return "one of your existing salary advances is currently in Applied status. So You are Not unable to process a new salary advance request at this time";
            }
            // Months of service from date of joining to today; both dates go to
            // CommonFunction.DateDiff as yyyy-MM-dd strings.
            var monthdiff = CommonFunction.DateDiff(DateInterval.Month, objEmployee.DOJ.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
            // A CompletedMonth of 0 turns this rule off. Example: a policy of 6 months and 4
            // months of service returns the refusal.
            if (objAdvancePolicy.CompletedMonth > 0 && objAdvancePolicy.CompletedMonth > monthdiff)
            {
                return $"{objEmployee.EmployeeName}({objEmployee.EmployeeCode}) you are not eligible at this time. The current policy requires a minimum number of {objAdvancePolicy.CompletedMonth} completed months to qualify for an advance" ;
            }

            // The gross-salary multiple rule only runs when the policy sets a multiplier above
            // zero.
            if (objAdvancePolicy.MaxAdvanceNTimeGross > 0)
            {
                // Takes the employee's most recent gross salary, ordered by EffectiveFrom.
                cmdCheck = string.Format("select top 1 GrossSalary from EmployeesGrossCTC where  employeeid = {0} order by EffectiveFrom desc", objEmployee.EmployeeId);
                // Convert.ToInt32 rounds the decimal gross to the nearest whole number before
                // multiplying. Example: a gross of 25000.75 becomes 25001; with a multiplier of 2
                // the limit is 50002, so a principal of 60000 is refused.
                var grossAmount = Convert.ToInt32(SmartOfficePayroll_ExecuteScalarDecimal(cmdCheck))* objAdvancePolicy.MaxAdvanceNTimeGross;
                if (objEmployeeAdvance.PrincipalAmount > grossAmount)
                {
                    return $"{objEmployee.EmployeeName}({objEmployee.EmployeeCode}) The principal amount of your request, which stands at {objEmployeeAdvance.PrincipalAmount}, exceeds the maximum allowable limit based on your gross salary, which is {grossAmount}";
                }
            }
            // When the policy forbids a second running advance, any recovery row of this employee
            // with IsRecovered 0 or null blocks the request. This includes rows of other advances
            // and rows not linked to any advance.
            if (!Convert.ToBoolean(objAdvancePolicy.IsAllowAdvanceIfRunningAdvance))
            {
                cmdCheck = string.Format("select 1 from PRoll_EmployeeAdvancePaymentDetails " +
                    " where  employeeid={0} " +
                    " and (IsRecovered=0 or IsRecovered is null) and (EmployeeAdvanceId<>{1} or EmployeeAdvanceId is null)", objEmployee.EmployeeId, objEmployeeAdvance.EmployeeAdvanceId);
                if (SmartOfficePayroll_ExecuteScalarBool(cmdCheck))
                {
                    return objEmployee.EmployeeName + "(" + objEmployee.EmployeeCode + ") it cannot be processed at this time. According to our advance policy, additional advances are not permitted while a current advance is still outstanding.";
                }
            }
            if (objAdvancePolicy.MaxEligibleAdvanceAmount > 0)
            {
                // The yearly cap works on the calendar year of AppliedOn, from January 1 to
                // December 31 of that year.
                var appliedDate = Convert.ToDateTime(objEmployeeAdvance.AppliedOn);
                var StartDateOfYear = appliedDate.Year.ToString() + "-01-01";
                var EndDateOfYear = appliedDate.Year.ToString() + "-12-31";
                // Sums the scheduled AmountToRecover of the employee's other advances for months
                // in that year. Because installments are summed, any interest inside them counts
                // toward the cap as well.
                cmdCheck = string.Format("select  sum(AmountToRecover)  from PRoll_EmployeeAdvancePaymentDetails where EmployeeId={0} and RecoverMontYear between '{1}' and '{2}' and (EmployeeAdvanceId<>{3} or EmployeeAdvanceId is null)", objEmployee.EmployeeId, StartDateOfYear, EndDateOfYear, objEmployeeAdvance.EmployeeAdvanceId);
                // Example: with a cap of 100000, 70000 already scheduled in the year and a new
                // principal of 40000, the total is 110000 and the request is refused. An empty sum
                // is handled by the scalar helper.
                if ((SmartOfficePayroll_ExecuteScalarDecimal(cmdCheck) + objEmployeeAdvance.PrincipalAmount) > objAdvancePolicy.MaxEligibleAdvanceAmount)
                {
                    return $"{objEmployee.EmployeeName}({objEmployee.EmployeeCode}) your advance request cannot be applied, as it exceeds the allowable limit of {objAdvancePolicy.MaxEligibleAdvanceAmount}";
                }
            }
            // The installment count is compared directly with the policy maximum. Example: a
            // maximum of 12 and a request for 18 returns this message.
            if (objEmployeeAdvance.NoOfInstallement > objAdvancePolicy.MaxNoOfInstallmentForAdvance)
            {
                return $"{objEmployee.EmployeeName}({objEmployee.EmployeeCode}) according to our advance policy, you are eligible to apply for a maximum of {objAdvancePolicy.MaxNoOfInstallmentForAdvance} installments";
                
            }
            // An empty string means every rule passed; callers test it with IsNullOrWhiteSpace.
            return "";
        }
        #endregion
        #region Insert, Update, Delete, FIll Methods

        
        /// <summary>
        /// Creates the advance for every id in the comma-separated EmployeeIds and returns a status
        /// text instead of throwing for business refusals. The first refusal ends the whole call,
        /// and employees handled earlier in the loop keep their inserted rows.
        /// UpdateEmployeeAdvance compares the returned text with the success string literally.
        /// </summary>
        public string AddEmployeeAdvance(EmployeeAdvance objEmployeeAdvance)
        {
            try
            {
                var objEmployeeManagement = new EmployeeManagement();
                OpenConnection();
                // On an MS Access database the calculation mode is replaced by "1".
                // InsertMonthlyPremium only treats "Fixed Interest" specially, so interest-bearing
                // advances stored this way go down the reducing-balance path.
                if (DatabaseGlobal.DatabaseType == "MS Access")
                {
                    objEmployeeAdvance.InretestCalculationModes = "1";
                }
                var RecoverFrom = objEmployeeAdvance.RecoverFrom;
                var objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                // The payroll lock is checked once, against the recovery start month, for the
                // whole batch of employees.
                if (objAssignSalaryHeadsManagement.udf_IsAnyMonthIsLocked(RecoverFrom))
                {
                    return "payroll has been locked for this Month.";
                }

                // New advances are limited to 200 installments, and this limit is checked before
                // any row is written.
                if (objEmployeeAdvance.NoOfInstallement >200)
                {
                    return "NoOfInstallement is more than 200";
                }

                // Blank entries, such as the one left by the trailing comma that
                // UpdateEmployeeAdvance appends, are skipped. A non-numeric entry makes
                // Convert.ToInt32 throw.
                foreach (var EmployeeId in objEmployeeAdvance.EmployeeIds.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(EmployeeId))
                    {
                        var objEmployee = objEmployeeManagement.GetEmployeeDetails(Convert.ToInt32(EmployeeId));
                        // A duplicate is the same employee, advance type, principal, issue date
                        // and recovery start. Dates are written between # marks, the Access SQL
                        // date-literal form.
                        string cmdCheck = $"Select count(*) from PRoll_EmployeeAdvance where EmployeeId={Convert.ToInt32(EmployeeId)} and AdvanceId={objEmployeeAdvance.AdvanceId} and PrincipalAmount={objEmployeeAdvance.PrincipalAmount} " +
                          $"and IssueDate=#{objEmployeeAdvance.IssueDate.ToString("yyyy-MM-dd")}# and RecoverFrom=#{objEmployeeAdvance.RecoverFrom.ToString("yyyy-MM-dd")}#";
                    if (SmartOfficePayroll_ExecuteScalarInt(cmdCheck) > 0)
                    {
                        return "Advance is already exists.";
                    }
                        // The policy is only applied to employees who have one assigned.
                        if (objEmployee.AdvancePolicyId > 0)
                        {
                            var objValidateEmployeeAdvancePolicy = ValidateEmployeeAdvancePolicy(objEmployeeAdvance, objEmployee);
                            if (!string.IsNullOrWhiteSpace(objValidateEmployeeAdvancePolicy))
                            {
                                return objValidateEmployeeAdvancePolicy;
                            }
                        }
                        string cmd;
                        // Builds the header insert. Text values have their single quotes doubled,
                        // dates are #-delimited, and the modified, approved and applied stamps
                        // carry the time of day.
                        cmd = " INSERT INTO PRoll_EmployeeAdvance (EmployeeId, AdvanceId, IssueDate, PrincipalAmount, RateOfInterest, RecoverFrom, IsNoToRecover, LumpSum, "+
                     "NoOfInstallement, Remarks , InretestCalculationModes,LastModifiedOn,LastModifiedBy,Isapproved,ApprovedOn,ApprovalStatus,ApprovedBy,AppliedOn,AccountNumber) "+
                     "values(" + Convert.ToInt32(EmployeeId).ToString() + "," + objEmployeeAdvance.AdvanceId.ToString() + ",#" + objEmployeeAdvance.IssueDate.ToString("yyyy-MM-dd") + "#," + objEmployeeAdvance.PrincipalAmount.ToString() + "," + objEmployeeAdvance.RateOfInterest.ToString() + ",#" + objEmployeeAdvance.RecoverFrom.ToString("yyyy-MM-dd") + "#," + objEmployeeAdvance.IsNoToRecover.ToString() + "," + objEmployeeAdvance.LumpSum.ToString() + "," + objEmployeeAdvance.NoOfInstallement.ToString() + ",'" + objEmployeeAdvance.Remarks?.Replace("'", "''") + "' , '" + objEmployeeAdvance.InretestCalculationModes?.Replace("'", "''") + "',#" + objEmployeeAdvance.LastModifiedOn.ToString("yyyy-MM-dd HH:mm:ss") + "#,'"+ Convert.ToString(objEmployeeAdvance.LastModifiedBy)?.Replace("'", "''") + "',"+ objEmployeeAdvance.IsApproved.ToString() + ",#" + objEmployeeAdvance.ApprovedOn.ToString("yyyy-MM-dd HH:mm:ss") + "#,'" + Convert.ToString(objEmployeeAdvance.ApprovalStatus)?.Replace("'", "''") + "','" + Convert.ToString(objEmployeeAdvance.ApprovedBy)?.Replace("'", "''") + "',#"+ objEmployeeAdvance.AppliedOn.ToString("yyyy-MM-dd HH:mm:ss") + "#,'" + objEmployeeAdvance.AccountNumber?.Replace("'", "''") + "')";
                        // Both branches insert the header the same way and store the new identity
                        // back on the shared object. Because of that, the id is overwritten for
                        // each employee in the loop. A schedule is generated now only when the
                        // advance is both recoverable and approved.
                        if (objEmployeeAdvance.IsNoToRecover)
                        {
                            objEmployeeAdvance.EmployeeAdvanceId = SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity(cmd);
                        }
                        else
                        {
                            objEmployeeAdvance.EmployeeAdvanceId = SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity(cmd);
                            if (objEmployeeAdvance.IsApproved)
                            {
                                // InsertMonthlyPremium reads EmployeeAdvanceId from the object, so
                                // it must run after the identity has been stored above.
                                InsertMonthlyPremium(objEmployeeAdvance, EmployeeId);
                            }
                        }
                        var objAdvanceManagement = new AdvanceManagement();
                        // The audit entry names the advance type, principal, issue date and
                        // installment count for each employee.
                        string AdvanceName = objAdvanceManagement.GetAdvanceNameByIdDetails(objEmployeeAdvance.AdvanceId);
                        var AuditLogDescription = $"AdvanceName - {AdvanceName} and PrincipalAmount {objEmployeeAdvance.PrincipalAmount} and IssueDate {objEmployeeAdvance.IssueDate.ToString("yyyy-MM-dd")}  and NoOfInstallement {objEmployeeAdvance.NoOfInstallement} from AddEmployeeAdvance Screen";
                        objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, AuditLogDescription);

                    }
                }

            }
            finally
            {
                // The connection is closed on every exit, including the early status returns and
                // thrown exceptions.
                CloseConnection();
            }
            // This exact text is the success marker that UpdateEmployeeAdvance checks for. If it
            // is changed here, it must be changed there too.
            return "Advance Updated Successfully."; 
        }

        /// <summary>
        /// Works out one installment amount and writes one recovery row per month, starting at
        /// RecoverFrom. With no interest, the amount is LumpSum divided by installments, for
        /// example 12000 over 12 gives 1000. With interest and the "Fixed Interest" mode it uses
        /// the fixed-interest EMI; any other mode uses the reducing-balance EMI plus an
        /// amortization table. With no interest and a LumpSum of 0, every row gets 0.
        /// </summary>
        public void InsertMonthlyPremium(EmployeeAdvance objEmployeeAdvance,string EmployeeId)
        {
            DataTable dataTable = new DataTable();
            decimal AmountToRecover;
            AmountToRecover = 0;
            // The NoOfInstallement > 0 test keeps the division from dividing by zero.
            if (objEmployeeAdvance.LumpSum > 0 && objEmployeeAdvance.NoOfInstallement > 0 && objEmployeeAdvance.RateOfInterest == 0)
            {
                AmountToRecover = objEmployeeAdvance.LumpSum / objEmployeeAdvance.NoOfInstallement;
            }
            if (objEmployeeAdvance.RateOfInterest > 0)
            {
                if (objEmployeeAdvance.InretestCalculationModes == "Fixed Interest")
                {
                    AmountToRecover = Convert.ToDecimal(CommonFunction.emi_calculator_FixedInterestRate(Convert.ToSingle(objEmployeeAdvance.PrincipalAmount), Convert.ToSingle(objEmployeeAdvance.RateOfInterest), Convert.ToSingle(objEmployeeAdvance.NoOfInstallement)));

                }
                else
                {

                    AmountToRecover = Convert.ToDecimal(CommonFunction.emi_calculator_ReducingBalance(Convert.ToSingle(objEmployeeAdvance.PrincipalAmount), Convert.ToSingle(objEmployeeAdvance.RateOfInterest), Convert.ToSingle(objEmployeeAdvance.NoOfInstallement)));
                    // The amortization table gives per-month principal, interest and balance.
                    // Convert.ToInt64 rounds the principal to a whole number before the schedule
                    // is built.
                    dataTable = CommonFunction.AmortizationSchedule(Convert.ToInt64(objEmployeeAdvance.PrincipalAmount), Convert.ToSingle(objEmployeeAdvance.RateOfInterest), Convert.ToSingle(objEmployeeAdvance.NoOfInstallement));
                }
            }
            var FromDate = objEmployeeAdvance.RecoverFrom;
            // The last month is the start plus NoOfInstallement - 1. Example: an April start with
            // 3 installments writes April, May and June. With 0 installments the end falls before
            // the start and no row is written.
            var TodDate = FromDate.AddMonths(objEmployeeAdvance.NoOfInstallement - 1);
            int counter = 0;
            while (FromDate <= TodDate)
            {
                // Without an amortization table (no interest, or fixed interest), every row stores
                // the full principal as both reducing and balance amounts, and RateOfInterest in
                // the InterestAmount column.
                decimal ReducingPrincipalAmount = objEmployeeAdvance.PrincipalAmount;
                decimal InterestAmount = objEmployeeAdvance.RateOfInterest;
                decimal BalancePrincipalAmount = objEmployeeAdvance.PrincipalAmount;
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // counter selects the table row for the current month, so the table needs at
                    // least NoOfInstallement rows.
                    ReducingPrincipalAmount = Convert.ToDecimal(dataTable.Rows[counter]["ReducingPrincipalAmount"]);
                    InterestAmount = Convert.ToDecimal(dataTable.Rows[counter]["InterestAmount"]);
                    BalancePrincipalAmount = Convert.ToDecimal(dataTable.Rows[counter]["BalancePrincipalAmount"]);
                }

                // IsRecovered comes from IsNoToRecover. When called from AddEmployeeAdvance this
                // is always 0, because the call happens only for recoverable advances. Each row is
                // stamped with today's date and an empty LastModifiedBy.
                PRoll_EmployeeAdvancePaymentDetailsInsert(EmployeeId, objEmployeeAdvance.AdvanceId, FromDate.ToString("yyyy-MM-dd"), AmountToRecover, Convert.ToInt16(objEmployeeAdvance.IsNoToRecover), 0, DateTime.Now.Date.ToString("yyyy-MM-dd"), objEmployeeAdvance.Remarks, "", objEmployeeAdvance.EmployeeAdvanceId, ReducingPrincipalAmount, InterestAmount, BalancePrincipalAmount);
                FromDate = FromDate.AddMonths(1);
                counter++;
            }
        }
        /// <summary>
        /// Writes one recovery row for an advance and month. Any existing row for the same
        /// EmployeeAdvanceId and month is deleted first, so calling it again for a month replaces
        /// that month's row instead of adding a second one.
        /// </summary>
        public void PRoll_EmployeeAdvancePaymentDetailsInsert(string EmployeeId, int AdvanceId, string RecoverMontYear, decimal AmountToRecover, int IsRecovered,int IsRecoveredOtherSource, string LastModifiedDate, string Remarks, string LastModifiedBy, int EmployeeAdvanceId, decimal ReducingPrincipalAmount, decimal InterestAmount, decimal BalancePrincipalAmount)
        {
            DataTable dataTable = new DataTable();
            string cmd = "select LumpSum,RateOfInterest,PrincipalAmount,NoOfInstallement   from PRoll_EmployeeAdvance" +
                   "  where " +
                   "  EmployeeAdvanceId=" + EmployeeAdvanceId.ToString();
            SmartOfficePayroll_FillDataTable(cmd, "", dataTable);
            if (dataTable.Rows.Count > 0)
            {
                var LumpSum = Convert.ToDecimal(dataTable.Rows[0]["LumpSum"]);
                var RateOfInterest = Convert.ToDecimal(dataTable.Rows[0]["RateOfInterest"]);
                var PrincipalAmount = Convert.ToDecimal(dataTable.Rows[0]["PrincipalAmount"]);
                var NoOfInstallement = Convert.ToInt16(dataTable.Rows[0]["NoOfInstallement"]);
            }
            // The delete matches the month with a #-delimited date, while the insert below writes
            // it as a quoted string.
            cmd = string.Format("Delete from PRoll_EmployeeAdvancePaymentDetails where  EmployeeAdvanceId={0} and RecoverMontYear=#{1}#", EmployeeAdvanceId, RecoverMontYear?.Replace("'", "''"));
            SmartOfficePayroll_ExecuteNonQuery(cmd);
            // The insert stores the amortization columns as well as the installment, flags and
            // link to the header.
            cmd = "INSERT INTO PRoll_EmployeeAdvancePaymentDetails (EmployeeId, AdvanceId, RecoverMontYear, AmountToRecover," +
                " IsRecovered, LastModifiedDate, Remarks, LastModifiedBy,EmployeeAdvanceId,IsRecoveredOtherSource,ReducingPrincipalAmount,InterestAmount,BalancePrincipalAmount)" +
                "values( " + Convert.ToInt32(EmployeeId).ToString() + ", " + AdvanceId.ToString() + ", '" + RecoverMontYear?.Replace("'", "''") + "', " + AmountToRecover.ToString() + ", " + IsRecovered.ToString() + ", '" + LastModifiedDate?.Replace("'", "''") + "', '" + Remarks?.Replace("'", "''") + "', '" + LastModifiedBy?.Replace("'", "''") + "', " + EmployeeAdvanceId.ToString() + "," + IsRecoveredOtherSource.ToString() + "," + ReducingPrincipalAmount.ToString() + "," + InterestAmount.ToString() + "," + BalancePrincipalAmount.ToString() + ")";
            SmartOfficePayroll_ExecuteNonQuery(cmd);
        }


        /// <summary>
        /// Adds up AmountToRecover over every unrecovered row of the employee, across all their
        /// advances. Rows whose IsRecovered is null do not match =0 and are left out. The total is
        /// rounded to an int, so 2499.6 is returned as 2500.
        /// </summary>
        public int GetEmployeeAdvanceBalance(int EmployeeId)
        {
            decimal PendingAmount;
            PendingAmount = 0;
            try
            {
                OpenConnection();

                string cmd = " select sum(AmountToRecover) as PendingAmount   from PRoll_EmployeeAdvancePaymentDetails" +
                   "  where " +
                   "  EmployeeId= " + EmployeeId.ToString() + " and IsRecovered=0";
                PendingAmount = SmartOfficePayroll_ExecuteScalarDecimal(cmd);
            }
            finally
            {
                CloseConnection();
            }
            return Convert.ToInt32(PendingAmount);
        }


        /// <summary>
        /// Looks up an advance type id from its code, with quotes doubled inside the code literal.
        /// </summary>
        public int GetAdvanceIdByAdvanceCode(string AdvanceCode)
        {
            try
            {
                OpenConnection();

                string cmd = " select AdvanceId   from proll_Advance" +
                   "  where " +
                   "  AdvanceCode= '" + AdvanceCode?.Replace("'", "''") + "'";
                int AdvanceId = SmartOfficePayroll_ExecuteScalarInt(cmd);
                return AdvanceId;
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Rebuilds an advance only when one of the compared fields differs from the stored row;
        /// otherwise it writes nothing and still returns success. A rebuild deletes the header and
        /// its recovery rows and re-adds the advance, so the advance gets a new EmployeeAdvanceId.
        /// Refusals come back as text, while a missing session throws.
        /// </summary>
        public string UpdateEmployeeAdvance(EmployeeAdvance objEmployeeAdvance, bool IsRequestCameFromAdmin)
        {
            
            try
            {
                OpenConnection();
                if(!IsRequestCameFromAdmin)
                {
                    // A request not marked as admin goes ahead only if mail approval is enabled,
                    // the URL contains /api/, or an ESS employee session exists. This relies on
                    // HttpContext.Current being available.
                    if (new SettingsDAL().GetSettingsScalerBool("MasterSettings", "IsEnableApprovedByMail") == false
                        && System.Web.HttpContext.Current.Request.Url.ToString().ToLower().Contains("/api/") == false && System.Web.HttpContext.Current.Session["objESSEmployee"] == null)
                    {
                        throw new Exception("User Session has been expired");
                    }
                }
                // The stored version is read back so it can be compared field by field with the
                // incoming one.
                var objEmployeeAdvanceExisting = GetEmployeeAdvanceDetails(objEmployeeAdvance.EmployeeAdvanceId);
                if (objEmployeeAdvanceExisting.IssueDate != objEmployeeAdvance.IssueDate ||
                    objEmployeeAdvanceExisting.AdvanceId != objEmployeeAdvance.AdvanceId ||
                    objEmployeeAdvanceExisting.PrincipalAmount != objEmployeeAdvance.PrincipalAmount ||
                    objEmployeeAdvanceExisting.RecoverFrom != objEmployeeAdvance.RecoverFrom ||
                    objEmployeeAdvanceExisting.IsNoToRecover != objEmployeeAdvance.IsNoToRecover ||
                    objEmployeeAdvanceExisting.LumpSum != objEmployeeAdvance.LumpSum || 
                    objEmployeeAdvanceExisting.NoOfInstallement != objEmployeeAdvance.NoOfInstallement ||
                    objEmployeeAdvanceExisting.IsApproved != objEmployeeAdvance.IsApproved ||
                    objEmployeeAdvanceExisting.ApprovalStatus != objEmployeeAdvance.ApprovalStatus )
                {

                    DateTime RecoverFrom = objEmployeeAdvance.RecoverFrom;
                    var objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                    if (objAssignSalaryHeadsManagement.udf_IsAnyMonthIsLocked(RecoverFrom))
                    {
                        return "payroll has been locked for this Month., 18, 0";
                    }

                    // Edits are capped at 24 installments here, before the re-add applies its own
                    // cap of 200.
                    if (objEmployeeAdvance.NoOfInstallement >24)
                    {
                        return "NoOfInstallement is more than 24";
                    }

                    // Any installment of this advance that is already recovered blocks the
                    // rebuild, because the rebuild deletes all of its recovery rows.
                    string cmdCheck = "Select count(*) from PRoll_EmployeeAdvancePaymentDetails where IsRecovered=1 and EmployeeId=" + objEmployeeAdvance.EmployeeId.ToString() + " " +
                        " and AdvanceId=" + objEmployeeAdvance.AdvanceId.ToString() + " and EmployeeAdvanceId=" + objEmployeeAdvance.EmployeeAdvanceId.ToString() + "";
                    if (SmartOfficePayroll_ExecuteScalarInt(cmdCheck) > 0)
                    {
                        return "Advance Cannot be deleted, Since some of the premium has been paid.";
                    }

                    if (!IsRequestCameFromAdmin)
                    {
                        // tableCondition and fieldnameAndValue describe the request by employee,
                        // advance type, dates, lump sum, installments and principal.
                        // DeleteEmployeeAdvance later removes approver rows matching employee,
                        // advance type and RecoverFrom.
                        string tableCondition = $"EmployeeId={objEmployeeAdvance.EmployeeId} and AdvanceId={objEmployeeAdvance.AdvanceId}" +
                            $" and IssueDate='{objEmployeeAdvance.IssueDate.ToString("yyyy-MM-dd")}' and RecoverFrom='{objEmployeeAdvance.RecoverFrom.ToString("yyyy-MM-dd")}' and PrincipalAmount='{objEmployeeAdvance.PrincipalAmount}'" +
                            $" and LumpSum='{objEmployeeAdvance.LumpSum}' and NoOfInstallement='{objEmployeeAdvance.NoOfInstallement}'";

                        string fieldnameAndValue = "insert into PRoll_EmployeeAdvance_Approver(EmployeeId,AdvanceId,IssueDate,RecoverFrom,LumpSum,NoOfInstallement,PrincipalAmount) " +
                            $"values({objEmployeeAdvance.EmployeeId},{objEmployeeAdvance.AdvanceId},'{objEmployeeAdvance.IssueDate.ToString("yyyy-MM-dd")}','{objEmployeeAdvance.RecoverFrom.ToString("yyyy-MM-dd")}',{objEmployeeAdvance.LumpSum},{objEmployeeAdvance.NoOfInstallement},{objEmployeeAdvance.PrincipalAmount})";

                        var objEmployeeManagement = new EmployeeManagement();
                        // Passes the approve flag, the approving employee and the manager's
                        // remarks. The returned flag tells whether further approval is still
                        // pending.
                        var IsPendingForApproval = objEmployeeManagement.Approve_Decline_MultiApproverDetails(objEmployeeAdvance.EmployeeId.ToString(),
                           "SalaryAdvance", "PRoll_EmployeeAdvance_Approver", tableCondition, fieldnameAndValue, Convert.ToBoolean(objEmployeeAdvance.IsApproved), objEmployeeAdvance.LastModifiedBy_EmployeeId
                            , objEmployeeAdvance.ManagerRemarks);
                        // An approval that leaves nothing pending returns here without rebuilding.
                        // A decline or a still-pending approval carries on to the rebuild below.
                        if (Convert.ToBoolean(objEmployeeAdvance.IsApproved) && !IsPendingForApproval)
                        {
                            return " Salary Advance Updated Successfully.";
                        }
                    }  
                 
                   
                    // AddEmployeeAdvance works from the EmployeeIds list, so the single employee
                    // is passed as a one-item list with a trailing comma.
                    objEmployeeAdvance.EmployeeIds = objEmployeeAdvance.EmployeeId.ToString()+",";

                    // The stored AppliedOn is carried over, so the recreated row keeps its
                    // original application time and the yearly cap uses that year.
                    cmdCheck = "select AppliedOn from PRoll_EmployeeAdvance where EmployeeAdvanceId = " + objEmployeeAdvance.EmployeeAdvanceId.ToString() + " ";
                    objEmployeeAdvance.AppliedOn = SmartOfficePayroll_ExecuteScalarDateTime(cmdCheck);

                    // What the re-add below would refuse (the same advance stored twice, the advance
                    // policy) is checked here, this advance left out, before it is deleted.
                    if (SmartOfficePayroll_ReturnDataTableWithParameters("select 1 from PRoll_EmployeeAdvance where EmployeeId=? and AdvanceId=? and PrincipalAmount=? and IssueDate=? and RecoverFrom=? and EmployeeAdvanceId<>?",
                        objEmployeeAdvance.EmployeeId, objEmployeeAdvance.AdvanceId, objEmployeeAdvance.PrincipalAmount, objEmployeeAdvance.IssueDate.Date, objEmployeeAdvance.RecoverFrom.Date, objEmployeeAdvance.EmployeeAdvanceId).Rows.Count > 0)
                    {
                        return "Advance is already exists.";
                    }
                    // The policy check runs here, before anything is deleted, with this advance
                    // excluded from the history queries by its still-current id.
                    var objEmployee = new EmployeeManagement().GetEmployeeDetails(objEmployeeAdvance.EmployeeId);
                    string strPolicyCheck = objEmployee.AdvancePolicyId > 0 ? ValidateEmployeeAdvancePolicy(objEmployeeAdvance, objEmployee) : "";
                    if (!string.IsNullOrWhiteSpace(strPolicyCheck))
                    {
                        return strPolicyCheck;
                    }

                    // Recovery rows are deleted before their header. AddEmployeeAdvance then
                    // inserts a new header and, if approved and recoverable, a new schedule.
                    cmdCheck = "delete from PRoll_EmployeeAdvancePaymentDetails where EmployeeAdvanceId =" + objEmployeeAdvance.EmployeeAdvanceId.ToString();
                    SmartOfficePayroll_ExecuteNonQuery(cmdCheck);

                    cmdCheck = "delete from PRoll_EmployeeAdvance where EmployeeAdvanceId =" + objEmployeeAdvance.EmployeeAdvanceId.ToString();
                    SmartOfficePayroll_ExecuteNonQuery(cmdCheck);
                    cmdCheck = AddEmployeeAdvance(objEmployeeAdvance);
                    // Any status other than the success text is returned to the caller. By that
                    // point the old header and recovery rows have already been deleted.
                    if (cmdCheck != "Advance Updated Successfully.")
                    {
                        return cmdCheck;
                    }

                }
            }
            finally
            {
                CloseConnection();
            }
            // The success text starts with a space, the same as the one returned in the approval
            // branch.
            return " Salary Advance Updated Successfully.";
        }


        /// <summary>
        /// Edits a single recovery row. It refuses a locked month with an exception and can move
        /// the reduced part of the installment to a new month. The difference is the stored amount
        /// minus the new one: a stored 1000 edited to 600 gives 400. If IsAdjustInNewMonth is set,
        /// that 400 is inserted one month after the latest row.
        /// </summary>
        public void UpdateEmployeeAdvancePaymentDetailsById(EmployeeAdvancePaymentDetails objEmployeeAdvancePaymentDetails)
        {
            try
            {
                OpenConnection();
                var modelExisiting = GetEmployeeAdvancePaymentDetailById(objEmployeeAdvancePaymentDetails.EmployeeAdvancePaymentDetailId);
                // Rebuilds the month from its year and month text so the day becomes the 1st; rows
                // are keyed by the first day of the month.
                objEmployeeAdvancePaymentDetails.RecoverMontYear = Convert.ToDateTime(objEmployeeAdvancePaymentDetails.RecoverMontYear.ToString("yyyy-MM") + " -01");
                decimal CarryForwardAmount;
                CarryForwardAmount = 0;
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLocked(objEmployeeAdvancePaymentDetails.RecoverMontYear.ToString("yyyy-MM-dd")))
                {
                    throw new Exception("RecoverMontYear is Locked");
                }

                // The database works out the carry-forward as the stored AmountToRecover minus the
                // new amount. If the new amount is larger, the result is negative.
                var cmdAdvancePriviousDetails = "select EmployeeId,AdvanceId,(AmountToRecover-" + objEmployeeAdvancePaymentDetails.AmountToRecover.ToString() + ") as RemainingAmount from PRoll_EmployeeAdvancePaymentDetails where EmployeeAdvancePaymentDetailId=" + objEmployeeAdvancePaymentDetails.EmployeeAdvancePaymentDetailId.ToString();
                DataTable objAdvancePreviousDetails = new DataTable();
                SmartOfficePayroll_FillDataTable(cmdAdvancePriviousDetails, "", objAdvancePreviousDetails);
                // If the row is not found, the loop does not run and the carry-forward stays 0.
                foreach (DataRow dr in objAdvancePreviousDetails.Rows)
                {
                    int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                    short AdvanceId = Convert.ToInt16(dr["AdvanceId"]);
                    CarryForwardAmount = Convert.ToDecimal(dr["RemainingAmount"]);
                }
                if (objEmployeeAdvancePaymentDetails.IsAdjustInNewMonth)
                {
                    // The latest month is looked up across all rows of this employee and advance
                    // type, not only the rows of this EmployeeAdvanceId.
                    cmdAdvancePriviousDetails = "select top 1 RecoverMontYear  from PRoll_EmployeeAdvancePaymentDetails where EmployeeId=" + objEmployeeAdvancePaymentDetails.EmployeeId.ToString() + " and  AdvanceId=" + objEmployeeAdvancePaymentDetails.AdvanceId.ToString() +
                        " order by RecoverMontYear desc";
                    var LastDate = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(cmdAdvancePriviousDetails));
                    var AssignMaxDate = LastDate.AddMonths(1);
                    // The carried amount becomes a new unrecovered row, linked to the same
                    // EmployeeAdvanceId and dated today.
                    cmdAdvancePriviousDetails = "insert into PRoll_EmployeeAdvancePaymentDetails(EmployeeId, AdvanceId, RecoverMontYear, AmountToRecover, IsRecovered, LastModifiedDate,EmployeeAdvanceId) values (" + objEmployeeAdvancePaymentDetails.EmployeeId.ToString() + "," + objEmployeeAdvancePaymentDetails.AdvanceId.ToString() + ", '" + AssignMaxDate.ToString("yyyy-MM-dd") + "', " + CarryForwardAmount.ToString() + ", 'false','" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "'," + objEmployeeAdvancePaymentDetails.EmployeeAdvanceId.ToString() + ")";
                    SmartOfficePayroll_ExecuteNonQuery(cmdAdvancePriviousDetails);
                }
                // Boolean flags are written as their ToString text inside quotes.
                // ExistingAdjustedMonth is always written as a yyyy-MM-dd date.
                cmdAdvancePriviousDetails = "UPDATE PRoll_EmployeeAdvancePaymentDetails  SET   RecoverMontYear='" + objEmployeeAdvancePaymentDetails.RecoverMontYear.ToString("yyyy-MM-dd") + 
                    "',IsRecovered=" + objEmployeeAdvancePaymentDetails.IsRecovered.ToString() +
                    ",AmountToRecover = " + objEmployeeAdvancePaymentDetails.AmountToRecover.ToString() +
                    ",IsAdjustInNewMonth = '" + objEmployeeAdvancePaymentDetails.IsAdjustInNewMonth.ToString() +
                    "', IsAdjustInAllFutureMonth = '" + objEmployeeAdvancePaymentDetails.IsAdjustInAllFutureMonth.ToString() +
                    "' ,IsAdjustInExistingMonth = '" + objEmployeeAdvancePaymentDetails.IsAdjustInExistingMonth.ToString() +
                    "', ExistingAdjustedMonth = '" + objEmployeeAdvancePaymentDetails.ExistingAdjustedMonth.ToString("yyyy-MM-dd") +
                    "', Remarks = '" + objEmployeeAdvancePaymentDetails.Remarks?.Replace("'", "''") +"'  WHERE" +
                    "  EmployeeAdvancePaymentDetailId = " + objEmployeeAdvancePaymentDetails.EmployeeAdvancePaymentDetailId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(cmdAdvancePriviousDetails);
                var objAdvanceManagement = new AdvanceManagement();
                string AdvanceName = objAdvanceManagement.GetAdvanceNameByIdDetails(objEmployeeAdvancePaymentDetails.AdvanceId);
                var AuditLogDescription = $"AdvanceName - {AdvanceName} and RecoverMontYear {objEmployeeAdvancePaymentDetails.RecoverMontYear } and AmountToRecover {objEmployeeAdvancePaymentDetails.AmountToRecover} from UpdateEmployeeAdvancePaymentDetailsById Screen";
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeAdvancePaymentDetails.EmployeeId, AuditLogDescription);
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// Marks one recovery row as adjusted against a prepayment. The original amount is kept in
        /// OlderAmountToRecover, AmountToRecover is set to the deducted amount, the adjusted amount
        /// and remarks are stored, and the modified time is stamped. No lock check is made here.
        /// </summary>
        public void UpdateEmployeeAdvancePaymentDetailsPrePayById(decimal ActualAmountToRecover,
            decimal DeductedAmountToRecover, decimal AdjusteddAmountToRecover, 
            string Remarks, int EmployeeAdvancePaymentDetailId,
            int AdvanceId, int EmployeeId)
        {
            try
            {
                OpenConnection();
                
                string cmd = $"UPDATE PRoll_EmployeeAdvancePaymentDetails" +
                    $"  SET   IsAdjustedAgainstPrepayment=1,OlderAmountToRecover={ActualAmountToRecover}," +
                    $"AmountToRecover ={DeductedAmountToRecover},AdjusteddAmountToRecover={AdjusteddAmountToRecover},"+
                    $" Remarks = '{Remarks?.Replace("'", "''")}',LastModifiedDate='{System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}'  WHERE" +
                    $"  EmployeeAdvancePaymentDetailId = {EmployeeAdvancePaymentDetailId}";
                SmartOfficePayroll_ExecuteNonQuery(cmd);
                var objAdvanceManagement = new AdvanceManagement();
                string AdvanceName = objAdvanceManagement.GetAdvanceNameByIdDetails(AdvanceId);
                var AuditLogDescription = $"AdvanceName - {AdvanceName} and AmountToRecover {DeductedAmountToRecover} from Advance prepay Screen";
                objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, AuditLogDescription);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Adds a manual recovery row for the first day of the given month. Unlike
        /// PRoll_EmployeeAdvancePaymentDetailsInsert, it does not remove an existing row for that
        /// month first.
        /// </summary>
        public void InsertEmployeeAdvancePaymentDetailsById(EmployeeAdvancePaymentDetails objEmployeeAdvancePaymentDetails)
        {
            try
            {
                OpenConnection();
                objEmployeeAdvancePaymentDetails.RecoverMontYear = Convert.ToDateTime(objEmployeeAdvancePaymentDetails.RecoverMontYear.ToString("yyyy-MM") +" -01");
                string cmd = " INSERT INTO PRoll_EmployeeAdvancePaymentDetails (EmployeeId, AdvanceId, RecoverMontYear, AmountToRecover," +
                    "IsRecovered, LastModifiedDate, Remarks, LastModifiedBy,EmployeeAdvanceId,IsRecoveredOtherSource)" +
                    "values (" + objEmployeeAdvancePaymentDetails.EmployeeId.ToString() + "," + objEmployeeAdvancePaymentDetails.AdvanceId.ToString() +
                    ",'" + objEmployeeAdvancePaymentDetails.RecoverMontYear.ToString("yyyy-MM-dd") + "'," + objEmployeeAdvancePaymentDetails.AmountToRecover.ToString() +
                    "," + objEmployeeAdvancePaymentDetails.IsRecovered.ToString() + ",'" + objEmployeeAdvancePaymentDetails.LastModifiedDate.ToString("yyyy-MM-dd") + "','" + objEmployeeAdvancePaymentDetails.Remarks?.Replace("'", "''") + "','" + Convert.ToString(objEmployeeAdvancePaymentDetails.LastModifiedBy)?.Replace("'", "''") + "'" +
                    "," + objEmployeeAdvancePaymentDetails.EmployeeAdvanceId.ToString() + "," + objEmployeeAdvancePaymentDetails.IsRecoveredOtherSource.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(cmd);
                var objAdvanceManagement = new AdvanceManagement();
                string AdvanceName = objAdvanceManagement.GetAdvanceNameByIdDetails(objEmployeeAdvancePaymentDetails.AdvanceId);
                var AuditLogDescription = $"AdvanceName - {AdvanceName} and RecoverMontYear {objEmployeeAdvancePaymentDetails.RecoverMontYear } and AmountToRecover {objEmployeeAdvancePaymentDetails.AmountToRecover} from InsertEmployeeAdvancePaymentDetailsById Screen";
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeAdvancePaymentDetails.EmployeeId, AuditLogDescription);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Reads one advance into a model. An id that matches nothing, or an advance whose type row
        /// is missing from the inner join, returns a model with EmployeeAdvanceId 0. Callers can
        /// test that value to mean "not found".
        /// </summary>
        public EmployeeAdvance GetEmployeeAdvanceDetails(int EmployeeAdvanceId)
        {
            DataSet ds = new DataSet();
            EmployeeAdvance objEmployeeAdvance = new EmployeeAdvance();
            objEmployeeAdvance.EmployeeAdvanceId = 0;
            try
            {
                OpenConnection();
                string cmd = "SELECT EmployeeAdvanceId, EmployeeId,PRoll_EmployeeAdvance.AccountNumber, PRoll_EmployeeAdvance.AdvanceId, IssueDate,AppliedOn, PrincipalAmount, RateOfInterest, RecoverFrom, IsNoToRecover, LumpSum, NoOfInstallement, Remarks,AdvanceName " +
                    " FROM   PRoll_EmployeeAdvance inner join PRoll_Advance on PRoll_EmployeeAdvance.AdvanceId=PRoll_Advance.AdvanceId WHERE  EmployeeAdvanceId =" + EmployeeAdvanceId.ToString() + "";
                SmartOfficePayroll_FillDataset(cmd, "", ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    objEmployeeAdvance.EmployeeAdvanceId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeAdvanceId"]);
                    objEmployeeAdvance.EmployeeId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeAdvance.AdvanceId = Convert.ToInt16(ds.Tables[0].Rows[0]["AdvanceId"]);
                    objEmployeeAdvance.IssueDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["IssueDate"]);
                    objEmployeeAdvance.PrincipalAmount = Convert.ToDecimal(ds.Tables[0].Rows[0]["PrincipalAmount"]);
                    objEmployeeAdvance.RateOfInterest = Convert.ToDecimal(ds.Tables[0].Rows[0]["RateOfInterest"]);
                    objEmployeeAdvance.RecoverFrom = Convert.ToDateTime(ds.Tables[0].Rows[0]["RecoverFrom"]);
                    objEmployeeAdvance.IsNoToRecover = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsNoToRecover"]);
                    objEmployeeAdvance.LumpSum = Convert.ToDecimal(ds.Tables[0].Rows[0]["LumpSum"]);
                    objEmployeeAdvance.NoOfInstallement = Convert.ToInt16(ds.Tables[0].Rows[0]["NoOfInstallement"]);
                    objEmployeeAdvance.Remarks = Convert.ToString(ds.Tables[0].Rows[0]["Remarks"]);
                    // Display strings use a three-letter month and a four-digit year.
                    objEmployeeAdvance.IssueDateStr = objEmployeeAdvance.IssueDate.ToString("MMM-yyyy");
                    objEmployeeAdvance.RecoverFromStr = objEmployeeAdvance.RecoverFrom.ToString("MMM-yyyy");
                    // A null AppliedOn becomes 1900-01-01 and a null AccountNumber becomes an
                    // empty string. This keeps later formatting and comparisons from hitting
                    // DBNull.
                    objEmployeeAdvance.AppliedOn = ds.Tables[0].Rows[0]["AppliedOn"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["AppliedOn"]);
                    objEmployeeAdvance.AccountNumber = ds.Tables[0].Rows[0]["AccountNumber"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["AccountNumber"].ToString();
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objEmployeeAdvance;
        }

        /// <summary>
        /// Returns the stored interest calculation mode. On MS Access databases AddEmployeeAdvance
        /// stores this as "1".
        /// </summary>
        public string GetCalculationModes(int EmployeeAdvanceId)
        {           
          
                return SmartOfficePayroll_ExecuteScalarString(" select  InretestCalculationModes from PRoll_EmployeeAdvance" +
                   "	 where  EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "");
           
           
        }

       

        /// <summary>
        /// Reads the balance principal from the advance's recovered rows, ordered with the newest
        /// month first for the scalar read.
        /// </summary>
        public decimal GetLastUnpaidBalancePrincipalAmount(int EmployeeAdvanceId)
        {
            return SmartOfficePayroll_ExecuteScalarDecimal(" select  BalancePrincipalAmount from PRoll_EmployeeAdvancePaymentDetails" +
                   "	 where IsRecovered=1 and  EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + " order by RecoverMontYear desc");
        }
        /// <summary>
        /// The earliest unrecovered month, which is where the remaining schedule starts.
        /// </summary>
        public DateTime GetreoverFromForReducingPrincipal(int EmployeeAdvanceId)
        {
            return SmartOfficePayroll_ExecuteScalarDateTime(" select  RecoverMontYear from PRoll_EmployeeAdvancePaymentDetails" +
                   "	 where IsRecovered=0 and  EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + " order by RecoverMontYear");
        }
        /// <summary>
        /// Counts the installments not yet recovered for the advance.
        /// </summary>
        public int GetTotalPendingInstallmentForReducingPrincipal(int EmployeeAdvanceId)
        {
            return SmartOfficePayroll_ExecuteScalarInt(" select  count(*) from PRoll_EmployeeAdvancePaymentDetails" +
                   "	 where IsRecovered=0 and  EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "");
        }
        /// <summary>
        /// Finds an advance id by its exact key values. Dates arrive as strings and are quoted,
        /// with their quotes doubled.
        /// </summary>
        public int GetEmployeeAdvanceByEmployeeAdvanceId(int EmployeeId, int AdvanceId, string IssueDate, decimal PrincipalAmount, string RecoverFrom, int NoOfInstallement)
        {
            

                string cmd = string.Format("select  EmployeeAdvanceId from PRoll_EmployeeAdvance" +
                   "	 where  EmployeeId={0} ", EmployeeId)+
                   string.Format("and AdvanceId={0} and IssueDate='{1}' and PrincipalAmount={2} ", AdvanceId,  IssueDate?.Replace("'", "''"), PrincipalAmount) +
                   string.Format("and RecoverFrom='{0}' and NoOfInstallement={1}  ", RecoverFrom?.Replace("'", "''"), NoOfInstallement);

                return SmartOfficePayroll_ExecuteScalarInt(cmd);
            
        }

        /// <summary>
        /// Maps every recovery row of the advance, including the amortization columns, through
        /// CommonFunction.ConvertDataTable. With no ORDER BY, row order is whatever the database
        /// returns.
        /// </summary>
        public List<EmployeeAdvancePaymentDetails> GetEmployeeMonthlyPremium(int EmployeeAdvanceId)
        {
            DataSet ds = new DataSet();
            List<EmployeeAdvancePaymentDetails> objEmployeeAdvanceList = new List<EmployeeAdvancePaymentDetails>();
            try
            {
                OpenConnection();
                string cmd = " SELECT EmployeeAdvancePaymentDetailId, EmployeeId, AdvanceId,EmployeeAdvanceId, RecoverMontYear,AmountToRecover, IsRecovered, LastModifiedDate, Remarks, LastModifiedBy,ReducingPrincipalAmount,InterestAmount,BalancePrincipalAmount" +
                   " FROM   PRoll_EmployeeAdvancePaymentDetails  WHERE  EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "";
                SmartOfficePayroll_FillDataset(cmd, "", ds);
                
              objEmployeeAdvanceList =  CommonFunction.ConvertDataTable<EmployeeAdvancePaymentDetails>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objEmployeeAdvanceList;
        }
        /// <summary>
        /// Rows are picked by EmployeeAdvanceId alone, and the amortization columns are not
        /// selected.
        /// </summary>
        public DataTable GetEmployeeMonthlyPremiumDataTable(int EmployeeId, int AdvanceId, System.DateTime RecoverFrom, int NoOfInstallement, int EmployeeAdvanceId)
        {
            DataSet ds = new DataSet();
            List<EmployeeAdvancePaymentDetails> objEmployeeAdvanceList = new List<EmployeeAdvancePaymentDetails>();
            try
            {
                OpenConnection();
                string cmd = " SELECT EmployeeAdvancePaymentDetailId, EmployeeId, AdvanceId,EmployeeAdvanceId, RecoverMontYear,AmountToRecover, IsRecovered, LastModifiedDate, Remarks, LastModifiedBy" +
                    " FROM   PRoll_EmployeeAdvancePaymentDetails  WHERE  EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "";
                SmartOfficePayroll_FillDataset(cmd, "", ds);
                
            }
            finally
            {
                CloseConnection();
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Removes recovery rows whose EmployeeAdvanceId has no header row. Under SQL NOT IN rules,
        /// rows with a null EmployeeAdvanceId are not matched and are kept.
        /// </summary>
        public void DeleteEmployeeAdvanceNonAssociatedEntries()
        {
            string cmdCheck = "Delete from PRoll_EmployeeAdvancePaymentDetails where  EmployeeAdvanceId not in (Select EmployeeAdvanceId from PRoll_EmployeeAdvance)";
            SmartOfficePayroll_ExecuteNonQuery(cmdCheck);
        }
        /// <summary>
        /// Total still to be recovered on one advance, counting rows with IsRecovered=0.
        /// </summary>
        public decimal GetPendingAdvancePremiumAmount(int EmployeeAdvanceId)
        {
            string cmdCheck = $"select sum(AmountToRecover) from PRoll_EmployeeAdvancePaymentDetails " +
                $"where EmployeeAdvanceId={EmployeeAdvanceId} and IsRecovered=0";
           return SmartOfficePayroll_ExecuteScalarDecimal(cmdCheck);
        }
        /// <summary>
        /// Records the prepaid amount and the current time on the advance header.
        /// </summary>
        public void UpdateEmployeeAdvanceByEmployeeAdvanceId(int EmployeeAdvanceId,decimal PrepayAmount)
        {
            string cmdCheck = $"Update PRoll_EmployeeAdvance set PrepayAmount={PrepayAmount} ,PrepayAmountUpdatedOn='{System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' " +
                $"where EmployeeAdvanceId={EmployeeAdvanceId}";
            SmartOfficePayroll_ExecuteNonQuery(cmdCheck);
        }
        /// <summary>
        /// Pending rows of the advance, newest month first.
        /// </summary>
        public DataTable GetPendingAdvancePremiumDetails(int EmployeeAdvanceId)
        {
            string cmdCheck = $"select * from PRoll_EmployeeAdvancePaymentDetails " +
                $"where EmployeeAdvanceId={EmployeeAdvanceId} and IsRecovered=0 order by RecoverMontYear desc";
            return SmartOfficePayroll_ReturnDataTable(cmdCheck);
        }

        

        /// <summary>
        /// Lists advances of active employees (RecordStatus=1). The caller's FilterExpression and
        /// the employee access filter are both joined with "and". SortExpression is not applied;
        /// results always come back by RecoverFrom descending. The nested brackets around the joins
        /// follow the Access form for more than one join.
        /// </summary>
        public List<EmployeeAdvance> GetEmployeeAdvances(string FilterExpression, string SortExpression)
        {
            DataSet ds = new DataSet();
            List<EmployeeAdvance> objEmployeeAdvanceList = new List<EmployeeAdvance>();
            try
            {
                OpenConnection();
                string cmd = "SELECT     EmployeeAdvanceId,PRoll_EmployeeAdvance.Remarks, PRoll_EmployeeAdvance.EmployeeId, PRoll_EmployeeAdvance.AdvanceId,PRoll_EmployeeAdvance.LastModifiedOn,PRoll_EmployeeAdvance.LastModifiedBy, IssueDate,AdvanceName,  PrincipalAmount, RateOfInterest, RecoverFrom, IsNoToRecover," +
                    "LumpSum, NoOfInstallement,ApprovalStatus, EmployeeName,EmployeeCode,Employees.CompanyId,ApprovedOn,ApprovedBy,ApprovalStatus,AppliedOn " +
                    "  FROM (PRoll_EmployeeAdvance  INNER JOIN  PRoll_Advance on PRoll_EmployeeAdvance.AdvanceId=PRoll_Advance.AdvanceId) INNER JOIN  Employees ON PRoll_EmployeeAdvance.EmployeeId = Employees.EmployeeId where Employees.RecordStatus=1 ";

                // FilterExpression is appended as raw SQL, so it must be a complete condition on
                // the joined columns.
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    cmd = cmd + " and " + FilterExpression;
                }
                var objEmployeeManagement = new EmployeeManagement();
                var tmp = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression();
                if (!string.IsNullOrWhiteSpace(tmp))
                {
                    cmd = cmd +" and "+ tmp;
                }
                cmd += " order by RecoverFrom Desc ";
                SmartOfficePayroll_FillDataset(cmd, "", ds);
                objEmployeeAdvanceList = CommonFunction.ConvertDataTable<EmployeeAdvance>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objEmployeeAdvanceList;
        }

        /// <summary>
        /// DataTable form of the list. It adds neither the RecordStatus nor the access filter,
        /// starts the filter with "where" because the base query has none, and applies
        /// SortExpression when one is given.
        /// </summary>
        public DataTable GetEmployeeAdvancesDataTable(string FilterExpression, string SortExpression)
        {
            DataSet ds = new DataSet();
            List<EmployeeAdvance> objEmployeeAdvanceList = new List<EmployeeAdvance>();
            try
            {
                OpenConnection();
                string cmd = "SELECT     EmployeeAdvanceId, PRoll_EmployeeAdvance.EmployeeId, PRoll_EmployeeAdvance.AdvanceId, IssueDate,AdvanceName,  PrincipalAmount, RateOfInterest, RecoverFrom, IsNoToRecover," +
                    "LumpSum, NoOfInstallement, EmployeeName,EmployeeCode,Employees.CompanyId,PRoll_EmployeeAdvance.Remarks,PRoll_EmployeeAdvance.ApprovalStatus " +
                    "  FROM (PRoll_EmployeeAdvance  INNER JOIN  PRoll_Advance on PRoll_EmployeeAdvance.AdvanceId=PRoll_Advance.AdvanceId) INNER JOIN  Employees ON PRoll_EmployeeAdvance.EmployeeId = Employees.EmployeeId";

                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    cmd = cmd + " where " + FilterExpression;
                }
                if (!string.IsNullOrWhiteSpace(SortExpression))
                {
                    cmd = cmd + " order by " + SortExpression;
                }
                SmartOfficePayroll_FillDataset(cmd, "", ds);
                
            }
            finally
            {
                CloseConnection();
            }
            return ds.Tables[0];
        }
       

        /// <summary>
        /// Reads one recovery row together with the employee code and name and the advance name. A
        /// row that is missing returns a model with id 0. Nullable flags read as false and a null
        /// Remarks reads as empty.
        /// </summary>
        public EmployeeAdvancePaymentDetails GetEmployeeAdvancePaymentDetailById(int EmployeeAdvancePaymentDetailId)
        {
            DataSet ds = new DataSet();
            EmployeeAdvancePaymentDetails objEmployeeAdvancePaymentDetails = new EmployeeAdvancePaymentDetails();
            objEmployeeAdvancePaymentDetails.EmployeeAdvancePaymentDetailId = 0;
            try
            {
                OpenConnection();
                string cmd = "  select PRoll_EmployeeAdvancePaymentDetails.*,EmployeeCode,EmployeeName,AdvanceName " +
                    " from (PRoll_EmployeeAdvancePaymentDetails  inner join Employees on  PRoll_EmployeeAdvancePaymentDetails.EmployeeId=Employees.EmployeeId) " +
                    " inner join PRoll_Advance on PRoll_EmployeeAdvancePaymentDetails.AdvanceId=PRoll_Advance.AdvanceId WHERE " +
                    " EmployeeAdvancePaymentDetailId=" + EmployeeAdvancePaymentDetailId.ToString() + "";
                SmartOfficePayroll_FillDataset(cmd, "", ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    objEmployeeAdvancePaymentDetails.EmployeeAdvancePaymentDetailId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeAdvancePaymentDetailId"]);
                    objEmployeeAdvancePaymentDetails.EmployeeId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeAdvancePaymentDetails.AdvanceId = Convert.ToInt32(ds.Tables[0].Rows[0]["AdvanceId"]);
                    objEmployeeAdvancePaymentDetails.RecoverMontYear = Convert.ToDateTime(ds.Tables[0].Rows[0]["RecoverMontYear"]);
                    objEmployeeAdvancePaymentDetails.AmountToRecover = Convert.ToDecimal(ds.Tables[0].Rows[0]["AmountToRecover"]);
                    objEmployeeAdvancePaymentDetails.FormattedRecoverMontYear = objEmployeeAdvancePaymentDetails.RecoverMontYear.ToString("MMM-yyyy");
                    objEmployeeAdvancePaymentDetails.IsRecovered = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsRecovered"]);
                    objEmployeeAdvancePaymentDetails.LastModifiedDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["LastModifiedDate"]);
                    objEmployeeAdvancePaymentDetails.AdvanceName = Convert.ToString(ds.Tables[0].Rows[0]["AdvanceName"]);
                    objEmployeeAdvancePaymentDetails.EmployeeCode = Convert.ToString(ds.Tables[0].Rows[0]["EmployeeCode"]);
                    objEmployeeAdvancePaymentDetails.EmployeeName = Convert.ToString(ds.Tables[0].Rows[0]["EmployeeName"]);
                    objEmployeeAdvancePaymentDetails.IsAdjustInNewMonth = ds.Tables[0].Rows[0]["IsAdjustInNewMonth"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsAdjustInNewMonth"]);
                    objEmployeeAdvancePaymentDetails.IsAdjustInAllFutureMonth = ds.Tables[0].Rows[0]["IsAdjustInAllFutureMonth"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsAdjustInAllFutureMonth"]);
                    objEmployeeAdvancePaymentDetails.Remarks = ds.Tables[0].Rows[0]["Remarks"] == DBNull.Value ? "" : Convert.ToString(ds.Tables[0].Rows[0]["Remarks"]);
                    objEmployeeAdvancePaymentDetails.IsRecoveredOtherSource = ds.Tables[0].Rows[0]["IsRecoveredOtherSource"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsRecoveredOtherSource"]);
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objEmployeeAdvancePaymentDetails;
        }
        /// <summary>
        /// Deletes an advance, throwing exceptions instead of returning status text. An unknown id
        /// makes Rows[0] throw before any delete. It refuses a locked start month, approved
        /// advances when the request comes from ESS, and advances with any recovered installment.
        /// It then removes approver rows, recovery rows and the header, in that order.
        /// </summary>
        public void DeleteEmployeeAdvance(int EmployeeAdvanceId, bool IsRequestCameFromESS = false)
        {
            try
            {
                OpenConnection();
                string cmdCheck = "select EmployeeId,AdvanceId,RecoverFrom,NoOfInstallement " +
                    " FROM   PRoll_EmployeeAdvance  WHERE " +
                    " EmployeeAdvanceId = " + EmployeeAdvanceId.ToString() + "";
                DataTable dtHead = new DataTable();
                SmartOfficePayroll_FillDataTable(cmdCheck, "", dtHead);
                var EmployeeId = Convert.ToInt32(dtHead.Rows[0]["EmployeeId"]);
                var AdvanceId = Convert.ToInt32(dtHead.Rows[0]["AdvanceId"]);
                var RecoverFrom = Convert.ToDateTime(dtHead.Rows[0]["RecoverFrom"]);
                var objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                if (objAssignSalaryHeadsManagement.udf_IsAnyMonthIsLocked(RecoverFrom))
                {
                    throw new Exception("payroll has been locked for this Month., 18, 0");
                }
                if (IsRequestCameFromESS)
                {
                    cmdCheck = "Select count(*) from PRoll_EmployeeAdvance where IsApproved=1 and EmployeeId=" + dtHead.Rows[0]["EmployeeId"]?.ToString() + " " +
                    " and AdvanceId=" + dtHead.Rows[0]["AdvanceId"]?.ToString() + " and EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "";
                    if (SmartOfficePayroll_ExecuteScalarInt(cmdCheck) > 0)
                    {
                        throw new Exception("Advance Cannot be deleted, Since Advance has been approved.");
                    }
                }
              cmdCheck = "Select count(*) from PRoll_EmployeeAdvancePaymentDetails where IsRecovered=1 and EmployeeId=" + dtHead.Rows[0]["EmployeeId"]?.ToString() + " " +
                    " and AdvanceId=" + dtHead.Rows[0]["AdvanceId"]?.ToString() + " and EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "";
                if (SmartOfficePayroll_ExecuteScalarInt(cmdCheck) > 0)
                {
                    throw new Exception("Advance Cannot be deleted, Since some of the premium has been paid.");
                }
                // Approver rows are matched by employee, advance type and RecoverFrom. These are
                // among the key values UpdateEmployeeAdvance sends to the approval step.
                cmdCheck = "DELETE from PRoll_EmployeeAdvance_Approver where EmployeeId=" + dtHead.Rows[0]["EmployeeId"]?.ToString() + " and AdvanceId=" + dtHead.Rows[0]["AdvanceId"]?.ToString() 
                    + " and RecoverFrom='"+ Convert.ToDateTime(dtHead.Rows[0]["RecoverFrom"]).ToString("yyyy-MM-dd")+ "'";
                SmartOfficePayroll_ExecuteNonQuery(cmdCheck);
                cmdCheck = "DELETE from PRoll_EmployeeAdvancePaymentDetails where EmployeeId=" + dtHead.Rows[0]["EmployeeId"]?.ToString() + " and AdvanceId=" + dtHead.Rows[0]["AdvanceId"]?.ToString() +
                    " and EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "";
                SmartOfficePayroll_ExecuteNonQuery(cmdCheck);
                cmdCheck = "DELETE from PRoll_EmployeeAdvance where EmployeeAdvanceId=" + EmployeeAdvanceId.ToString() + "";
                SmartOfficePayroll_ExecuteNonQuery(cmdCheck);
                var objAdvanceManagement = new AdvanceManagement();
                string AdvanceName = objAdvanceManagement.GetAdvanceNameByIdDetails(AdvanceId);
                var AuditLogDescription = $"AdvanceName - {AdvanceName} from DeleteEmployeeAdvance Screen";
                objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, AuditLogDescription);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Closes an advance early. Every unrecovered row is set to recovered with AmountToRecover
        /// 0 and remark CloseAdvance, while rows already recovered and the header stay as they are.
        /// </summary>
        public void CloseEmployeeAdvance(int EmployeeAdvanceId)
        {
            try
            {
                OpenConnection();
                string cmdClosePaymentDetails = "UPDATE PRoll_EmployeeAdvancePaymentDetails  SET   IsRecovered=1,AmountToRecover =0,Remarks='CloseAdvance'  WHERE" +
                    "  IsRecovered=0  and EmployeeAdvanceId = " + EmployeeAdvanceId.ToString() + ""; 
                SmartOfficePayroll_ExecuteNonQuery(cmdClosePaymentDetails);
                var objAdvanceManagement = new AdvanceManagement();
                // The header is read after the update, only to find the advance type and employee
                // for the audit entry.
                var objEmployeeAdvance = GetEmployeeAdvanceDetails(EmployeeAdvanceId);
                string AdvanceName = objAdvanceManagement.GetAdvanceNameByIdDetails(Convert.ToInt32(objEmployeeAdvance.AdvanceId));
                var AuditLogDescription = $"AdvanceName - {AdvanceName} from CloseEmployeeAdvance Screen";
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeAdvance.EmployeeId, AuditLogDescription);
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// Deletes one recovery row unless its month is locked. The deleted amount is not spread
        /// over other months. A missing id makes Rows[0] throw.
        /// </summary>
        public void DeleteEmployeeAdvanceMonthlyPremium(int EmployeeAdvancePaymentDetailId)
        {
            try
            {
                OpenConnection();
                var objEmployeeAdvancePaymentDetails = GetEmployeeAdvancePaymentDetailById(EmployeeAdvancePaymentDetailId);
                string cmdCheck = "select EmployeeId,AdvanceId,RecoverMontYear,AmountToRecover " +
                                   " FROM   PRoll_EmployeeAdvancePaymentDetails  WHERE " +
                                   " EmployeeAdvancePaymentDetailId = " + EmployeeAdvancePaymentDetailId.ToString() + "";

                DataTable dtHead = SmartOfficePayroll_FillDataTable(cmdCheck);
                var RecoverMontYear = Convert.ToDateTime(dtHead.Rows[0]["RecoverMontYear"]);
                var EmployeeId = Convert.ToInt32(dtHead.Rows[0]["EmployeeId"]);
                var AmountToRecover = Convert.ToDecimal(dtHead.Rows[0]["AmountToRecover"]);
                var AdvanceId= Convert.ToInt32(dtHead.Rows[0]["AdvanceId"]);
                var objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLocked(RecoverMontYear.ToString("yyyy-MM-dd")))
                {
                    throw new Exception("payroll has been locked for the selected RecoverMontYear., 18, 0");
                }
                cmdCheck = "DELETE from PRoll_EmployeeAdvancePaymentDetails where EmployeeAdvancePaymentDetailId=" + EmployeeAdvancePaymentDetailId.ToString() + "";
                SmartOfficePayroll_ExecuteNonQuery(cmdCheck);
                var objAdvanceManagement = new AdvanceManagement();
                string AdvanceName = objAdvanceManagement.GetAdvanceNameByIdDetails(AdvanceId);
                var AuditLogDescription = $"AdvanceName - {AdvanceName} and AmountToRecover{AmountToRecover} and RecoverMontYear {RecoverMontYear} Deleted  from DeleteEmployeeAdvanceMonthlyPremium Screen";
                objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, AuditLogDescription);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Lists advances for the given comma-separated employee ids, newest issue date first.
        /// Blank entries are dropped, each id is passed through Convert.ToInt32 (which throws on a
        /// non-number), and the DataTable query adds no active-employee or access filter.
        /// </summary>
        public List<EmployeeAdvance> GetEmployeeAdvanceDetails_ESS(string ESSEmployeeIds = "")
        {
            List<EmployeeAdvance> objEmployeeAdvanceList = new List<EmployeeAdvance>();
            var employeeIdList = string.Join(",", (ESSEmployeeIds ?? "").Split(',')
                .Where(id => !string.IsNullOrWhiteSpace(id))
                .Select(id => Convert.ToInt32(id).ToString()));
            string FilterExpression = "Employees.EmployeeId in (" + employeeIdList + ")";
            objEmployeeAdvanceList = CommonFunction.ConvertDataTable<EmployeeAdvance>(GetEmployeeAdvancesDataTable(FilterExpression, "IssueDate desc"));
            return objEmployeeAdvanceList;
        }





        #endregion
    }
}
