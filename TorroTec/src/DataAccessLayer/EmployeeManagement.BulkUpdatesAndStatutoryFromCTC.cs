/*
 * Bulk-updates employee columns, resolves single-field edits, supplies NCalc helper functions,
 * lists resigning employees for a pay month and derives PF, ESI and professional tax amounts for
 * one employee and month. The bulk methods take two comma-separated lists and pair each employee
 * id with the value at a position in the second list, issuing one UPDATE per id between
 * OpenConnection and CloseConnection. The statutory calculations share one pattern: read a rate
 * row, read the employee's salary structure heads, keep the heads flagged as dependent, and sum
 * their monthly amounts from the theoretical fixed earning table. That total is then turned into
 * shares or matched against a slab. Dates are written into queries between # delimiters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TorroTec.Models;
using NCalc;
namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Pairs ids and values by a counter that advances only for non-blank ids, so blank entries
        /// do not use up a value: ids "5,,7" with values "1,0" give employee 5 the value 1 and
        /// employee 7 the value 0. A values list with fewer entries than non-blank ids throws
        /// IndexOutOfRangeException. Always returns an empty string.
        /// </summary>
        public string EmployerPFRestrictUpdate(string EmployeeIds, string EmployerPFRestrict)
        {
            OpenConnection();
            int i = 0;
            string[] EmployerPFRestrictValue = EmployerPFRestrict.Split(',');

            foreach (var emp in EmployeeIds.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(emp))
                {
                    var val = EmployerPFRestrictValue[i];
                    // Single quotes in the value are doubled so it stays inside the SQL string
                    // literal, and int.Parse throws FormatException on a non-numeric id.
                    string updateQuery = "UPDATE Employees set IsEmployerPFRestrict='" + val.Replace("'", "''") + "' where EmployeeId=" + int.Parse(emp);
                    SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                    i++;
                }
            }
            CloseConnection();
            return "";
        }
        //IsESINo
        public string EmployerESIApplicabilityChange(string EmployeeIds, string EmployeeESIChange, int FinancialYear, int Month)
        {
            OpenConnection();
            int i = 0;
            foreach (var emp in EmployeeIds.Split(','))
            {
                // The value list is split again on every pass, including passes for blank ids, and
                // the counter advances on every pass. Values therefore line up with raw positions:
                // ids "5,,7" need values like "1,x,0".
                var EmployeeESIChangeIsOrNot = EmployeeESIChange.Split(',')[i];
                if (!string.IsNullOrWhiteSpace(emp))
                {

                    // Only the exact text "0" clears the flag; any other value, including an empty
                    // one or " 0", sets IsESINo to 1.
                    if (EmployeeESIChangeIsOrNot == "0")
                    {
                        string updateQuery = " UPDATE Employees set IsESINo = 0 where EmployeeId=" + int.Parse(emp);
                        SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");

                    }
                    else
                    {
                        string updateQuery = " UPDATE Employees set IsESINo = 1 where EmployeeId=" + int.Parse(emp);
                        SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                    }
                }
                i++;
            }
            CloseConnection();
            return "";
        }

        public string UpdatePANNoInBulk(string EmployeeIds, string EmployeePANNo)
        {
            OpenConnection();
            int i = 0;
            foreach (var emp in EmployeeIds.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(emp))
                {
                   // The employee code is looked up first so that ValidatePANNO receives the PAN
                   // value, the id and the code before the row is written.
                   string EmployeeCode= GetEmployeeCodeById(emp);
                   // As in the ESI update, the counter advances for blank ids too, so PAN values
                   // are matched by raw position in the list.
                   var PANNoVal = EmployeePANNo.Split(',')[i];
                   ValidatePANNO(PANNoVal,emp, EmployeeCode);
                   string updateQuery = " UPDATE Employees set PANNo='" + PANNoVal.Replace("'", "''") + "' where EmployeeId=" + int.Parse(emp);
                   SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                }
                i++;
            }
            CloseConnection();
            return "";
        }
        public string UpdateSalStructuureInBulk(string EmployeeIds, string EmployeeSalaryStructuredIds)
        {
            OpenConnection();
            int i = 0;
            foreach (var emp in EmployeeIds.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(emp))
                {
                    // The structure id is written as a quoted string and is not parsed, and the
                    // counter advances on blank ids as well.
                    var SalStructureId = EmployeeSalaryStructuredIds.Split(',')[i];
                    string updateQuery = " UPDATE Employees set SalaryStructureId='" + SalStructureId.Replace("'", "''") + "' where EmployeeId=" + int.Parse(emp);
                    SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                }
                i++;
            }
            CloseConnection();
            return "";
        }

        /// <summary>
        /// Does nothing for a blank value. Otherwise apostrophes are removed, not doubled, before
        /// the value is put into SQL. Department and Company write their own id column and return
        /// early. Location and Designation swap the text for an id and then fall through to the
        /// generic update. Every other name updates the column with that name directly.
        /// </summary>
        public string UpdateEmployeeSelectedDetails(int EmployeeId, string ColumnName, string ColumnValue)
        {

            if (!string.IsNullOrWhiteSpace(ColumnValue))
            {
                ColumnValue = ColumnValue.Replace("'", "");
                OpenConnection();
                string updateQuery = "";
                //Finacial Institution
                if (ColumnName == "FinancialInstitution")
                {
                    FinancialInstitutionManagement objFin = new FinancialInstitutionManagement();
                    var FiId = objFin.GetFinancialInstitutionIdByName(ColumnValue);
                    // The update happens only when the lookup returns a positive id, so an
                    // unmatched institution name leaves the employee unchanged.
                    if (FiId > 0)
                    {
                        updateQuery = "Update Employees set FinancialInstitutionId='" + FiId.ToString() + "' where EmployeeId=" + EmployeeId.ToString();
                        SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                    }

                }
                else
                {
                    pelteLin_Library.Data_Access_Layler.EmployeeDAL EDAL = new pelteLin_Library.Data_Access_Layler.EmployeeDAL();
                    int Id = 0;
                    if (ColumnName == "Location")
                    {
                        // For Location the text is replaced by the id returned from
                        // AddLocationDesignation. The generic update below then stores that id in
                        // the Location column.
                        Id = EDAL.AddLocationDesignation(ColumnValue, "");
                        ColumnValue = Id.ToString();
                    }
                    if (ColumnName == "Department")
                    {
                        // The department name is resolved to an id, which goes into DepartmentId
                        // rather than a column named Department. The early return keeps the
                        // generic update below from also running.
                        int DepartmentId = new pelteLin_Library.Data_Access_Layler.EmployeeDAL().CheckDepartment(ColumnValue);
                        updateQuery = "Update Employees set DepartmentId='" + DepartmentId.ToString() + "' where EmployeeId=" + EmployeeId.ToString();
                        SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                        CloseConnection();
                        return "";
                    }
                    if (ColumnName == "Company")
                    {
                        // Company is handled the same way as Department: the name is resolved to
                        // CompanyId, written, and the method returns before the generic update.
                        int CompanyId = new pelteLin_Library.Data_Access_Layler.EmployeeDAL().CheckCompany(ColumnValue);
                        updateQuery = "Update Employees set CompanyId='" + CompanyId.ToString() + "' where EmployeeId=" + EmployeeId.ToString();
                        SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                        CloseConnection();
                        return "";


                    }
                    if (ColumnName == "Designation")
                    {
                        // Designation passes the value as the second argument, whereas Location
                        // passes it as the first, so both share AddLocationDesignation and the
                        // resulting id replaces the text.
                        Id = EDAL.AddLocationDesignation("", ColumnValue);
                        ColumnValue = Id.ToString();
                    }
                    // The column name is bracketed with any ']' removed so it cannot close the
                    // bracket early. The value is quoted and the id is numeric.
                    updateQuery = "Update Employees set [" + ColumnName.Replace("]", "") + "]='" + ColumnValue + "' where EmployeeId=" + EmployeeId.ToString();
                    SmartOfficePayroll_ExecuteNonQuery(updateQuery, "");
                }
                CloseConnection();
            }
            return "";
        }

        private void Min(string name, FunctionArgs functionArgs)
        {
            if (name != "Min")
            {
                return;
            }
            // Parameters that are not supplied keep 10000000 so they cannot win the minimum.
            // Min(5, 12) gives 5, but if every supplied argument is above 10000000 the result is
            // 10000000.
            double arg1 = 10000000;
            double arg2 = 10000000;
            double arg3 = 10000000;
            double arg4 = 10000000;
            double arg5 = 10000000;
            double arg6 = 10000000;
            if (functionArgs.Parameters.Count() >= 1)
            {
                arg1 = Convert.ToDouble(functionArgs.Parameters[0].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 2)
            {
                arg2 = Convert.ToDouble(functionArgs.Parameters[1].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 3)
            {
                arg3 = Convert.ToDouble(functionArgs.Parameters[2].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 4)
            {
                arg4 = Convert.ToDouble(functionArgs.Parameters[3].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 5)
            {
                arg5 = Convert.ToDouble(functionArgs.Parameters[4].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 6)
            {
                arg6 = Convert.ToDouble(functionArgs.Parameters[5].Evaluate());
            }

            double[] args2 = { arg1, arg2, arg3, arg4, arg5, arg6 };
            functionArgs.Result = args2.Min();
        }
        /// <summary>
        /// Mirrors Min for the name "Max", reading up to six parameters. Absent parameters default
        /// to 0 instead of a large value.
        /// </summary>
        private void Max(string name, FunctionArgs functionArgs)
        {
            if (name != "Max")
            {
                return;
            }
            // Because unused slots stay 0, a call with only negative arguments returns 0: Max(-3,
            // -5) gives 0, not -3.
            double arg1 = 0;
            double arg2 = 0;
            double arg3 = 0;
            double arg4 = 0;
            double arg5 = 0;
            double arg6 = 0;
            if (functionArgs.Parameters.Count() >= 1)
            {
                arg1 = Convert.ToDouble(functionArgs.Parameters[0].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 2)
            {
                arg2 = Convert.ToDouble(functionArgs.Parameters[1].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 3)
            {
                arg3 = Convert.ToDouble(functionArgs.Parameters[2].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 4)
            {
                arg4 = Convert.ToDouble(functionArgs.Parameters[3].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 5)
            {
                arg5 = Convert.ToDouble(functionArgs.Parameters[4].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 6)
            {
                arg6 = Convert.ToDouble(functionArgs.Parameters[5].Evaluate());
            }

            double[] args2 = { arg1, arg2, arg3, arg4, arg5, arg6 };
            functionArgs.Result = args2.Max();
        }

        /// <summary>
        /// Implements a three-argument conditional for NCalc. It needs at least three parameters,
        /// otherwise the indexing throws.
        /// </summary>
        private static void SOIf(string name, FunctionArgs functionArgs)
        {
            if (name != "SOIf")
            {
                return;
            }
            // Evaluates the first parameter that will have to be TRUE or FALSE
            var arg1 = functionArgs.Parameters[0].Evaluate();
            // Both branch expressions are evaluated before the condition is tested, so an error in
            // the branch that is not taken still surfaces.
            var arg2 = functionArgs.Parameters[1].Evaluate();
            var arg3 = functionArgs.Parameters[2].Evaluate();
            // Convert.ToBoolean accepts a bool, a numeric value (non-zero is true) or the text
            // "True"/"False". Other text throws.
            if (Convert.ToBoolean(arg1))
            {
                functionArgs.Result = arg2;
            }
            else
            {
                functionArgs.Result = arg3;
            }
        }

        /// <summary>
        /// Returns employees with status 'Resigning' whose DOR falls in PayMonth's calendar month,
        /// each with a text summary of that month's theoretical fixed earning heads. The connection
        /// is closed in the finally block even when a query throws.
        /// </summary>
        public List<TorroTec.Models.Employee> GetEmployeePayMonth(DateTime PayMonth)
        {
            string FromDate = PayMonth.ToString("yyyy-MM") + "-01";
            // The last day comes from DateTime.DaysInMonth, so February in a leap year gives "-29"
            // and April gives "-30". The range is inclusive at both ends through Between.
            string ToDate = PayMonth.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(PayMonth.Year, PayMonth.Month);
            DataTable dtEmployees = new DataTable();
            List<TorroTec.Models.Employee> lstEmployees = new List<Models.Employee>();

            try
            {
                OpenConnection();
                string sqlQuery = "SELECT Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanyFName, Departments.DepartmentFName, Employees.EmployeeId, Employees.Designation, Employees.Status     \r\n                                FROM (Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments \r\n                                ON Employees.DepartmentId = Departments.DepartmentId where DOR Between #" + FromDate + "# and #" + ToDate + "# and Employees.Status='Resigning'";
                SmartOfficePayroll_FillDataTable(sqlQuery, "", dtEmployees, "");
                foreach (DataRow drowEmplooee in dtEmployees.Rows)
                {
                    // DepartmentFName from the query is stored in DepartmentSName.
                    var updatedEmployee = new TorroTec.Models.Employee
                    {
                        DepartmentSName = drowEmplooee["DepartmentFName"].ToString(),
                        EmployeeCode = drowEmplooee["EmployeeCode"].ToString(),
                        EmployeeId = Convert.ToInt32(drowEmplooee["EmployeeId"]),
                        EmployeeName = drowEmplooee["EmployeeName"].ToString(),
                        Designation = drowEmplooee["Designation"].ToString(),
                        Status = drowEmplooee["Status"].ToString()
                    };
                    string DescriptionSalary = "";
                    // Salary rows are matched on SalaryMonthYear equal to PayMonth's full date, so
                    // the day part of PayMonth has to match how the rows were stored, not just the
                    // month.
                    string sqlQuerySalary = "SELECT PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName\r\n                                                FROM PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN PRoll_SalaryHeads \r\n                                                ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId \r\n                                                where SalaryMonthYear=#" + PayMonth.ToString("yyyy-MM-dd") + "# and EmployeeId=" + Convert.ToString(drowEmplooee["EmployeeId"]);
                    DataTable dtEmployeeSalaryDet = new DataTable();
                    SmartOfficePayroll_FillDataTable(sqlQuerySalary, "", dtEmployeeSalaryDet, "");
                    foreach (DataRow drowSalaryDet in dtEmployeeSalaryDet.Rows)
                    {
                        // Each head becomes "Name:Amount<br>", so the summary is meant for HTML
                        // display. An employee with no rows gets an empty string.
                        DescriptionSalary += drowSalaryDet["SalaryHeadName"].ToString() + ":" + drowSalaryDet["SalaryHeadAmount"].ToString() + "<br>";

                    }
                    updatedEmployee.SalaryHeadDescription = DescriptionSalary;
                    lstEmployees.Add(updatedEmployee);
                }

            }
            finally
            {
                dtEmployees.Dispose();
                CloseConnection();

            }
            return lstEmployees;
        }


        /// <summary>
        /// Returns (employee share, employer share) of PF for one month, or (0, 0) when the
        /// employee's ISPFNo flag is false. The PF wage is the sum of each PF-dependent head's
        /// PFPercentage of its monthly amount, rounded to a whole number. Shares are percentages of
        /// that wage, optionally capped at the cutoff.
        /// </summary>
        public Tuple<decimal, decimal> CalCulatePFFromGrossCTC(string EmployeeId, string SalaryMonth)
        {
            DataTable dtRates = new DataTable();
            decimal PF_EmployeePercentage = 0;
            decimal PF_EmployeeCutOff = 0;
            decimal PF_CenterShare = 0;
            decimal PF_StateShare = 0;

            bool PF_EmployeeRestrict = false;
            bool PF_EmployeerRestrict = false;
            // Round-tripping through Convert.ToInt32 makes sure only a number reaches the query
            // text, and removing '#' stops the month from breaking out of the # date delimiters
            // used below.
            EmployeeId = Convert.ToInt32(EmployeeId).ToString();
            SalaryMonth = SalaryMonth.Replace("#", "");
            string query = "select ISPFNo  from Employees where EmployeeId=" + EmployeeId + "";
            var IsPFNO = SmartOfficePayroll_ExecuteScalarBool(query, "");
            decimal PF_Employee = 0;
            decimal PF_Employee1 = 0;
            if (IsPFNO == true)
            {
                // Takes the latest rate row whose EffectiveFrom is on or before the month. It
                // first looks across all companies and switches to the employee's company only if
                // that company has at least one rate row.
                query = "select top 1 *  from PRoll_PF_ESICRates where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc";

                var CompanyId = GetCompanyIdByEmployeeId(EmployeeId);
                string rowCountQuery = "select count(*)  from PRoll_PF_ESICRates where  CompanyId=" + CompanyId + "";
                var rowCount = SmartOfficePayroll_ExecuteScalarInt(rowCountQuery, "");
                if (rowCount > 0)
                {
                    query = "select top 1 *  from PRoll_PF_ESICRates where #" + SalaryMonth + "#>=EffectiveFrom and CompanyId=" + CompanyId + " order by EffectiveFrom desc";

                }
                SmartOfficePayroll_FillDataTable(query, "", dtRates, "");
                // If no rate row applies, all percentages stay 0, so both shares come out 0 even
                // when heads exist.
                if (dtRates.Rows.Count > 0)
                {
                    PF_EmployeePercentage = Convert.ToDecimal(dtRates.Rows[0]["PF_EmployeePercentage"]);
                    PF_EmployeeCutOff = Convert.ToDecimal(dtRates.Rows[0]["PF_EmployeeCutOff"]);
                    PF_CenterShare = Convert.ToDecimal(dtRates.Rows[0]["PF_Employeer_PensionfundPercentage"]);
                    PF_StateShare = Convert.ToDecimal(dtRates.Rows[0]["PF_Employeer_RemainingPercentage"]);
                    PF_EmployeeRestrict = Convert.ToBoolean(dtRates.Rows[0]["IsRestrictEmployeeShare"]);
                    PF_EmployeerRestrict = Convert.ToBoolean(dtRates.Rows[0]["IsRestrictEmployeerShare"]);
                }
                // **********PERCENTAGE AMOUNT CALCULATION FOR SELECTED MONTH ********/
                query = "SELECT SalaryStructureId FROM Employees WHERE EmployeeId=" + EmployeeId;

                var SalStructureId = SmartOfficePayroll_ExecuteScalarInt(query, "");
                // Only heads whose ValidFrom–ValidTo range contains the salary month count. A
                // structure with no valid heads skips the calculation and returns (0, 0).
                query = string.Format("SELECT * FROM PRoll_SalaryStructureHeads WHERE SalaryStructureId={0} and #{1}# between ValidFrom and ValidTo", SalStructureId, SalaryMonth);

                DataTable dtSalaryStructure = SmartOfficePayroll_FillDataTable(query, "");
                decimal PFTotal = 0;
                bool IsGrossFloored = true;
                if (dtSalaryStructure.Rows.Count > 0)
                {
                    foreach (DataRow drow in dtSalaryStructure.Select("IsPFDependOn=1"))
                    {
                        query = "Select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and SalaryHeadId=" + drow["SalaryHeadId"].ToString();
                        var Amount = SmartOfficePayroll_ExecuteScalarDecimal(query, "");
                        // Heads with no amount or a zero amount for the month add nothing.
                        // Convert.ToInt64 rounds each contribution to the nearest whole number,
                        // with midpoints going to the even number.
                        if (Amount > 0)
                        {
                            if (IsGrossFloored == true)
                            { PFTotal = PFTotal + Convert.ToInt64(Convert.ToDecimal(drow["PFPercentage"]) / 100 * Amount); }
                            else
                                PFTotal = PFTotal + Convert.ToDecimal(drow["PFPercentage"]) / 100 * Amount;
                        }
                    }
                    // Example: one head of 20000 at 100% gives a PFTotal of 20000. At 10% that is
                    // 2000, but with the restriction on and a cutoff of 15000 the share becomes
                    // 15000 × 10% = 1500.
                    PF_Employee = PFTotal * PF_EmployeePercentage / 100;
                    // CHeck Restriction
                    if (PF_EmployeeRestrict == true)
                    {
                        if (PFTotal > PF_EmployeeCutOff)
                        {
                            PF_Employee = PF_EmployeeCutOff * PF_EmployeePercentage / 100;
                        }
                    }
                    // The employer rate is the pension fund percentage plus the remaining
                    // percentage. When the employer restriction is on, it is capped against the
                    // same PF_EmployeeCutOff used for the employee share.
                    PF_Employee1 = PFTotal * (PF_CenterShare + PF_StateShare) / 100;
                    if (PF_EmployeerRestrict == true)
                    {
                        if (PFTotal > PF_EmployeeCutOff)
                        {
                            PF_Employee1 = PF_EmployeeCutOff * (PF_CenterShare + PF_StateShare) / 100;
                        }
                    }
                }
                return Tuple.Create(PF_Employee, PF_Employee1);
            }
            return Tuple.Create<decimal, decimal>(0, 0);


        }
        /// <summary>
        /// Returns (employee share, employer share) of ESI for one month, or (0, 0) when ISESINo is
        /// false or the structure has no heads valid for the month. Unlike the PF method,
        /// EmployeeId and SalaryMonth go into the queries as received.
        /// </summary>
        public Tuple<decimal, decimal> CalCulateESIFromGrossCTC(string EmployeeId, string SalaryMonth)
        {

            DataTable dtESIRates = new DataTable();
            // The rate row is chosen exactly as for PF: latest EffectiveFrom on or before the
            // month, limited to the employee's company only when that company has rate rows. It is
            // read before the ISESINo flag is checked.
            string esquery = "select top 1 *  from PRoll_PF_ESICRates where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc";
            var CompanyId = GetCompanyIdByEmployeeId(EmployeeId);
            string rowCountQuery = "select count(*)  from PRoll_PF_ESICRates where  CompanyId=" + CompanyId + "";
            var rowCount = SmartOfficePayroll_ExecuteScalarInt(rowCountQuery, "");
            if (rowCount > 0)
            {
                esquery = "select top 1 *  from PRoll_PF_ESICRates where #" + SalaryMonth + "#>=EffectiveFrom and CompanyId=" + CompanyId + " order by EffectiveFrom desc";

            }
            SmartOfficePayroll_FillDataTable(esquery, "", dtESIRates, "");

            decimal ESIC_EmployeePercentage = 0;
            decimal ESIC_EmployeerPercentage = 0;
            decimal ESIC_CutOff = 0;
            decimal ESIC_Employee;
            decimal ESIC_Employeer;

            esquery = "select ISESINo  from Employees where EmployeeId=" + EmployeeId + "";
            var IsESINo = SmartOfficePayroll_ExecuteScalarBool(esquery, "");

            if (IsESINo == true)
            {
                if (dtESIRates.Rows.Count > 0)
                {
                    ESIC_EmployeePercentage = Convert.ToDecimal(dtESIRates.Rows[0]["ESIC_EmployeePercentage"]);
                    ESIC_EmployeerPercentage = Convert.ToDecimal(dtESIRates.Rows[0]["ESIC_EmployeerPercentage"]);
                    ESIC_CutOff = Convert.ToDecimal(dtESIRates.Rows[0]["ESIC_CutOff"]);
                }
                // **********PERCENTAGE AMOUNT CALCULATION FOR SELECTED MONTH ********/
                esquery = "SELECT SalaryStructureId FROM Employees WHERE EmployeeId=" + EmployeeId;
                var SalStructureId = SmartOfficePayroll_ExecuteScalarInt(esquery, "");
                esquery = string.Format("SELECT * FROM PRoll_SalaryStructureHeads WHERE SalaryStructureId={0} and #{1}# between ValidFrom and ValidTo", SalStructureId, SalaryMonth);

                DataTable dtSalaryStructure = SmartOfficePayroll_FillDataTable(esquery, "");
                decimal PFTotal = 0;
                bool IsGrossFloored = true;
                if (dtSalaryStructure.Rows.Count > 0)
                {
                    foreach (DataRow drow in dtSalaryStructure.Select("IsESICDependOn=1"))
                    {
                        esquery = "Select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and SalaryHeadId=" + drow["SalaryHeadId"].ToString();
                        var Amount = SmartOfficePayroll_ExecuteScalarDecimal(esquery, "");
                        if (Amount > 0)
                        {
                            // Each ESI-dependent head adds its ESICPercentage of the monthly
                            // amount, rounded to a whole number by Convert.ToInt64.
                            if (IsGrossFloored == true)
                            { PFTotal = PFTotal + Convert.ToInt64(Convert.ToDecimal(drow["ESICPercentage"]) / 100 * Amount); }
                            else
                                PFTotal = PFTotal + Convert.ToDecimal(drow["ESICPercentage"]) / 100 * Amount;
                        }
                    }
                    ESIC_Employee = PFTotal * ESIC_EmployeePercentage / 100;
                    ESIC_Employeer = PFTotal * ESIC_EmployeerPercentage / 100;

                    // CHeck Restriction
                    if (PFTotal > ESIC_CutOff)
                    {
                        ESIC_Employee = ESIC_CutOff * ESIC_EmployeePercentage / 100;
                        ESIC_Employeer = ESIC_CutOff * ESIC_EmployeerPercentage / 100;
                    }

                    return Tuple.Create(ESIC_Employee, ESIC_Employeer);

                }
                return Tuple.Create<decimal, decimal>(0, 0);

            }
            else
            {
                return Tuple.Create<decimal, decimal>(0, 0);
            }
        }

        /// <summary>
        /// Returns the professional tax for one month: the PTRate of the first slab row for the
        /// employee's company PT group and gender whose inclusive range contains the PT wage.
        /// Returns 0 when nothing matches or the structure has no heads.
        /// </summary>
        public decimal CalCulatePTForEmployeeByEmployeeId(string EmployeeId, string SalaryMonth)
        {

            TorroTec.Models.Employee EmployeeDetails = GetEmployeeDetails((Convert.ToInt32(EmployeeId)));
            //**************  CHECK PT RATE  from Company Id  and gender ***********
            string query = "SELECT PTGroupId FROM Companies WHERE CompanyId=" + EmployeeDetails.CompanyId;
            var PtGroupId = SmartOfficePayroll_ExecuteScalarInt(query, "");
            // The gender text comes from GetEmployeeDetails and is compared as stored. The PT
            // group is taken from the employee's company.
            query = string.Format("SELECT * FROM PRoll_PTGroupRate WHERE PTGroupId={0}AND Gender='{1}'", PtGroupId, EmployeeDetails.Gender);
            DataTable PTRates = SmartOfficePayroll_FillDataTable(query, "");
            query = "SELECT SalaryStructureId FROM Employees WHERE EmployeeId=" + EmployeeId;
            var SalId = SmartOfficePayroll_ExecuteScalarInt(query, "");
            // Unlike the PF and ESI methods, heads are not filtered by ValidFrom and ValidTo, so
            // every head of the structure is considered.
            query = "SELECT * FROM PRoll_SalaryStructureHeads WHERE SalaryStructureId=" + SalId;
            DataTable dtSalaryStructure = SmartOfficePayroll_FillDataTable(query, "");
            bool IsGrossFloored = true;
            decimal PFTotal = 0;
            if (dtSalaryStructure.Rows.Count > 0)
            {
                foreach (DataRow drow in dtSalaryStructure.Select("IsPTDependOn=1"))
                {
                    query = "Select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and SalaryHeadId=" + drow["SalaryHeadId"].ToString();
                    var Amount = SmartOfficePayroll_ExecuteScalarDecimal(query, "");
                    if (Amount > 0)
                    {
                        if (IsGrossFloored == true)
                        {

                            // PT-dependent heads add their full monthly amount, not a percentage,
                            // rounded to a whole number by Convert.ToInt64.
                            PFTotal = PFTotal + Convert.ToInt64(Amount);
                        }
                        else
                            PFTotal = PFTotal + Amount;
                    }
                }
                // Rows are scanned in the order the query returns them, without sorting, so where
                // slabs overlap the first returned row wins.
                foreach (DataRow drTax in PTRates.Rows)
                {
                    decimal Lower = Convert.ToDecimal(drTax["MiniumSlab"]);
                    decimal Upper = Convert.ToDecimal(drTax["MaxiumSlab"]);
                    decimal Amount = Convert.ToDecimal(drTax["PTRate"]);
                    // A slab matches only if the wage is also greater than that slab's PTRate.
                    // Example: a wage of 12000 with a slab from 10001 to 15000 at rate 200 returns
                    // 200.
                    if (PFTotal > Amount)
                    {
                        if (PFTotal >= Lower && PFTotal <= Upper)
                        {
                            return Amount;
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns only override rows, where IsOverrideValue=1, for the employee and month.
        /// SalaryMonthYear is compared as quoted text with apostrophes doubled, so its format must
        /// match the stored text exactly. Convert.ToInt32 throws on a non-numeric id.
        /// </summary>
        public DataTable GetEmployeeActualPresentDaysByEmployeeIdAndSalaryMonthYear(string EmployeeId, string SalaryMonthYear)
        {
            string sqlQueryEmployee = "select * from PRoll_EmployeeActualPresentDays where SalaryMonthYear='" + SalaryMonthYear.Replace("'", "''") + "' and EmployeeId=" + Convert.ToInt32(EmployeeId) + " and IsOverrideValue=1";
            return SmartOfficePayroll_ReturnDataTable(sqlQueryEmployee, "");
        }
        private AuditLogManagement objAuditLogManagement = new AuditLogManagement();
    }
}
