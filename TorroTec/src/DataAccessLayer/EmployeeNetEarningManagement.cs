/*
 * Reads and updates payroll net-earning records through SQL text built here and run by helpers
 * inherited from DatabaseGlobal. Every method opens the shared connection, runs one or more
 * queries, and closes the connection in a finally block, so the connection is released even when a
 * query or a parse throws. The data is returned as DataTables, typed lists or scalars.
 * ReportWriter gathers several tables into one DataSet for a payroll report. The full-and-final
 * settlement methods pull each component flagged 'Include in FFS' for one employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Globalization;
using TorroTec.Models;
namespace TorroTec.DataAccessLayer
{
    public class EmployeeNetEarningManagement : DatabaseGlobal
    {
        #region EmployeeNetEarning

        /// <summary>
        /// Writes the payment flags and cheque number for one net-earning row. Booleans go in as
        /// their ToString text ("True"/"False") inside quotes. A null ChequeNumber is stored as an
        /// empty string. The affected-row count is not checked, so an id with no matching row
        /// changes nothing and raises no error.
        /// </summary>
        public void UpdateEmployeeNetEarning(EmployeeNetEarning objEmployeeNetEarning)
        {
            try
            {
                OpenConnection();
                // Doubling each single quote keeps a cheque number like O'Neil inside its SQL
                // string literal as O''Neil, so the statement still parses.
                String Sql = "UPDATE PRoll_EmployeeNetEarnings SET IsPayOut = '" + objEmployeeNetEarning.IsPayOut.ToString() + "', IsPaidByCash = '" + objEmployeeNetEarning.IsPaidByCash.ToString() + "', IsPaidByBankTransfer = '" + objEmployeeNetEarning.IsPaidByBankTransfer.ToString() + "', IsPaidByCheque = '" + objEmployeeNetEarning.IsPaidByCheque.ToString() + "',     ChequeNumber='" + (objEmployeeNetEarning.ChequeNumber ?? "").Replace("'", "''") + "' WHERE  EmployeeNetEarningId = " + objEmployeeNetEarning.EmployeeNetEarningId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(Sql);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Builds the report DataSet with tables in a fixed order: employees, net earnings, present
        /// days, earning salary heads (with open components merged in), PF/ESI/PT deductions,
        /// deduction salary heads, and the salary head list. Callers reach these tables by
        /// position, so the order of the Tables.Add calls must not change. Only the employee and
        /// open-component queries are limited to the given ids and month. The other tables bring
        /// back rows for every employee and month that joins to Employees.
        /// </summary>
        public DataSet ReportWriter(string EmployeeIds, string PayrollMonth)
        {
            DataSet objDataSet = new DataSet();
            try
            {
                OpenConnection();
                DataTable dt = new DataTable();
                DataTable dtNetEarnings = new DataTable();
                DataTable dtEmployees = new DataTable();
                DataTable dtSalHeads = new DataTable();
                DataTable dtDeductions = new DataTable();
                DataTable dtDeductionsSalHeads = new DataTable();
                DataTable dtSalHeadsList = new DataTable();
                DataTable dtEmpOpenComSalHeads = new DataTable();
                // Each id is parsed as an int before it enters the IN list, so a non-numeric entry
                // throws here, before any report query runs.
                string EmployeeIdList = ToEmployeeIdList(EmployeeIds);
                // The month is parsed with invariant culture (month before day) and rewritten as
                // yyyy-MM-dd, so the #...# date literal below has the same form whatever the
                // server culture.
                string PayrollMonthValue = DateTime.Parse(PayrollMonth, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

                // The inner joins drop any employee whose category, company, department or salary
                // structure row is missing. Only working, active employees are kept.
                string EmployeesParams = "SELECT Employees.*, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, PRoll_SalaryStructure.SalaryStructureName FROM (((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId where Status='working' and Employees.RecordStatus=1 and EmployeeId in (" + EmployeeIdList + ")";
                SmartOfficePayroll_FillDataTable(EmployeesParams, "", dtEmployees);

                string NetEarningsParams = "select PRoll_EmployeeNetEarnings.* from PRoll_EmployeeNetEarnings inner join Employees on PRoll_EmployeeNetEarnings.EmployeeId=Employees.EmployeeId";
                SmartOfficePayroll_FillDataTable(NetEarningsParams, "", dtNetEarnings);


                string NetEarningsParams1 = "select PRoll_EmployeeActualPresentDays.* from PRoll_EmployeeActualPresentDays inner join Employees on PRoll_EmployeeActualPresentDays.EmployeeId=Employees.EmployeeId ";
                SmartOfficePayroll_FillDataTable(NetEarningsParams1, "", dt);


                string strSqlEmpSalaryHead = "SELECT Employees.EmployeeId, SalaryHeadId, SalaryHeadAmount,EmployeeCode,SalaryMonthYear FROM Employees INNER JOIN PRoll_EmployeeActualEarningSalaryHeads ON Employees.EmployeeId = PRoll_EmployeeActualEarningSalaryHeads.EmployeeId";
                // This fill must come before the merge loop below, because dtSalHeads takes its
                // columns from this query's result.
                SmartOfficePayroll_FillDataTable(strSqlEmpSalaryHead, "", dtSalHeads);


                string strSqlDeductions = "SELECT EmployeeCode,PRoll_ActualEmployeePF_ESI_PT_Deductions.* FROM  Employees INNER JOIN  PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId";
                SmartOfficePayroll_FillDataTable(strSqlDeductions, "", dtDeductions);


                string strSqlEmpSalaryHeadDeductions = "SELECT Employees.EmployeeId, SalaryHeadId, SalaryHeadAmount,EmployeeCode,SalaryMonthYear FROM Employees INNER JOIN PRoll_EmployeeActualDeductionSalaryHeads ON Employees.EmployeeId = PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId";
                SmartOfficePayroll_FillDataTable(strSqlEmpSalaryHeadDeductions, "", dtDeductionsSalHeads);

                string strSqSalaryHeadList = " select * from PRoll_SalaryHeads";
                SmartOfficePayroll_FillDataTable(strSqSalaryHeadList, "", dtSalHeadsList);

                // The variable is reused for the open-component query. It aliases PayrollMonth as
                // SalaryMonthYear so its columns line up with the earning salary heads.
                strSqlEmpSalaryHead = "SELECT Employees.EmployeeId, SalaryHeadId, SalaryHeadAmount,EmployeeCode,PayrollMonth as SalaryMonthYear FROM Employees INNER JOIN proll_EmployeeOpenComponentSalaryHeads ON Employees.EmployeeId = proll_EmployeeOpenComponentSalaryHeads.EmployeeId  where PayrollMonth=#" + PayrollMonthValue + "# and proll_EmployeeOpenComponentSalaryHeads.EmployeeId in (" + EmployeeIdList + ")";
                SmartOfficePayroll_FillDataTable(strSqlEmpSalaryHead, "", dtEmpOpenComSalHeads);

                // Rows.Add is positional. The values must follow dtSalHeads' column order
                // (EmployeeId, SalaryHeadId, SalaryHeadAmount, EmployeeCode, SalaryMonthYear), or
                // they will land in the wrong columns or fail conversion. A null amount or date
                // throws from the Convert call.
                foreach (DataRow dr in dtEmpOpenComSalHeads.Rows)
                {
                    dtSalHeads.Rows.Add(Convert.ToInt32(dr["EmployeeId"]), Convert.ToInt32(dr["SalaryHeadId"]), Convert.ToDecimal(dr["SalaryHeadAmount"]),
                        Convert.ToString(dr["EmployeeCode"]), Convert.ToDateTime(dr["SalaryMonthYear"]));
                }


                // dtEmpOpenComSalHeads is not added itself, because its rows now live in
                // dtSalHeads.
                objDataSet.Tables.Add(dtEmployees);
                objDataSet.Tables.Add(dtNetEarnings);
                objDataSet.Tables.Add(dt);
                objDataSet.Tables.Add(dtSalHeads);
                objDataSet.Tables.Add(dtDeductions);
                objDataSet.Tables.Add(dtDeductionsSalHeads);
                objDataSet.Tables.Add(dtSalHeadsList);
            }
            finally
            {
                CloseConnection();
            }
            return objDataSet;
        }
        /// <summary>
        /// Normalizes a comma-separated id string by parsing each trimmed piece as an int and
        /// joining the results again. For example, " 3, 15 ,7" becomes "3,15,7". A null or empty
        /// input yields one empty piece, which int.Parse rejects with a FormatException, as it does
        /// any non-numeric piece.
        /// </summary>
        private static string ToEmployeeIdList(string EmployeeIds)
        {
            return string.Join(",", (EmployeeIds ?? "").Split(',')
                .Select(id => int.Parse(id.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Returns the month's net-earning rows, joined to employee, company and department names,
        /// as typed objects. CommonFunction.ConvertDataTable maps the columns onto
        /// EmployeeNetEarning.
        /// </summary>
        public List<EmployeeNetEarning> GetEmployeeNetEarnings(DateTime PayrollMonth)
        {
            DataSet dt = new DataSet();
            List<EmployeeNetEarning> lstEmployeeNetEarnings = new List<EmployeeNetEarning>();
            try
            {
                OpenConnection();
                String Sql = "SELECT EmployeeNetEarningId, PRoll_EmployeeNetEarnings.EmployeeId, PayrollMonth,NetEarning,GrossTotal,TotalDeduction,IsPayOut, IsPaidByCash,IsPaidByBankTransfer, IsPaidByCheque,EmployeeName, EmployeeCode,CompanySName, DepartmentSName FROM PRoll_EmployeeNetEarnings INNER JOIN Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId  where PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";



                SmartOfficePayroll_FillDataset(Sql, "", dt);
                lstEmployeeNetEarnings = CommonFunction.ConvertDataTable<EmployeeNetEarning>(dt.Tables[0]);
            }
            finally
            {
                // Disposing the DataSet does not empty its Tables collection, so the list already
                // built from Tables[0] is unaffected.
                dt.Dispose();
                CloseConnection();
            }
            return lstEmployeeNetEarnings;

        }
        /// <summary>
        /// Same query as GetEmployeeNetEarnings, but the raw DataTable is returned instead of typed
        /// objects.
        /// </summary>
        public DataTable GetEmployeeNetEarningsDataTable(DateTime PayrollMonth)
        {
            DataSet dt = new DataSet();
            List<EmployeeNetEarning> lstEmployeeNetEarnings = new List<EmployeeNetEarning>();
            try
            {
                OpenConnection();
                String Sql = "SELECT EmployeeNetEarningId, PRoll_EmployeeNetEarnings.EmployeeId, PayrollMonth,NetEarning,GrossTotal,TotalDeduction,IsPayOut, IsPaidByCash,IsPaidByBankTransfer, IsPaidByCheque,EmployeeName, EmployeeCode,CompanySName, DepartmentSName FROM PRoll_EmployeeNetEarnings INNER JOIN Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId  where PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(Sql, "", dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            // The table is read after the DataSet's Dispose call. Dispose leaves Tables in place,
            // so this still returns the filled table.
            return dt.Tables[0];

        }
        /// <summary>
        /// Like GetEmployeeNetEarnings, but only rows whose ModeOfPayment is Cash or Cheque. It
        /// also adds ChequeNumber and ModeOfPayment and leaves out the gross and deduction totals.
        /// </summary>
        public List<EmployeeNetEarning> GetEmployeeNetEarningsWithChequeAndCashPayment(DateTime PayrollMonth)
        {
            DataSet dt = new DataSet();
            List<EmployeeNetEarning> lstEmployeeNetEarnings = new List<EmployeeNetEarning>();
            try
            {
                OpenConnection();
                String Sql = " SELECT EmployeeNetEarningId, PRoll_EmployeeNetEarnings.EmployeeId, PayrollMonth,NetEarning, IsPayOut, IsPaidByCash,IsPaidByBankTransfer, IsPaidByCheque,ChequeNumber,EmployeeName, EmployeeCode,CompanySName, DepartmentSName,ModeOfPayment FROM PRoll_EmployeeNetEarnings INNER JOIN Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where ModeOfPayment in ('Cash','Cheque')  and PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_FillDataset(Sql, "", dt);
                lstEmployeeNetEarnings = CommonFunction.ConvertDataTable<EmployeeNetEarning>(dt.Tables[0]);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return lstEmployeeNetEarnings;

        }
        /// <summary>
        /// DataTable form of the cash-and-cheque query, with the same columns and filter.
        /// </summary>
        public DataTable GetEmployeeNetEarningsWithChequeAndCashPaymentDataTable(DateTime PayrollMonth)
        {
            DataSet dt = new DataSet();
            List<EmployeeNetEarning> lstEmployeeNetEarnings = new List<EmployeeNetEarning>();
            try
            {
                OpenConnection();
                String Sql = " SELECT EmployeeNetEarningId, PRoll_EmployeeNetEarnings.EmployeeId, PayrollMonth,NetEarning, IsPayOut, IsPaidByCash,IsPaidByBankTransfer, IsPaidByCheque,ChequeNumber,EmployeeName, EmployeeCode,CompanySName, DepartmentSName,ModeOfPayment FROM PRoll_EmployeeNetEarnings INNER JOIN Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where ModeOfPayment in ('Cash','Cheque')  and PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(Sql, "", dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return dt.Tables[0];

        }
        /// <summary>
        /// Gives one employee's net earning for the month, or 0 when none is found.
        /// </summary>
        public decimal GetEmployeeNetEarningsByEmployeeId(DateTime PayrollMonth, int EmployeeId)
        {
            try
            {
                OpenConnection();
                String Sql = "select NetEarning from PRoll_EmployeeNetEarnings where  EmployeeId=" + EmployeeId.ToString() + " and PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                Object obj = SmartOfficePayroll_ExecuteScalar(Sql);
                // A DBNull column value skips the conversion and falls through to 0. A null
                // result, which ADO.NET scalar calls return when no row matches, passes this
                // check, and Convert.ToDecimal turns it into 0. If several rows match, the first
                // row's value is used.
                if (obj != System.DBNull.Value)
                {
                    return Convert.ToDecimal(obj);
                }
            }
            finally
            {
                CloseConnection();
            }
            return 0;

        }
        #endregion
        #region Full And FinalSettlement
        /// <summary>
        /// Pairs each month's net earning with that month's present-day counts by joining on both
        /// EmployeeId and SalaryMonthYear = PayrollMonth. Only months flagged IsSalaryOnStop are
        /// kept, giving the withheld salaries that go into the settlement.
        /// </summary>
        public DataTable GetEmployeeNetEarningsFullAndFinalSettlementDataTable(int EmployeeId)
        {
            DataSet dt = new DataSet();
            try
            {
                OpenConnection();
                String Sql = "SELECT PayrollMonth, NetEarning, SalaryPayDays,PresentDays FROM PRoll_EmployeeActualPresentDays INNER JOIN PRoll_EmployeeNetEarnings ON PRoll_EmployeeActualPresentDays.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId AND PRoll_EmployeeActualPresentDays.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth  where PRoll_EmployeeActualPresentDays.EmployeeId=" + EmployeeId.ToString() + " and IsSalaryOnStop='true' and IsSalaryOnStop is not null";
                SmartOfficePayroll_FillDataset(Sql, "", dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return dt.Tables[0];

        }
        /// <summary>
        /// Gives the employee's leave-encashment rows marked for settlement, each with its leave
        /// type code. The inner join drops rows whose LeaveTypeId has no LeaveTypes match.
        /// </summary>
        public DataTable GetEmployeeLeaveEncashmentFullAndFinalSettlementDataTable(int EmployeeId)
        {
            DataSet dt = new DataSet();
            try
            {
                OpenConnection();
                String Sql = " SELECT PRoll_EmployeeLeaveEncashment.*,LeaveTypeCode FROM PRoll_EmployeeLeaveEncashment inner join LeaveTypes on PRoll_EmployeeLeaveEncashment.LeaveTypeId=LeaveTypes.LeaveTypeId where EmployeeId=" + EmployeeId.ToString() + " and PaymentMode='Include in FFS' ";
                SmartOfficePayroll_FillDataset(Sql, "", dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return dt.Tables[0];

        }
        /// <summary>
        /// Gives every gratuity disbursement row for the employee whose payment mode is 'Include in
        /// FFS'.
        /// </summary>
        public DataTable GetEmployeeGratuityDisbrusmentFullAndFinalSettlementDataTable(int EmployeeId)
        {
            DataSet dt = new DataSet();
            try
            {
                OpenConnection();
                String Sql = "SELECT * FROM PRoll_EmployeeGratuityDisbrusment where EmployeeId=" + EmployeeId.ToString() + " and PaymentMode='Include in FFS'  ";
                SmartOfficePayroll_FillDataset(Sql, "", dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return dt.Tables[0];

        }
        /// <summary>
        /// Sums the approved expense claims set to be paid in the settlement. The id arrives as
        /// text and is trimmed and parsed as an int, so " 42" works but a non-numeric value throws
        /// before the query runs. The finally block still closes the connection.
        /// </summary>
        public decimal GetExpenseClaimFullAndFinalSettlement(string EmployeeId)
        {
            decimal ExpenseClaim = 0;
            try
            {
                OpenConnection();
                String Sql = "select sum(Amount) from PRoll_EmployeeExpenseClaim where   IsApproved='true'  and ModeOfPayment='Include in FFS'   and EmployeeId=" + int.Parse(EmployeeId.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                ExpenseClaim = SmartOfficePayroll_ExecuteScalarDecimal(Sql);
            }
            finally
            {
                CloseConnection();
            }
            return ExpenseClaim;

        }
        #endregion
    }
}
