/*
 * Stores and reads an employee's income-tax exemption declarations, proofs of investment,
 * other-income figures and rent paid, and adjusts the tax figures on an already processed salary
 * month. Each public method opens the inherited connection, builds SQL text by joining values into
 * the string, runs it through the SmartOfficePayroll_ helpers and closes the connection in a
 * finally block. Most writes replace a row by deleting it and then inserting a fresh one, so at
 * most one row is kept per key. Rent paid is kept in two forms: a yearly row with exemption id 1,
 * written by AddEmployeeYearlyRentPaid, and monthly rows written by AddEmployeeMonthlyRentPaid.
 * GetEmployeeMonthlyRentPaid combines both into one model.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Data access for proof-of-investment and exemption records, built on the connection and query
    /// helpers of DatabaseGlobal. It holds no state of its own, so every method stands alone as
    /// long as the base class's connection handling allows.
    /// </summary>
    public class EmployeeProofofInvestmentManagement : DatabaseGlobal
    {
        #region Methods...

        /// <summary>
        /// Doubles each single quote so that free text can sit inside a quoted SQL literal; for
        /// example O'Neil becomes O''Neil. A null input stays null, and when it is joined into a
        /// query string C# treats it as empty, so the column gets ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region "SaveEmployeeTDSExemption"
        /// <summary>
        /// Saves one employee's declaration for one exemption and year by replacing any existing
        /// row. A DeclaredAmount of -1 makes the call do nothing apart from opening and closing the
        /// connection.
        /// </summary>
        public void AddEmployeeTDSExemption(EmployeeProofofInvestment objEmployeeProofofInvestment)
        {
            try
            {
                //Open Connection..
                OpenConnection();

                string strFinancialYear = objEmployeeProofofInvestment.FinancialYear.ToString();
                // Holds the year after the declared financial year, for example 2024 becomes 2025;
                // Convert.ToInt16 throws if the sum exceeds 32767.
                int FinancialYear1 = Convert.ToInt16(objEmployeeProofofInvestment.FinancialYear + 1);
                string strFinancialYear1 = FinancialYear1.ToString();
                DateTime BeginDate = CommonFunction.GetFinancialYearBeginDateByYear_DateTime(FinancialYear1);
                DateTime EndDate = CommonFunction.GetFinancialYearEndDate_DateTime(FinancialYear1);
                //Delete Data
                if (objEmployeeProofofInvestment.DeclaredAmount != -1)
                {
                    // The delete runs first, so the insert below leaves exactly one row for this
                    // employee, year and exemption id, and repeated saves do not pile up
                    // duplicates.
                    string DeleteQuery = "delete from PRoll_EmployeeProofofInvestment where EmployeeId= " + objEmployeeProofofInvestment.EmployeeId.ToString() + " and FinancialYear=" + objEmployeeProofofInvestment.FinancialYear.ToString() + " and TDSExemptionId=" + objEmployeeProofofInvestment.TDSExemptionId.ToString() + " ";
                    SmartOfficePayroll_ExecuteNonQuery(DeleteQuery, "");
                    // FinancialYear and DeclaredAmount go in as quoted literals, and EmployeeId,
                    // TDSExemptionId and NoDocument go in unquoted. Only the three free-text
                    // fields pass through EscapeSqlText.
                    string Query = "INSERT INTO PRoll_EmployeeProofofInvestment (EmployeeId, FinancialYear, TDSExemptionId, DeclaredAmount, IsProofSubmitted,Remarks,Status,Approved ,NoDocument) " +
                        " Values (" + objEmployeeProofofInvestment.EmployeeId.ToString() + ", '" + objEmployeeProofofInvestment.FinancialYear.ToString() + "', " + objEmployeeProofofInvestment.TDSExemptionId.ToString() + ", '" + objEmployeeProofofInvestment.DeclaredAmount.ToString() + "',  " +
                        " '" + objEmployeeProofofInvestment.IsProofSubmitted.ToString() + "','" + EscapeSqlText(objEmployeeProofofInvestment.Remarks) + "','" + EscapeSqlText(objEmployeeProofofInvestment.Status) + "','" + EscapeSqlText(objEmployeeProofofInvestment.Approved) + "'," + objEmployeeProofofInvestment.NoDocument.ToString() + " )";

                    // The delete and the insert run as two separate commands with nothing shown
                    // joining them into one transaction. If the insert fails, the old row is
                    // already gone.
                    SmartOfficePayroll_ExecuteNonQuery(Query, "");
                }

            }
            finally
            {

                //Close Connection..
                CloseConnection();
            }
        }
        #endregion

        #region "UpdateEmployeeTDSExemption"
        /// <summary>
        /// Overwrites every column of one proof-of-investment row, selected by the id held in
        /// EmployeeProofofInvestmentId. The key fields are rewritten too, so changing EmployeeId or
        /// TDSExemptionId on the model moves the row.
        /// </summary>
        public void UpdateEmployeeTDSExemption(EmployeeProofofInvestment objEmployeeTDSExemption)
        {
            try
            {
                //Open Connection..
                OpenConnection();

                // The WHERE clause compares the column EmployeeTDSExemptionId with the model's
                // EmployeeProofofInvestmentId. If no row matches, the update changes nothing and
                // no error comes back to the caller.
                string Query = "UPDATE PRoll_EmployeeProofofInvestment " +
                    " SET    EmployeeId = " + objEmployeeTDSExemption.EmployeeId.ToString() + ", FinancialYear = '" + objEmployeeTDSExemption.FinancialYear.ToString() + "', TDSExemptionId = " + objEmployeeTDSExemption.TDSExemptionId.ToString() + ", DeclaredAmount = '" + objEmployeeTDSExemption.DeclaredAmount.ToString() + "', " +
                    " IsProofSubmitted = '" + objEmployeeTDSExemption.IsProofSubmitted.ToString() + "',Remarks='" + EscapeSqlText(objEmployeeTDSExemption.Remarks) + "',Status='" + EscapeSqlText(objEmployeeTDSExemption.Status) + "',Approved='" + EscapeSqlText(objEmployeeTDSExemption.Approved) + "'  , NoDocument = " + objEmployeeTDSExemption.NoDocument.ToString() + " " +
                    " WHERE  EmployeeTDSExemptionId = " + objEmployeeTDSExemption.EmployeeProofofInvestmentId.ToString() + " ";

                SmartOfficePayroll_ExecuteNonQuery(Query, "");
            }
            finally
            {

                //Close Connection..
                CloseConnection();
            }
        }
        #endregion

        #region "UpdateEmployeePOIOtherIncome"
        /// <summary>
        /// Upserts the single other-income record for an employee and financial year. It first
        /// checks whether the row exists, then runs either a full UPDATE or an INSERT of the same
        /// eighteen columns.
        /// </summary>
        public void UpdateEmployeePOIOtherIncome(EmployeePOIOtherIncome objEmployeeOtherIncome)
        {
            try
            {
                //Open Connection..
                OpenConnection();
                string UpdateCommand = "";
                // The query returns 1 when a row exists for the employee and year. The pair
                // EmployeeId and FinancialYear acts as the key for both branches below.
                string CheckExistsCommand =
                    "SELECT 1 " +
                    "FROM PRoll_EmployeePOIOtherIncome " +
                    "Where EmployeeId=" + objEmployeeOtherIncome.EmployeeId.ToString() + " and FinancialYear=" + objEmployeeOtherIncome.FinancialYear.ToString();


                // Only a positive count, meaning the row exists, takes the update branch. Any
                // other result falls through to the insert.
                int Count = Convert.ToInt16(SmartOfficePayroll_ExecuteScalar(CheckExistsCommand, ""));
                if (Count > 0)
                {
                    // The update also rewrites FinancialYear with the value it was matched on, so
                    // in effect it changes only the income amounts, names, remarks, statuses,
                    // approvals, proof flags and document counts.
                    UpdateCommand = "UPDATE PRoll_EmployeePOIOtherIncome " +
                        " SET FinancialYear =  " + objEmployeeOtherIncome.FinancialYear.ToString() + ", OtherIncome1 = " + objEmployeeOtherIncome.OtherIncome1.ToString() + ", OtherIncome2 = " + objEmployeeOtherIncome.OtherIncome2.ToString() + ", IncomeFromHouseProperty = " + objEmployeeOtherIncome.IncomeFromHouseProperty.ToString() + ", " +
                        " InterestOnHousingLoan = " + objEmployeeOtherIncome.InterestOnHousingLoan.ToString() + ", OtherIncome1Name='" + EscapeSqlText(objEmployeeOtherIncome.OtherIncome1Name) + "', OtherIncome2Name='" + EscapeSqlText(objEmployeeOtherIncome.OtherIncome2Name) + "' " +
                        " , Remarks = '" + EscapeSqlText(objEmployeeOtherIncome.Remarks) + "' , Remarks1 = '" + EscapeSqlText(objEmployeeOtherIncome.Remarks1) + "', Status = '" + EscapeSqlText(objEmployeeOtherIncome.Status) + "' , Status1 = '" + EscapeSqlText(objEmployeeOtherIncome.Status1) + "' " +
                        " , Approved  = '" + EscapeSqlText(objEmployeeOtherIncome.Approved) + "' , Approved1  = '" + EscapeSqlText(objEmployeeOtherIncome.Approved1) + "' , IsProofSubmitted  = '" + objEmployeeOtherIncome.IsProofSubmitted.ToString() + "' " +
                        " , IsProofSubmitted1  = '" + objEmployeeOtherIncome.IsProofSubmitted1.ToString() + "' ,NoDocument = " + objEmployeeOtherIncome.NoDocument.ToString() + ",NoDocument1 = " + objEmployeeOtherIncome.NoDocument1.ToString() + "  " +
                        " WHERE  EmployeeId=" + objEmployeeOtherIncome.EmployeeId.ToString() + " and FinancialYear=" + objEmployeeOtherIncome.FinancialYear.ToString();
                }
                else
                {
                    // The column list and the Values list must stay in the same order, since the
                    // values are matched to columns by position. Here NoDocument and NoDocument1
                    // are written as quoted literals, whereas the update branch writes them
                    // unquoted.
                    UpdateCommand = "insert into PRoll_EmployeePOIOtherIncome" +
                    "(FinancialYear, EmployeeId, OtherIncome1, OtherIncome2, IncomeFromHouseProperty, InterestOnHousingLoan,OtherIncome1Name,OtherIncome2Name,IsProofSubmitted,IsProofSubmitted1,Remarks,Remarks1,Approved,Approved1,Status,Status1 ,NoDocument,NoDocument1 )" +
                        "Values (" + objEmployeeOtherIncome.FinancialYear.ToString() + ", " + objEmployeeOtherIncome.EmployeeId.ToString() + ", " + objEmployeeOtherIncome.OtherIncome1.ToString() + ", " + objEmployeeOtherIncome.OtherIncome2.ToString() + ", " + objEmployeeOtherIncome.IncomeFromHouseProperty.ToString() +
                        ", " + objEmployeeOtherIncome.InterestOnHousingLoan.ToString() + ",'" + EscapeSqlText(objEmployeeOtherIncome.OtherIncome1Name) + "','" + EscapeSqlText(objEmployeeOtherIncome.OtherIncome2Name) + "' ,'" + objEmployeeOtherIncome.IsProofSubmitted.ToString() + "' " +
                        ",'" + objEmployeeOtherIncome.IsProofSubmitted1.ToString() + "' ,'" + EscapeSqlText(objEmployeeOtherIncome.Remarks) + "' ,'" + EscapeSqlText(objEmployeeOtherIncome.Remarks1) + "' ,'" + EscapeSqlText(objEmployeeOtherIncome.Approved) + "' ,'" + EscapeSqlText(objEmployeeOtherIncome.Approved1) + "' " +
                        ",'" + EscapeSqlText(objEmployeeOtherIncome.Status) + "' ,'" + EscapeSqlText(objEmployeeOtherIncome.Status1) + "' ,'" + objEmployeeOtherIncome.NoDocument.ToString() + "' ,'" + objEmployeeOtherIncome.NoDocument1.ToString() + "' )";

                   
                }

                // Runs whichever command the existence check chose. The check and the write are
                // separate round trips.
                SmartOfficePayroll_ExecuteNonQuery(UpdateCommand, "");
            }
            finally
            {

                //Close Connection..
                CloseConnection();
            }
        }
        #endregion
         
        #region "GetEmployeeTDSExemptionDetailsDataTable"

        /// <summary>
        /// Returns the exemption master rows joined to one employee's yearly exemption amounts as a
        /// raw DataTable, for callers that bind rows directly.
        /// </summary>
        public DataTable GetEmployeeTDSExemptionDetailsDataTable(int EmployeeId, int FinancialYear)
        {
            DataTable TablePRoll_EmployeeTDSExemption = new DataTable();
            try
            {
                OpenConnection();
                // The master table is left-joined, but the WHERE clause filters on EmployeeId and
                // FinancialYear. That removes exemptions for which the employee has no row.
                // Exemptions whose EffectiveFinancialYear is 0 apply to every year. The name 'PF
                // Deduction' is returned as 'PFDeduction', and an empty DescriptionHeader column
                // is added to each row.
                string SelectQuery = "SELECT     PRoll_TDSExemption.TDSExemptionId, Replace(PRoll_TDSExemption.ExemptionName,'PF Deduction','PFDeduction') as ExemptionName, ExemptionCategory, MaxExemptionLimit,SeprateExemptionLimit, EmployeeId, FinancialYear, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber,[Description],'' as DescriptionHeader"
                    + " FROM         PRoll_TDSExemption LEFT OUTER JOIN PRoll_EmployeeTDSExemption ON PRoll_TDSExemption.TDSExemptionId = PRoll_EmployeeTDSExemption.TDSExemptionId  where (EffectiveFinancialYear=" + FinancialYear.ToString() + " or EffectiveFinancialYear=0) and EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();

                SmartOfficePayroll_FillDataTable(SelectQuery, "", TablePRoll_EmployeeTDSExemption, "");
            }
            finally
            {
                //Close Connection..
                CloseConnection();
            }
            // The table is returned even when it is empty. It is not disposed here, so it belongs
            // to the caller.
            return TablePRoll_EmployeeTDSExemption;
        }
        #endregion

        /// <summary>
        /// Builds the twelve-month rent-paid picture for one financial year, April of FinancialYear
        /// to March of the next year. Depending on the company's HRA setting, it can start each
        /// month from one twelfth of the yearly rent row, then lets any stored monthly rows
        /// override, and finally works out the yearly totals.
        /// </summary>
        public EmployeeMonthlyRentPaid GetEmployeeMonthlyRentPaid(int EmployeeId, int FinancialYear)
        {
            // Despite its name, this DataSet receives the monthly rent rows for the year. Its
            // first table is read further down.
            DataSet TablePRoll_EmployeeTDSExemption = new DataSet();
            var Result= new EmployeeMonthlyRentPaid();
            try
            {
                OpenConnection();
                string FinancialYear1 = FinancialYear.ToString();
                var BeginDate = CommonFunction.GetFinancialYearBeginDateByYear_DateTime(FinancialYear);
                var EndDate = CommonFunction.GetFinancialYearEndDate_DateTime(FinancialYear);
                
                // Dates are written between # marks in yyyy-MM-dd form, the same date syntax used
                // throughout this file, to fetch all monthly rent rows that fall within the
                // financial year.
                string SelectQuery = "SELECT * FROM   Proll_EmployeeMonthlyRentPaid " +
                    "WHERE  EmployeeId = " + EmployeeId.ToString() + " and RentPaidMonth between #" + BeginDate.ToString("yyyy-MM-dd") + "# and #" + EndDate.ToString("yyyy-MM-dd") + "# ";


                SmartOfficePayroll_FillDataset(SelectQuery, "", TablePRoll_EmployeeTDSExemption, "");
                
                // Reads the company-wide HRA setting through the same helper used by
                // IsCalculateHRAMonthly. A result of 0 here matches IsCalculateHRAMonthly
                // returning false.
                SelectQuery = "select IsCalculateHRAMonthly from proll_mastercompany";
                int result = SmartOfficePayroll_ExecuteScalarOppositeInt(SelectQuery, "");
                double YearlyRentPaidDeclaredAmount = 0;
                double YearlyRentPaidActualAmount = 0;
                // Only when the result is 0 are the months pre-filled from the yearly rent
                // declaration. Otherwise every month starts at the model's default values.
                if (result== 0) //0 For HRA Computation Y else Q
                {
                    DataTable TablePRoll_EmployeeTDSExemptionTDS = new DataTable();
                    // Exemption id 1 is the yearly rent row that AddEmployeeYearlyRentPaid writes.
                    SelectQuery = "select * from proll_EmployeeTDSExemption"+
                   " WHERE  EmployeeId = " + EmployeeId.ToString() + " and TDSExemptionId=1 and FinancialYear=" + FinancialYear.ToString();

                    SmartOfficePayroll_FillDataTable(SelectQuery, "", TablePRoll_EmployeeTDSExemptionTDS, "");
                    // With no yearly row, both yearly locals stay 0. Their overrides at the end of
                    // the method then do not apply.
                    if (TablePRoll_EmployeeTDSExemptionTDS.Rows.Count > 0)
                    {
                        DataRow Row = TablePRoll_EmployeeTDSExemptionTDS.Rows[0];
                        YearlyRentPaidDeclaredAmount = Convert.ToDouble(Row["DeclaredAmount"]);
                        YearlyRentPaidActualAmount = Convert.ToDouble(Row["ActualAmount"]);

                        // Spreads the yearly figures evenly over the months. For example, a
                        // declared 120000 gives 10000 a month, and an actual 100000 gives about
                        // 8333.33.
                        var DeclaredAmount = YearlyRentPaidDeclaredAmount / 12;
                        var ActualAmount = YearlyRentPaidActualAmount / 12;

                        Result.YearlyRentPaidActualAmount = YearlyRentPaidActualAmount;
                        Result.YearlyRentPaidDeclaredAmount = YearlyRentPaidDeclaredAmount;

                        // In yearly mode the metro flag is not stored per month. It is taken from
                        // the company of the employee's first matching Employees row and applied
                        // to all twelve months.
                        SelectQuery = "select IsMetro from companies where CompanyId=(select top 1 CompanyId from Employees where EmployeeId="+ EmployeeId.ToString()+ ")";
                        bool IsMetro = SmartOfficePayroll_ExecuteScalarBool(SelectQuery, "");

                        // This month and each following month get the same flag and the same two
                        // one-twelfth amounts, so every month shows the same split before the
                        // stored monthly rows are applied.
                        Result.AprMonthIsMetro = IsMetro;

                        Result.AprMonthRentPaidActualAmount = ActualAmount;
                        Result.AprMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.AprMonthIsMetro = IsMetro;
                        Result.AprMonthRentPaidActualAmount = ActualAmount;
                        Result.AprMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.MayMonthIsMetro = IsMetro;
                        Result.MayMonthRentPaidActualAmount = ActualAmount;
                        Result.MayMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.JunMonthIsMetro = IsMetro;
                        Result.JunMonthRentPaidActualAmount = ActualAmount;
                        Result.JunMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.JulMonthIsMetro = IsMetro;
                        Result.JulMonthRentPaidActualAmount = ActualAmount;
                        Result.JulMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.AugMonthIsMetro = IsMetro;
                        Result.AugMonthRentPaidActualAmount = ActualAmount;
                        Result.AugMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.SepMonthIsMetro = IsMetro;
                        Result.SepMonthRentPaidActualAmount = ActualAmount;
                        Result.SepMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.OctMonthIsMetro = IsMetro;
                        Result.OctMonthRentPaidActualAmount = ActualAmount;
                        Result.OctMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.NovMonthIsMetro = IsMetro;
                        Result.NovMonthRentPaidActualAmount = ActualAmount;
                        Result.NovMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.DecMonthIsMetro = IsMetro;
                        Result.DecMonthRentPaidActualAmount = ActualAmount;
                        Result.DecMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.JanMonthIsMetro = IsMetro;
                        Result.JanMonthRentPaidActualAmount = ActualAmount;
                        Result.JanMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.FebMonthIsMetro = IsMetro;
                        Result.FebMonthRentPaidActualAmount = ActualAmount;
                        Result.FebMonthRentPaidDeclaredAmount = DeclaredAmount;

                        Result.MarMonthIsMetro = IsMetro;
                        Result.MarMonthRentPaidActualAmount = ActualAmount;
                        Result.MarMonthRentPaidDeclaredAmount = DeclaredAmount;

                    }
                }
        

                // Reads the monthly rows loaded by the first query, regardless of which HRA branch
                // ran above.
                DataTable dataTable = TablePRoll_EmployeeTDSExemption.Tables[0];

                // Each month is looked up by the first day of that month. April to December use
                // FinancialYear, so for 2024 April is matched as 2024-04-01. Where several rows
                // match a date, the first one is used.
                var AprMonth = dataTable.Select("RentPaidMonth='"+ FinancialYear.ToString() +"-04-01'").FirstOrDefault();
                var MayMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-05-01'").FirstOrDefault();
                var JunMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-06-01'").FirstOrDefault();
                var JulMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-07-01'").FirstOrDefault();
                var AugMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-08-01'").FirstOrDefault();
                var SepMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-09-01'").FirstOrDefault();
                var OctMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-10-01'").FirstOrDefault();
                var NovMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-11-01'").FirstOrDefault();
                var DecMonth = dataTable.Select("RentPaidMonth='" + FinancialYear.ToString() + "-12-01'").FirstOrDefault();
                // January to March belong to the following calendar year, so for FinancialYear
                // 2024 January is looked up as 2025-01-01.
                var JanMonth = dataTable.Select("RentPaidMonth='" + (FinancialYear+1).ToString() + "-01-01'").FirstOrDefault();
                var FebMonth = dataTable.Select("RentPaidMonth='" + (FinancialYear + 1).ToString() + "-02-01'").FirstOrDefault();
                var MarMonth = dataTable.Select("RentPaidMonth='" + (FinancialYear + 1).ToString() + "-03-01'").FirstOrDefault();


                // A stored monthly row replaces whatever the month held before, including a
                // one-twelfth value from yearly mode. A month with no row keeps its earlier value.
                // Each block reads the metro flag, RentPaidAmount as the actual amount, and
                // DeclaredAmount.
                if (AprMonth != null)
                {
                    Result.AprMonthIsMetro=Convert.ToBoolean(AprMonth["IsMetro"]);
                    Result.AprMonthRentPaidActualAmount= Convert.ToDouble(AprMonth["RentPaidAmount"]);                    
                    Result.AprMonthRentPaidDeclaredAmount= Convert.ToDouble(AprMonth["DeclaredAmount"]);

                }
                if (MayMonth != null)
                {
                    Result.MayMonthIsMetro = Convert.ToBoolean(MayMonth["IsMetro"]);
                    Result.MayMonthRentPaidActualAmount = Convert.ToDouble(MayMonth["RentPaidAmount"]);
                    Result.MayMonthRentPaidDeclaredAmount = Convert.ToDouble(MayMonth["DeclaredAmount"]);

                }
                if (JunMonth != null)
                {
                    Result.JunMonthIsMetro = Convert.ToBoolean(JunMonth["IsMetro"]);
                    Result.JunMonthRentPaidActualAmount = Convert.ToDouble(JunMonth["RentPaidAmount"]);
                    Result.JunMonthRentPaidDeclaredAmount = Convert.ToDouble(JunMonth["DeclaredAmount"]);

                }
                if (JulMonth != null)
                {
                    Result.JulMonthIsMetro = Convert.ToBoolean(JulMonth["IsMetro"]);
                    Result.JulMonthRentPaidActualAmount = Convert.ToDouble(JulMonth["RentPaidAmount"]);
                    Result.JulMonthRentPaidDeclaredAmount = Convert.ToDouble(JulMonth["DeclaredAmount"]);

                }
                if (AugMonth != null)
                {
                    Result.AugMonthIsMetro = Convert.ToBoolean(AugMonth["IsMetro"]);
                    Result.AugMonthRentPaidActualAmount = Convert.ToDouble(AugMonth["RentPaidAmount"]);
                    Result.AugMonthRentPaidDeclaredAmount = Convert.ToDouble(AugMonth["DeclaredAmount"]);

                }
                if (SepMonth != null)
                {
                    Result.SepMonthIsMetro = Convert.ToBoolean(SepMonth["IsMetro"]);
                    Result.SepMonthRentPaidActualAmount = Convert.ToDouble(SepMonth["RentPaidAmount"]);
                    Result.SepMonthRentPaidDeclaredAmount = Convert.ToDouble(SepMonth["DeclaredAmount"]);

                }
                if (OctMonth != null)
                {
                    Result.OctMonthIsMetro = Convert.ToBoolean(OctMonth["IsMetro"]);
                    Result.OctMonthRentPaidActualAmount = Convert.ToDouble(OctMonth["RentPaidAmount"]);
                    Result.OctMonthRentPaidDeclaredAmount = Convert.ToDouble(OctMonth["DeclaredAmount"]);

                }
                if (NovMonth != null)
                {
                    Result.NovMonthIsMetro = Convert.ToBoolean(NovMonth["IsMetro"]);
                    Result.NovMonthRentPaidActualAmount = Convert.ToDouble(NovMonth["RentPaidAmount"]);
                    Result.NovMonthRentPaidDeclaredAmount = Convert.ToDouble(NovMonth["DeclaredAmount"]);

                }
                if (DecMonth != null)
                {
                    Result.DecMonthIsMetro = Convert.ToBoolean(DecMonth["IsMetro"]);
                    Result.DecMonthRentPaidActualAmount = Convert.ToDouble(DecMonth["RentPaidAmount"]);
                    Result.DecMonthRentPaidDeclaredAmount = Convert.ToDouble(DecMonth["DeclaredAmount"]);

                }
                if (JanMonth != null)
                {
                    Result.JanMonthIsMetro = Convert.ToBoolean(JanMonth["IsMetro"]);
                    Result.JanMonthRentPaidActualAmount = Convert.ToDouble(JanMonth["RentPaidAmount"]);
                    Result.JanMonthRentPaidDeclaredAmount = Convert.ToDouble(JanMonth["DeclaredAmount"]);

                }
                if (FebMonth != null)
                {
                    Result.FebMonthIsMetro = Convert.ToBoolean(FebMonth["IsMetro"]);
                    Result.FebMonthRentPaidActualAmount = Convert.ToDouble(FebMonth["RentPaidAmount"]);
                    Result.FebMonthRentPaidDeclaredAmount = Convert.ToDouble(FebMonth["DeclaredAmount"]);

                }
                if (MarMonth != null)
                {
                    Result.MarMonthIsMetro = Convert.ToBoolean(MarMonth["IsMetro"]);
                    Result.MarMonthRentPaidActualAmount = Convert.ToDouble(MarMonth["RentPaidAmount"]);
                    Result.MarMonthRentPaidDeclaredAmount = Convert.ToDouble(MarMonth["DeclaredAmount"]);

                }

                // The yearly totals are the sum of the twelve months after the overrides. For
                // example, eleven months at 10000 and one stored month at 12000 give 122000.
                Result.YearlyRentPaidActualAmount = Result.AprMonthRentPaidActualAmount + Result.MayMonthRentPaidActualAmount + Result.JunMonthRentPaidActualAmount + Result.JulMonthRentPaidActualAmount +
                    Result.AugMonthRentPaidActualAmount + Result.SepMonthRentPaidActualAmount + Result.OctMonthRentPaidActualAmount + Result.NovMonthRentPaidActualAmount + Result.DecMonthRentPaidActualAmount +
                    Result.JanMonthRentPaidActualAmount + Result.FebMonthRentPaidActualAmount + Result.MarMonthRentPaidActualAmount;
                Result.YearlyRentPaidDeclaredAmount = Result.AprMonthRentPaidDeclaredAmount + Result.MayMonthRentPaidDeclaredAmount + Result.JunMonthRentPaidDeclaredAmount + 
                    Result.JulMonthRentPaidDeclaredAmount +Result.AugMonthRentPaidDeclaredAmount + Result.SepMonthRentPaidDeclaredAmount + Result.OctMonthRentPaidDeclaredAmount + 
                    Result.NovMonthRentPaidDeclaredAmount + Result.DecMonthRentPaidDeclaredAmount + Result.JanMonthRentPaidDeclaredAmount + Result.FebMonthRentPaidDeclaredAmount + 
                    Result.MarMonthRentPaidDeclaredAmount;

                // A positive yearly figure read from the exemption row replaces the monthly sum.
                // In yearly mode the stored yearly amount therefore wins even when some months
                // were overridden, so the yearly total can differ from the sum of the months
                // shown.
                if (YearlyRentPaidDeclaredAmount > 0)
                {
                    Result.YearlyRentPaidDeclaredAmount = YearlyRentPaidDeclaredAmount;
                }
                if (YearlyRentPaidActualAmount > 0)
                {
                    Result.YearlyRentPaidActualAmount = YearlyRentPaidActualAmount;
                }
            }
            finally
            {
                //Close Connection..
                CloseConnection();
            }
            // A new model is returned every time. When nothing is stored, the model keeps its
            // default values.
            return Result;
        }

        /// <summary>
        /// Replaces the stored rent row for one employee and month with the given amounts and metro
        /// flag.
        /// </summary>
        public void AddEmployeeMonthlyRentPaid(string EmployeeId, string RentPaidMonth, double RentPaidAmount, double DeclaredAmount,bool IsMetro)
        {
            // Passing EmployeeId through int parsing makes non-numeric text throw before any SQL
            // is built, and the string value written into the queries is plain digits.
            EmployeeId = Convert.ToInt32(EmployeeId).ToString();
            try
            {
                OpenConnection();

                    // RentPaidMonth is parsed with Convert.ToDateTime under the current culture
                    // and rewritten as yyyy-MM-dd, so the delete and the insert both address the
                    // same calendar day.
                    string UpdateCommand = " delete from Proll_EmployeeMonthlyRentPaid " +
                        " where EmployeeId=" + EmployeeId + " and RentPaidMonth=#" + Convert.ToDateTime(RentPaidMonth).ToString("yyyy-MM-dd") + "# ";


                SmartOfficePayroll_ExecuteNonQuery(UpdateCommand, "");

                // Convert.ToInt32 rounds the amounts to the nearest whole number, with halves
                // going to the even neighbour: 1234.5 is stored as 1234 and 1235.5 as 1236.
                // IsMetro is written as True or False.
                string Query = "  INSERT INTO Proll_EmployeeMonthlyRentPaid (EmployeeId, RentPaidMonth, RentPaidAmount, DeclaredAmount, IsMetro) " +
                       " Values (" + EmployeeId + ", '" + Convert.ToDateTime(RentPaidMonth).ToString("yyyy-MM-dd") + "',  " + Convert.ToInt32(RentPaidAmount).ToString() + ", " + Convert.ToInt32(DeclaredAmount).ToString() + ", " + IsMetro.ToString() + " )";


                    // Runs after the delete, so each employee keeps at most one row per month
                    // date, provided the delete matched the earlier row.
                    SmartOfficePayroll_ExecuteNonQuery(Query, "");
            }
            finally
            {
                //Close Connection..
                CloseConnection();
            }
        }



        /// <summary>
        /// Replaces the yearly rent row, which is exemption id 1, for an employee and financial
        /// year. GetEmployeeMonthlyRentPaid reads this row when the company setting selects yearly
        /// HRA.
        /// </summary>
        public void AddEmployeeYearlyRentPaid(string EmployeeId, string FinancialYear, double DeclaredAmount, double RentPaidAmount)
        {
            EmployeeId = Convert.ToInt32(EmployeeId).ToString();
            // Both identifiers are parsed as integers first, so bad input throws a FormatException
            // before any command runs.
            FinancialYear = Convert.ToInt32(FinancialYear).ToString();
            try
            {
                OpenConnection();

                
                    //Delete Data
                    string UpdateCommand = "delete from PRoll_EmployeeTDSExemption where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + " and TDSExemptionId=1";
                 SmartOfficePayroll_ExecuteNonQuery(UpdateCommand, "");
                
                // IsProofSubmitted is always set to 1. Amounts are rounded to whole numbers in the
                // same way as in AddEmployeeMonthlyRentPaid, and then written as quoted literals.
                string Query = "INSERT INTO PRoll_EmployeeTDSExemption (EmployeeId, FinancialYear, TDSExemptionId, DeclaredAmount, ActualAmount,IsProofSubmitted) " +
                    " Values (" + EmployeeId + ", '" + FinancialYear + "',1,  '" + Convert.ToInt32(DeclaredAmount).ToString() + "', '" + Convert.ToInt32(RentPaidAmount).ToString() + "', 1)";


                SmartOfficePayroll_ExecuteNonQuery(Query, "");
            }
            finally
            {
                //Close Connection..
                CloseConnection();
            }
        }

        //GetEmployeeTDSExemptionDetails 
        #region "GetEmployeeTDSExemptionDetails"

        public List<EmployeeTDSExemption> GetEmployeeTDSExemptionDetails( int FinancialYear)
        {
            DataSet TablePRoll_EmployeeTDSExemption = new DataSet();
            List<EmployeeTDSExemption> List = new List<EmployeeTDSExemption>();
            DataTable dtTable = new DataTable();
            try
            {
                OpenConnection();
                // Returns every employee's exemption rows for the year. Because the WHERE clause
                // filters on the joined FinancialYear, master exemptions with no employee row are
                // left out.
                string SelectQuery = "SELECT PRoll_TDSExemption.TDSExemptionId, ExemptionName, ExemptionCategory, MaxExemptionLimit,SeprateExemptionLimit, EmployeeId, FinancialYear, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber" +
                    " FROM PRoll_TDSExemption LEFT OUTER JOIN PRoll_EmployeeTDSExemption ON " +
                    "PRoll_TDSExemption.TDSExemptionId =" +
                    "PRoll_EmployeeTDSExemption.TDSExemptionId WHERE PRoll_EmployeeTDSExemption.FinancialYear = " + FinancialYear.ToString() +
                    " and (EffectiveFinancialYear=" + FinancialYear.ToString() + " or EffectiveFinancialYear=0) ";

                SmartOfficePayroll_FillDataset(SelectQuery, "", TablePRoll_EmployeeTDSExemption, "");
                // CommonFunction.ConvertDataTable maps the first result table into the model list
                // before the finally block disposes the DataSet.
                List = CommonFunction.ConvertDataTable<EmployeeTDSExemption>(TablePRoll_EmployeeTDSExemption.Tables[0]);
            }
            finally
            {
                TablePRoll_EmployeeTDSExemption.Dispose();
                dtTable.Dispose();
                //Close Connection..
                CloseConnection();
            }
            // An empty list comes back when no employee has rows for the year.
            return List;
        }
        #endregion

        //GetEmployeeProofofInvestmentDetails
        #region "GetEmployeeProofofInvestmentDetails"

        public List<EmployeeProofofInvestment> GetEmployeeProofofInvestmentDetails(int EmployeeId, int FinancialYear)
        {
            // Builds one model for each exemption that applies to the year and fills in the
            // employee's saved declaration where there is one. The employee and year are set on a
            // model only when a saved row was found.
            DataTable TablePRoll_EmployeeProofofInvestment = new DataTable();
            DataTable TableEmployeeProofofInvestment = new DataTable();
            List<EmployeeProofofInvestment> List = new List<EmployeeProofofInvestment>();
            DataTable dtTable = new DataTable();
            try
            {
                OpenConnection();
                // An exemption applies when its EffectiveFinancialYear equals the requested year
                // or is 0. This list decides which models are returned.
                string SelectQuery = "SELECT * FROM PRoll_TDSExemption where  EffectiveFinancialYear=" + FinancialYear.ToString() + " or EffectiveFinancialYear=0" ;
                SmartOfficePayroll_FillDataTable(SelectQuery, "", TableEmployeeProofofInvestment, "");

                // These are only this employee's saved declarations for the year. They are matched
                // to the master rows by exemption id in the loop below.
                SelectQuery = "SELECT * FROM PRoll_EmployeeProofofInvestment where   EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(SelectQuery, "", TablePRoll_EmployeeProofofInvestment, "");


                foreach (DataRow Row in TableEmployeeProofofInvestment.Rows)
                {
                    // The employee rows are filtered by employee and year. The first row with a
                    // matching exemption id is used.
                    var PRoll_Row = TablePRoll_EmployeeProofofInvestment.Select("TDSExemptionId=" + Row["TDSExemptionId"]?.ToString()).FirstOrDefault();
                    // Master fields are copied without DBNull checks, so a null MaxExemptionLimit
                    // or SeprateExemptionLimit throws in Convert.ToDecimal.
                    EmployeeProofofInvestment Model = new EmployeeProofofInvestment
                    {
                        TDSExemptionId = Convert.ToInt16(Row["TDSExemptionId"]),
                        ExemptionName = Convert.ToString(Row["ExemptionName"]),
                        ExemptionCategory = Convert.ToString(Row["ExemptionCategory"]),
                        MaxExemptionLimit = Convert.ToDecimal(Row["MaxExemptionLimit"]),
                        SeprateExemptionLimit = Convert.ToDecimal(Row["SeprateExemptionLimit"]),
                        Description = Convert.ToString(Row["Description"])


                    };

                    // If the employee has not saved this exemption, the model keeps its defaults.
                    // A null in DeclaredAmount or NoDocument becomes 0, and a null in
                    // IsProofSubmitted becomes false.
                    if (PRoll_Row != null)
                    {
                        Model.EmployeeId = Convert.ToInt32(PRoll_Row["EmployeeId"]);
                        Model.FinancialYear = Convert.ToInt16(PRoll_Row["FinancialYear"]);
                        Model.DeclaredAmount = (PRoll_Row["DeclaredAmount"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(PRoll_Row["DeclaredAmount"]);
                        Model.IsProofSubmitted = (PRoll_Row["IsProofSubmitted"] != System.DBNull.Value) && Convert.ToBoolean(PRoll_Row["IsProofSubmitted"]);
                        Model.Remarks = Convert.ToString(PRoll_Row["Remarks"]);
                        Model.Status = Convert.ToString(PRoll_Row["Status"]);
                        Model.Approved = Convert.ToString(PRoll_Row["Approved"]);
                        Model.NoDocument = (PRoll_Row["NoDocument"] == System.DBNull.Value) ? 0 : Convert.ToInt32(PRoll_Row["NoDocument"]);
                    }

                    // One model is added for every master row, saved or not, so the list length
                    // equals the number of applicable exemptions.
                    List.Add(Model);

                }
            }
            finally
            {
                TablePRoll_EmployeeProofofInvestment.Dispose();
                dtTable.Dispose();
                //Close Connection..
                CloseConnection();
            }
            // The list keeps the order of the master query's rows.
            return List;
        }
        #endregion

        //GetEmployeeTDSExemptionDetailsDataTable
        #region "GetEmployeeTDSExemptionDetailsDataTable"

        public DataTable GetEmployeeTDSExemptionDetailsDataTable(int FinancialYear)
        {
            DataSet TablePRoll_EmployeeTDSExemption = new DataSet();
            List<EmployeeTDSExemption> List = new List<EmployeeTDSExemption>();
            DataTable dtTable = new DataTable();
            try
            {
                OpenConnection();
                // Same join and year filter as GetEmployeeTDSExemptionDetails, but the year is
                // written as a quoted literal and the rows are returned as a table rather than
                // converted into models.
                string SelectQuery = "SELECT PRoll_TDSExemption.TDSExemptionId, ExemptionName, ExemptionCategory, MaxExemptionLimit,SeprateExemptionLimit, EmployeeId, FinancialYear, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber" +
                    " FROM PRoll_TDSExemption LEFT OUTER JOIN PRoll_EmployeeTDSExemption ON PRoll_TDSExemption.TDSExemptionId = PRoll_EmployeeTDSExemption.TDSExemptionId" +
                    " where PRoll_EmployeeTDSExemption.FinancialYear = '" + FinancialYear.ToString() + "' and (EffectiveFinancialYear='" + FinancialYear.ToString() + "' or EffectiveFinancialYear=0)";

                SmartOfficePayroll_FillDataset(SelectQuery, "", TablePRoll_EmployeeTDSExemption, "");
            }
            finally
            {
                TablePRoll_EmployeeTDSExemption.Dispose();
                dtTable.Dispose();
                //Close Connection..
                CloseConnection();
            }
            return TablePRoll_EmployeeTDSExemption.Tables[0];
        }
        #endregion

        //DeleteEmployeeTDSExemption
        #region "DeleteEmployeeTDSExemption"

        public void DeleteEmployeeTDSExemption(int EmployeeTDSExemptionId)
        {
            // Removes one yearly exemption row by its own id. An id that matches nothing deletes
            // nothing.
            try
            {
                OpenConnection();

                //Delete Data
                string Query = "DELETE " +
            " FROM   PRoll_EmployeeTDSExemption " +
            " WHERE  EmployeeTDSExemptionId = " + EmployeeTDSExemptionId.ToString();

                SmartOfficePayroll_ExecuteNonQuery(Query, "");
            }
            finally
            {

                //Close Connection..
                CloseConnection();
            }
        }
        #endregion

        //IsITDeclarationLocked
        #region "IsITDeclarationLocked"

        public bool IsITDeclarationLocked(int EmployeeId, int FinancialYear)
        {
            // Reports whether the IT declaration for an employee and year is marked locked. A
            // missing lock row counts as not locked.
            try
            {
                OpenConnection();

                string CheckExistsCommand = "Select count(*)  from Proll_ITDeclarationIsRelesedLock where EmployeeId =" + EmployeeId.ToString() + " and FinancialYear =" + FinancialYear.ToString();
                // Checking the count first keeps the second query from running when no row exists,
                // so that case returns false directly.
                if (SmartOfficePayroll_ExecuteScalarInt(CheckExistsCommand, "") == 0)
                {
                    return false;
                }

                CheckExistsCommand = "Select IsRelesedLock  from Proll_ITDeclarationIsRelesedLock where EmployeeId =" + EmployeeId.ToString() + " and FinancialYear =" + FinancialYear.ToString();
                // The stored IsRelesedLock value is read as an integer: any non-zero value gives
                // true and 0 gives false.
                return Convert.ToBoolean(SmartOfficePayroll_ExecuteScalarInt(CheckExistsCommand, ""));
            }
            finally
            {
                //Close Connection..
                CloseConnection();
            }
        }


        /// <summary>
        /// Rewrites the income tax recorded for one employee's salary month. It splits the new
        /// total into tax and cess, then updates the month's deduction row, net earnings and
        /// running tax-paid-to-date figures so that all three stay consistent with the new amount.
        /// </summary>
        public void UpdateTDSDeductedAmount(string EmployeeId, string SalaryMonthYear, string TotalTaxDeducted)
        {
            // Normalises the month to yyyy-MM-dd so that every query below matches the same stored
            // date.
            SalaryMonthYear = Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd");
            EmployeeId = Convert.ToInt32(EmployeeId).ToString();
            decimal CurrectRowTax = 0;
            decimal CurrectRowEducationCess = 0;
            // Treats the total as tax plus 3 percent cess, so the tax part is total / 103 * 100.
            // For example, 1030 gives 1000.00, and 1000 gives 970.87.
            CurrectRowTax = Math.Round(Convert.ToDecimal(TotalTaxDeducted) / 103 * 100, 2);
            // Cess is the rest of the total, so 1000 gives 29.13, and tax plus cess adds back up
            // to the input.
            CurrectRowEducationCess = Math.Round(Convert.ToDecimal(TotalTaxDeducted) - CurrectRowTax, 2);

            // The difference is non-zero only when the input has more than two decimal places. For
            // example, 100.004 gives tax 97.09 and cess 2.91, leaving 0.004.
            decimal diff = Convert.ToDecimal(Convert.ToDecimal(TotalTaxDeducted) - (CurrectRowTax + CurrectRowEducationCess));
            // A positive remainder is added to cess, so 100.004 ends with cess 2.914. A negative
            // remainder is left as it is.
            if (diff > 0)
            {
                CurrectRowEducationCess = CurrectRowEducationCess + diff;
            }

            // Reads the month's current net earning and total deduction. Both stay 0 when the
            // month has no row.
            string CheckExistsCommand = "SELECT top 1 NetEarning,TotalDeduction from PRoll_EmployeeNetEarnings where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
            DataTable TableSalary = new DataTable();
            SmartOfficePayroll_FillDataTable(CheckExistsCommand, "", TableSalary, "");
            decimal NetEarning = 0, TotalDeduction = 0;
            if (TableSalary.Rows.Count > 0)
            {
                NetEarning = Convert.ToDecimal(TableSalary.Rows[0]["NetEarning"]);
                TotalDeduction = Convert.ToDecimal(TableSalary.Rows[0]["TotalDeduction"]);
            }
            decimal TotalTaxDeducted1 = 0,
                    NewNetEarning = 0,
                    TaxPaidTillDateEducationCess = 0,
                    TaxPaidTillDateRawTax = 0,
                    PREducationCess = 0,
                    PRRawTax = 0,
                    OldTaxPaidTillDateEducationCess = 0,
                    OldTaxPaidTillDateRawTax = 0;

            DataTable Table = new DataTable();

            // The query returns the month's stored tax total together with its tax and cess split.
            // Later, the old split is subtracted from the running totals before the new split is
            // added.
            CheckExistsCommand = "select TotalTaxDeducted,CurentMonthRawTax, CurentMonthEducationCess  from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                " where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear =#" + SalaryMonthYear + "#" +
                " order by SalaryMonthYear asc";
            // This scalar reading is kept only if the fill below returns no rows. Otherwise the
            // row's TotalTaxDeducted replaces it.
            TotalTaxDeducted1 = SmartOfficePayroll_ExecuteScalarDecimal(CheckExistsCommand, "");

            SmartOfficePayroll_FillDataTable(CheckExistsCommand, "", Table, "");
            if (Table.Rows.Count > 0)
            {
                PRRawTax = Convert.ToDecimal(Table.Rows[0]["CurentMonthRawTax"]);
                PREducationCess = Convert.ToDecimal(Table.Rows[0]["CurentMonthEducationCess"]);
                TotalTaxDeducted1 = Convert.ToDecimal(Table.Rows[0]["TotalTaxDeducted"]);
            }


            DataTable TableTax = new DataTable();
            // Reads the running tax-paid-to-date totals stored for this month.
            CheckExistsCommand = "select TaxPaidTillDateRawTax, TaxPaidTillDateEduCess  from PRoll_EmployeeTaxComputation " +
                " where EmployeeId in(" + EmployeeId + ") and PayrollMonth =#" + SalaryMonthYear + "#" +
                " order by PayrollMonth asc";
            SmartOfficePayroll_FillDataTable(CheckExistsCommand, "", TableTax, "");
            if (TableTax.Rows.Count > 0)
            {
                OldTaxPaidTillDateRawTax = Convert.ToDecimal(TableTax.Rows[0]["TaxPaidTillDateRawTax"]);
                OldTaxPaidTillDateEducationCess = Convert.ToDecimal(TableTax.Rows[0]["TaxPaidTillDateEduCess"]);
            }

            // Swaps the month's old share for the new one in the running totals. For example,
            // 10000 paid to date, with an old month of 1941.75 and a new month of 2912.62, gives
            // 10970.87.
            TaxPaidTillDateEducationCess = OldTaxPaidTillDateEducationCess - PREducationCess + CurrectRowEducationCess;
            TaxPaidTillDateRawTax = OldTaxPaidTillDateRawTax - PRRawTax + CurrectRowTax;

            // Total deduction moves by the change in tax. For example, deductions of 8000 with old
            // tax 2000 and new tax 3000 become 9000.
            decimal DefferenceTax = TotalDeduction - TotalTaxDeducted1 + Convert.ToDecimal(TotalTaxDeducted);
            // Net earning moves the opposite way. For example, 50000 with old tax 2000 and new tax
            // 3000 becomes 49000.
            NewNetEarning = NetEarning + TotalTaxDeducted1 - Convert.ToDecimal(TotalTaxDeducted);

            // All three updates are matched on the employee and the normalised month. A table with
            // no row for that month is simply left unchanged.
            CheckExistsCommand = "Update PRoll_ActualEmployeePF_ESI_PT_Deductions set CurentMonthEducationCess = '" + CurrectRowEducationCess.ToString() + "', CurentMonthRawTax = '" + CurrectRowTax.ToString() + "', TotalTaxDeducted='" + TotalTaxDeducted + "' where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "#";

            SmartOfficePayroll_ExecuteNonQuery(CheckExistsCommand, "");


            CheckExistsCommand = "Update PRoll_EmployeeNetEarnings set NetEarning = '" + NewNetEarning.ToString() + "', TotalDeduction = '" + DefferenceTax.ToString() + "' where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonthYear + "#";

            SmartOfficePayroll_ExecuteNonQuery(CheckExistsCommand, "");


            // Only this month's row of the running tax totals is updated. No other month's row is
            // changed here.
            CheckExistsCommand = "Update PRoll_EmployeeTaxComputation set TaxPaidTillDateRawTax = '" + TaxPaidTillDateRawTax.ToString() + "', TaxPaidTillDateEduCess = '" + TaxPaidTillDateEducationCess.ToString() + "' where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonthYear + "#";

            SmartOfficePayroll_ExecuteNonQuery(CheckExistsCommand, "");


        }

        #endregion

        /// <summary>
        /// Reads the company-wide HRA setting. It returns true when the helper returns a non-zero
        /// value; in that case GetEmployeeMonthlyRentPaid skips spreading the yearly rent over the
        /// months.
        /// </summary>
        public bool IsCalculateHRAMonthly()
        {
          string  CheckExistsCommand = "select IsCalculateHRAMonthly from proll_mastercompany";
            return Convert.ToBoolean(SmartOfficePayroll_ExecuteScalarOppositeInt(CheckExistsCommand, ""));
          

        }

        /// <summary>
        /// Loads the single other-income record for an employee and year. If there is none, a model
        /// with OtherIncomeId 0 is returned, which the caller can use to tell that nothing is
        /// stored.
        /// </summary>
        public EmployeePOIOtherIncome GetEmployeePOIOtherIncomeDetails(int EmployeeId, int FinancialYear)
        {
            DataSet TablePRoll_EmployeeTDSExemption = new DataSet();
            // Setting OtherIncomeId to 0 up front marks the model as empty until a row is found.
            var Model = new EmployeePOIOtherIncome
            {
                OtherIncomeId = 0
            };
            try
            {
                OpenConnection();
                string SelectQuery = "SELECT * FROM   PRoll_EmployeePOIOtherIncome " +
            "WHERE  FinancialYear=" + FinancialYear.ToString() + " and EmployeeId=" + EmployeeId.ToString();

                SmartOfficePayroll_FillDataset(SelectQuery, "",
                TablePRoll_EmployeeTDSExemption, "");


                CloseConnection();
                // Only the first matching row is read, in keeping with the
                // one-row-per-employee-and-year rule that UpdateEmployeePOIOtherIncome follows.
                if (TablePRoll_EmployeeTDSExemption.Tables[0].Rows.Count > 0)
                {
                    Model.OtherIncomeId = Convert.ToInt16(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["OtherIncomeId"]);
                    Model.FinancialYear = Convert.ToInt16(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["FinancialYear"]);
                    Model.EmployeeId = Convert.ToInt32(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["EmployeeId"]);
                    Model.OtherIncome1Name = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["OtherIncome1Name"]);
                    Model.OtherIncome2Name = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["OtherIncome2Name"]);
                    Model.OtherIncome1 = (TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["OtherIncome1"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["OtherIncome1"]);
                    Model.OtherIncome2 = (TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["OtherIncome2"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["OtherIncome2"]);
                    Model.Status = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["Status"]);
                    Model.Status1 = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["Status1"]);
                    Model.Remarks = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["Remarks"]);
                    Model.Remarks1 = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["Remarks1"]);
                    Model.Approved = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["Approved"]);
                    Model.Approved1 = Convert.ToString(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["Approved1"]);
                    Model.NoDocument = (TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["NoDocument"] == System.DBNull.Value) ? 0 : Convert.ToInt32(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["NoDocument"]);
                    Model.NoDocument1 = (TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["NoDocument1"] == System.DBNull.Value) ? 0 : Convert.ToInt32(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["NoDocument1"]);
                    // Unlike the other amounts, the house property and housing loan amounts have
                    // no DBNull check, so a null value in either throws in Convert.ToDecimal.
                    Model.IncomeFromHouseProperty = Convert.ToDecimal(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["IncomeFromHouseProperty"]);
                    Model.InterestOnHousingLoan = Convert.ToDecimal(TablePRoll_EmployeeTDSExemption.Tables[0].Rows[0]["InterestOnHousingLoan"]);
                }
            }
            finally
            {
                TablePRoll_EmployeeTDSExemption.Dispose();

                //Close Connection..
                CloseConnection();
            }
            // Returns the filled model, or the empty one with OtherIncomeId 0 when no row was
            // found.
            return Model;
        }

        #endregion
    }
}
