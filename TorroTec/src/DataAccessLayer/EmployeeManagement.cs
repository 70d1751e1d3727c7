/*
 * Writes payroll process log rows, looks up an employee's category or company id, and deletes
 * salary head rows dated after a cutoff for every employee on a salary structure. Each public
 * method opens the inherited connection, builds SQL text by concatenation, runs it through the
 * inherited execute helpers, and closes the connection in a finally block, so it closes even when
 * building or running a query throws. Values spliced into the SQL first pass through one of three
 * private formatters: text has quotes doubled, ids are parsed and reprinted, and date text is
 * rejected if it contains '#'.
 */
namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        public void AddPayrollProcessLogs(TorroTec.Models.PayrollProcessLogs objPayrollProcessLogs)
        {
            try
            {
                OpenConnection();
                string strQry;
                // PayrollMonth keeps only its date part, while ModifiedDateTime keeps hours,
                // minutes and seconds but drops fractions of a second.
                strQry = "insert INTO PRoll_PayrollProcessLogs(EmployeeCode,EmployeeName,FilterLocation,FilterBranch,FilterDepartment,PayrollMonth,ModifiedDateTime,ModifiedBy) values('" + EscapeSqlLiteral(objPayrollProcessLogs.EmployeeCode) + "','" + EscapeSqlLiteral(objPayrollProcessLogs.EmployeeName) + "','" + EscapeSqlLiteral(objPayrollProcessLogs.FilterLocation) + "','" + EscapeSqlLiteral(objPayrollProcessLogs.FilterBranch) + "','" + EscapeSqlLiteral(objPayrollProcessLogs.FilterDepartment) + "','" + objPayrollProcessLogs.PayrollMonth.ToString("yyyy-MM-dd") + "','" + objPayrollProcessLogs.ModifiedDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlLiteral(objPayrollProcessLogs.ModifiedBy) + "')";
                SmartOfficePayroll_ExecuteNonQuery(strQry, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside its surrounding quote pair, so O'Neil
        /// is written as O''Neil. A null result from the conversion becomes empty text.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            string text = System.Convert.ToString(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Parsing to long and printing it again turns " 42" or "+42" into 42. Text that is not a
        /// whole number in long range throws FormatException or OverflowException instead of
        /// reaching the query.
        /// </summary>
        private static string FormatIdLiteral(object value)
        {
            string text = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            long id = long.Parse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// '#' delimits the date literals in the delete queries below, so a '#' inside the value
        /// would end the literal early. Null passes through unchanged.
        /// </summary>
        private static string FormatDateLiteralText(string value, string paramName)
        {
            if (value != null && value.IndexOf('#') >= 0)
            {
                throw new System.ArgumentException("The date value contains an invalid character.", paramName);
            }
            return value;
        }

        public int GetCategoryIdByEmployeeId(string EmployeeId)
        {
            try
            {
                OpenConnection();
                // The id is formatted after OpenConnection, so a bad id throws with the connection
                // open, and the finally block closes it.
                string strQry = "Select CategoryId from Employees where EmployeeId=" + FormatIdLiteral(EmployeeId);
                return SmartOfficePayroll_ExecuteScalarInt(strQry, "");
            }
            finally
            {
                CloseConnection();
            }
        }
        public int GetCompanyIdByEmployeeId(object EmployeeId)
        {
            try
            {
                OpenConnection();
                // A null EmployeeId throws here on ToString, which also happens inside the try
                // block.
                string strQry = "Select CompanyId from Employees where EmployeeId=" + FormatIdLiteral(EmployeeId.ToString());
                return SmartOfficePayroll_ExecuteScalarInt(strQry, "");
            }
            finally
            {
                CloseConnection();
            }
        }
        public void DeleteEarnedAmountForValitToChanges(int salarystructureid, string ValidTo, int SalaryHeadId)
        {
            try
            {
                // This check runs before OpenConnection, but the finally block still calls
                // CloseConnection when it throws.
                ValidTo = FormatDateLiteralText(ValidTo, "ValidTo");
                OpenConnection();
                string strQry;
                // The strict '>' keeps rows for the ValidTo month itself. The same filter on head,
                // later months and structure members is applied in turn to the actual and
                // theoretical deduction tables, then to the two earning tables.
                strQry = "Delete From PRoll_EmployeeActualDeductionSalaryHeads where SalaryHeadId=" + SalaryHeadId.ToString() + " and SalaryMonthYear>#" + ValidTo + "# and EmployeeId in (select EmployeeId  from employees where salarystructureid= " + salarystructureid.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(strQry, "");

                strQry = "Delete From PRoll_EmployeeTheoriticalFixedDeductionRates where SalaryHeadId=" + SalaryHeadId.ToString() + " and SalaryMonthYear>#" + ValidTo + "# and EmployeeId in (select EmployeeId  from employees where salarystructureid= " + salarystructureid.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(strQry, "");

                strQry = "Delete From PRoll_EmployeeActualEarningSalaryHeads where SalaryHeadId=" + SalaryHeadId.ToString() + " and SalaryMonthYear>#" + ValidTo + "# and EmployeeId in (select EmployeeId  from employees where salarystructureid= " + salarystructureid.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(strQry, "");

                strQry = "Delete From PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryHeadId=" + SalaryHeadId.ToString() + " and SalaryMonthYear>#" + ValidTo + "# and EmployeeId in (select EmployeeId  from employees where salarystructureid= " + salarystructureid.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(strQry, "");
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
