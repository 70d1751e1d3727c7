/*
 * Reads and writes payroll data for employees by building SQL text and running it through the
 * inherited SmartOfficePayroll_ helpers, usually between OpenConnection and CloseConnection. It
 * covers ESI reason codes for employees with zero pay days, working employees who lack a salary
 * structure or salary sheet, employee counts and id lists per salary structure, soft deletion, CTC
 * import with computed PF, ESI and PT amounts, salary structure heads, theoretical rates, and
 * salary-change mail with audit rows. Month and date strings are parsed with Convert.ToDateTime
 * and written as yyyy-MM-dd inside # delimiters, which Access-style SQL reads as date literals.
 * Free text is embedded after doubling its single quotes. Several readers come in pairs: one maps
 * rows to model objects through CommonFunction.ConvertDataTable, and its twin returns the
 * DataTable itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using TorroTec.Models;
using System.Data;
using System.Data.OleDb;

using System.ComponentModel.DataAnnotations;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns the Reason and ReasonCode columns of every row in
        /// Proll_ZeroPayDaysESIReasonCodes. Because CloseConnection sits in finally, the connection
        /// is closed even when the fill throws, and the exception still reaches the caller.
        /// </summary>
        public DataTable GetZeroPayDaysESIReasonCodes()
        {
            DataTable dtReasoncodes = new DataTable();

            try
            {
                OpenConnection();

                string query = "SELECT Reason , ReasonCode from Proll_ZeroPayDaysESIReasonCodes";

                SmartOfficePayroll_FillDataTable(query, "", dtReasoncodes, "");
            }
            finally
            {
                CloseConnection();
            }

            return dtReasoncodes;
        }


     
        /// <summary>
        /// Looks up the code for an exact Reason text. A null Reason becomes an empty string, and
        /// each single quote is doubled, so a reason such as can't is embedded as can''t. Unlike
        /// the list readers, this method calls neither OpenConnection nor CloseConnection.
        /// </summary>
        public int GetReasonCodeByNameDetails(string Reason)
        {
            string query = "SELECT ReasonCode FROM   Proll_ZeroPayDaysESIReasonCodes WHERE  (Reason = '" + (Reason ?? "").Replace("'", "''") + "')  ";
            return SmartOfficePayroll_ExecuteScalarInt(query, "");
        }
     

        /// <summary>
        /// Runs the same query as GetZeroPayDaysESIReasonCodes but maps each row to EsiReasonCodes.
        /// If the fill or the mapping throws, nothing is returned: the finally closes the
        /// connection and the exception propagates.
        /// </summary>
        public List<EsiReasonCodes> GetZeroPayDaysESIReasonCode()
        {
            DataTable dtReasoncodes = new DataTable();
            List<EsiReasonCodes> LstReasoncodes = new List<EsiReasonCodes>();
            try
            {
                OpenConnection();

                string query = "SELECT Reason , ReasonCode from Proll_ZeroPayDaysESIReasonCodes";

                SmartOfficePayroll_FillDataTable(query, "", dtReasoncodes, "");

                LstReasoncodes = CommonFunction.ConvertDataTable<EsiReasonCodes>(dtReasoncodes);
            }
            finally
            {
                CloseConnection();
            }

            return LstReasoncodes;
        }

        /// <summary>
        /// Builds the month's list of working, active employees whose SalaryPayDays is 0 in
        /// PRoll_EmployeeActualPresentDays, with names from Employees, Companies and Departments.
        /// It then fills in any reason already saved for that month.
        /// </summary>
        public DataTable EmployeeListHavingZeroPayDaysDataTable(string PayrollMonth)
        {
            DataTable dtEmployees = new DataTable();
            DataTable dtEmployeesHavingReasonCode = new DataTable();

            try
            {
                OpenConnection();

                // Every row starts with a ReasonCode column of -1 so the loop below has a column
                // to overwrite. Rows with no saved reason keep the -1. A PayrollMonth string that
                // Convert.ToDateTime cannot parse throws here, after the connection is opened, and
                // the finally still closes it.
                string query = "SELECT PRoll_EmployeeActualPresentDays.EmployeeId, PRoll_EmployeeActualPresentDays.SalaryMonthYear, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName,-1 as ReasonCode  FROM ((PRoll_EmployeeActualPresentDays INNER JOIN Employees ON PRoll_EmployeeActualPresentDays.EmployeeId = Employees.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where Employees.Status='working' and Employees.RecordStatus=1 and SalaryMonthYear=#"+Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd")+"# and SalaryPayDays=0";

                SmartOfficePayroll_FillDataTable(query, "", dtEmployees, "");

                // Loads every saved reason for the month in one query, so the loop below matches
                // employees in memory instead of querying once per employee.
                query = "SELECT * from Proll_EmployeesZeroPayDaysESIReason where  PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_FillDataTable(query, "", dtEmployeesHavingReasonCode, "");

                foreach (DataRow dr in dtEmployees.Rows)
                {
                    string EmployeeId = dr["EmployeeId"].ToString();

                    // The filter text is built from the id, for example "EmployeeId=17". If
                    // several saved rows match, FirstOrDefault takes the first one. If none match,
                    // it returns null and the row keeps -1.
                    var FindDataRow = dtEmployeesHavingReasonCode.Select("EmployeeId=" + EmployeeId).FirstOrDefault();
                    if (FindDataRow != null)
                    {
                        string ReasonCode = Convert.ToString(FindDataRow["ReasonCode"]);
                        // Copies the saved code into the placeholder column of the employee row.
                        // That row is then returned to the caller.
                        dr["ReasonCode"] = ReasonCode;
                    }

                }


            }
            finally
            {
                CloseConnection();
            }

            return dtEmployees;
        }

        /// <summary>
        /// Returns working, active employees with no salary structure. Both a null
        /// SalaryStructureId and a SalaryStructureId of 0 count as none. Each row carries all
        /// Employees columns plus the department and company short names. The result is the first
        /// table the fill put into the DataSet.
        /// </summary>
        public DataTable EmployeeListHavingNoSalaryStrcutureDataTable()
        {
            DataSet ds = new DataSet();
            List<Employee> objEmployeeList = new List<Employee>();

            try
            {
                OpenConnection();

                string query = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId)  inner join Companies on  Employees.CompanyId=Companies.CompanyId where (SalaryStructureId is null or  SalaryStructureId=0) and Status='working' and Employees.RecordStatus=1";

                SmartOfficePayroll_FillDataset(query, "", ds, "");




            }
            finally
            {

                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];
        }
        /// <summary>
        /// Reads the saved reason code for one employee and month. Because EmployeeId passes
        /// through Convert.ToInt64, only a numeric id reaches the SQL, and a non-numeric one
        /// throws. This method opens and closes no connection itself.
        /// </summary>
        public string GetESIZeroPayDaysReasonCode(string PayrollMonth,string EmployeeId)
        {
            string query = "select ReasonCode from Proll_EmployeesZeroPayDaysESIReason where EmployeeId="+Convert.ToInt64(EmployeeId).ToString()+" and PayrollMonth=#"+Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd")+"#";
            return SmartOfficePayroll_ExecuteScalarString(query, "");

        }


        /// <summary>
        /// Lists working, active employees who have no theoretical fixed earning rows for the given
        /// month and whose DOR is on or after that date. Each row is mapped to an Employee object.
        /// </summary>
        public List<Employee> EmployeeListHavingNoSalarySheet(string SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            List<Employee> objEmployeeList = new List<Employee>();

            try
            {
                OpenConnection();

                // The NOT IN subquery drops anyone who already has rows for that exact
                // SalaryMonthYear. The DOR test uses SQL comparison, so an employee whose DOR is
                // NULL fails it and is not listed.
                string query = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId) inner join Companies on  Employees.CompanyId=Companies.CompanyId where  Status='working' and Employees.RecordStatus=1 and EmployeeId not in(select distinct EmployeeId from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#)  and DOR>=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_FillDataset(query, "", ds, "");


                objEmployeeList = CommonFunction.ConvertDataTable<Employee>(ds.Tables[0]);
            }
            finally
            {

                ds.Dispose();
                CloseConnection();
            }

            return objEmployeeList;
        }

        /// <summary>
        /// Runs the same query as EmployeeListHavingNoSalarySheet and returns the rows unmapped,
        /// for callers that bind a DataTable directly.
        /// </summary>
        public DataTable EmployeeListHavingNoSalarySheetDataTable(string SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            List<Employee> objEmployeeList = new List<Employee>();

            try
            {
                OpenConnection();

                string query = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId) inner join Companies on  Employees.CompanyId=Companies.CompanyId where  Status='working' and Employees.RecordStatus=1 and EmployeeId not in(select distinct EmployeeId from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#)  and DOR>=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_FillDataset(query, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];
        }


        /// <summary>
        /// Get Total Employees of Particular Salary Structure Id
        /// </summary>
        /// <param name="SalaryStructureId"></param>
        /// <returns></returns>
        public int GetTotalEmployeesCountBySalaryStructureId(int SalaryStructureId)
        {
            // Counts employees with RecordStatus 1 whatever their Status, so people no longer
            // 'working' but still active are included. Convert.ToInt32 turns the scalar count into
            // an int.
            string query = "Select count(*) from employees where RecordStatus=1 and SalaryStructureId=" + SalaryStructureId.ToString();
            return Convert.ToInt32(SmartOfficePayroll_ExecuteScalar(query, ""));
        }


        /// <summary>
        /// Get EmployeeIds Which have SalaryStructureId Mentioned
        /// </summary>
        /// <param name="SalaryStructureId"></param>
        /// <returns></returns>
        public string GetEmployeeIdsBySalaryStructureId(int SalaryStructureId)
        {
            // Joins the ids with a comma after each one and keeps the trailing comma: ids 3 and 7
            // give "3,7,", and no rows give an empty string. GetEmployeeIdsByFilterExpression
            // strips that trailing comma, but this method does not.
            string EmployeeIds = "";
            // string.Format has no placeholders here, so it returns the concatenated text
            // unchanged.
            string query = string.Format("select EmployeeId from Employees where SalaryStructureId=" + SalaryStructureId.ToString() +" and RecordStatus=1");
            DataTable dtEmployeeIds = new DataTable();

            SmartOfficePayroll_FillDataTable(query, "", dtEmployeeIds, "");
            foreach (DataRow dr in dtEmployeeIds.Rows)
            {
                EmployeeIds = EmployeeIds + dr["EmployeeId"]?.ToString() + ",";
            }
            dtEmployeeIds.Dispose();
            return EmployeeIds;
        }

        /// <summary>
        /// Appends the caller's text verbatim after WHERE, so the caller must pass a complete SQL
        /// condition on Employees columns. An empty expression leaves a bare WHERE and the query
        /// fails.
        /// </summary>
        public string GetEmployeeIdsByFilterExpression(string FilterExpression)
        {
            string EmployeeIds = "";
            string query = "select EmployeeId from Employees where "+ FilterExpression;
            DataTable dtEmployeeIds = new DataTable();

            SmartOfficePayroll_FillDataTable(query, "", dtEmployeeIds, "");
            foreach (DataRow dr in dtEmployeeIds.Rows)
            {
                EmployeeIds = EmployeeIds + dr["EmployeeId"]?.ToString() + ",";
            }
            // Removes only the last comma, so "3,7," becomes "3,7". With no rows the string stays
            // empty, EndsWith is false and nothing is removed.
            if (EmployeeIds.EndsWith(","))
            {
                EmployeeIds = EmployeeIds.Remove(EmployeeIds.LastIndexOf(","));
            }
            dtEmployeeIds.Dispose();
            return EmployeeIds;
        }

        /// <summary>
        /// Returns the ids of active employees whose Status is 'Working', as a one-column table
        /// that this method does not dispose.
        /// </summary>
        public DataTable GetWorkingEmployeeIds()
        {
            string query = "Select EmployeeId from Employees where RecordStatus=1 and Status='Working'";
            DataTable dtEmployeeIds = new DataTable();

            SmartOfficePayroll_FillDataTable(query, "", dtEmployeeIds, "");
            return dtEmployeeIds;
        }


        /// <summary>
        /// Get Total Employees Count which have salary from the particular Month
        /// </summary>
        /// <param name="SalaryMonthYear"></param>
        /// <param name="SalaryStructureId"></param>
        /// <returns></returns>
        public int GetTotalEmployeesCountBySalaryMonth(string SalaryMonthYear, int SalaryStructureId)
        {
            // Counts employees in the structure who have at least one EmployeesGrossCTC row
            // effective on or before the month. The DISTINCT inner query, aliased a, counts each
            // employee once. For example, an employee with CTC rows from two earlier effective
            // dates adds 1, not 2.
            string query = "select count(*) from (SELECT distinct EmployeesGrossCTC.EmployeeId FROM  EmployeesGrossCTC INNER JOIN Employees ON EmployeesGrossCTC.EmployeeId = Employees.EmployeeId where RecordStatus=1 and SalaryStructureId=" + SalaryStructureId.ToString() + " and #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# >= EmployeesGrossCTC.EffectiveFrom) as a";
            return Convert.ToInt32(SmartOfficePayroll_ExecuteScalar(query, ""));
        }


        /// <summary>
        /// Get Total Employees Count which have Actual salary from the particular Month
        /// </summary>
        /// <param name="SalaryMonthYear"></param>
        /// <param name="SalaryStructureId"></param>
        /// <returns></returns>
        public int GetTotalEmployeeActualSalaryCountBySalaryMonth(string SalaryMonthYear, int SalaryStructureId)
        {
            // Counts distinct active employees in the structure who have actual earning head rows
            // for exactly that SalaryMonthYear. The \r\n pieces only split the SQL text across
            // lines.
            string query = "select count(*) from (select distinct  PRoll_EmployeeActualEarningSalaryHeads.EmployeeId\r\n"
                                        + "FROM PRoll_EmployeeActualEarningSalaryHeads INNER JOIN Employees ON PRoll_EmployeeActualEarningSalaryHeads.EmployeeId = Employees.EmployeeId\r\n"
                                        + "where SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and RecordStatus=1 and SalaryStructureId=" + SalaryStructureId.ToString() + ") as a";

            return Convert.ToInt32(SmartOfficePayroll_ExecuteScalar(query, ""));
        }

        /// <summary>
        /// Delete the Employee
        /// </summary>
        /// <param name="EmployeeId"></param>
        public void DeleteEmployee(int EmployeeId)
        {
            // Marks the row rather than removing it. RecordStatus 0 hides the employee from every
            // RecordStatus=1 query in this class, and EmployeeCode gains a 'Del_' prefix, so
            // deleting the same id twice gives 'Del_Del_' plus the code.
            OpenConnection();
            string query = " update Employees set EmployeeCode='Del_'+EmployeeCode,RecordStatus=0   WHERE  [EmployeeId] = " + EmployeeId.ToString();
            SmartOfficePayroll_ExecuteNonQuery(query, "");

            CloseConnection();
        }


        /// <summary>
        /// Import Salary CTC values
        /// </summary>
        /// <param name="objEmployeesGrossCTC"></param>
        public void ImportEmployeeSalaryDetails(EmployeeGrossCTC objEmployeesGrossCTC)
        {
            OpenConnection();
            DataSet ds = new DataSet();


            // Deletes any CTC row for the same employee and EffectiveFrom before the insert below.
            // Re-importing the same date therefore leaves one row instead of two.
            string query = "Delete from EmployeesGrossCTC where EmployeeId=" + objEmployeesGrossCTC.EmployeeId + " and EffectiveFrom=#" + objEmployeesGrossCTC.EffectiveFrom.ToString("yyyy-MM-dd") + "#";

            SmartOfficePayroll_ExecuteNonQuery(query, "");
            // The PF, ESI and PT calculations run on a separate EmployeeManagement instance, after
            // the delete and before the insert. Each receives the employee id and the effective
            // date as yyyy-MM-dd text.
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            var rr = objEmployeeManagement.CalCulatePFFromGrossCTC(objEmployeesGrossCTC.EmployeeId.ToString(), objEmployeesGrossCTC.EffectiveFrom.ToString("yyyy-MM-dd"));
            var rr3 = objEmployeeManagement.CalCulateESIFromGrossCTC(objEmployeesGrossCTC.EmployeeId.ToString(), objEmployeesGrossCTC.EffectiveFrom.ToString("yyyy-MM-dd"));
            var rr2 = objEmployeeManagement.CalCulatePTForEmployeeByEmployeeId(objEmployeesGrossCTC.EmployeeId.ToString(), objEmployeesGrossCTC.EffectiveFrom.ToString("yyyy-MM-dd"));

            // For PF and ESI, Item1 of each tuple goes to the Empee field and Item2 to the Emper
            // field. PT comes back as a single value.
            objEmployeesGrossCTC.PfEmpeeTheoriticalamount = rr.Item1;
            objEmployeesGrossCTC.PfEmperTheoriticalamount = rr.Item2;

            objEmployeesGrossCTC.ESIEmpeeTheoriticalAmount = rr3.Item1;
            objEmployeesGrossCTC.ESIEmperTheoriticalAmount = rr3.Item2;


            objEmployeesGrossCTC.PTTheoriticalAmount = rr2;


            // Numeric values are written unquoted through ToString. EffectiveFrom and
            // LastModifiedDate are written as quoted text rather than # literals. LastModifiedBy
            // has its quotes doubled, and a null value becomes an empty string.
            query = "insert into EmployeesGrossCTC(EmployeeId,CTC,GrossSalary,EffectiveFrom,DerivableTotal,LastModifiedDate,LastModifiedBy,PfEmpeeTheoriticalamount,PfEmperTheoriticalamount,ESIEmpeeTheoriticalAmount,ESIEmperTheoriticalAmount,PTTheoriticalAmount)values("
                                    + objEmployeesGrossCTC.EmployeeId + "," + objEmployeesGrossCTC.CTC.ToString() + "," + objEmployeesGrossCTC.GrossSalary.ToString() + ",'" + objEmployeesGrossCTC.EffectiveFrom.ToString("yyyy-MM-dd")
                                    + "'," + objEmployeesGrossCTC.DerivableTotal.ToString() + ",'"
                                    + objEmployeesGrossCTC.LastModifiedDate.ToString("yyyy-MM-dd HH:mm:ss") + "','" + (objEmployeesGrossCTC.LastModifiedBy ?? "").Replace("'", "''")
                                    + "'," + objEmployeesGrossCTC.PfEmpeeTheoriticalamount.ToString() + "," + objEmployeesGrossCTC.PfEmperTheoriticalamount.ToString()
                                    + "," + objEmployeesGrossCTC.ESIEmpeeTheoriticalAmount.ToString() + "," + objEmployeesGrossCTC.ESIEmperTheoriticalAmount.ToString()
                                    + "," + objEmployeesGrossCTC.PTTheoriticalAmount.ToString() + ")";

            SmartOfficePayroll_ExecuteNonQuery(query, "");
            // Writes an audit entry against the employee id that records the new gross, CTC and
            // effective date.
            string partialChangeLog = string.Format("Changed Gross - {0} and CTC {1} and EffectiveFrom {2} from ImportEmployeeSalaryDetails Screen", objEmployeesGrossCTC.GrossSalary,objEmployeesGrossCTC.CTC,objEmployeesGrossCTC.EffectiveFrom.ToString("yyyy-MM-dd"));
            objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeesGrossCTC.EmployeeId, partialChangeLog);
            CloseConnection();
        }

        public void UpdateEmployeeDerivableTotal(string EmployeeId, string EffectiveFrom, string DerivableTotal)
        {
            OpenConnection();
            DataSet ds = new DataSet();

            // Writes DerivableTotal as quoted text and stamps LastModifiedDate with the local
            // current time. Only the row matching both the employee and the EffectiveFrom date is
            // changed; if no row matches, nothing is updated.
            string query = "Update EmployeesGrossCTC set DerivableTotal='" + (DerivableTotal ?? "").Replace("'", "''") + "',LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where EmployeeId=" + Convert.ToInt64(EmployeeId).ToString() + " and EffectiveFrom=#" + Convert.ToDateTime(EffectiveFrom).ToString("yyyy-MM-dd") + "#";

            SmartOfficePayroll_ExecuteNonQuery(query, "");

            CloseConnection();
        }

        /// <summary>
        /// Get Salary Structure Heads relevant to Mentioned Salary Structure ID
        /// </summary>
        /// <param name="SalaryStructureId"></param>
        /// <returns></returns>
        public List<SalaryStructureHead> GetSalaryStructureHeadsBySalaryStructureIdEmployeeRateEditor(int SalaryStructureId)
        {
            // Returns the heads of one salary structure, leaving out SalaryHeadId 4 through 8.
            // BETWEEN is inclusive, so both 4 and 8 are dropped. The LEFT JOIN keeps heads with no
            // formula, which come back with null FormulaName and Expression.
            DataSet ds = new DataSet();
            List<SalaryStructureHead> objSalaryStructureHeadList = new List<SalaryStructureHead>();

            try
            {
                OpenConnection();

                string query = "SELECT     SalaryStructureHeadsId, PRoll_SalaryStructureHeads.SalaryHeadId, PRoll_SalaryStructureHeads.SalaryStructureId, ValidFrom, ValidTo, CalcBasis, CalcType, PRoll_SalaryStructureHeads.FormulaId,FormulaName,Expression, LumpSum, PFPercentage, ESICPercentage, PRoll_SalaryStructureHeads.TDSExemptionReferenceId, FormulaName, SalaryStructureName, SalaryHeadName,SalaryHeadPrintName,IsEarning,IsStatuory,IsCalcField,IsVariable,IsFBP FROM         ((PRoll_SalaryStructureHeads left JOIN PRoll_Formula ON PRoll_SalaryStructureHeads.FormulaId = PRoll_Formula.FormulaId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId WHERE PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId.ToString() + " and PRoll_SalaryHeads.SalaryHeadId not between 4 and 8   ";

                SmartOfficePayroll_FillDataset(query, "", ds, "");

                objSalaryStructureHeadList = CommonFunction.ConvertDataTable<SalaryStructureHead>(ds.Tables[0]);
            }
            finally
            {

                ds.Dispose();
                CloseConnection();
            }

            return objSalaryStructureHeadList;
        }

        /// <summary>
        /// Returns the same heads as the list version as a DataTable. This query also selects
        /// IsCarryForwardValueNextMonth, which the list version does not.
        /// </summary>
        public DataTable GetSalaryStructureHeadsBySalaryStructureIdEmployeeRateEditorDataTable(int SalaryStructureId)
        {
            DataSet ds = new DataSet();
            List<SalaryStructureHead> objSalaryStructureHeadList = new List<SalaryStructureHead>();

            try
            {
                OpenConnection();

                string query = "SELECT     SalaryStructureHeadsId, PRoll_SalaryStructureHeads.SalaryHeadId, PRoll_SalaryStructureHeads.SalaryStructureId,IsCarryForwardValueNextMonth, ValidFrom, ValidTo, CalcBasis, CalcType, PRoll_SalaryStructureHeads.FormulaId,FormulaName,Expression, LumpSum, PFPercentage, ESICPercentage, PRoll_SalaryStructureHeads.TDSExemptionReferenceId, FormulaName, SalaryStructureName, SalaryHeadName,SalaryHeadPrintName,IsEarning,IsStatuory,IsCalcField,IsVariable,IsFBP FROM         ((PRoll_SalaryStructureHeads left JOIN PRoll_Formula ON PRoll_SalaryStructureHeads.FormulaId = PRoll_Formula.FormulaId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId WHERE PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId.ToString() + " and PRoll_SalaryHeads.SalaryHeadId not between 4 and 8   ";

                SmartOfficePayroll_FillDataset(query, "", ds, "");


            }
            finally
            {

                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];
        }






        /// <summary>
        /// Get Employee Theoritical Rates earning and CTC 
        /// </summary>
        /// <param name="EmployeeId"></param>
        /// <param name="SalaryMonthYear"></param>
        /// <returns></returns>
        public Tuple<List<EmployeeTheoriticalFixedSalaryRateDetails>, List<EmployeeGrossCTC>> GetEmployeeTheoriticalFixedEarningByEmployeeIdSalaryMonthYear(int EmployeeId, DateTime SalaryMonthYear)
        {
            // Makes two reads. The first gets the theoretical fixed earning rows for exactly
            // SalaryMonthYear. The second gets every CTC row effective on or before that date,
            // ordered newest first, so the first element is the CTC in force for the month. For
            // example, with rows from two earlier dates, the later one comes first. The tuple
            // carries the rates as Item1 and the CTC history as Item2.
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            List<EmployeeTheoriticalFixedSalaryRateDetails> objEmployeeTheoriticalFixedSalaryRateDetailsList = new List<EmployeeTheoriticalFixedSalaryRateDetails>();
            List<EmployeeGrossCTC> objEmployeeGrossCTCList = new List<EmployeeGrossCTC>();

            try
            {
                OpenConnection();

                string query = "select * from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(query, "", ds, "");

                objEmployeeTheoriticalFixedSalaryRateDetailsList = CommonFunction.ConvertDataTable<EmployeeTheoriticalFixedSalaryRateDetails>(ds.Tables[0]);

                query = " SELECT  * from EmployeesGrossCTC where EmployeeId=" + EmployeeId.ToString() + " and #" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#>=EffectiveFrom order by EffectiveFrom desc  ";

                SmartOfficePayroll_FillDataset(query, "", ds2, "");
                objEmployeeGrossCTCList = CommonFunction.ConvertDataTable<EmployeeGrossCTC>(ds2.Tables[0]);
            }
            finally
            {


                CloseConnection();
            }

            return Tuple.Create(objEmployeeTheoriticalFixedSalaryRateDetailsList, objEmployeeGrossCTCList);
        }

        /// <summary>
        /// Get Employee Theoritical Rate Deduction
        /// </summary>
        /// <param name="EmployeeId"></param>
        /// <returns></returns>
        public List<EmployeeTheoriticalFixedDeductionRates> GetEmployeeTheoriticalFixedDeductionByEmployeeIdSalaryMonthYear(int EmployeeId, DateTime SalaryMonthYear)
        {
            // Maps the theoretical fixed deduction rows stored for exactly that employee and
            // SalaryMonthYear. No matching rows give an empty list.
            DataSet ds = new DataSet();
            List<EmployeeTheoriticalFixedDeductionRates> objEmployeeTheoriticalFixedDeductionRatesList = new List<EmployeeTheoriticalFixedDeductionRates>();

            try
            {
                OpenConnection();

                string query = " select * from PRoll_EmployeeTheoriticalFixedDeductionRates where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(query, "", ds, "");

                objEmployeeTheoriticalFixedDeductionRatesList = CommonFunction.ConvertDataTable<EmployeeTheoriticalFixedDeductionRates>(ds.Tables[0]);
            }
            finally
            {

                ds.Dispose();

                CloseConnection();
            }

            return objEmployeeTheoriticalFixedDeductionRatesList;
        }
        /// <summary>
        /// Runs the same deduction query as the list version and returns the first table of the
        /// DataSet unmapped.
        /// </summary>
        public DataTable GetEmployeeTheoriticalFixedDeductionByEmployeeIdSalaryMonthYearDataTable(int EmployeeId, DateTime SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            List<EmployeeTheoriticalFixedDeductionRates> objEmployeeTheoriticalFixedDeductionRatesList = new List<EmployeeTheoriticalFixedDeductionRates>();

            try
            {
                OpenConnection();

                string query = " select * from PRoll_EmployeeTheoriticalFixedDeductionRates where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(query, "", ds, "");

            }
            finally
            {

                CloseConnection();
            }

            return ds.Tables[0];
        }







        #region
        /// <summary>
        /// Does nothing unless the proll_MasterCompany setting IsCheckerMaker is true and its Email
        /// setting is not blank. In that case it mails the body to that address and then writes
        /// salary-change audit rows. When either check fails, it sends no mail and writes no audit
        /// row.
        /// </summary>
        public void SendMail(string EmployeeId,string PayrollMonth,string ScreenName,string BodyContent,List<Employee> objEmployeeList = null)
        {
            pelteLin_Library.Data_Access_Layler.SettingsDAL objSettingsDAL = new pelteLin_Library.Data_Access_Layler.SettingsDAL();
            if (objSettingsDAL.GetSettingsScalerBool("proll_MasterCompany", "IsCheckerMaker", ""))
            {
                string ReceiverEmail = objSettingsDAL.GetSettingsScalerStr("proll_MasterCompany", "Email", "");
                if (!string.IsNullOrWhiteSpace(ReceiverEmail))
                {
                    pelteLin_Library.ClassObj.SMTPMailSetting objSMTPMailSetting = objSettingsDAL.GetMailSettingsDetails("");
                    // The subject names the month as MMM-yyyy and the screen. When the current web
                    // session holds objSystemUser, the subject is rebuilt with that user's
                    // LoginName appended.
                    string sSubject = "Salary Changes--SMARTOFFICE PAYROLL from the Month - " + Convert.ToDateTime(PayrollMonth).ToString("MMM-yyyy") + " In the Screen -" + ScreenName;
                    if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null && System.Web.HttpContext.Current.Session["objSystemUser"] != null)
                    {

                        sSubject = "Salary Changes--SMARTOFFICE PAYROLL from the Month - " + Convert.ToDateTime(PayrollMonth).ToString("MMM-yyyy") + " In the Screen -" + ScreenName+ " By System User-"+ ((pelteLin_Library.ClassObj.SystemUser)(System.Web.HttpContext.Current.Session["objSystemUser"])).LoginName;
                    }

                    // Uses the stored SMTP settings, converting EnableSSL with Convert.ToBoolean.
                    // The audit inserts below run only after this call returns, so a failed send
                    // leaves no audit rows.
                    CommonFunction.SendMail(objSMTPMailSetting.SenderEmail, objSMTPMailSetting.HostName, objSMTPMailSetting.SMTPPort, Convert.ToBoolean(objSMTPMailSetting.EnableSSL), objSMTPMailSetting.SenderEmailUserName, objSMTPMailSetting.SenderEmailPassword, ReceiverEmail, sSubject, BodyContent);

                    // With a non-empty list, inserts one audit row per listed employee, including
                    // ScreenName. Otherwise it inserts a single row for EmployeeId, parsed with
                    // Convert.ToInt64, without a ScreenName. PayrollMonth is stored as
                    // quote-escaped text, not as a date literal.
                    if (objEmployeeList != null && objEmployeeList.Count > 0)
                    {
                        foreach (var item in objEmployeeList)
                        {
                            string query = "Insert into proll_EmployeeSalaryChangeAudit(EmployeeId,LastModifiedDate,PayrollMonth,ScreenName) values(" + item.EmployeeId.ToString() + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + (PayrollMonth ?? "").Replace("'", "''") + "','"+(ScreenName ?? "").Replace("'", "''")+"')";
                            SmartOfficePayroll_ExecuteNonQuery(query, "");
                        }
                    }
                    else 
                    {
                        string query = "Insert into proll_EmployeeSalaryChangeAudit(EmployeeId,LastModifiedDate,PayrollMonth) values(" + Convert.ToInt64(EmployeeId).ToString()+ ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + (PayrollMonth ?? "").Replace("'", "''") + "')";
                        SmartOfficePayroll_ExecuteNonQuery(query, "");
                    }
                }
            }

        }
        #endregion
    }
}
