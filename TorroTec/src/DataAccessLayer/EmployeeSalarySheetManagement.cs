/*
 * Reads and writes an employee's theoretical earning and deduction rates, keyed by employee, date
 * and salary head, and also reads the gross salary and CTC in force and the arrear days of a
 * payroll month. Each public method opens the connection, runs its queries and closes the
 * connection in a finally block, so it is closed even when a query or conversion throws. String
 * ids and dates are converted with Convert.ToInt32 and Convert.ToDateTime, so a non-numeric id or
 * an unparsable date throws. The earning and deduction rate tables have the same columns, so both
 * update methods hand their table name to one shared routine.
 */
using System;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// An employee's salary sheet: the theoretical earning and deduction rates from a date, with
    /// the gross salary and CTC in force then, and the arrear days paid in a payroll month.
    /// </summary>
    public class EmployeeSalarySheetManagement : DatabaseGlobal
    {
        /// <summary>
        /// Tables: 0 the earning rates, 1 the deduction rates (SalaryHeadId, SalaryHeadName,
        /// SalaryHeadAmount) of the month, 2 the GrossSalary and CTC in force that month.
        /// </summary>
        public DataSet GetEmployeeSalarySheet(string EmployeeId, DateTime SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                // Dates are matched by equality, and .Date drops the time part first. So only
                // rates stored for exactly this date come back; an earlier rate date is not
                // carried forward here, unlike table 2.
                ds.Tables.Add(SmartOfficePayroll_ReturnDataTableWithParameters("select PRoll_SalaryHeads.SalaryHeadId, SalaryHeadName, SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails inner join PRoll_SalaryHeads on PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where EmployeeId = ? and SalaryMonthYear = ?", Convert.ToInt32(EmployeeId), SalaryMonthYear.Date));
                ds.Tables.Add(SmartOfficePayroll_ReturnDataTableWithParameters("select PRoll_SalaryHeads.SalaryHeadId, SalaryHeadName, SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedDeductionRates inner join PRoll_SalaryHeads on PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where EmployeeId = ? and SalaryMonthYear = ?", Convert.ToInt32(EmployeeId), SalaryMonthYear.Date));
                // This picks the latest revision on or before the month. With revisions effective
                // 1 Jan and 1 Apr and a month of 15 May, the April row is returned; with no
                // earlier revision, the table is empty.
                ds.Tables.Add(SmartOfficePayroll_ReturnDataTableWithParameters("select top 1 GrossSalary, CTC from EmployeesGrossCTC where EmployeeId = ? and EffectiveFrom <= ? order by EffectiveFrom desc", Convert.ToInt32(EmployeeId), SalaryMonthYear.Date));
            }
            finally
            {
                CloseConnection();
            }
            return ds;
        }

        public decimal GetArrearDaysByEmployeeId(string SalaryMonthYear, string EmployeeId)
        {
            try
            {
                OpenConnection();
                // A SQL sum over no matching rows still gives one row, holding NULL.
                DataTable dt = SmartOfficePayroll_ReturnDataTableWithParameters("select sum(ArrearPayDays) from PRoll_EmployeeArrear where EmployeeId = ? and PayrollMonth = ?", Convert.ToInt32(EmployeeId), Convert.ToDateTime(SalaryMonthYear));
                // That NULL, or an empty result, becomes 0. Arrear rows of 2 and 1.5 days give
                // 3.5.
                return dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0][0]);
            }
            finally
            {
                CloseConnection();
            }
        }

        public DataTable GetDailyWageTheoriticalData(string EffectiveFrom, string EmployeeId)
        {
            try
            {
                OpenConnection();
                // EffectiveFrom must equal the stored SalaryMonthYear exactly. The string is
                // parsed by Convert.ToDateTime under the current culture.
                return SmartOfficePayroll_ReturnDataTableWithParameters("select SalaryHeadId, SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId = ? and SalaryMonthYear = ?", Convert.ToInt32(EmployeeId), Convert.ToDateTime(EffectiveFrom));
            }
            finally
            {
                CloseConnection();
            }
        }

        public DataTable GetDailyWageDeductionTheoriticalData(string EffectiveFrom, string EmployeeId)
        {
            try
            {
                OpenConnection();
                // This works the same way as the earning query, but reads the deduction rate
                // table.
                return SmartOfficePayroll_ReturnDataTableWithParameters("select SalaryHeadId, SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedDeductionRates where EmployeeId = ? and SalaryMonthYear = ?", Convert.ToInt32(EmployeeId), Convert.ToDateTime(EffectiveFrom));
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// SalaryHeadIds and SalaryHeadAmounts are parallel comma lists ("3,7," and "500,20,"):
        /// each head's rate from EffectiveFrom is replaced by the amount at the same place.
        /// </summary>
        public void UpdateDailyWagesEmployeeTheoriticalData(string EffectiveFrom, string EmployeeId, string SalaryHeadIds, string SalaryHeadAmounts)
        {
            UpdateDailyWagesRates("PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails", EffectiveFrom, EmployeeId, SalaryHeadIds, SalaryHeadAmounts);
        }

        public void UpdateDailyWagesEmployeeTheoriticalDeductionData(string EffectiveFrom, string EmployeeId, string SalaryHeadIds, string SalaryHeadAmounts)
        {
            // This differs from the earning update only in the table it names.
            UpdateDailyWagesRates("PRoll_EmployeeTheoriticalFixedDeductionRates", EffectiveFrom, EmployeeId, SalaryHeadIds, SalaryHeadAmounts);
        }

        private void UpdateDailyWagesRates(string TableName, string EffectiveFrom, string EmployeeId, string SalaryHeadIds, string SalaryHeadAmounts)
        {
            // RemoveEmptyEntries drops the empty entry after a trailing comma, so "3,7," gives
            // ["3","7"].
            string[] HeadIds = SalaryHeadIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] Amounts = SalaryHeadAmounts.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                OpenConnection();
                // The head list drives the loop and amounts are paired by position, so every head
                // needs an amount at the same index. "3,7," with "500,20," sets head 3 to 500 and
                // head 7 to 20.
                for (int i = 0; i < HeadIds.Length; i++)
                {
                    // Deleting before inserting keeps one row per employee, date and head, so a
                    // repeated call replaces rows instead of adding duplicates. Heads not in the
                    // list keep their rows.
                    SmartOfficePayroll_ExecuteNonQueryWithParameters("delete from " + TableName + " where EmployeeId = ? and SalaryMonthYear = ? and SalaryHeadId = ?", Convert.ToInt32(EmployeeId), Convert.ToDateTime(EffectiveFrom), Convert.ToInt32(HeadIds[i]));
                    SmartOfficePayroll_ExecuteNonQueryWithParameters("insert into " + TableName + " (EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount) values (?, ?, ?, ?)", Convert.ToInt32(EmployeeId), Convert.ToDateTime(EffectiveFrom), Convert.ToInt32(HeadIds[i]), Convert.ToDecimal(Amounts[i]));
                }
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
