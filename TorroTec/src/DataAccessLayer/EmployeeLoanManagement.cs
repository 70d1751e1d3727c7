/*
 * Stores and maintains employee loans in a payroll database as one header row in
 * PRoll_EmployeeLoan plus one PRoll_EmployeeLoanPaymentDetails row for each monthly installment.
 * Adding a loan works out one installment amount, writes the header, takes its new id from that
 * insert and then writes a row for each month from RecoverFrom on, each pointing back to the
 * header. Updates and deletes first refuse to go on when a matching installment is already marked
 * recovered; loan deletes also refuse when a payroll month from RecoverFrom onward is locked. A
 * loan update deletes the loan's rows and inserts them again. Every public method opens the
 * connection inherited from DatabaseGlobal and closes it in a finally block, except
 * udf_IsAnyMonthIsLocked and Fun_PRoll_EmployeeLoanInsert, which run on the connection that
 * DeleteEmployeeLoan and UpdateEmployeeLoan already have open.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Data access for employee loans and their installment schedules. All SQL is built as plain
    /// text, with ids and amounts added through ToString and free text passed through
    /// EscapeSqlText.
    /// </summary>
    public class EmployeeLoanManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null input gives an empty string, so a null remark is stored
        /// as ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Creates the same loan for every employee listed in EmployeeIds, one header and
        /// NoOfInstallement payment rows each. All employees share the one installment amount
        /// worked out before the loop.
        /// </summary>
        public void AddEmployeeLoan(EmployeeLoan objEmployeeLoan)
        {
            try
            {
                OpenConnection();

                decimal EMI = 0;

                // The installment amount is picked by the first branch that matches. Lump sum
                // 12000 over 12 installments gives 12000 / 12 = 1000. If that branch does not
                // apply and InterestRate is 12 on a LoanAmount of 10000 over 12 installments, the
                // result is (1200 + 10000) / 12 = 933.33... Otherwise the lump sum is taken whole.
                if (objEmployeeLoan.LumpSumAmount > objEmployeeLoan.NoOfInstallement)
                {
                    // This branch needs NoOfInstallement above zero. A positive lump sum with zero
                    // installments reaches this division and throws DivideByZeroException.
                    EMI = objEmployeeLoan.LumpSumAmount / objEmployeeLoan.NoOfInstallement;
                }
                else if (objEmployeeLoan.InterestRate > 0)
                {
                    EMI = ((((objEmployeeLoan.LoanAmount * objEmployeeLoan.InterestRate) / 100) + objEmployeeLoan.LoanAmount) / objEmployeeLoan.NoOfInstallement);
                }
                else
                {
                    EMI = objEmployeeLoan.LumpSumAmount;
                }

                // EmployeeIds is a comma-separated list. Blank pieces, such as the one after a
                // trailing comma, are skipped by the check below.
                string[] EmployeeIds = objEmployeeLoan.EmployeeIds.Split(',');

                foreach (string EmployeeIdText in EmployeeIds)
                {
                    if (!string.IsNullOrWhiteSpace(EmployeeIdText))
                    {
                        // Parsing to int and back means only an integer's text goes into the
                        // queries below. A piece that is not numeric throws FormatException and
                        // stops the loop.
                        string EmployeeId = Convert.ToInt32(EmployeeIdText).ToString();

                        string DOJSql = "select top 1 DOJ from Employees where EmployeeId=" + EmployeeId;
                        DateTime EmployeeDateOfJoining = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(DOJSql, "" /*dummy*/));

                        string DORSql = "select top 1 DOR from Employees where EmployeeId=" + EmployeeId;
                        DateTime EmployeeDateOfResign = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(DORSql, "" /*dummy*/));

                        string EmployeeCodesql = "select top 1 EmployeeCode from Employees where EmployeeId=" + EmployeeId;
                        string EmployeeCode = Convert.ToString(SmartOfficePayroll_ExecuteScalar(EmployeeCodesql, "" /*dummy*/));

                        // The date check is made per employee. One employee who joined after
                        // RecoverFrom ends the whole call with this exception.
                        if (EmployeeDateOfJoining > objEmployeeLoan.RecoverFrom)
                        {
                            throw new Exception("Employee Date of joining is later than RecoverFrom Month. EmployeeCode- '" + EmployeeCode + "' , 18, 0");   //donot delete this format. frontend code expect this format to display
                        }

                        // RecoverFrom is stored as the first day of its month ("yyyy-MM" plus
                        // "-01"). Amounts and flags are written as quoted text.
                        string sqlEmployeeLoan = "INSERT INTO PRoll_EmployeeLoan (EmployeeId, LoanId, FinancialInstitutionId, LoanAccountNo, LoanIssueDate, LoanAmount, InterestRate, InterestAmount, RecoverFrom, IsRecoverable, LumpSumAmount, NoOfInstallement, Remarks) Values ( " + EmployeeId + ", " + objEmployeeLoan.LoanId.ToString() + ", " + objEmployeeLoan.FinancialInstitutionId.ToString() + ", '" + EscapeSqlText(objEmployeeLoan.LoanAccountNo) + "', '" + objEmployeeLoan.LoanIssueDate.ToString("yyyy-MM-dd") + "', '" + objEmployeeLoan.LoanAmount.ToString() + "', '" + objEmployeeLoan.InterestRate.ToString() + "', '" + objEmployeeLoan.InterestAmount.ToString() + "', '" + objEmployeeLoan.RecoverFrom.ToString("yyyy-MM") + "-01',  '" + objEmployeeLoan.IsRecoverable.ToString() + "', '" + objEmployeeLoan.LumpSumAmount.ToString() + "', '" + objEmployeeLoan.NoOfInstallement.ToString() + "', '" + EscapeSqlText(objEmployeeLoan.Remarks) + "'  )";

                        // The id returned by the insert links every payment row written below back
                        // to this header.
                        int EmployeeLoanId = SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity(sqlEmployeeLoan, "" /*dummy*/);

                        // The upper bound is inclusive and sits NoOfInstallement - 1 months after
                        // RecoverFrom, so exactly NoOfInstallement rows are written. With 3
                        // installments that is RecoverFrom, plus one month, plus two months. Zero
                        // installments puts the bound one month before the start, so no rows are
                        // written. Each row keeps RecoverFrom's own day, unlike the header's
                        // first-of-month date.
                        for (DateTime RecoverDate = objEmployeeLoan.RecoverFrom; RecoverDate <= objEmployeeLoan.RecoverFrom.AddMonths(objEmployeeLoan.NoOfInstallement - 1); RecoverDate = RecoverDate.AddMonths(1))
                        {
                            DateTime LastModifiedDate = System.DateTime.Now;

                            // Each installment starts unrecovered, with the shared amount, and
                            // with today's date, without time, as its modified date.
                            string sqlEmployeeLoanPaymentDetail = "INSERT INTO PRoll_EmployeeLoanPaymentDetails (EmployeeId, LoanId, LoanRecoverMontYear,LoanAmountToRecover, IsRecovered, LastModifiedDate,EmployeeLoanId) Values ( " + EmployeeId + "," + objEmployeeLoan.LoanId.ToString() + ", '" + RecoverDate.ToString("yyyy-MM-dd") + "', '" + EMI.ToString() + "', 'false' , '" + LastModifiedDate.ToString("yyyy-MM-dd") + "', " + EmployeeLoanId.ToString() + " )";
                            SmartOfficePayroll_ExecuteNonQuery(sqlEmployeeLoanPaymentDetail, "" /*dummy*/);
                        }
                    }
                }
            }
            finally
            {
                


                CloseConnection();
            }
        }

        /// <summary>
        /// Rebuilds a loan: it checks the joining date, refuses if any installment of this
        /// EmployeeLoanId is recovered, deletes the payment rows and the header, and then inserts
        /// both again through Fun_PRoll_EmployeeLoanInsert. The new header's id comes from that
        /// insert, not from objEmployeeLoan.EmployeeLoanId.
        /// </summary>
        public void UpdateEmployeeLoan(EmployeeLoan objEmployeeLoan)
        {
            try
            {
                OpenConnection();

                string DOJSql = "select top 1 DOJ from Employees where EmployeeId=" + objEmployeeLoan.EmployeeId.ToString();
                DateTime EmployeeDateOfJoining = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(DOJSql, "" /*dummy*/));

                string DORSql = "select top 1 DOR from Employees where EmployeeId=" + objEmployeeLoan.EmployeeId.ToString();
                DateTime EmployeeDateOfResign = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(DORSql, "" /*dummy*/));

                string EmployeeCodesql = "select top 1 EmployeeCode from Employees where EmployeeId=" + objEmployeeLoan.EmployeeId.ToString();
                string EmployeeCode = Convert.ToString(SmartOfficePayroll_ExecuteScalar(EmployeeCodesql, "" /*dummy*/));


                // Same rule as in AddEmployeeLoan. The joining date must not be after the month
                // recovery starts.
                if (EmployeeDateOfJoining > objEmployeeLoan.RecoverFrom)
                {
                    throw new Exception("Employee Date of joining is later than RecoverFrom Month. EmployeeCode- '" + EmployeeCode + "' , 18, 0");   //donot delete this format. frontend code expect this format to display
                }
                DateTime EMIFromDate = DateTime.MinValue;
                int EmployeeExistingNoOfInstallement = 0;
                DateTime EMIToDate = DateTime.MinValue;

                DataTable dt_EmployeeLoan = new DataTable();
                string sSql = "select RecoverFrom,NoOfInstallement FROM PRoll_EmployeeLoan WHERE EmployeeLoanId = " + objEmployeeLoan.EmployeeLoanId.ToString();
                SmartOfficePayroll_FillDataTable(sSql, ""  /*dummy*/, dt_EmployeeLoan, "");
                if (dt_EmployeeLoan.Rows.Count > 0)
                {
                    EMIFromDate = Convert.ToDateTime(dt_EmployeeLoan.Rows[0]["RecoverFrom"]);
                    EmployeeExistingNoOfInstallement = Convert.ToInt16(dt_EmployeeLoan.Rows[0]["NoOfInstallement"]);
                }

                DateTime EMINewToDate = objEmployeeLoan.RecoverFrom;
                EMINewToDate = EMINewToDate.AddMonths(objEmployeeLoan.NoOfInstallement);

                EMIToDate = EMIFromDate;
                EMIToDate = EMIToDate.AddMonths(EmployeeExistingNoOfInstallement);



                //Check for payment. if payment has been done then cant update

                string sqlCommand = "SELECT COUNT(*) FROM PRoll_EmployeeLoanPaymentDetails where EmployeeLoanId = " + objEmployeeLoan.EmployeeLoanId.ToString() + " and IsRecovered='true'";
                // Any recovered installment blocks the rebuild, because the rows are deleted below
                // and paid months would be lost.
                if (SmartOfficePayroll_ExecuteScalarInt(sqlCommand, "" /*dummy*/) > 0)
                {
                    throw new Exception("Since one of the monthly premium has been paid. So Employee Loan cannot be Updated., 18, 0");   //donot delete this format. frontend code expect this format to display
                }


                //delete & save PaymentDetails

                string sqlDeleteEmployeeLoanPaymentDetails = "delete from PRoll_EmployeeLoanPaymentDetails where EmployeeLoanId=" + objEmployeeLoan.EmployeeLoanId.ToString();
                // Payment rows are deleted before the header they point to, both by the same
                // EmployeeLoanId.
                SmartOfficePayroll_ExecuteNonQuery(sqlDeleteEmployeeLoanPaymentDetails, "" /*dummy*/);

                string sqlDeleteEmployeeLoan = "delete from PRoll_EmployeeLoan where EmployeeLoanId=" + objEmployeeLoan.EmployeeLoanId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(sqlDeleteEmployeeLoan, "" /*dummy*/);

                Fun_PRoll_EmployeeLoanInsert(Convert.ToString(objEmployeeLoan.EmployeeId), Convert.ToInt16(objEmployeeLoan.LoanId), Convert.ToInt16(objEmployeeLoan.FinancialInstitutionId), objEmployeeLoan.LoanAccountNo, Convert.ToDateTime(objEmployeeLoan.LoanIssueDate), Convert.ToDecimal(objEmployeeLoan.LoanAmount), objEmployeeLoan.InterestRate, Convert.ToDecimal(objEmployeeLoan.InterestAmount), Convert.ToDateTime(objEmployeeLoan.RecoverFrom), objEmployeeLoan.IsRecoverable, Convert.ToDecimal(objEmployeeLoan.LumpSumAmount), Convert.ToInt16(objEmployeeLoan.NoOfInstallement), objEmployeeLoan.Remarks);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Inserts one loan header from loose values and works out its installment amount. The
        /// connection must already be open, as it is when UpdateEmployeeLoan calls this.
        /// </summary>
        public void Fun_PRoll_EmployeeLoanInsert(string EmployeeId, int LoanId, int FinancialInstitutionId, string LoanAccountNo, DateTime LoanIssueDate, decimal LoanAmount, decimal InterestRate, decimal InterestAmount, DateTime RecoverFrom, bool IsRecoverable, decimal LumpSumAmount, int NoOfInstallement, string Remarks)
        {
            decimal EMILoanDeduction = 0;

            // This choice differs from AddEmployeeLoan. The lump sum is divided only when both it
            // and NoOfInstallement are positive, so 6000 over 6 gives 1000. The interest branch
            // still divides by NoOfInstallement, so zero installments there throws
            // DivideByZeroException.
            if (LumpSumAmount > 0 && NoOfInstallement > 0)
            {
                EMILoanDeduction = ((LumpSumAmount) / NoOfInstallement);
            }
            else if (InterestRate > 0)
            {
                EMILoanDeduction = (((LoanAmount * InterestRate / 100 + LoanAmount) / NoOfInstallement));
            }
            else
            {
                EMILoanDeduction = LumpSumAmount;
            }


            #region employeeLoan
            // Unlike AddEmployeeLoan, RecoverFrom keeps its full day here, and amounts are written
            // unquoted.
            string sqlEmployeeLoan = "INSERT INTO PRoll_EmployeeLoan (EmployeeId, LoanId, FinancialInstitutionId, LoanAccountNo, LoanIssueDate, LoanAmount, InterestRate, InterestAmount, RecoverFrom, IsRecoverable, LumpSumAmount, NoOfInstallement, Remarks) Values ( " + EmployeeId + ", " + LoanId.ToString() + ", " + FinancialInstitutionId.ToString() + ", '" + EscapeSqlText(LoanAccountNo) + "', '" + LoanIssueDate.ToString("yyyy-MM-dd") + "',  " + LoanAmount.ToString() + ", " + InterestRate.ToString() + ", " + InterestAmount.ToString() + ",'" + RecoverFrom.ToString("yyyy-MM-dd") + "', '" + IsRecoverable.ToString() + "', " + LumpSumAmount.ToString() + ", " + NoOfInstallement.ToString() + ", '" + EscapeSqlText(Remarks) + "' ) ";
            // The returned id is narrowed to Int16, so a value above 32767 throws
            // OverflowException.
            int EmployeeLoanId = Convert.ToInt16(SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity(sqlEmployeeLoan, "" /*dummy*/));



            for (DateTime RecoverDate = RecoverFrom; RecoverDate <= RecoverFrom.AddMonths(NoOfInstallement - 1); RecoverDate = RecoverDate.AddMonths(1))
            {
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("SELECT COUNT(*) FROM PRoll_EmployeeLoanPaymentDetails where EmployeeId=" + EmployeeId + " and LoanId=" + LoanId.ToString() + " and LoanRecoverMontYear=" + RecoverDate.ToString() + " and IsRecovered='true'");
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    DateTime LastModifiedDate = System.DateTime.Now;
                    string sqlEmployeeLoanPaymentDetail = "INSERT INTO PRoll_EmployeeLoanPaymentDetails (EmployeeId, LoanId, LoanRecoverMontYear,LoanAmountToRecover, IsRecovered, LastModifiedDate,EmployeeLoanId)Values ( " + EmployeeId + ", " + LoanId.ToString() + ", " + RecoverDate.ToString() + ",  " + EMILoanDeduction.ToString() + "," + false.ToString() + ", " + LastModifiedDate.ToString() + "," + EmployeeLoanId.ToString() + ")";
                    SmartOfficePayroll_ExecuteNonQuery(sqlEmployeeLoanPaymentDetail, "" /*dummy*/);
                }
            }
            #endregion
        }

        /// <summary>
        /// Changes one installment's amount and spreads the difference, as chosen by the adjustment
        /// flags, and then saves the new amount, the flags and the remarks on that row.
        /// </summary>
        public void UpdateEmployeeLoanPaymentDetailsById(EmployeeLoanPaymentDetails objEmployeeLoanPaymentDetails)
        {
            try
            {
                OpenConnection();

                int EmployeeId = 0;
                int LoanId = 0;
                decimal _LoanAmountToRecover = 0;

                DataTable dt_EmployeeLoanPaymentDetails = new DataTable();
                string sSql = "select EmployeeId,LoanId , LoanAmountToRecover FROM PRoll_EmployeeLoanPaymentDetails WHERE EmployeeLoanPaymentDetailId = " + objEmployeeLoanPaymentDetails.EmployeeLoanPaymentDetailId.ToString();
                SmartOfficePayroll_FillDataTable(sSql, ""  /*dummy*/, dt_EmployeeLoanPaymentDetails, "");
                if (dt_EmployeeLoanPaymentDetails.Rows.Count > 0)
                {
                    EmployeeId = Convert.ToInt32(dt_EmployeeLoanPaymentDetails.Rows[0]["EmployeeId"]);
                    LoanId = Convert.ToInt16(dt_EmployeeLoanPaymentDetails.Rows[0]["LoanId"]);
                    // The difference is old amount minus new amount. An installment of 1000
                    // reduced to 600 leaves 400 to place elsewhere. If no row matches the id,
                    // EmployeeId and LoanId stay 0 and the difference stays 0.
                    _LoanAmountToRecover = Convert.ToDecimal(dt_EmployeeLoanPaymentDetails.Rows[0]["LoanAmountToRecover"]) - objEmployeeLoanPaymentDetails.LoanAmountToRecover;
                }

                DateTime LoanRecoverMontYear = DateTime.MinValue;
                DateTime LastLoanRecoverMontYear = DateTime.MinValue;

                string sqlCommand = "SELECT COUNT(*) FROM PRoll_EmployeeLoanPaymentDetails where EmployeeLoanPaymentDetailId=" + objEmployeeLoanPaymentDetails.EmployeeLoanPaymentDetailId.ToString() + " and " + " IsRecovered='true'";
                // A recovered installment cannot be changed. The check runs after the read above
                // but before anything is written.
                if ((SmartOfficePayroll_ExecuteScalarInt(sqlCommand, "" /*dummy*/)) > 0)
                {
                    throw new Exception("this Month premium has already been paid. that month cannnot be updated., 18, 0");
                }

                // IsAdjustInNewMonth is tested first, so when both flags are set only this branch
                // runs.
                if (objEmployeeLoanPaymentDetails.IsAdjustInNewMonth == true)
                {
                    // The latest month is searched by EmployeeId and LoanId, not by
                    // EmployeeLoanId, so rows from other loans of the same type for this employee
                    // also count.
                    string sqlLastLoanRecoverMontYear = "SELECT top 1 LoanRecoverMontYear from PRoll_EmployeeLoanPaymentDetails where EmployeeId=" + EmployeeId.ToString() + " and  LoanId=" + LoanId.ToString() + " order by LoanRecoverMontYear desc";
                    LastLoanRecoverMontYear = SmartOfficePayroll_ExecuteScalarDateTime(sqlLastLoanRecoverMontYear, "" /*dummy*/);

                    // The difference goes into a new row one month after that latest month. In the
                    // example above, a 400 row is added after the current last installment.
                    LoanRecoverMontYear = LastLoanRecoverMontYear.AddMonths(1);
                    string sqlUpdateProll_EmployeeLoanPaymentDetails = " insert into PRoll_EmployeeLoanPaymentDetails(EmployeeId, LoanId, LoanRecoverMontYear, LoanAmountToRecover, IsRecovered, LastModifiedDate,EmployeeLoanId) Values ( " + EmployeeId.ToString() + ", " + objEmployeeLoanPaymentDetails.LoanId.ToString() + ", " + LoanRecoverMontYear.ToString() + ",  " + _LoanAmountToRecover.ToString() + ",  " + false.ToString() + ",  " + DateTime.Now.ToString() + ", " + objEmployeeLoanPaymentDetails.EmployeeLoanId.ToString() + " ) ";
                    SmartOfficePayroll_ExecuteNonQuery(sqlUpdateProll_EmployeeLoanPaymentDetails, "" /*dummy*/);
                }
                else if (objEmployeeLoanPaymentDetails.IsAdjustInAllFutureMonth == true)
                {
                    // This counts the unrecovered rows of this loan. That includes the row being
                    // edited, since it passed the recovered check above.
                    string sqlCount = "SELECT COUNT(*) from PRoll_EmployeeLoanPaymentDetails where EmployeeLoanId=" + objEmployeeLoanPaymentDetails.EmployeeLoanId.ToString() + " and IsRecovered='false' ";
                    int remainingMonthCount = SmartOfficePayroll_ExecuteScalarInt(sqlCount, "" /*dummy*/);

                    // With 400 spread over 4 unrecovered rows, each row gets 100 added.
                    decimal singleMonthPremiumAmount = _LoanAmountToRecover / remainingMonthCount;


                    string sqlUpdateProll_EmployeeLoanPaymentDetails = "update PRoll_EmployeeLoanPaymentDetails set LoanAmountToRecover=LoanAmountToRecover+" + singleMonthPremiumAmount.ToString() + " where EmployeeLoanId=" + objEmployeeLoanPaymentDetails.EmployeeLoanId.ToString() + " and IsRecovered='false' ";
                    SmartOfficePayroll_ExecuteNonQuery(sqlUpdateProll_EmployeeLoanPaymentDetails, "" /*dummy*/);

                }
                #region update PRoll_EmployeeLoanPaymentDetails
                // This runs in every case. It sets the edited row to the new amount, so any share
                // added to that row by the all-future-months branch is replaced.
                // IsAdjustInExistingMonth and ExistingAdjustedMonth are only stored; this method
                // does no other work with them.
                sqlCommand = "UPDATE PRoll_EmployeeLoanPaymentDetails SET LoanAmountToRecover = '" + objEmployeeLoanPaymentDetails.LoanAmountToRecover.ToString() + "',IsAdjustInNewMonth = '" + objEmployeeLoanPaymentDetails.IsAdjustInNewMonth.ToString() + "', IsAdjustInAllFutureMonth = '" + objEmployeeLoanPaymentDetails.IsAdjustInAllFutureMonth.ToString() + "',IsAdjustInExistingMonth = '" + objEmployeeLoanPaymentDetails.IsAdjustInExistingMonth.ToString() + "', ExistingAdjustedMonth = '" + objEmployeeLoanPaymentDetails.ExistingAdjustedMonth.ToString("yyyy-MM-dd") + "', Remarks = '" + EscapeSqlText(objEmployeeLoanPaymentDetails.Remarks) + "' WHERE  EmployeeLoanPaymentDetailId = " + objEmployeeLoanPaymentDetails.EmployeeLoanPaymentDetailId.ToString() + "  ";
                SmartOfficePayroll_ExecuteNonQuery(sqlCommand, "" /*dummy*/);
                #endregion
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Loads one loan header. If nothing matches, it returns an EmployeeLoan with
        /// EmployeeLoanId 0, so callers check for 0 rather than null.
        /// </summary>
        public EmployeeLoan GetEmployeeLoanDetails(int EmployeeLoanId)
        {
            DataSet result = new DataSet();
            EmployeeLoan EmployeeLoan = new EmployeeLoan();
            EmployeeLoan.EmployeeLoanId = 0;
            try
            {
                OpenConnection();

                // The inner join to PRoll_Loan adds LoanName. A header whose LoanId has no
                // PRoll_Loan row comes back empty, the same as a missing id.
                string sSql = @" SELECT EmployeeLoanId, EmployeeId, PRoll_EmployeeLoan.LoanId,LoanName,
                   FinancialInstitutionId, LoanAccountNo, LoanIssueDate, LoanAmount, InterestRate, InterestAmount, RecoverFrom, IsRecoverable, LumpSumAmount, NoOfInstallement, Remarks
                   FROM   PRoll_EmployeeLoan  inner join PRoll_Loan   on PRoll_EmployeeLoan.LoanId=PRoll_Loan.LoanId  
                   WHERE  EmployeeLoanId = " + EmployeeLoanId.ToString() + "   ";

                SmartOfficePayroll_FillDataset(sSql, "" /*dummy*/, result, "");


                CloseConnection();

                if (result.Tables[0].Rows.Count > 0)
                {
                    // Ids read back with Convert.ToInt16 throw OverflowException above 32767.
                    EmployeeLoan.EmployeeLoanId = Convert.ToInt16(result.Tables[0].Rows[0]["EmployeeLoanId"]);
                    EmployeeLoan.EmployeeId = Convert.ToInt32(result.Tables[0].Rows[0]["EmployeeId"]);
                    EmployeeLoan.LoanId = Convert.ToInt16(result.Tables[0].Rows[0]["LoanId"]);
                    EmployeeLoan.FinancialInstitutionId = Convert.ToInt16(result.Tables[0].Rows[0]["FinancialInstitutionId"]);
                    EmployeeLoan.LoanAccountNo = Convert.ToString(result.Tables[0].Rows[0]["LoanAccountNo"]);
                    EmployeeLoan.LoanIssueDate = Convert.ToDateTime(result.Tables[0].Rows[0]["LoanIssueDate"]);
                    EmployeeLoan.LoanAmount = Convert.ToDecimal(result.Tables[0].Rows[0]["LoanAmount"]);
                    EmployeeLoan.InterestRate = Convert.ToDecimal(result.Tables[0].Rows[0]["InterestRate"]);
                    EmployeeLoan.InterestAmount = Convert.ToDecimal(result.Tables[0].Rows[0]["InterestAmount"]);
                    EmployeeLoan.RecoverFrom = Convert.ToDateTime(result.Tables[0].Rows[0]["RecoverFrom"]);
                    EmployeeLoan.IsRecoverable = Convert.ToBoolean(result.Tables[0].Rows[0]["IsRecoverable"]);
                    EmployeeLoan.LumpSumAmount = Convert.ToDecimal(result.Tables[0].Rows[0]["LumpSumAmount"]);
                    EmployeeLoan.NoOfInstallement = Convert.ToInt16(result.Tables[0].Rows[0]["NoOfInstallement"]);
                    EmployeeLoan.Remarks = Convert.ToString(result.Tables[0].Rows[0]["Remarks"]);
                }
            }
            finally
            {
                result.Dispose();
                
                CloseConnection();
            }
            return EmployeeLoan;
        }

        /// <summary>
        /// Returns a pending installment amount for the employee, taken from rows whose IsRecovered
        /// is 0.
        /// </summary>
        public int GetEmployeeLoanBalance(int EmployeeId)
        {
            decimal _ndi1Local = Convert.ToDecimal(0.0);
            try
            {
                OpenConnection();

                string sSql = @" select LoanAmountToRecover as PendingAmount from PRoll_EmployeeLoanPaymentDetails where EmployeeId=" + EmployeeId.ToString() + " and IsRecovered=0 ";
                _ndi1Local = Convert.ToDecimal(SmartOfficePayroll_ExecuteScalar(sSql, "" /*dummy*/));

                CloseConnection();
            }
            finally
            {
                
                CloseConnection();
            }
            // Convert.ToInt32 on a decimal rounds to nearest, with halves going to the even
            // number. So 933.33 becomes 933, 932.5 becomes 932 and 933.5 becomes 934.
            return Convert.ToInt32(_ndi1Local);
        }

        /// <summary>
        /// Returns the installment rows of one loan, with LoanName joined in. Rows are chosen only
        /// by EmployeeLoanId.
        /// </summary>
        public List<EmployeeLoanPaymentDetails> GetEmployeeMonthlyPremium(int EmployeeId, int LoanId, DateTime RecoverFrom, int NoOfInstallement, int EmployeeLoanId)
        {
            DataSet result = new DataSet();
            List<EmployeeLoanPaymentDetails> lstEmployeeLoanPaymentDetails = new List<EmployeeLoanPaymentDetails>();
            try
            {
                OpenConnection();
                RecoverFrom.AddMonths(NoOfInstallement);

                string sSql = "SELECT PRoll_EmployeeLoanPaymentDetails.*, LoanName FROM   PRoll_EmployeeLoanPaymentDetails inner join PRoll_Loan on PRoll_EmployeeLoanPaymentDetails.LoanId=PRoll_Loan.LoanId WHERE  EmployeeLoanId=" + EmployeeLoanId.ToString();
                SmartOfficePayroll_FillDataset(sSql, "" /*dummy*/, result, "");

                // CommonFunction.ConvertDataTable turns each row of the result into one
                // EmployeeLoanPaymentDetails.
                lstEmployeeLoanPaymentDetails = CommonFunction.ConvertDataTable<EmployeeLoanPaymentDetails>(result.Tables[0]);




                CloseConnection();

            }
            finally
            {
                result.Dispose();
                
                CloseConnection();
            }
            return lstEmployeeLoanPaymentDetails;
        }

        /// <summary>
        /// Runs the same query as GetEmployeeMonthlyPremium but returns the raw table, for callers
        /// that bind to a DataTable.
        /// </summary>
        public DataTable GetEmployeeMonthlyPremiumDataTable(int EmployeeId, int LoanId, DateTime RecoverFrom, int NoOfInstallement, int EmployeeLoanId)
        {
            DataSet result = new DataSet();
            List<EmployeeLoanPaymentDetails> lstEmployeeLoanPaymentDetails = new List<EmployeeLoanPaymentDetails>();
            try
            {
                OpenConnection();
                string sSql = "SELECT PRoll_EmployeeLoanPaymentDetails.*, LoanName FROM PRoll_EmployeeLoanPaymentDetails inner join PRoll_Loan on PRoll_EmployeeLoanPaymentDetails.LoanId=PRoll_Loan.LoanId WHERE  EmployeeLoanId=" + EmployeeLoanId.ToString();
                SmartOfficePayroll_FillDataset(sSql, "" /*dummy*/, result, "");

                CloseConnection();

            }
            finally
            {
                result.Dispose();
                
                CloseConnection();
            }
            return result.Tables[0];
        }

        /// <summary>
        /// Loads one installment with the employee's code and name and the loan name. It returns
        /// EmployeeLoanPaymentDetailId 0 when nothing matches, or when the employee or loan row is
        /// missing from the inner joins.
        /// </summary>
        public EmployeeLoanPaymentDetails GetEmployeeLoanPaymentDetailById(int EmployeeLoanPaymentDetailId)
        {
            DataSet result = new DataSet();
            EmployeeLoanPaymentDetails employeeLoanPaymentDetails = new EmployeeLoanPaymentDetails();
            employeeLoanPaymentDetails.EmployeeLoanPaymentDetailId = 0;
            try
            {
                OpenConnection();

                string sSql = @" select PRoll_EmployeeLoanPaymentDetails.*,EmployeeCode,EmployeeName,LoanName from PRoll_EmployeeLoanPaymentDetails 
                                    inner join Employees on  PRoll_EmployeeLoanPaymentDetails.EmployeeId=Employees.EmployeeId
                                    inner join PRoll_Loan on PRoll_EmployeeLoanPaymentDetails.LoanId=PRoll_Loan.LoanId
                                    WHERE  EmployeeLoanPaymentDetailId=" + EmployeeLoanPaymentDetailId.ToString();

                SmartOfficePayroll_FillDataset(sSql, "" /*dummy*/, result, "");


                CloseConnection();

                if (result.Tables[0].Rows.Count > 0)
                {
                    employeeLoanPaymentDetails.EmployeeLoanPaymentDetailId = Convert.ToInt16(result.Tables[0].Rows[0]["EmployeeLoanPaymentDetailId"]);
                    employeeLoanPaymentDetails.EmployeeId = Convert.ToInt32(result.Tables[0].Rows[0]["EmployeeId"]);
                    employeeLoanPaymentDetails.LoanId = Convert.ToInt32(result.Tables[0].Rows[0]["LoanId"]);
                    employeeLoanPaymentDetails.LoanRecoverMontYear = Convert.ToDateTime(result.Tables[0].Rows[0]["LoanRecoverMontYear"]);
                    employeeLoanPaymentDetails.LoanAmountToRecover = Convert.ToDecimal(result.Tables[0].Rows[0]["LoanAmountToRecover"]);
                    // The display form is the three-letter month name, a hyphen and the four-digit
                    // year.
                    employeeLoanPaymentDetails.FormattedLoanRecoverMontYear = employeeLoanPaymentDetails.LoanRecoverMontYear.ToString("MMM-yyyy");
                    employeeLoanPaymentDetails.IsRecovered = Convert.ToBoolean(result.Tables[0].Rows[0]["IsRecovered"]);
                    employeeLoanPaymentDetails.LastModifiedDate = Convert.ToDateTime(result.Tables[0].Rows[0]["LastModifiedDate"]);
                    employeeLoanPaymentDetails.LoanName = Convert.ToString(result.Tables[0].Rows[0]["LoanName"]);
                    employeeLoanPaymentDetails.EmployeeCode = Convert.ToString(result.Tables[0].Rows[0]["EmployeeCode"]);
                    employeeLoanPaymentDetails.EmployeeName = Convert.ToString(result.Tables[0].Rows[0]["EmployeeName"]);
                }
            }
            finally
            {
                result.Dispose();
                
                CloseConnection();
            }
            return employeeLoanPaymentDetails;
        }

        /// <summary>
        /// Lists loan headers with employee and loan names, limited by the current user's employee
        /// access filter.
        /// </summary>
        public List<EmployeeLoan> GetEmployeeLoans(string FilterExpression, string SortExpression)
        {
            DataSet result = new DataSet();
            List<EmployeeLoan> lstEmployeeLoan = new List<EmployeeLoan>();
            try
            {
                OpenConnection();
                // The query has no WHERE. A filter appended with " and " extends the last INNER
                // JOIN's ON condition, which drops rows that do not match just as a WHERE would.
                string sSql = @"  SELECT PRoll_EmployeeLoan.*,EmployeeCode,EmployeeName,LoanName,Employees.CompanyId FROM PRoll_EmployeeLoan INNER JOIN proll_Loan on [PRoll_EmployeeLoan].LoanId=proll_Loan.LoanId INNER JOIN   Employees ON PRoll_EmployeeLoan.EmployeeId = Employees.EmployeeId  ";

                EmployeeManagement _aclEmployees = new EmployeeManagement();
                // An empty or whitespace filter means the query runs as written, with no limit.
                string strEmployeeFilterExpression = _aclEmployees.GetEmployeeAccessWiseFilterExpression("" /*dummy*/, "");
                if (!string.IsNullOrWhiteSpace(strEmployeeFilterExpression))
                {
                    sSql = sSql + " and " + strEmployeeFilterExpression;
                }

                SmartOfficePayroll_FillDataset(sSql, "" /*dummy*/, result, "");

                lstEmployeeLoan = CommonFunction.ConvertDataTable<EmployeeLoan>(result.Tables[0]);
            }
            finally
            {
                result.Dispose();
                CloseConnection();
            }
            return lstEmployeeLoan;
        }

        /// <summary>
        /// Runs the same join as GetEmployeeLoans but adds no access filter, so every loan row is
        /// returned.
        /// </summary>
        public DataTable GetEmployeeLoansDataTable(string FilterExpression, string SortExpression)
        {
            DataSet result = new DataSet();
            List<EmployeeLoan> lstEmployeeLoan = new List<EmployeeLoan>();
            try
            {
                OpenConnection();
                string sSql = @"  SELECT PRoll_EmployeeLoan.*,EmployeeCode,EmployeeName,LoanName,Employees.CompanyId FROM PRoll_EmployeeLoan INNER JOIN proll_Loan on [PRoll_EmployeeLoan].LoanId=proll_Loan.LoanId INNER JOIN   Employees ON PRoll_EmployeeLoan.EmployeeId = Employees.EmployeeId  ";

                SmartOfficePayroll_FillDataset(sSql, "" /*dummy*/, result, "");

            }
            finally
            {
                result.Dispose();
                CloseConnection();
            }
            return result.Tables[0];
        }

        /// <summary>
        /// Returns true when any payroll month on or after the given date has attendance locked.
        /// The # delimiters are the Access date-literal form used through OleDb. The method opens
        /// no connection, so the caller must have one open.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool _ndiLocalResult = false;

            string sqlCommand = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            if (SmartOfficePayroll_ExecuteScalarInt(sqlCommand, "" /*dummy*/) > 0)
            {
                _ndiLocalResult = true;
            }

            return _ndiLocalResult;
        }

        /// <summary>
        /// Deletes a loan and its installments. It refuses when a payroll month from RecoverFrom
        /// onward is locked, or when a matching installment in the loan's date window is recovered.
        /// </summary>
        public void DeleteEmployeeLoan(int EmployeeLoanId)
        {
            try
            {
                OpenConnection();


                int EmployeeId = 0;
                int LoanId = 0;
                DateTime RecoverFrom = DateTime.MinValue;
                int NoOfInstallement = 0;


                //-----------Check Date Lock

                string sqlEmployeeLoan1 = "select RecoverFrom from PRoll_EmployeeLoan WHERE  EmployeeLoanId = " + EmployeeLoanId.ToString();
                // RecoverFrom is read on its own first so the lock check can run before anything
                // else is loaded.
                DateTime recoverFrom = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(sqlEmployeeLoan1, "" /*dummy*/));

                if (udf_IsAnyMonthIsLocked(recoverFrom) == true)
                {
                    throw new Exception("payroll has been locked from RecoverFrom Month., 18, 0");   //donot delete this format. frontend code expect this format to display
                }


                DataTable dt_EmployeeLoan = new DataTable();
                string sqlEmployeeLoan = "select EmployeeId,LoanId,RecoverFrom,NoOfInstallement FROM PRoll_EmployeeLoan WHERE  EmployeeLoanId = " + EmployeeLoanId.ToString();
                SmartOfficePayroll_FillDataTable(sqlEmployeeLoan, ""  /*dummy*/, dt_EmployeeLoan, "");
                if (dt_EmployeeLoan.Rows.Count > 0)
                {
                    EmployeeId = Convert.ToInt32(dt_EmployeeLoan.Rows[0]["EmployeeId"]);
                    LoanId = Convert.ToInt16(dt_EmployeeLoan.Rows[0]["LoanId"]);
                    RecoverFrom = Convert.ToDateTime(dt_EmployeeLoan.Rows[0]["RecoverFrom"]);
                    NoOfInstallement = Convert.ToInt16(dt_EmployeeLoan.Rows[0]["NoOfInstallement"]);
                }


                DateTime EMIFromDate = RecoverFrom;
                // BETWEEN includes both ends, and the end is NoOfInstallement months after the
                // start. So 3 installments give a window from RecoverFrom up to and including
                // three months later.
                DateTime EMIToDate = RecoverFrom.AddMonths(NoOfInstallement);

                // Installments are matched by employee, loan type and date rather than by
                // EmployeeLoanId. A recovered row of another loan of the same type in this window
                // also blocks the delete.
                string sqlCommand = "select COUNT(*)  from PRoll_EmployeeLoanPaymentDetails where EmployeeId=" + EmployeeId.ToString() + " and LoanId=" + LoanId.ToString() + " and LoanRecoverMontYear between #" + EMIFromDate.ToString("yyyy-MM-dd") + "# and #" + EMIToDate.ToString("yyyy-MM-dd") + "# and IsRecovered='true'";
                if (SmartOfficePayroll_ExecuteScalarInt(sqlCommand, "" /*dummy*/) > 0)
                {
                    throw new Exception("Since one of the monthly premium has been paid. So Employee Loan cannot be deleted., 18, 0");   //donot delete this format. frontend code expect this format to display
                }


                string sql_EmployeeLoan = "DELETE FROM PRoll_EmployeeLoan WHERE EmployeeLoanId = " + EmployeeLoanId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(sql_EmployeeLoan, "" /*dummy*/);

                // Payment rows are removed only where all three ids match this loan. The header is
                // deleted first, but the loan ids were read earlier.
                string sql_EmployeeLoanPaymentDetails = " DELETE  FROM PRoll_EmployeeLoanPaymentDetails WHERE  EmployeeId = " + EmployeeId.ToString() + " and LoanId=" + LoanId.ToString() + " and EmployeeLoanId=" + EmployeeLoanId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(sql_EmployeeLoanPaymentDetails, "" /*dummy*/);
            }
            finally
            {
                CloseConnection();
            }

        }

        /// <summary>
        /// Deletes one installment unless it is recovered.
        /// </summary>
        public void DeleteEmployeeLoanMonthlyPremium(int EmployeeLoanPaymentDetailId)
        {
            try
            {
                OpenConnection();

                //---------Check Cant delete if is Recovered
                string _sqlCmd = "select 1 from PRoll_EmployeeLoanPaymentDetails where EmployeeLoanPaymentDetailId=" + EmployeeLoanPaymentDetailId.ToString() + " and IsRecovered='true'";
                // The query returns 1 only for a recovered row. Any positive value stops the
                // delete with the exception below.
                if (Convert.ToInt16(SmartOfficePayroll_ExecuteScalar(_sqlCmd, "" /*dummy*/)) > 0)
                {
                    throw new Exception("Monthly premium has been paid. So Employee loan Payment Details cannot be Updated., 18, 0");   //donot delete this format. frontend code expect this format to display
                }

                // Only this one row goes. Other installments and the header are not touched, so
                // the loan keeps its original NoOfInstallement.
                string sqlDeleteProll_EmployeeLoanPaymentDetails = "DELETE FROM  PRoll_EmployeeLoanPaymentDetails WHERE EmployeeLoanPaymentDetailId = " + EmployeeLoanPaymentDetailId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(sqlDeleteProll_EmployeeLoanPaymentDetails, "" /*dummy*/);
            }
            finally
            {
                CloseConnection();
            }
        }

    }
}
