/*
 * Reads arrear and LOP reversal breakup rows for one reference month. Each query joins the amount
 * rows to employee and salary head names and keeps only employees whose RecordStatus is 1. Each
 * method opens the connection inherited from DatabaseGlobal and builds SQL with the month as a
 * #-delimited date literal. It then fills a DataSet or DataTable through inherited helpers and
 * closes the connection in a finally block, so it closes even when the query throws. The arrear
 * query is used twice: once returned as a raw table, once mapped to EmployeeArrearBreakup objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public class EmployeeLOPArrearBreakupManagement : DatabaseGlobal
    {
        public DataTable GetEmployeesArrearBreakupsDataTable(string ArrearRefMonth)
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                // Convert.ToDateTime parses the text with the current culture and throws
                // FormatException on unparseable input, and it turns null into DateTime.MinValue.
                // Reformatting as yyyy-MM-dd makes the literal in the SQL independent of that
                // culture.
                var SQLString =
                    "SELECT Employees.EmployeeName, Employees.EmployeeCode, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeArrearAmount.ArrearAmount, ArrearMonthEarnedAmount,ReferMonthTheoActualAmount,ArrearMonthPayDays,ReferMonthActualAmount, PRoll_EmployeeArrearAmount.ArrearRefMonth, PRoll_EmployeeArrearAmount.EmployeeId,ArrearEarnedMonth FROM (PRoll_EmployeeArrearAmount INNER JOIN Employees ON PRoll_EmployeeArrearAmount.EmployeeId = Employees.EmployeeId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where  Employees.RecordStatus=1 and  ArrearRefMonth=#" +
                    Convert.ToDateTime(ArrearRefMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(SQLString, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            // Tables[0] is the first table the fill added; if the fill added none, this indexer
            // throws.
            return ds.Tables[0];
        }

        public List<EmployeeArrearBreakup> GetEmployeesArrearBreakupsList(string ArrearRefMonth)
        {
            DataTable tbl = new DataTable();
            List<EmployeeArrearBreakup> arrearBreakupsList = new List<EmployeeArrearBreakup>();
            try
            {
                OpenConnection();
                // This is the same query as GetEmployeesArrearBreakupsDataTable, so a change to
                // the columns or filter must be made in both.
                var SQLString =
                    "SELECT Employees.EmployeeName, Employees.EmployeeCode, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeArrearAmount.ArrearAmount, ArrearMonthEarnedAmount,ReferMonthTheoActualAmount,ArrearMonthPayDays,ReferMonthActualAmount, PRoll_EmployeeArrearAmount.ArrearRefMonth, PRoll_EmployeeArrearAmount.EmployeeId,ArrearEarnedMonth FROM (PRoll_EmployeeArrearAmount INNER JOIN Employees ON PRoll_EmployeeArrearAmount.EmployeeId = Employees.EmployeeId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where  Employees.RecordStatus=1 and  ArrearRefMonth=#" +
                    Convert.ToDateTime(ArrearRefMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(SQLString, "", tbl, "");
                // The mapping runs inside the try, so a failure while converting rows still closes
                // the connection.
                arrearBreakupsList = CommonFunction.ConvertDataTable<EmployeeArrearBreakup>(tbl);
            }
            finally
            {
                tbl.Dispose();
                CloseConnection();
            }
            return arrearBreakupsList;
        }

        public DataTable GetEmployeesLOPReversalBreakupsDataTable(string LOPReversalRefMonth)
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                // Unlike the arrear queries, this month text is not parsed. Null becomes empty,
                // any '#' is removed, and the rest goes between the delimiters as given, so
                // callers must pass text the database reads as a date.
                var SQLString =
                    "SELECT Employees.EmployeeName, Employees.EmployeeCode, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeLOPReversalAmount.EmployeeId,PRoll_EmployeeLOPReversalAmount.LOPReversalAmount, PRoll_EmployeeLOPReversalAmount.LOPReversalRefMonth FROM (PRoll_EmployeeLOPReversalAmount INNER JOIN Employees ON PRoll_EmployeeLOPReversalAmount.EmployeeId = Employees.EmployeeId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeLOPReversalAmount.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where  Employees.RecordStatus=1 and  LOPReversalRefMonth=#" + (LOPReversalRefMonth ?? "").Replace("#", "") +
                    "#";
                SmartOfficePayroll_FillDataset(SQLString, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }

    }
}
