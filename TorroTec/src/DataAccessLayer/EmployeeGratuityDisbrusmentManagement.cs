/*
 * Adds, updates, reads and deletes employee gratuity disbursement rows in
 * PRoll_EmployeeGratuityDisbrusment, and reads the yearly gratuity and leave-encashment exemption
 * limits. Each public method opens the connection inherited from DatabaseGlobal and builds a SQL
 * string by joining model values into the text. It runs that string through a SmartOfficePayroll_*
 * helper and closes the connection in a finally block, so the connection is closed even when a
 * helper throws. Add, update and delete write an audit entry for the employee only after their SQL
 * statement returns without an exception. Single-record reads join Employees to bring in the DOJ
 * and DOR dates.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    public class EmployeeGratuityDisbrusmentManagement : DatabaseGlobal
    {
        /// <summary>
        /// One audit logger per manager instance, shared by add, update and delete. Each of them
        /// calls AddAuditLogEntryWithEmployee after its data statement has run.
        /// </summary>
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();

        /// <summary>
        /// Prepares text for use inside a single-quoted SQL literal. Each apostrophe is doubled, so
        /// it's becomes it''s and the literal does not end early. Null becomes an empty string, so
        /// a missing value is stored as '' rather than causing a NullReferenceException.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one disbursement row built from the model. The model's
        /// EmployeeGratuityDisbrusmentId is not part of the insert, and the new row's id is not
        /// read back.
        /// </summary>
        public void AddEmployeeGratuityDisbrusment(EmployeeGratuityDisbrusment objEmployeeGratuityDisbrusment)
        {
            try
            {
                OpenConnection();

                // An unset DateTime (DateTime.MinValue, year 0001) is replaced with 1900-01-01
                // before formatting. This changes the caller's object as well, so after the call
                // these properties read 1900-01-01 instead of MinValue.
                if (objEmployeeGratuityDisbrusment.ChequeDDDate == DateTime.MinValue)
                {
                    objEmployeeGratuityDisbrusment.ChequeDDDate = Convert.ToDateTime("1900-01-01");
                }
                if (objEmployeeGratuityDisbrusment.DateOfPayment == DateTime.MinValue)
                {
                    objEmployeeGratuityDisbrusment.DateOfPayment = Convert.ToDateTime("1900-01-01");
                }

                // PayMonth gets no such substitution, so an unset PayMonth is written as
                // 0001-01-01. Dates go in as yyyy-MM-dd text, and amounts go in as quoted
                // ToString() text. EmployeeId and FormulaId are written bare as numbers, and only
                // the three free-text fields pass through SqlText.
                string str = " INSERT INTO PRoll_EmployeeGratuityDisbrusment " +
                                     "(EmployeeId, SalaryConsidered, PaymentMode," +
                                     "DateOfPayment, ChequeDDNo, MaxAmount, NoOfYears, Salary, GratuityAmount, " +
                                     "ExemptedAmount, TaxableAmount, ChequeDDDate,PayMonth,FormulaId) Values ( " +
                                     objEmployeeGratuityDisbrusment.EmployeeId.ToString() + ", " +
                                     "'" + SqlText(objEmployeeGratuityDisbrusment.SalaryConsidered) + "', " +
                                     "'" + SqlText(objEmployeeGratuityDisbrusment.PaymentMode) + "', " +
                                     "'" + objEmployeeGratuityDisbrusment.DateOfPayment.ToString("yyyy-MM-dd") + "', " +
                                     "'" + SqlText(objEmployeeGratuityDisbrusment.ChequeDDNo) + "', " +
                                     "'" + objEmployeeGratuityDisbrusment.MaxAmount.ToString() + "', " +
                                     "'" + objEmployeeGratuityDisbrusment.NoOfYears.ToString() + "'," +
                                     "'" + objEmployeeGratuityDisbrusment.Salary.ToString() + "', " +
                                     "'" + objEmployeeGratuityDisbrusment.GratuityAmount.ToString() + "', " +
                                     "'" + objEmployeeGratuityDisbrusment.ExemptedAmount.ToString() + "', " +
                                     "'" + objEmployeeGratuityDisbrusment.TaxableAmount.ToString() + "'," +
                                     "'" + objEmployeeGratuityDisbrusment.ChequeDDDate.ToString("yyyy-MM-dd") + "'" +
                                     ",'" + objEmployeeGratuityDisbrusment.PayMonth.ToString("yyyy-MM-dd") + "'," +
                                     objEmployeeGratuityDisbrusment.FormulaId.ToString() +
                                     " )";
                // If this throws, the audit entry below is skipped, and the finally block still
                // closes the connection.
                SmartOfficePayroll_ExecuteNonQuery(str);
                // The audit text records only the gratuity amount, the exempted amount and the pay
                // month (as yyyy-MM-dd). The other fields are not logged.
                String details = String.Format("GratuityAmount {0} and ExemptedAmount {1} and PayMonth {2} from AddEmployeeGratuityDisbrusment Screen",
                    objEmployeeGratuityDisbrusment.GratuityAmount, objEmployeeGratuityDisbrusment.ExemptedAmount,
                    objEmployeeGratuityDisbrusment.PayMonth.ToString("yyyy-MM-dd"));
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeGratuityDisbrusment.EmployeeId, details);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Overwrites every column, EmployeeId included, of the row whose
        /// EmployeeGratuityDisbrusmentId matches the model. The model must therefore carry all
        /// current values, not only the changed ones, because fields left at their defaults are
        /// written as defaults.
        /// </summary>
        public void UpdateEmployeeGratuityDisbrusment(EmployeeGratuityDisbrusment objEmployeeGratuityDisbrusment)
        {
            try
            {
                OpenConnection();

                // Uses the same MinValue-to-1900-01-01 substitution as the insert, so rows written
                // by either path hold the same stored value for an unset date. The caller's object
                // is changed here too.
                if (objEmployeeGratuityDisbrusment.ChequeDDDate == DateTime.MinValue)
                {
                    objEmployeeGratuityDisbrusment.ChequeDDDate = Convert.ToDateTime("1900-01-01");
                }
                if (objEmployeeGratuityDisbrusment.DateOfPayment == DateTime.MinValue)
                {
                    objEmployeeGratuityDisbrusment.DateOfPayment = Convert.ToDateTime("1900-01-01");
                }

                string str = "UPDATE PRoll_EmployeeGratuityDisbrusment SET EmployeeId = " + objEmployeeGratuityDisbrusment.EmployeeId.ToString() + ", " +
                                  "SalaryConsidered = '" + SqlText(objEmployeeGratuityDisbrusment.SalaryConsidered) + "', " +
                                  "PaymentMode = '" + SqlText(objEmployeeGratuityDisbrusment.PaymentMode) + "', " +
                                  "DateOfPayment = '" + objEmployeeGratuityDisbrusment.DateOfPayment.ToString("yyyy-MM-dd") + "', " +
                                  "ChequeDDNo = '" + SqlText(objEmployeeGratuityDisbrusment.ChequeDDNo) + "', " +
                                  "MaxAmount = '" + objEmployeeGratuityDisbrusment.MaxAmount.ToString() + "', " +
                                  "NoOfYears = '" + objEmployeeGratuityDisbrusment.NoOfYears.ToString() + "', " +
                                  "Salary = '" + objEmployeeGratuityDisbrusment.Salary.ToString() + "', " +
                                  "GratuityAmount = '" + objEmployeeGratuityDisbrusment.GratuityAmount.ToString() + "', " +
                                  "ExemptedAmount = '" + objEmployeeGratuityDisbrusment.ExemptedAmount.ToString() + "'," +
                                  "TaxableAmount = '" + objEmployeeGratuityDisbrusment.TaxableAmount.ToString() + "', " +
                                  "ChequeDDDate = '" + objEmployeeGratuityDisbrusment.ChequeDDDate.ToString("yyyy-MM-dd") + "'" +
                                  ",PayMonth='" + objEmployeeGratuityDisbrusment.PayMonth.ToString("yyyy-MM-dd") + "'" +
                                  ",FormulaId=" + objEmployeeGratuityDisbrusment.FormulaId.ToString() +
                                  " WHERE " +
                                  " EmployeeGratuityDisbrusmentId = " + objEmployeeGratuityDisbrusment.EmployeeGratuityDisbrusmentId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(str);

                // Logged only after the UPDATE returns, using the model's new values.
                String details = String.Format("GratuityAmount {0} and ExemptedAmount {1} and PayMonth {2} from AddEmployeeGratuityDisbrusment Screen",
                    objEmployeeGratuityDisbrusment.GratuityAmount, objEmployeeGratuityDisbrusment.ExemptedAmount,
                    objEmployeeGratuityDisbrusment.PayMonth.ToString("yyyy-MM-dd"));
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeGratuityDisbrusment.EmployeeId, details);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Loads one disbursement by id, joined to Employees for DOJ and DOR. If no row matches, or
        /// the employee row is missing because of the inner join, the returned model has
        /// EmployeeGratuityDisbrusmentId 0 and every other field at its default, so callers can
        /// test the id.
        /// </summary>
        public EmployeeGratuityDisbrusment GetEmployeeGratuityDisbrusmentDetails
            (int EmployeeGratuityDisbrusmentId)
        {
            DataSet objDataSet = new DataSet();
            EmployeeGratuityDisbrusment objEmployeeGratuityDisbrusment = new EmployeeGratuityDisbrusment
            { EmployeeGratuityDisbrusmentId = 0 };

            try
            {
                OpenConnection();
                string str = "SELECT EmployeeGratuityDisbrusmentId, PRoll_EmployeeGratuityDisbrusment.EmployeeId, " +
                                "SalaryConsidered,FormulaId,PaymentMode, DateOfPayment, ChequeDDNo, MaxAmount, NoOfYears, " +
                                "Salary, GratuityAmount, ExemptedAmount, TaxableAmount, ChequeDDDate,DOJ,DOR,PayMonth " +
                                "FROM   PRoll_EmployeeGratuityDisbrusment " +
                                " inner join Employees on  " +
                                "PRoll_EmployeeGratuityDisbrusment.EmployeeId=Employees.EmployeeId " +
                                "WHERE  " +
                                "EmployeeGratuityDisbrusmentId = " + EmployeeGratuityDisbrusmentId.ToString();

                // Fills the DataSet; only the first row of its first table is read.
                SmartOfficePayroll_FillDataset(str, "", objDataSet, "");

                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Every column mapped with Convert.ToInt32, ToInt16, ToDecimal or ToDateTime
                    // must be non-null, because these throw InvalidCastException on DBNull.
                    // Convert.ToString instead turns DBNull into an empty string.
                    objEmployeeGratuityDisbrusment.EmployeeGratuityDisbrusmentId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeGratuityDisbrusmentId"]);
                    objEmployeeGratuityDisbrusment.EmployeeId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeId"]);
                    // FormulaId here and NoOfYears below go through Convert.ToInt16, so a stored
                    // value above 32767 throws OverflowException.
                    objEmployeeGratuityDisbrusment.FormulaId = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["FormulaId"]);
                    objEmployeeGratuityDisbrusment.SalaryConsidered = Convert.ToString(objDataSet.Tables[0].Rows[0]["SalaryConsidered"]);
                    objEmployeeGratuityDisbrusment.PaymentMode = Convert.ToString(objDataSet.Tables[0].Rows[0]["PaymentMode"]);
                    objEmployeeGratuityDisbrusment.DateOfPayment = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["DateOfPayment"]);
                    // The *Str properties hold display text in dd-MMM-yyyy form. For example, a
                    // payment on the fifth of March shows as 05-Mar- followed by the four-digit
                    // year, with the month abbreviation taken from the current culture.
                    objEmployeeGratuityDisbrusment.DateOfPaymentStr = objEmployeeGratuityDisbrusment.DateOfPayment.ToString("dd-MMM-yyyy");
                    objEmployeeGratuityDisbrusment.ChequeDDNo = Convert.ToString(objDataSet.Tables[0].Rows[0]["ChequeDDNo"]);
                    objEmployeeGratuityDisbrusment.MaxAmount = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["MaxAmount"]);
                    objEmployeeGratuityDisbrusment.NoOfYears = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["NoOfYears"]);
                    objEmployeeGratuityDisbrusment.Salary = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["Salary"]);
                    objEmployeeGratuityDisbrusment.GratuityAmount = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["GratuityAmount"]);
                    objEmployeeGratuityDisbrusment.ExemptedAmount = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["ExemptedAmount"]);
                    objEmployeeGratuityDisbrusment.TaxableAmount = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["TaxableAmount"]);
                    // Rows saved through add or update without a cheque date hold 1900-01-01 here,
                    // and that value is shown as a real date rather than as blank.
                    objEmployeeGratuityDisbrusment.ChequeDDDate = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["ChequeDDDate"]);
                    objEmployeeGratuityDisbrusment.ChequeDDDateStr = objEmployeeGratuityDisbrusment.ChequeDDDate.ToString("dd-MMM-yyyy");
                    // DOJ and DOR come from the Employees row and are kept on the model only as
                    // formatted strings.
                    objEmployeeGratuityDisbrusment.DOJ = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["DOJ"]).ToString("dd-MMM-yyyy");
                    objEmployeeGratuityDisbrusment.DOR = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["DOR"]).ToString("dd-MMM-yyyy");
                    objEmployeeGratuityDisbrusment.PayMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayMonth"]);
                    objEmployeeGratuityDisbrusment.DateOfPaymentStr = objEmployeeGratuityDisbrusment.DateOfPayment.ToString("dd-MMM-yyyy");
                    objEmployeeGratuityDisbrusment.ChequeDDDateStr = objEmployeeGratuityDisbrusment.ChequeDDDate.ToString("dd-MMM-yyyy");


                    // PayMonthStr drops the day: any date in March shows as Mar- followed by the
                    // year.
                    objEmployeeGratuityDisbrusment.PayMonthStr = objEmployeeGratuityDisbrusment.PayMonth.ToString("MMM-yyyy");
                }
            }
            finally
            {
                // Disposed in finally, so the DataSet is released even when mapping a column
                // throws.
                objDataSet.Dispose();
                CloseConnection();
            }

            return objEmployeeGratuityDisbrusment;
        }

        /// <summary>
        /// Lists disbursement records of active employees only (Employees.RecordStatus=1). Each row
        /// has every disbursement column plus EmployeeCode, EmployeeName and the employee's
        /// CompanyId. CommonFunction.ConvertDataTable builds the list from the first result table.
        /// </summary>
        public List<EmployeeGratuityDisbrusment> GetEmployeeGratuityDisbrusments()
        {
            DataSet objDataSet = new DataSet();
            List<EmployeeGratuityDisbrusment> lstEmployeeGratuityDisbrusment = new List<EmployeeGratuityDisbrusment>();

            try
            {
                OpenConnection();
                string str = "SELECT PRoll_EmployeeGratuityDisbrusment.*,EmployeeCode,EmployeeName,Employees.CompanyId " +
                     "FROM   PRoll_EmployeeGratuityDisbrusment " +
                     "inner join Employees on " +
                     "  PRoll_EmployeeGratuityDisbrusment.EmployeeId=Employees.EmployeeId  " +
                     "where Employees.RecordStatus=1";

                SmartOfficePayroll_FillDataset(str, "", objDataSet, "");

                lstEmployeeGratuityDisbrusment = CommonFunction.ConvertDataTable<EmployeeGratuityDisbrusment>(objDataSet.Tables[0]);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return lstEmployeeGratuityDisbrusment;
        }

        /// <summary>
        /// Uses the same join as GetEmployeeGratuityDisbrusments but without the RecordStatus
        /// filter, so records of employees with any status are included. It returns the raw first
        /// table instead of model objects.
        /// </summary>
        public DataTable GetEmployeeGratuityDisbrusmentsDataTable()
        {
            DataSet objDataSet = new DataSet();
            List<EmployeeGratuityDisbrusment> lstEmployeeGratuityDisbrusment = new List<EmployeeGratuityDisbrusment>();

            try
            {
                OpenConnection();
                string str = "SELECT PRoll_EmployeeGratuityDisbrusment.*,EmployeeCode,EmployeeName,Employees.CompanyId " +
                     "FROM   PRoll_EmployeeGratuityDisbrusment " +
                     "inner join Employees on " +
                     "  PRoll_EmployeeGratuityDisbrusment.EmployeeId=Employees.EmployeeId  ";

                SmartOfficePayroll_FillDataset(str, "", objDataSet, "");
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Reads the gratuity and leave-encashment exemption limits from the row of
        /// PRoll_GratuityLeaveMaxAmountDetails for the given financial year. If no such row exists,
        /// it returns a model with default values.
        /// </summary>
        public GratuityLeaveMaxAmountDetails GetGratuityLeaveMaxAmountDetails(int FinancialYear)
        {
            GratuityLeaveMaxAmountDetails objGratuityLeaveMaxAmountDetails = new GratuityLeaveMaxAmountDetails();

            try
            {
                OpenConnection();
                // Filters on the integer year only. If several rows exist for one year, only the
                // first is read below.
                string str = " SELECT * FROM PRoll_GratuityLeaveMaxAmountDetails WHERE FinancialYear = " + FinancialYear.ToString();

                DataTable dt = SmartOfficePayroll_ReturnDataTable(str);

                if (dt.Rows.Count > 0)
                {
                    // FinancialYear is read with Convert.ToInt16, so a stored value above 32767
                    // throws OverflowException. Both limits are read as decimals and must be
                    // non-null.
                    objGratuityLeaveMaxAmountDetails.FinancialYear = Convert.ToInt16(dt.Rows[0]["FinancialYear"]);
                    objGratuityLeaveMaxAmountDetails.MaxLeaveEncashmentExemptedAmount = Convert.ToDecimal(dt.Rows[0]["MaxLeaveEncashmentExemptedAmount"]);
                    objGratuityLeaveMaxAmountDetails.MaxGratuityExemptedAmount = Convert.ToDecimal(dt.Rows[0]["MaxGratuityExemptedAmount"]);
                }
            }
            finally
            {

                CloseConnection();
            }

            return objGratuityLeaveMaxAmountDetails;
        }

        /// <summary>
        /// Deletes one disbursement by id, but reads the row first. Its pay month decides the lock
        /// check, and its amounts and employee id feed the audit entry after the row is gone.
        /// </summary>
        public void DeleteEmployeeGratuityDisbrusment(int EmployeeGratuityDisbrusmentId)
        {
            try
            {
                OpenConnection();

                string str = "select PayMonth,EmployeeId,GratuityAmount,ExemptedAmount   FROM   PRoll_EmployeeGratuityDisbrusment " +
                    " WHERE  EmployeeGratuityDisbrusmentId = " + EmployeeGratuityDisbrusmentId.ToString();

                // The id must exist. With no row, Rows[0] throws IndexOutOfRangeException before
                // the lock check, and nothing is deleted.
                DataTable dt = SmartOfficePayroll_FillDataTable(str);

                DateTime PayMonth = Convert.ToDateTime(dt.Rows[0]["PayMonth"]);
                Decimal GratuityAmount = Convert.ToDecimal(dt.Rows[0]["GratuityAmount"]);
                Decimal ExemptedAmount = Convert.ToDecimal(dt.Rows[0]["ExemptedAmount"]);
                Int32 EmployeeId = Convert.ToInt32(dt.Rows[0]["EmployeeId"]);

                // PRoll_MonthManagement decides whether the record's pay month is locked. If it
                // is, the exception leaves the row in place, no audit entry is written, and
                // finally still closes the connection.
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();

                if (objPRoll_MonthManagement.IsAttendanceLocked(PayMonth.ToString("yyyy-MM-dd")))
                {
                    throw new Exception("payroll has been locked for the selected RecoverMontYear., 18, 0");
                }


                // Reached only after the lock check has passed.
                str = "DELETE  FROM  PRoll_EmployeeGratuityDisbrusment WHERE EmployeeGratuityDisbrusmentId  = " + EmployeeGratuityDisbrusmentId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(str);


                // Uses the values read before the DELETE, since the row can no longer be queried.
                String details = String.Format("GratuityAmount {0} and ExemptedAmount {1} and PayMonth {2} from AddEmployeeGratuityDisbrusment Screen",
                    GratuityAmount, ExemptedAmount,
                    PayMonth.ToString("yyyy-MM-dd"));
                objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, details);

            }
            finally
            {

                CloseConnection();

            }
        }
    }
}
