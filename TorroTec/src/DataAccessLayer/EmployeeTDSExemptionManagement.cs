/*
 * Manages employee income-tax exemption data and yearly tax projections on top of the inherited
 * database helpers, and builds every SQL statement as concatenated text. AddEmployeeTDSExemption,
 * ImportEmployeeTDSExemption and UpdateEmployeeTDSExemption write rows in
 * PRoll_EmployeeTDSExemption and then stamp PRoll_EmployeeITDeclarationChanges. When the company
 * calculates HRA monthly, AddEmployeeTDSExemption also spreads HRA over monthly rent rows, which
 * GetEmployeeMonthlyRentPaid and GetITStatementDataSet read back. GetEmployeeITProjection turns
 * salary, deductions, allowances, house property, other income and declarations into a lettered
 * tax computation, and CompareEmployeeITProjection runs it once per regime and suggests the
 * cheaper one. UpdateTDSDeductedAmount overrides one month's deducted tax, rebalances net pay and
 * year-to-date tax, and logs the change through the shared audit field.
 */
#region NameSpaces

using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TorroTec.Models;
using pelteLin_Library.Data_Access_Layler;

#endregion

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Data Access Layer for TDS Exemption Management
    /// </summary>
    public class EmployeeTDSExemptionManagement : DatabaseGlobal
    {
        #region Private Variables
        /// <summary>
        /// Created once per instance. Only UpdateTDSDeductedAmount uses it, to record the
        /// overridden amount and month against the employee id. No other write method in this class
        /// makes an audit entry, so adding auditing elsewhere means calling this same object.
        /// </summary>
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();
        #endregion

        /// <summary>
        /// Doubles single quotes for SQL literals. Null passes through, and concatenation then
        /// yields an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Use it only for values placed inside single quotes. Doubling turns the text it's
            // into it''s, and the database stores it's again. It does nothing for values placed
            // unquoted in a statement; those go through ToSqlInteger or come from int parameters.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rejects anything that is not an integer by throwing FormatException, so the value can be
        /// placed in SQL unquoted. For example, " 42" gives "42".
        /// </summary>
        private static string ToSqlInteger(string value)
        {
            // Callers run it before building any statement, so bad input throws before the first
            // delete or insert runs: FormatException for text, OverflowException beyond the long
            // range, and ArgumentNullException for null. Leading zeros are dropped, so "007"
            // becomes "7", and a minus sign is kept, so "-3" stays "-3".
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the proof file name that InsertUploadProofDocument stored for one employee,
        /// exemption and year. That method deletes before it inserts, so when all writes go through
        /// it the key matches at most one row. The three int parameters become plain digits or a
        /// leading minus, so the statement needs no quoting.
        /// </summary>
        public string GetAttachedFileNameByEmployeeId_TDSExemptionId_FinancialYear(int EmployeeId, int TDSExemptionId, int FinancialYear)
        {
            string strQuery = "select DocumentfileName from proll_EmployeeProofOfDeclaration where EmployeeId=" + EmployeeId.ToString() + " and TDSExemptionId=" + TDSExemptionId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
            return this.SmartOfficePayroll_ExecuteScalarString(strQuery);
        }

        /// <summary>
        /// Seeds slabs, rebate, standard deduction and exemption heads for CurrentYear, copying
        /// exemption heads from PreviousYear. Each block runs only when the target year has no
        /// rows, so re-running adds nothing. Any failure is swallowed, which can leave a partly
        /// seeded year.
        /// </summary>
        public void UpdateNewFinancialYearValues_2021(int CurrentYear, int PreviousYear)
        {
            try
            {
                // Slabs, rebate and standard deduction are each guarded by a count on their own
                // table, and exemption heads by name. A later run therefore adds a missing rebate
                // or standard deduction row even when slabs already exist. A slab set that stopped
                // part-way is not completed, though, because any existing slab row for the year
                // skips the whole slab block.
                string strCmd = "select count(*) from PRoll_ITSlab where EffectiveFromFinancialYear=" + CurrentYear.ToString();
                int iCount = SmartOfficePayroll_ExecuteScalarInt(strCmd);
                // Adds identical slabs for Male and Female, ages 0 to 60, with upper bounds
                // inclusive and the next slab starting at +1.
                if (iCount == 0)
                {
                    // Numeric columns also receive quoted text here. GetEmployeeITProjection reads
                    // these rows in its slab walk. It asks for FinancialYear slabs under the new
                    // regime, or for the year stored in OlRegimeFinancialYear under the old one,
                    // and filters by Gender and by the employee's age falling between MinAge and
                    // MaxAge.
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','0','250000','0','Male','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','0','250000','0','Female','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','250001','500000','5','Male','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','250001','500000','5','Female','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','500001','750000','10','Male','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','500001','750000','10','Female','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','750001','1000000','15','Male','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','750001','1000000','15','Female','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','1000001','1250000','20','Male','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','1000001','1250000','20','Female','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','1250001','1500000','25','Male','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','1250001','1500000','25','Female','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    // Traced through GetEmployeeITProjection's slab walk, a taxable income of
                    // 600000 is split into three parts. The first 250000 is taxed at 0%. The band
                    // 250001 to 500000 counts 250000 because of the +1, taxed at 5%. Then 600000 −
                    // 500001 + 1 = 100000 is taxed at 10%. The raw tax is 0 + 12500 + 10000 =
                    // 22500, and the 15% to 30% rows add nothing.
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','1500001','8000000','30','Male','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge)   Values('" + CurrentYear.ToString() + "','1500001','8000000','30','Female','0','60')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                }

                strCmd = "select count(*) from PRoll_TaxRebate where FinancialYear=" + CurrentYear.ToString();
                iCount = SmartOfficePayroll_ExecuteScalarInt(strCmd);
                if (iCount == 0)
                {
                    // With these values the old-regime projection rebates the whole tax up to
                    // 500000 taxable. At exactly 500000 the seeded slabs give 12500 raw tax, which
                    // equals RebateAmount, so the tax after rebate is 0. EducationCessPercentage 4
                    // is also the figure UpdateTDSDeductedAmount divides by, through 100 + 4 =
                    // 104.
                    strCmd = "Insert into PRoll_TaxRebate(RebateAmount,RebateMinTaxableAmount,RebateMaxTaxableAmount,SurchargePercentage,EducationCessPercentage,FinancialYear)    Values('12500','0','500000','7','4','" + CurrentYear.ToString() + "')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                }

                // Heads are copied one row at a time from PreviousYear and matched only by
                // ExemptionName. A head already created for CurrentYear keeps its own limits and
                // category and is not overwritten. TDSExemptionId is not in the insert list, so
                // copied heads do not reuse the previous year's ids.
                strCmd = "select * from proll_tdsExemption where EffectiveFinancialYear=" + PreviousYear.ToString();
                foreach (DataRow dr in SmartOfficePayroll_ReturnDataTable(strCmd).Rows)
                {
                    string strMaxExemptionOfGross = "0";
                    string strDeductionPercentage = "0";
                    string strExemptionName = dr["ExemptionName"].ToString();
                    // The percentage is copied only when a gross cap exists. Otherwise both are
                    // stored as 0.
                    if (!string.IsNullOrWhiteSpace(dr["MaxExemptionOfGross"].ToString()))
                    {
                        strMaxExemptionOfGross = dr["MaxExemptionOfGross"].ToString();
                        strDeductionPercentage = dr["DeductionPercentage"].ToString();
                    }
                    // Names are compared unescaped, so a name containing a quote breaks both this
                    // query and the insert.
                    strCmd = "select count(*) from proll_tdsExemption where EffectiveFinancialYear=" + CurrentYear.ToString() + " and ExemptionName='" + strExemptionName + "'";
                    if (SmartOfficePayroll_ExecuteScalarInt(strCmd) == 0)
                    {
                        // Every copied value is written as quoted text taken from the column's
                        // ToString, so a DBNull column becomes an empty literal.
                        // EffectiveFinancialYear is replaced by CurrentYear. DeductionPercentage
                        // and MaxExemptionOfGross come from the values prepared above, not
                        // straight from the row.
                        strCmd = "Insert into proll_tdsExemption(ExemptionName,SeprateExemptionLimit,ExemptionCategory,ExcelExemptionCategory,MaxExemptionLimit,EffectiveFinancialYear,DeductionPercentage,MaxExemptionOfGross,Description)  Values('" + dr["ExemptionName"].ToString() + "','" + dr["SeprateExemptionLimit"].ToString() + "','" + dr["ExemptionCategory"].ToString() + "','" + dr["ExcelExemptionCategory"].ToString() + "','" + dr["MaxExemptionLimit"].ToString() + "','" + CurrentYear.ToString() + "','" + strDeductionPercentage + "','" + strMaxExemptionOfGross + "','" + dr["Description"].ToString() + "')";
                        SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    }
                }

                strCmd = "select count(*) from PRoll_TDSStanderedDeduction where EffectiveFinancialYear=" + CurrentYear.ToString();
                iCount = SmartOfficePayroll_ExecuteScalarInt(strCmd);
                if (iCount == 0)
                {
                    // GetEmployeeITProjection subtracts this 50000 as StanderedDeductionAmount
                    // under the old regime. For example, F of 700000 less G of 150000 less 50000
                    // gives 500000 before rounding. The new regime reads
                    // PRoll_TDSStanderedDeduction_NewRegime instead, and this method does not seed
                    // that table.
                    strCmd = "Insert into PRoll_TDSStanderedDeduction(DeductionAmount,EffectiveFinancialYear)    Values('" + (50000).ToString() + "','" + CurrentYear.ToString() + "')";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Replaces any earlier proof for the same employee, exemption and year. Delete then insert
        /// keeps one row per key.
        /// </summary>
        public void InsertUploadProofDocument(string EmployeeId, string TDSExemptionId, string FinancialYear, string DocumentfileName)
        {
            // All three ids are parsed before the delete runs. A malformed id throws and leaves
            // the existing proof row in place.
            EmployeeId = ToSqlInteger(EmployeeId);
            TDSExemptionId = ToSqlInteger(TDSExemptionId);
            FinancialYear = ToSqlInteger(FinancialYear);
            // Deleting first keeps one row per employee, exemption and year, and lets a re-upload
            // replace the stored file name. The two statements run separately, so if the insert
            // fails the old row is already gone.
            string strCmd = "Delete from  proll_EmployeeProofOfDeclaration where EmployeeId=" + EmployeeId + " and TDSExemptionId=" + TDSExemptionId + " and FinancialYear=" + FinancialYear;
            SmartOfficePayroll_ExecuteNonQuery(strCmd);

            // The ids are quoted even though they hold only digits. The file name is the only free
            // text, so it is the only value passed through EscapeSqlValue.
            strCmd = "Insert into proll_EmployeeProofOfDeclaration(EmployeeId,FinancialYear,TDSExemptionId,DocumentfileName) values('" + EmployeeId + "','" + FinancialYear + "','" + TDSExemptionId + "','" + EscapeSqlValue(DocumentfileName) + "')";
            SmartOfficePayroll_ExecuteNonQuery(strCmd);

        }
        /// <summary>
        /// Tables are added in a fixed order that report bindings rely on. Only the DataSet wrapper
        /// is disposed in the finally block, and its tables are returned intact.
        /// </summary>
        public DataSet GetITStatementDataSet(int EmployeeId, int FinancialYear)
        {
            DataSet ds = new DataSet();
            DataTable dtChapterVIA = new DataTable();
            DataTable dtITDeclarationExceptCVIA = new DataTable();
            DataTable dtIncomeFromAnotherEmployment = new DataTable();
            DataTable dtEmployees = new DataTable();

            // Rows are added by position as MainCategory, DeclaredAmount and ExemptionName, so the
            // HRA row and each FBP row must keep that argument order. The columns have no type, so
            // amounts are stored as their string form.
            DataTable dtExemptionCategory = new DataTable();
            dtExemptionCategory.Columns.Add("MainCategory");
            dtExemptionCategory.Columns.Add("DeclaredAmount");
            dtExemptionCategory.Columns.Add("ExemptionName");

            DataTable dtOtherIncome = new DataTable();
            DataTable dt80TTB = new DataTable();
            DataTable dt_80TTANonSenior = new DataTable();
            DataTable dtSelfOccupied = new DataTable();
            // This is the returned table for the 80TTA and Rajiv Ghandhi scheme totals, in the
            // same three-column layout. dt_80TTANonSenior and dt80TTB only feed it.
            DataTable dtOtherIncome80TTB = new DataTable();
            dtOtherIncome80TTB.Columns.Add("MainCategory");
            dtOtherIncome80TTB.Columns.Add("DeclaredAmount");
            dtOtherIncome80TTB.Columns.Add("ExemptionName");

            try
            {
                // The connection is opened before the queries, and the finally block closes it
                // even when one of them throws.
                OpenConnection();
                MasterCompanyManagement objMasterCompanyManagement = new MasterCompanyManagement();
                // The company record is read for one setting only. IsCalculateHRAMonthly decides
                // below whether HRA comes from the yearly declaration or from the monthly rent
                // rows.
                MasterCompany objMasterCompany = objMasterCompanyManagement.GetMasterCompanyDetails();
                // Both strings are placed between # marks in the monthly rent query, so their
                // format must be one the database accepts as a date literal.
                string strMonthBegin = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
                string strMonthEnd = CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);

                string strCmd = string.Empty;

                strCmd = "SELECT Locations.LocationName as Location, Employees.* FROM Locations INNER JOIN Employees ON Locations.LocationId = Employees.Location where   EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtEmployees, "");

                // Only Chapter VI A declarations are read, joined to their head for category and
                // name. The category literal must match the stored text exactly or the table comes
                // back empty.
                strCmd = "SELECT PRoll_EmployeeTDSExemption.DeclaredAmount, PRoll_TDSExemption.ExemptionCategory, PRoll_TDSExemption.ExemptionName FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory = 'C. Deduction Under Chapter VI A'  and  EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtChapterVIA, "");

                // Reads every other declaration except the five listed categories. HRA goes into
                // dtExemptionCategory, 80TTA and the Rajiv Ghandhi scheme go into
                // dtOtherIncome80TTB, and house property details come from dtSelfOccupied, so each
                // is shown through its own table. A new category that needs its own report section
                // must be excluded here as well.
                strCmd = "SELECT PRoll_EmployeeTDSExemption.DeclaredAmount, PRoll_TDSExemption.ExemptionCategory, PRoll_TDSExemption.ExemptionName FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory != 'C. Deduction Under Chapter VI A' and ExemptionCategory != 'A. House Rent' and ExemptionCategory != 'B. Deduction Under Section 24' and ExemptionCategory != 'M. 80TTA' and ExemptionCategory != 'D. Rajiv Ghandhi Equity Saving Scheme'  and  EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtITDeclarationExceptCVIA, "");

                // HRA comes from the yearly declaration (exemption 1) or from the sum of the
                // monthly rent rows, following the company setting.
                if (objMasterCompany.IsCalculateHRAMonthly == false)
                {
                    // top 1 takes a single HRA declaration. AddEmployeeTDSExemption and
                    // AddEmployeeYearlyRentPaid both delete before they insert exemption 1, so
                    // normally only one such row exists per employee and year.
                    strCmd = "select top 1 DeclaredAmount from PRoll_EmployeeTDSExemption where TDSExemptionId=1  and EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                    decimal TotalAmount = SmartOfficePayroll_ExecuteScalarDecimal(strCmd);
                    dtExemptionCategory.Rows.Add("Exemptions under section 10 & 17", TotalAmount, "HRA Exemption");
                }
                else
                {
                    // Adds up the monthly DeclaredAmount rows inside the financial year. For a
                    // yearly 120000 that AddEmployeeTDSExemption spread as twelve rows of 10000,
                    // the sum comes back as 120000. Rows written by AddEmployeeMonthlyRentPaid are
                    // counted the same way.
                    strCmd = "select  sum(DeclaredAmount) from Proll_EmployeeMonthlyRentPaid where  EmployeeId=" + EmployeeId.ToString() + " and RentPaidMonth between #" + strMonthBegin + "# and #" + strMonthEnd + "#";
                    decimal TotalAmount = SmartOfficePayroll_ExecuteScalarDecimal(strCmd);
                    dtExemptionCategory.Rows.Add("Exemptions under section 10 & 17", TotalAmount, "HRA Exemption");
                }


                // Gives one section 10 row per FBP head for the year, named by SalaryHeadName. The
                // amount shown is FBPDeclaredAmount, with DBNull counted as 0. YearlyTotalAmount
                // is selected but is not what the row uses.
                strCmd = "SELECT        PRoll_EmployeeFBPMonthly.EmployeeId, PRoll_EmployeeFBPMonthly.YearlyTotalAmount,FBPDeclaredAmount, PRoll_EmployeeFBPMonthly.FinancialYear, PRoll_SalaryHeads.SalaryHeadName FROM            PRoll_EmployeeFBPMonthly INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeFBPMonthly.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtIncomeFromAnotherEmployment, "");
                foreach (DataRow dr in dtIncomeFromAnotherEmployment.Rows)
                {
                    decimal YearlyTotalAmount = dr["FBPDeclaredAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["FBPDeclaredAmount"]);

                    dtExemptionCategory.Rows.Add("Exemptions under section 10 & 17", YearlyTotalAmount, Convert.ToString(dr["SalaryHeadName"]));
                }

                // Only the first self-occupied row is returned, and there is no ORDER BY. Which
                // row comes back is only settled when there is at most one per employee and year.
                strCmd = "select  top 1  * from  PRoll_EmployeeSelfOccupiedHouseProperty where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtSelfOccupied, "");

                strCmd = "select * from PRoll_EmployeeOtherIncome where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtOtherIncome, "");

                // An aggregate with no GROUP BY always returns one row, and the sum is null when
                // nothing matches. The loop therefore adds exactly one 80TTA row, with 0 when
                // nothing is declared.
                strCmd = "SELECT  Sum(PRoll_EmployeeTDSExemption.DeclaredAmount) as DeclaredAmount  FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory = 'M. 80TTA' and  EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dt_80TTANonSenior, "");

                foreach (DataRow dr in dt_80TTANonSenior.Rows)
                {
                    decimal YearlyTotalAmount = dr["DeclaredAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeclaredAmount"]);

                    dtOtherIncome80TTB.Rows.Add("M. 80TTA", YearlyTotalAmount, "M. 80TTA");
                }


                // This is the same one-row aggregate for the Rajiv Ghandhi scheme.
                // dtOtherIncome80TTB therefore always ends with two rows, 80TTA first.
                strCmd = "SELECT  Sum(PRoll_EmployeeTDSExemption.DeclaredAmount) as DeclaredAmount FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory = 'D. Rajiv Ghandhi Equity Saving Scheme' and  EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dt80TTB, "");

                foreach (DataRow dr in dt80TTB.Rows)
                {
                    decimal YearlyTotalAmount = dr["DeclaredAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeclaredAmount"]);

                    dtOtherIncome80TTB.Rows.Add("D. Rajiv Ghandhi Equity Saving Scheme", YearlyTotalAmount, "D. Rajiv Ghandhi Equity Saving Scheme");
                }


                // The merged result is not added to the DataSet.
                dt_80TTANonSenior.Merge(dt80TTB);

                ds.Tables.Add(dtEmployees);
                ds.Tables.Add(dtChapterVIA);
                ds.Tables.Add(dtITDeclarationExceptCVIA);
                ds.Tables.Add(dtIncomeFromAnotherEmployment);
                ds.Tables.Add(dtExemptionCategory);
                ds.Tables.Add(dtOtherIncome);
                ds.Tables.Add(dtSelfOccupied);
                ds.Tables.Add(dtOtherIncome80TTB);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds;
        }
        /// <summary>
        /// Amounts of -1 mean "not supplied". Both supplied means the record is replaced. Only one
        /// supplied updates just that column. Validation comes first, so a rejected request writes
        /// nothing.
        /// </summary>
        public void AddEmployeeTDSExemption(EmployeeTDSExemption objEmployeeTDSExemption)
        {
            try
            {
                // The connection is opened before validation, so a rejected request still passes
                // through the finally block that closes it.
                OpenConnection();
                // The senior-citizen check runs only for a positive declared amount. Senior
                // categories are identified by ExcelExemptionCategory for this year.
                if (objEmployeeTDSExemption.DeclaredAmount > 0)
                {
                    // The senior-citizen answer comes from EmployeeDAL. It is fetched even when
                    // the head turns out not to be a senior category, because the two answers are
                    // only combined below.
                    bool IsEmployeeSeniorCitizen = new EmployeeDAL().IsEmployeeSeniorSetizen(objEmployeeTDSExemption.EmployeeId);
                    // The query returns 1 only when TDSExemptionId is one of three senior
                    // categories in this FinancialYear. UpdateEmployeeTDSExemption checks a fourth
                    // category, so the same declaration can pass here and fail there.
                    string str = string.Format(@"select 1 from PRoll_TDSExemption where EffectiveFinancialYear={0} and ExcelExemptionCategory in ('InterestOnDepositsInSavingsAccount_Above60','80D_MedicalInsurancePremiumforIndividualAbove60','80D_MedicalBillsSeniorCitizenIndividual') and TDSExemptionId={1}", objEmployeeTDSExemption.FinancialYear, objEmployeeTDSExemption.TDSExemptionId);
                    bool blnIsEmployeeIsNotSeniorCitizen = SmartOfficePayroll_ExecuteScalarBool(str);
                    // For example, an employee whom EmployeeDAL reports as not senior, declaring
                    // 20000 under 80D_MedicalBillsSeniorCitizenIndividual, is rejected before
                    // anything is written. The same amount under a general head passes.
                    if (!IsEmployeeSeniorCitizen & blnIsEmployeeIsNotSeniorCitizen)
                    {
                        throw new Exception("Employee is not senior citizen but he has given the declaration under the senior citizen category");
                    }
                }
                // Amounts above 10,00,000 (one million) are rejected.
                if (objEmployeeTDSExemption.DeclaredAmount > 1000000)
                {
                    throw new Exception("Declared Amount is greater than 10,00,000");
                }
                // Actual amounts have the same limit. A value of -1, meaning not supplied, passes
                // both limit checks because it is below them.
                if (objEmployeeTDSExemption.ActualAmount > 1000000)
                {
                    throw new Exception("Actual Amount is greater than 10,00,000");

                }


                string strCmd = string.Empty;
                decimal MonthlyRent = 0;
                decimal MonthlyRentPaidAmount = 0;
                // Both financial-year bounds are converted with Convert.ToDateTime. Whichever loop
                // runs below steps FinancialYearBeginDate forward one month at a time until it
                // passes the end date.
                DateTime FinancialYearBeginDate = Convert.ToDateTime(CommonFunction.GetFinancialYearBeginDateByYear_DateTime(objEmployeeTDSExemption.FinancialYear));
                DateTime FinancialYearEndDate = Convert.ToDateTime(CommonFunction.GetFinancialYearEndDate_DateTime(objEmployeeTDSExemption.FinancialYear));
                // When both amounts are supplied, the row is fully replaced: deleted, then
                // re-inserted with every column including the landlord details, and HRA monthly
                // rows are rewritten. When only one is supplied, just that column is updated in
                // place, which needs an existing row.
                if (objEmployeeTDSExemption.DeclaredAmount != -1 && objEmployeeTDSExemption.ActualAmount != -1)
                {
                    // Delete before insert keeps one declaration per employee, year and head.
                    // Landlord details not carried on the incoming object are lost, because the
                    // new row is built only from its fields.
                    strCmd = "delete from PRoll_EmployeeTDSExemption where EmployeeId= " + objEmployeeTDSExemption.EmployeeId.ToString() + " and FinancialYear=" + objEmployeeTDSExemption.FinancialYear.ToString() + " and TDSExemptionId=" + objEmployeeTDSExemption.TDSExemptionId.ToString() + " ";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);

                    // IsProofSubmitted is a bool, so it is written as the text True or False. The
                    // amounts use decimal ToString, which keeps their scale, so 8333.50 stays
                    // 8333.50.
                    strCmd = "INSERT INTO PRoll_EmployeeTDSExemption (EmployeeId, FinancialYear, TDSExemptionId, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber) Values (" + objEmployeeTDSExemption.EmployeeId.ToString() + ", '" + objEmployeeTDSExemption.FinancialYear.ToString() + "', " + objEmployeeTDSExemption.TDSExemptionId.ToString() + ", '" + objEmployeeTDSExemption.DeclaredAmount.ToString() + "', '" + objEmployeeTDSExemption.ActualAmount.ToString() + "', '" + objEmployeeTDSExemption.IsProofSubmitted.ToString() + "','" + EscapeSqlValue(objEmployeeTDSExemption.LanlordName) + "','" + EscapeSqlValue(objEmployeeTDSExemption.LanlordAddress) + "','" + EscapeSqlValue(objEmployeeTDSExemption.LanlordPANNumber) + "' )";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);

                    // IsMetro is looked up from the employee's company and copied into every
                    // monthly row written below.
                    bool IsMetro = false;
                    // For example, a yearly 120000 gives 10000 a month for each of the 12 months.
                    MonthlyRent = objEmployeeTDSExemption.DeclaredAmount / 12;
                    // Decimal division keeps the fraction. A yearly 100000 gives about 8333.33,
                    // with many more decimal places, and that full text is what the monthly insert
                    // writes. A yearly 120000 gives exactly 10000.
                    MonthlyRentPaidAmount = objEmployeeTDSExemption.ActualAmount / 12;
                    int intCompanyid = 0;
                    strCmd = " select CompanyId from Employees where EmployeeId=" + objEmployeeTDSExemption.EmployeeId.ToString();
                    // Convert.ToInt16 limits CompanyId to 32767. A larger id throws
                    // OverflowException, and because the declaration row has already been written
                    // by then, the save ends part-way.
                    intCompanyid = Convert.ToInt16(SmartOfficePayroll_ExecuteScalar(strCmd));

                    strCmd = "select IsMetro from Companies where CompanyId=" + intCompanyid.ToString() + " ";
                    IsMetro = SmartOfficePayroll_ExecuteScalarBool(strCmd);
                    // The query returns a row only when the company calculates HRA monthly and
                    // TDSExemptionId is 1, because the id is compared to the literal 1. Only HRA
                    // is spread over months.
                    strCmd = "Select 1 from PRoll_MasterCompany where IsCalculateHRAMonthly=1 and " + objEmployeeTDSExemption.TDSExemptionId.ToString() + "=1";

                    // A result above 0 means the master company flag is on and this head is HRA.
                    // Any other head skips the monthly rows entirely.
                    if (SmartOfficePayroll_ExecuteScalarInt(strCmd) > 0)
                    {
                        // This advances the start date itself, so a later use of
                        // FinancialYearBeginDate in this method would see the end. The date is
                        // written as yyyy-MM-dd.
                        for (; FinancialYearBeginDate <= FinancialYearEndDate; FinancialYearBeginDate = FinancialYearBeginDate.AddMonths(1))
                        {
                            // Each month is deleted, then inserted, keyed only by employee and
                            // month, so these rows hold a single rent spread per month.
                            // AddEmployeeMonthlyRentPaid writes to the same rows, and whichever
                            // method runs last wins. If the year begins in April and ends in the
                            // following March, twelve rows are written.
                            strCmd = "delete from Proll_EmployeeMonthlyRentPaid where EmployeeId=" + objEmployeeTDSExemption.EmployeeId.ToString() + " and RentPaidMonth='" + FinancialYearBeginDate.ToString("yyyy-MM-dd") + "' ";
                            SmartOfficePayroll_ExecuteNonQuery(strCmd);

                            // Landlord columns are not in this insert. Unless the table supplies
                            // defaults, GetEmployeeMonthlyRentPaid reads them back as empty
                            // strings, because Convert.ToString turns DBNull into an empty string.
                            strCmd = " insert into Proll_EmployeeMonthlyRentPaid(EmployeeId, RentPaidMonth, RentPaidAmount, DeclaredAmount, IsMetro) values( " + objEmployeeTDSExemption.EmployeeId.ToString() + ",'" + FinancialYearBeginDate.ToString("yyyy-MM-dd") + "','" + MonthlyRentPaidAmount.ToString() + "','" + MonthlyRent.ToString() + "','" + IsMetro.ToString() + "')";
                            SmartOfficePayroll_ExecuteNonQuery(strCmd);
                        }
                    }
                }
                else if (objEmployeeTDSExemption.DeclaredAmount != -1)
                {
                    // MonthlyRent is one twelfth of the yearly declared amount, as in the full
                    // replace, so 60000 gives 5000 a month.
                    MonthlyRent = objEmployeeTDSExemption.DeclaredAmount / 12;
                    // An update that matches no row changes nothing. Sending only one amount for a
                    // head that has no declaration yet therefore saves nothing, so the first save
                    // needs both amounts. FinancialYear is compared as quoted text here.
                    strCmd = " update PRoll_EmployeeTDSExemption set DeclaredAmount='" + objEmployeeTDSExemption.DeclaredAmount.ToString() + "' where EmployeeId=" + objEmployeeTDSExemption.EmployeeId.ToString() + " and FinancialYear='" + objEmployeeTDSExemption.FinancialYear.ToString() + "' and TDSExemptionId=" + objEmployeeTDSExemption.TDSExemptionId.ToString() + "  ";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    strCmd = "Select 1 from PRoll_MasterCompany where IsCalculateHRAMonthly=1 and " + objEmployeeTDSExemption.TDSExemptionId.ToString() + "=1";
                    // Convert.ToInt16 turns a null scalar into 0, so when the query returns no row
                    // the monthly loop is skipped.
                    if (Convert.ToInt16(SmartOfficePayroll_ExecuteScalar(strCmd)) > 0)
                    {
                        for (; FinancialYearBeginDate <= FinancialYearEndDate; FinancialYearBeginDate = FinancialYearBeginDate.AddMonths(1))
                        {
                            // Only DeclaredAmount changes in the monthly rows, and only in months
                            // whose row matches the key. RentPaidAmount and IsMetro keep what the
                            // last full save wrote.
                            strCmd = "update Proll_EmployeeMonthlyRentPaid set DeclaredAmount='" + MonthlyRent.ToString() + "' where EmployeeId=" + objEmployeeTDSExemption.EmployeeId.ToString() + " and RentPaidMonth='" + FinancialYearBeginDate.ToString() + "' ";
                            SmartOfficePayroll_ExecuteNonQuery(strCmd);
                        }
                    }

                }
                else if (objEmployeeTDSExemption.ActualAmount != -1)
                {
                    // This mirrors the declared-only branch for rent actually paid. The yearly
                    // ActualAmount is divided by 12 and written into RentPaidAmount of each
                    // matching month, so 36000 gives 3000.
                    MonthlyRentPaidAmount = objEmployeeTDSExemption.ActualAmount / 12;
                    strCmd = "update PRoll_EmployeeTDSExemption set ActualAmount='" + objEmployeeTDSExemption.ActualAmount.ToString() + "' where EmployeeId=" + objEmployeeTDSExemption.EmployeeId.ToString() + " and FinancialYear='" + objEmployeeTDSExemption.FinancialYear.ToString() + "' and TDSExemptionId=" + objEmployeeTDSExemption.TDSExemptionId.ToString() + " ";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);

                    strCmd = "Select 1 from PRoll_MasterCompany where IsCalculateHRAMonthly=1 and " + objEmployeeTDSExemption.TDSExemptionId.ToString() + "=1";
                    if (Convert.ToInt16(SmartOfficePayroll_ExecuteScalar(strCmd)) > 0)
                    {
                        for (; FinancialYearBeginDate <= FinancialYearEndDate; FinancialYearBeginDate = FinancialYearBeginDate.AddMonths(1))
                        {
                            strCmd = " update Proll_EmployeeMonthlyRentPaid set RentPaidAmount='" + MonthlyRentPaidAmount.ToString() + "' where EmployeeId='" + objEmployeeTDSExemption.EmployeeId.ToString() + "' and RentPaidMonth='" + FinancialYearBeginDate.ToString() + "'";
                            SmartOfficePayroll_ExecuteNonQuery(strCmd);
                        }
                    }
                }

                // The stamp runs whichever branch was taken. That includes the case where both
                // amounts are -1 and nothing else was written.
                UpdateTDXExmeptionLastModifiedDate(objEmployeeTDSExemption.EmployeeId);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Like Add, but without validation or monthly rent rows. Used for bulk import.
        /// </summary>
        public void ImportEmployeeTDSExemption(EmployeeTDSExemption objEmployeeTDSExemption)
        {
            try
            {
                OpenConnection();
                string strCmd = string.Empty;
                // The sentinel rules are the same as in AddEmployeeTDSExemption, but there is no
                // senior-citizen check, no amount limit and no monthly HRA spread. Imported HRA
                // declarations therefore do not appear in the monthly rent table until they are
                // saved again through AddEmployeeTDSExemption or AddEmployeeMonthlyRentPaid.
                if (objEmployeeTDSExemption.DeclaredAmount != -1 && objEmployeeTDSExemption.ActualAmount != -1)
                {
                    strCmd = "delete from PRoll_EmployeeTDSExemption where EmployeeId= " + objEmployeeTDSExemption.EmployeeId.ToString() + " and FinancialYear=" + objEmployeeTDSExemption.FinancialYear.ToString() + " and TDSExemptionId=" + objEmployeeTDSExemption.TDSExemptionId.ToString() + " ";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    writelog(strCmd);
                    strCmd = "INSERT INTO PRoll_EmployeeTDSExemption (EmployeeId, FinancialYear, TDSExemptionId, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber) Values ( " + objEmployeeTDSExemption.EmployeeId.ToString() + ", '" + objEmployeeTDSExemption.FinancialYear.ToString() + "', '" + objEmployeeTDSExemption.TDSExemptionId.ToString() + "', '" + objEmployeeTDSExemption.DeclaredAmount.ToString() + "', '" + objEmployeeTDSExemption.ActualAmount.ToString() + "', '" + objEmployeeTDSExemption.IsProofSubmitted.ToString() + "','" + EscapeSqlValue(objEmployeeTDSExemption.LanlordName) + "','" + EscapeSqlValue(objEmployeeTDSExemption.LanlordAddress) + "','" + EscapeSqlValue(objEmployeeTDSExemption.LanlordPANNumber) + "' )";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    writelog(strCmd);
                }
                else if (objEmployeeTDSExemption.DeclaredAmount != -1)
                {
                    strCmd = " update PRoll_EmployeeTDSExemption set DeclaredAmount='" + objEmployeeTDSExemption.DeclaredAmount.ToString() + "' where EmployeeId=" + objEmployeeTDSExemption.EmployeeId.ToString() + " and FinancialYear='" + objEmployeeTDSExemption.FinancialYear.ToString() + "' and TDSExemptionId=" + objEmployeeTDSExemption.TDSExemptionId.ToString() + "  ";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    writelog(strCmd);
                }
                else if (objEmployeeTDSExemption.ActualAmount != -1)
                {
                    strCmd = "update PRoll_EmployeeTDSExemption set ActualAmount='" + objEmployeeTDSExemption.ActualAmount.ToString() + "' where EmployeeId=" + objEmployeeTDSExemption.EmployeeId.ToString() + " and FinancialYear='" + objEmployeeTDSExemption.FinancialYear.ToString() + "' and TDSExemptionId=" + objEmployeeTDSExemption.TDSExemptionId.ToString() + " ";
                    SmartOfficePayroll_ExecuteNonQuery(strCmd);
                    writelog(strCmd);
                }
                UpdateTDXExmeptionLastModifiedDate(objEmployeeTDSExemption.EmployeeId);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Keeps one change-time row per employee, inserting it on first change.
        /// </summary>
        private void UpdateTDXExmeptionLastModifiedDate(int EmployeeId)
        {
            // The count decides between insert and update, so later calls for the same employee
            // only move LastModifiedDate forward. The row is kept per employee, not per financial
            // year, so a change in any year updates the same timestamp.
            string strCmd = "select count(*) from PRoll_EmployeeITDeclarationChanges where EmployeeId=" + EmployeeId.ToString();
            if (SmartOfficePayroll_ExecuteScalarInt(strCmd) == 0)
            {
                // The timestamp comes from the local clock. In a .NET custom format the colon is
                // replaced by the current culture's time separator, so the stored text follows
                // that culture.
                strCmd = "insert into PRoll_EmployeeITDeclarationChanges(EmployeeId,LastModifiedDate) values(" + EmployeeId.ToString() + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
            }
            else
            {
                strCmd = "Update PRoll_EmployeeITDeclarationChanges set LastModifiedDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where EmployeeId=" + EmployeeId.ToString();
            }
            SmartOfficePayroll_ExecuteNonQuery(strCmd);
        }
        private void writelog(string strMessage)
        {
        }

        /// <summary>
        /// Updates by EmployeeTDSExemptionId and overwrites every column. The same validation as
        /// Add applies, with 80DDB_Above60 also treated as a senior category.
        /// </summary>
        public void UpdateEmployeeTDSExemption(EmployeeTDSExemption objEmployeeTDSExemption)
        {
            try
            {
                OpenConnection();
                // The validation order is the same as in AddEmployeeTDSExemption, so a rejected
                // update leaves the row as it was.
                if (objEmployeeTDSExemption.DeclaredAmount > 0)
                {
                    bool IsEmployeeSeniorCitizen = new EmployeeDAL().IsEmployeeSeniorSetizen(objEmployeeTDSExemption.EmployeeId);
                    string str = string.Format(@"select 1 from PRoll_TDSExemption where EffectiveFinancialYear={0} and ExcelExemptionCategory in ('InterestOnDepositsInSavingsAccount_Above60','80DDB_Above60','80D_MedicalInsurancePremiumforIndividualAbove60','80D_MedicalBillsSeniorCitizenIndividual') and TDSExemptionId={1}", objEmployeeTDSExemption.FinancialYear, objEmployeeTDSExemption.TDSExemptionId);
                    bool blnIsEmployeeIsNotSeniorCitizen = SmartOfficePayroll_ExecuteScalarBool(str);
                    if (!IsEmployeeSeniorCitizen & blnIsEmployeeIsNotSeniorCitizen)
                    {
                        throw new Exception("Employee is not senior citizen but he has given the declaration under the senior citizen category");
                    }
                }
                if (objEmployeeTDSExemption.DeclaredAmount > 1000000)
                {
                    throw new Exception("Declared Amount is greater than 10,00,000");
                }
                if (objEmployeeTDSExemption.ActualAmount > 1000000)
                {
                    throw new Exception("Actual Amount is greater than 10,00,000");
                }
                // Every column is rewritten from the object, including EmployeeId, FinancialYear
                // and TDSExemptionId, so the caller must pass a fully populated object. Unlike
                // AddEmployeeTDSExemption, a -1 amount has no special meaning here and is stored
                // as given, and monthly rent rows are not touched.
                string strCmd = "UPDATE PRoll_EmployeeTDSExemption SET    EmployeeId = " + objEmployeeTDSExemption.EmployeeId.ToString() + ", FinancialYear = '" + objEmployeeTDSExemption.FinancialYear.ToString() + "', TDSExemptionId = " + objEmployeeTDSExemption.TDSExemptionId.ToString() + ", DeclaredAmount = '" + objEmployeeTDSExemption.DeclaredAmount.ToString() + "', ActualAmount = '" + objEmployeeTDSExemption.ActualAmount.ToString() + "', IsProofSubmitted = '" + objEmployeeTDSExemption.IsProofSubmitted.ToString() + "',LanlordName='" + EscapeSqlValue(objEmployeeTDSExemption.LanlordName) + "',LanlordAddress='" + EscapeSqlValue(objEmployeeTDSExemption.LanlordAddress) + "',LanlordPANNumber='" + EscapeSqlValue(objEmployeeTDSExemption.LanlordPANNumber) + "' WHERE  EmployeeTDSExemptionId = " + objEmployeeTDSExemption.EmployeeTDSExemptionId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(strCmd);
                UpdateTDXExmeptionLastModifiedDate(objEmployeeTDSExemption.EmployeeId);

            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Returns one employee's declarations for one year, joined to their head details. Heads
        /// with EffectiveFinancialYear 0 apply to every year. The name PF Deduction is rewritten to
        /// PFDeduction only in the result, and an empty DescriptionHeader column is added to each
        /// row.
        /// </summary>
        public DataTable GetEmployeeTDSExemptionDetailsDataTable(int EmployeeId, int FinancialYear)
        {
            DataTable dt = new DataTable();
            try
            {
                OpenConnection();
                // The EmployeeId filter removes exemptions the employee has no row for, so the
                // left join returns only existing declarations.
                string strCmd = "SELECT     PRoll_TDSExemption.TDSExemptionId, Replace(PRoll_TDSExemption.ExemptionName,'PF Deduction','PFDeduction') as ExemptionName, ExemptionCategory, MaxExemptionLimit,SeprateExemptionLimit, EmployeeId, FinancialYear, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber,[Description],'' as DescriptionHeader FROM         PRoll_TDSExemption LEFT OUTER JOIN PRoll_EmployeeTDSExemption ON PRoll_TDSExemption.TDSExemptionId = PRoll_EmployeeTDSExemption.TDSExemptionId  where (EffectiveFinancialYear=" + FinancialYear.ToString() + " or EffectiveFinancialYear=0) and EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dt, "");
            }
            finally
            {
                CloseConnection();
            }
            return dt;
        }
        /// <summary>
        /// Returns one EmployeeMonthlyRentPaid covering April of FinancialYear to March of the next
        /// year, with twelve month slots and two yearly totals. It reads the rows that
        /// AddEmployeeTDSExemption and AddEmployeeMonthlyRentPaid write.
        /// </summary>
        public EmployeeMonthlyRentPaid GetEmployeeMonthlyRentPaid(int EmployeeId, int FinancialYear)
        {
            DataSet ds = new DataSet();
            EmployeeMonthlyRentPaid objEmployeeMonthlyRentPaid = new EmployeeMonthlyRentPaid();

            try
            {
                OpenConnection();
                // These two dates only bound the database query. Matching rows to months below
                // uses fixed first-of-month keys built from FinancialYear.
                DateTime FinancialYearBeginDate = Convert.ToDateTime(CommonFunction.GetFinancialYearBeginDateByYear_DateTime(FinancialYear));
                DateTime FinancialYearEndDate = Convert.ToDateTime(CommonFunction.GetFinancialYearEndDate_DateTime(FinancialYear));

                // Rows are matched to months by first-of-month dates. Months without a row keep
                // their default values and count as 0 in the yearly totals.
                string strCmd = "SELECT * FROM   Proll_EmployeeMonthlyRentPaid WHERE  EmployeeId = " + EmployeeId.ToString() + " and RentPaidMonth between #" + FinancialYearBeginDate.ToString("yyyy-MM-dd") + "# and #" + FinancialYearEndDate.ToString("yyyy-MM-dd") + "# ";
                SmartOfficePayroll_FillDataset(strCmd, "", ds, "");
                DataTable dt = ds.Tables[0];

                // FirstOrDefault takes one row per month. AddEmployeeMonthlyRentPaid and
                // AddEmployeeTDSExemption both delete before they insert a month, so normally
                // there is at most one. For FinancialYear Y, the April key is Y-04-01.
                DataRow drApr = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-04-01'").FirstOrDefault();
                DataRow drMay = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-05-01'").FirstOrDefault();
                DataRow drJun = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-06-01'").FirstOrDefault();
                DataRow drJul = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-07-01'").FirstOrDefault();
                DataRow drAug = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-08-01'").FirstOrDefault();
                DataRow drSep = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-09-01'").FirstOrDefault();
                DataRow drOct = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-10-01'").FirstOrDefault();
                DataRow drNov = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-11-01'").FirstOrDefault();
                DataRow drDec = dt.Select("RentPaidMonth='" + FinancialYear.ToString() + "-12-01'").FirstOrDefault();
                // January to March belong to FinancialYear + 1.
                DataRow drJan = dt.Select("RentPaidMonth='" + (FinancialYear + 1).ToString() + "-01-01'").FirstOrDefault();
                DataRow drFeb = dt.Select("RentPaidMonth='" + (FinancialYear + 1).ToString() + "-02-01'").FirstOrDefault();
                DataRow drMar = dt.Select("RentPaidMonth='" + (FinancialYear + 1).ToString() + "-03-01'").FirstOrDefault();

                if (drApr != null)
                {
                    objEmployeeMonthlyRentPaid.AprMonthIsMetro = Convert.ToBoolean(drApr["IsMetro"]);
                    objEmployeeMonthlyRentPaid.AprMonthRentPaidActualAmount = Convert.ToDouble(drApr["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.AprMonthRentPaidDeclaredAmount = Convert.ToDouble(drApr["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.AprMonthRentPaidLanlordName = Convert.ToString(drApr["LanlordName"]);
                    objEmployeeMonthlyRentPaid.AprMonthRentPaidLanlordPANNumber = Convert.ToString(drApr["LanlordPANNumber"]);
                }

                if (drMay != null)
                {

                    objEmployeeMonthlyRentPaid.MayMonthIsMetro = Convert.ToBoolean(drMay["IsMetro"]);
                    objEmployeeMonthlyRentPaid.MayMonthRentPaidActualAmount = Convert.ToDouble(drMay["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.MayMonthRentPaidDeclaredAmount = Convert.ToDouble(drMay["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.MayMonthRentPaidLanlordName = Convert.ToString(drMay["LanlordName"]);
                    objEmployeeMonthlyRentPaid.MayMonthRentPaidLanlordPANNumber = Convert.ToString(drMay["LanlordPANNumber"]);
                }
                if (drJun != null)
                {

                    objEmployeeMonthlyRentPaid.JunMonthIsMetro = Convert.ToBoolean(drJun["IsMetro"]);
                    objEmployeeMonthlyRentPaid.JunMonthRentPaidActualAmount = Convert.ToDouble(drJun["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.JunMonthRentPaidDeclaredAmount = Convert.ToDouble(drJun["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.JunMonthRentPaidLanlordName = Convert.ToString(drJun["LanlordName"]);
                    objEmployeeMonthlyRentPaid.JunMonthRentPaidLanlordPANNumber = Convert.ToString(drJun["LanlordPANNumber"]);
                }
                if (drJul != null)
                {
                    objEmployeeMonthlyRentPaid.JulMonthIsMetro = Convert.ToBoolean(drJul["IsMetro"]);
                    objEmployeeMonthlyRentPaid.JulMonthRentPaidActualAmount = Convert.ToDouble(drJul["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.JulMonthRentPaidDeclaredAmount = Convert.ToDouble(drJul["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.JulMonthRentPaidLanlordName = Convert.ToString(drJul["LanlordName"]);
                    objEmployeeMonthlyRentPaid.JulMonthRentPaidLanlordPANNumber = Convert.ToString(drJul["LanlordPANNumber"]);
                }
                if (drAug != null)
                {

                    objEmployeeMonthlyRentPaid.AugMonthIsMetro = Convert.ToBoolean(drAug["IsMetro"]);
                    objEmployeeMonthlyRentPaid.AugMonthRentPaidActualAmount = Convert.ToDouble(drAug["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.AugMonthRentPaidDeclaredAmount = Convert.ToDouble(drAug["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.AugMonthRentPaidLanlordName = Convert.ToString(drAug["LanlordName"]);
                    objEmployeeMonthlyRentPaid.AugMonthRentPaidLanlordPANNumber = Convert.ToString(drAug["LanlordPANNumber"]);
                }
                if (drSep != null)
                {

                    objEmployeeMonthlyRentPaid.SepMonthIsMetro = Convert.ToBoolean(drSep["IsMetro"]);
                    objEmployeeMonthlyRentPaid.SepMonthRentPaidActualAmount = Convert.ToDouble(drSep["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.SepMonthRentPaidDeclaredAmount = Convert.ToDouble(drSep["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.SepMonthRentPaidLanlordName = Convert.ToString(drSep["LanlordName"]);
                    objEmployeeMonthlyRentPaid.SepMonthRentPaidLanlordPANNumber = Convert.ToString(drSep["LanlordPANNumber"]);
                }
                if (drOct != null)
                {

                    objEmployeeMonthlyRentPaid.OctMonthIsMetro = Convert.ToBoolean(drOct["IsMetro"]);
                    objEmployeeMonthlyRentPaid.OctMonthRentPaidActualAmount = Convert.ToDouble(drOct["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.OctMonthRentPaidDeclaredAmount = Convert.ToDouble(drOct["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.OctMonthRentPaidLanlordName = Convert.ToString(drOct["LanlordName"]);
                    objEmployeeMonthlyRentPaid.OctMonthRentPaidLanlordPANNumber = Convert.ToString(drOct["LanlordPANNumber"]);
                }
                if (drNov != null)
                {

                    objEmployeeMonthlyRentPaid.NovMonthIsMetro = Convert.ToBoolean(drNov["IsMetro"]);
                    objEmployeeMonthlyRentPaid.NovMonthRentPaidActualAmount = Convert.ToDouble(drNov["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.NovMonthRentPaidDeclaredAmount = Convert.ToDouble(drNov["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.NovMonthRentPaidLanlordName = Convert.ToString(drNov["LanlordName"]);
                    objEmployeeMonthlyRentPaid.NovMonthRentPaidLanlordPANNumber = Convert.ToString(drNov["LanlordPANNumber"]);
                }
                if (drDec != null)
                {

                    objEmployeeMonthlyRentPaid.DecMonthIsMetro = Convert.ToBoolean(drDec["IsMetro"]);
                    objEmployeeMonthlyRentPaid.DecMonthRentPaidActualAmount = Convert.ToDouble(drDec["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.DecMonthRentPaidDeclaredAmount = Convert.ToDouble(drDec["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.DecMonthRentPaidLanlordName = Convert.ToString(drDec["LanlordName"]);
                    objEmployeeMonthlyRentPaid.DecMonthRentPaidLanlordPANNumber = Convert.ToString(drDec["LanlordPANNumber"]);
                }
                if (drJan != null)
                {

                    objEmployeeMonthlyRentPaid.JanMonthIsMetro = Convert.ToBoolean(drJan["IsMetro"]);
                    objEmployeeMonthlyRentPaid.JanMonthRentPaidActualAmount = Convert.ToDouble(drJan["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.JanMonthRentPaidDeclaredAmount = Convert.ToDouble(drJan["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.JanMonthRentPaidLanlordName = Convert.ToString(drJan["LanlordName"]);
                    objEmployeeMonthlyRentPaid.JanMonthRentPaidLanlordPANNumber = Convert.ToString(drJan["LanlordPANNumber"]);
                }
                if (drFeb != null)
                {

                    objEmployeeMonthlyRentPaid.FebMonthIsMetro = Convert.ToBoolean(drFeb["IsMetro"]);
                    objEmployeeMonthlyRentPaid.FebMonthRentPaidActualAmount = Convert.ToDouble(drFeb["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.FebMonthRentPaidDeclaredAmount = Convert.ToDouble(drFeb["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.FebMonthRentPaidLanlordName = Convert.ToString(drFeb["LanlordName"]);
                    objEmployeeMonthlyRentPaid.FebMonthRentPaidLanlordPANNumber = Convert.ToString(drFeb["LanlordPANNumber"]);
                }
                if (drMar != null)
                {

                    objEmployeeMonthlyRentPaid.MarMonthIsMetro = Convert.ToBoolean(drMar["IsMetro"]);
                    objEmployeeMonthlyRentPaid.MarMonthRentPaidActualAmount = Convert.ToDouble(drMar["RentPaidAmount"]);
                    objEmployeeMonthlyRentPaid.MarMonthRentPaidDeclaredAmount = Convert.ToDouble(drMar["DeclaredAmount"]);
                    objEmployeeMonthlyRentPaid.MarMonthRentPaidLanlordName = Convert.ToString(drMar["LanlordName"]);
                    objEmployeeMonthlyRentPaid.MarMonthRentPaidLanlordPANNumber = Convert.ToString(drMar["LanlordPANNumber"]);
                }
                // This is a plain double sum of the twelve slots. Twelve months of 10000 give
                // 120000 actually paid, and a single month of 15000 with the rest missing gives
                // 15000.
                objEmployeeMonthlyRentPaid.YearlyRentPaidActualAmount = (objEmployeeMonthlyRentPaid.AprMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.MayMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.JunMonthRentPaidActualAmount
                + objEmployeeMonthlyRentPaid.JulMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.AugMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.SepMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.OctMonthRentPaidActualAmount
                + objEmployeeMonthlyRentPaid.NovMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.DecMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.JanMonthRentPaidActualAmount + objEmployeeMonthlyRentPaid.FebMonthRentPaidActualAmount
                + objEmployeeMonthlyRentPaid.MarMonthRentPaidActualAmount);

                objEmployeeMonthlyRentPaid.YearlyRentPaidDeclaredAmount = (objEmployeeMonthlyRentPaid.AprMonthRentPaidDeclaredAmount + objEmployeeMonthlyRentPaid.MayMonthRentPaidDeclaredAmount
                + objEmployeeMonthlyRentPaid.JunMonthRentPaidDeclaredAmount + objEmployeeMonthlyRentPaid.JulMonthRentPaidDeclaredAmount + objEmployeeMonthlyRentPaid.AugMonthRentPaidDeclaredAmount
                + objEmployeeMonthlyRentPaid.SepMonthRentPaidDeclaredAmount + objEmployeeMonthlyRentPaid.OctMonthRentPaidDeclaredAmount + objEmployeeMonthlyRentPaid.NovMonthRentPaidDeclaredAmount
                + objEmployeeMonthlyRentPaid.DecMonthRentPaidDeclaredAmount + objEmployeeMonthlyRentPaid.JanMonthRentPaidDeclaredAmount + objEmployeeMonthlyRentPaid.FebMonthRentPaidDeclaredAmount
                + objEmployeeMonthlyRentPaid.MarMonthRentPaidDeclaredAmount);
            }
            finally
            {
                CloseConnection();
            }
            return objEmployeeMonthlyRentPaid;
        }
        /// <summary>
        /// Writes one month's rent row and replaces any existing row for that employee and month.
        /// It shares the table with AddEmployeeTDSExemption's twelve-month spread, so it overwrites
        /// whichever month that method last wrote.
        /// </summary>
        public void AddEmployeeMonthlyRentPaid(string EmployeeId, string RentPaidMonth, double RentPaidAmount, double DeclaredAmount, bool IsMetro, string LanlordName, string LanlordPANNumber)
        {
            try
            {
                OpenConnection();
                // The id is checked before the delete, so a bad id throws with nothing removed. An
                // unparseable RentPaidMonth also throws while the delete text is being built,
                // before it runs.
                EmployeeId = ToSqlInteger(EmployeeId);
                // The month is normalised to yyyy-MM-dd so the delete matches the insert. Amounts
                // are rounded to whole numbers when stored.
                string strCmd = " delete from Proll_EmployeeMonthlyRentPaid where EmployeeId=" + EmployeeId + " and RentPaidMonth=#" + Convert.ToDateTime(RentPaidMonth).ToString("yyyy-MM-dd") + "# ";
                SmartOfficePayroll_ExecuteNonQuery(strCmd);
                // Convert.ToInt32 on a double rounds to the nearest whole number, with halves
                // going to the even neighbour, so 8333.5 becomes 8334 and 8332.5 becomes 8332.
                // IsMetro goes in unquoted as True or False, while the landlord fields are quoted
                // and escaped.
                strCmd = "  INSERT INTO Proll_EmployeeMonthlyRentPaid (EmployeeId, RentPaidMonth, RentPaidAmount, DeclaredAmount, IsMetro,LanlordName,LanlordPANNumber) Values (" + EmployeeId + ", '" + Convert.ToDateTime(RentPaidMonth).ToString("yyyy-MM-dd") + "',  " + Convert.ToInt32(RentPaidAmount).ToString() + ", " + Convert.ToInt32(DeclaredAmount).ToString() + ", " + IsMetro.ToString() + ",'" + EscapeSqlValue(LanlordName) + "','" + EscapeSqlValue(LanlordPANNumber) + "' )";
                SmartOfficePayroll_ExecuteNonQuery(strCmd);
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// Runs the projection twice, once under the old regime and once with PT, section 10, HRA
        /// and old-regime deductions zeroed under the new regime, then suggests the cheaper one.
        /// </summary>
        public DataSet CompareEmployeeITProjection(int EmployeeId, DateTime BeginMonth, DateTime EndMonth, int FinancialYear, bool IsCheckProff = true)
        {
            // The result holds two one-row tables: the old regime first, then the new regime with
            // the suggestion text.
            DataSet dsReturn = new DataSet();
            DataTable dt = new DataTable();
            // Label such as "FY 2023-24", made from the year and the last two digits of the next
            // year.
            string TaxDeductedSalaryMonth = "FY " + FinancialYear.ToString() + "-" + (FinancialYear + 1).ToString().Substring(2, 2);
            // All columns are strings and rows are added by position, so a new column must be
            // added at the same index here and in the matching Rows.Add. dt1 repeats these columns
            // and adds a suggestion column just before FinancialYear.
            dt.Columns.Add("EmployeeCode", typeof(string));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("TaxableIncome", typeof(string));
            dt.Columns.Add("PTDeduction", typeof(string));
            dt.Columns.Add("ExemptionAndDeduction", typeof(string));
            dt.Columns.Add("ExemptAllowance", typeof(string));
            dt.Columns.Add("StandardDeduction", typeof(string));
            dt.Columns.Add("ChapterVIADeduction", typeof(string));
            dt.Columns.Add("DeductionUnderSection24", typeof(string));
            dt.Columns.Add("FinalTaxableIncome", typeof(string));
            dt.Columns.Add("TotalRawTax", typeof(string));
            dt.Columns.Add("TotalEducationCess", typeof(string));
            dt.Columns.Add("TotalSurCharge", typeof(string));
            dt.Columns.Add("TotalTaxLiability", typeof(string));
            dt.Columns.Add("FinancialYear", typeof(string));
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("EmployeeCode", typeof(string));
            dt1.Columns.Add("EmployeeName", typeof(string));
            dt1.Columns.Add("TaxableIncome", typeof(string));
            dt1.Columns.Add("PTDeduction", typeof(string));
            dt1.Columns.Add("ExemptionAndDeduction", typeof(string));
            dt1.Columns.Add("ExemptAllowance", typeof(string));
            dt1.Columns.Add("StandardDeduction", typeof(string));
            dt1.Columns.Add("ChapterVIADeduction", typeof(string));
            dt1.Columns.Add("DeductionUnderSection24", typeof(string));
            dt1.Columns.Add("FinalTaxableIncome", typeof(string));
            dt1.Columns.Add("TotalRawTax", typeof(string));
            dt1.Columns.Add("TotalEducationCess", typeof(string));
            dt1.Columns.Add("TotalSurCharge", typeof(string));
            dt1.Columns.Add("TotalTaxLiability", typeof(string));
            dt1.Columns.Add("SmartOfficeSuggessition", typeof(string));
            dt1.Columns.Add("FinancialYear", typeof(string));

            // With all four flags false, PT, section 10 allowances and HRA are kept, and the
            // old-regime slabs, deductions and standard deduction are used. IsCheckProff is passed
            // through and decides whether proven or declared amounts count.
            DataSet dsTaxPayerPerspectitve = GetEmployeeITProjection(false, false, false, false, EmployeeId, BeginMonth, EndMonth, FinancialYear, IsCheckProff);
            // Table index 4 is the summary row of GetEmployeeITProjection. An employee with no
            // salary start date returns no tables, and this line then throws.
            string strTaxPayerTotalGrossSalary_A = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalGrossSalary_A"]), "hi-IN", false);
            string strTaxPayerTotalPTDeduction_C = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalPTDeduction_C"]), "hi-IN", false);
            // B, the standard deduction and G stay decimals because they are both summed for
            // ExemptionAndDeduction and shown unformatted. For example, 100000 + 50000 + 150000
            // gives 300000 before formatting.
            decimal dclTaxPayerTotalSection10Exemption_B = Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalSection10Exemption_B"]);
            decimal dclTaxPayerStanderedDeductionAmount = Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["StanderedDeductionAmount"]);
            decimal dclTaxPayerTotalITDeclaredDeduction_G = Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalITDeclaredDeduction_G"]);
            string strTaxPayerExemptionAndDeduction = CommonFunction.ConvertStringToIndianCurrency(dclTaxPayerTotalSection10Exemption_B + dclTaxPayerStanderedDeductionAmount + dclTaxPayerTotalITDeclaredDeduction_G, "hi-IN", false);
            string strTaxPayerOtherIncomeLessSelfOccupiedLessLetOut_E = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["OtherIncomeLessSelfOccupiedLessLetOut_E"]), "hi-IN", false);
            string strTaxPayerTotalTaxableIncomeRound10_H = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalTaxableIncomeRound10_H"]), "hi-IN", false);
            string strTaxPayerTotalRawTax_I = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalRawTax_I"]), "hi-IN", false);
            string strTaxPayerEducationCess_L = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["EducationCess_L"]), "hi-IN", false);
            string strTaxPayerTotalSurcharge = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalSurhargeAmount"]), "hi-IN", false);
            string strTaxPayerTotalTaxAfterEducationCessKPlusL_M = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalTaxAfterEducationCessKPlusL_M"]), "hi-IN", false);
            // M is read again as a decimal, because the comparison below needs a number and not
            // the formatted string.
            decimal TaxPayableByOldRegime = Convert.ToDecimal(dsTaxPayerPerspectitve.Tables[4].Rows[0]["TotalTaxAfterEducationCessKPlusL_M"]);
            // By position, gross A goes to TaxableIncome, B to ExemptAllowance, G to
            // ChapterVIADeduction, E to DeductionUnderSection24 and H to FinalTaxableIncome.
            // TotalRawTax receives TotalRawTax_I, which GetEmployeeITProjection fills with the raw
            // tax before rebate.
            dt.Rows.Add(dsTaxPayerPerspectitve.Tables[4].Rows[0]["EmployeeCode"],
                dsTaxPayerPerspectitve.Tables[4].Rows[0]["Employeename"],
                strTaxPayerTotalGrossSalary_A,
                strTaxPayerTotalPTDeduction_C,
                strTaxPayerExemptionAndDeduction,
                dclTaxPayerTotalSection10Exemption_B.ToString(),
                dclTaxPayerStanderedDeductionAmount.ToString(),
                dclTaxPayerTotalITDeclaredDeduction_G.ToString(),
                strTaxPayerOtherIncomeLessSelfOccupiedLessLetOut_E,
                strTaxPayerTotalTaxableIncomeRound10_H,
                strTaxPayerTotalRawTax_I,
                strTaxPayerEducationCess_L,
                strTaxPayerTotalSurcharge,
                strTaxPayerTotalTaxAfterEducationCessKPlusL_M,
                TaxDeductedSalaryMonth);

            #region Comparison between the new and old regime
            // With all four flags true, PT, section 10 allowances and HRA are zeroed, and the
            // new-regime slabs, rebate, surcharge and standard deduction are used, with only the
            // employer NPS deduction in G. This is a second full projection, so every query in
            // GetEmployeeITProjection runs twice per call.
            DataSet dsTaxPayerPerspective = GetEmployeeITProjection(true, true, true, true, EmployeeId, BeginMonth, EndMonth, FinancialYear, IsCheckProff);
            string strTaxPayerTotalGrossSalary_A_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalGrossSalary_A"]), "hi-IN", false);
            string strTaxPayerTotalPTDeduction_C_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalPTDeduction_C"]), "hi-IN", false);
            decimal dclTaxPayerTotalSection10Exemption_B_T = Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalSection10Exemption_B"]);
            decimal dclTaxPayerStanderedDeductionAmount_T = Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["StanderedDeductionAmount"]);
            decimal dclTaxPayerTotalITDeclaredDeduction_G_T = Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalITDeclaredDeduction_G"]);
            string strTaxPayerExemptionAndDeduction_T = CommonFunction.ConvertStringToIndianCurrency(dclTaxPayerTotalSection10Exemption_B_T + dclTaxPayerStanderedDeductionAmount_T + dclTaxPayerTotalITDeclaredDeduction_G_T, "hi-IN", false);
            string strTaxPayerOtherIncomeLessSelfOccupiedLessLetOut_E_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["OtherIncomeLessSelfOccupiedLessLetOut_E"]), "hi-IN", false);
            string strTaxPayerTotalTaxableIncomeRound10_H_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalTaxableIncomeRound10_H"]), "hi-IN", false);
            string strTaxPayerTotalRawTax_I_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalRawTax_I"]), "hi-IN", false);
            string strTaxPayerEducationCess_L_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["EducationCess_L"]), "hi-IN", false);
            string strTaxPayerTotalSurcharge_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalSurhargeAmount"]), "hi-IN", false);
            string strTaxPayerTotalTaxAfterEducationCessKPlusL_M_T = CommonFunction.ConvertStringToIndianCurrency(Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalTaxAfterEducationCessKPlusL_M"]), "hi-IN", false);
            decimal TaxPayableByNewRegime = Convert.ToDecimal(dsTaxPayerPerspective.Tables[4].Rows[0]["TotalTaxAfterEducationCessKPlusL_M"]);

            string strSuggesstion = "";
            // Equal totals leave the suggestion empty.
            if (TaxPayableByOldRegime > TaxPayableByNewRegime)
            {
                decimal diff = TaxPayableByOldRegime - TaxPayableByNewRegime;
                strSuggesstion = string.Format("SmartOffice Suggestion: You should opt for New Regime as it will provide you benefit of Rs. {0} over Old Regime.", diff);
            }
            else if (TaxPayableByNewRegime > TaxPayableByOldRegime)
            {
                decimal diff = TaxPayableByNewRegime - TaxPayableByOldRegime;
                strSuggesstion = string.Format("SmartOffice Suggestion: You should opt for Old Regime as it will provide you benefit of Rs. {0} over New Regime.", diff);
            }


            // Only the new-regime row carries the suggestion, placed just before the year label.
            dt1.Rows.Add(dsTaxPayerPerspective.Tables[4].Rows[0]["EmployeeCode"],
        dsTaxPayerPerspective.Tables[4].Rows[0]["Employeename"],
        strTaxPayerTotalGrossSalary_A_T,
        strTaxPayerTotalPTDeduction_C_T,
        strTaxPayerExemptionAndDeduction_T,
        dclTaxPayerTotalSection10Exemption_B_T.ToString(),
        dclTaxPayerStanderedDeductionAmount_T.ToString(),
        dclTaxPayerTotalITDeclaredDeduction_G_T.ToString(),
        strTaxPayerOtherIncomeLessSelfOccupiedLessLetOut_E_T,
        strTaxPayerTotalTaxableIncomeRound10_H_T,
        strTaxPayerTotalRawTax_I_T,
        strTaxPayerEducationCess_L_T,
        strTaxPayerTotalSurcharge_T,
        strTaxPayerTotalTaxAfterEducationCessKPlusL_M_T,
       strSuggesstion,
        TaxDeductedSalaryMonth);

            #endregion
            dsReturn.Tables.Add(dt);
            dsReturn.Tables.Add(dt1);
            return dsReturn;
        }
        /// <summary>
        /// Builds the yearly tax projection for one employee and returns seven tables in a fixed
        /// order: monthly earnings, deductions, section 10 exemptions, approved declarations, the
        /// summary row, slab breakdown and surcharge detail. Callers read the summary row by index
        /// 4, so do not change the order in which tables are added.
        /// </summary>
        public DataSet GetEmployeeITProjection(bool IsZeroPT, bool IsZeroSection10Exemption, bool IsNewTaxRegime, bool IsZeroHRA, int EmployeeId, DateTime BeginMonth, DateTime EndMonth, int FinancialYear, bool IsCheckProff = true)
        {
            // These totals follow the letters of the summary row: D = A − B − C, F = D + E, H = F
            // − G − standard deduction rounded to 10, K = I − J, M = K + surcharge + L, and the
            // remaining tax = M − N. They are filled in that order below, so a step that reads a
            // letter computed later sees 0.
            decimal TotalGrossEarning_Dec = 0;
            decimal TotalPFDeductionFor80C_AD = 0;
            decimal TotalSection10Exemption_B_Dec = 0;
            decimal TotalPTDeduction_C_Dec = 0;
            decimal TaxableIncomeAfterALessBLessC_D_Dec = 0;
            decimal OtherIncomeLessSelfOccupiedLessLetOut_E_Dec = 0;
            decimal TaxableIncomeAfterDPlusE_F_Dec = 0;
            decimal TotalITDeclaredDeduction_G_Dec = 0;
            decimal TotalTaxableIncomeFLessG_H_Dec = 0;
            decimal StanderedDeductionAmount = 0;
            decimal TotalTaxableIncomeRound10_H_Dec = 0;
            decimal TotalRawTax_I_Dec = 0;
            decimal TotalRebate_J_Dec = 0;
            decimal TotalRawTaxAfterILessJ_K_Dec = 0;
            decimal TotalSurhargeAmount = 0;
            decimal EducationCess_L_Dec = 0;
            decimal TotalTaxAfterEducationCessKPlusL_M_Dec = 0;
            decimal TotalTaxDeductedAsOf_N_Dec = 0;
            decimal RemainingTaxMLessN_Dec = 0;

            DataSet dsReturn = new DataSet();
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            // The employee record supplies SalaryCalculateFrom, SalaryStructureId, CompanyId, DOB,
            // Gender and the pension, PF and regime flags used throughout the method.
            Employee objEmployee = objEmployeeManagement.GetEmployeeDetails(EmployeeId);
            // A SalaryCalculateFrom in year 1900 means no start date has been set for salary
            // calculation, so an empty DataSet with no tables comes back. Callers that index
            // Tables[4] will fail on that result.
            if (objEmployee.SalaryCalculateFrom.Year == 1900)
            {
                return dsReturn;
            }
            // Projection never starts before salary calculation does. For example, with BeginMonth
            // 1 April and SalaryCalculateFrom 1 July, only July to EndMonth is projected.
            if (objEmployee.SalaryCalculateFrom > BeginMonth)
            {
                BeginMonth = Convert.ToDateTime(objEmployee.SalaryCalculateFrom);
            }
            // The dates are formatted as yyyy-MM-dd for the # date literals and for every
            // DataTable.Select key below. Month lookups match only rows whose dates produce the
            // same text.
            string strFromDate = BeginMonth.ToString("yyyy-MM-dd");
            string strToDate = EndMonth.ToString("yyyy-MM-dd");
            int iSalaryStructureId = objEmployee.SalaryStructureId;

            DataTable dt = new DataTable();
            DataTable dtEarning = new DataTable();

            // Reads the theoretical fixed-rate rows for this salary structure, newest month first.
            // The same text is reused later with a filter for section 10 allowances and loaded
            // again before HRA, so changing its column list affects all three uses.
            string strCmd = "SELECT PRoll_SalaryStructureHeads.SalaryHeadId,SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, " +
            "PRoll_SalaryHeads.SalaryHeadName as SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, " +
            "PRoll_SalaryStructureHeads.PFPercentage, PRoll_SalaryStructureHeads.IsPFDependOn, PRoll_SalaryStructureHeads.IsESICDependOn," +
            "PRoll_SalaryStructureHeads.IsVolPFDependOn, PRoll_SalaryStructureHeads.ESICPercentage, PRoll_SalaryStructureHeads.IsPTDependOn, " +
            "PRoll_SalaryStructureHeads.CalcType, PRoll_SalaryStructureHeads.FormulaId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear,TDSExemptionReferenceId " +
            "FROM PRoll_SalaryHeads INNER JOIN (PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN " +
            "PRoll_SalaryStructureHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) ON " +
            "PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId  where   ValidTo >= #" + strFromDate + "# and EmployeeId = " + EmployeeId.ToString() + " and SalaryMonthYear between  #" + strFromDate + "# and #" + strToDate + "# and SalaryStructureId=" + iSalaryStructureId.ToString() + "  order by SalaryMonthYear desc";

            // Reads actual paid heads that have a TDS reference, within the date range and the
            // structure. Its column order is the order in which additional-earning rows are
            // appended below.
            string strActualSalaryCmd = "SELECT PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId,SalaryHeadName,TDSRefId, PRoll_SalaryHeads.SalaryHeadName as SalaryHeadName, PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadAmount,PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear,TDSExemptionReferenceId " +
                "FROM ((PRoll_EmployeeActualEarningSalaryHeads INNER JOIN " +
                    "PRoll_SalaryStructureHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) INNER JOIN " +
                    "PRoll_TDSRef ON PRoll_SalaryStructureHeads.TDSExemptionReferenceId = PRoll_TDSRef.TDSRefId) INNER JOIN " +
                    "PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId   where  ValidTo >= #" + strFromDate + "# and TDSRefId>0 and SalaryStructureId=" + iSalaryStructureId.ToString() + " and PRoll_EmployeeActualEarningSalaryHeads.EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear between #" + strFromDate + "# and #" + strToDate + "#   and PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId<>15";
            string strAdditonalEarnngCmd = "SELECT Proll_AdditionalEarning.AdditionalEarningId,Amount,SalaryMonthYear as PayMonth,AdditionalEarningName from PRoll_ActualEmployeeAdditionalEarning inner join Proll_AdditionalEarning on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=Proll_AdditionalEarning.AdditionalEarningId where  EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear between #" + strFromDate + "# and #" + strToDate + "# and FormulaId>0";
            string strAdditonalEarnngCmdForException = "SELECT Proll_AdditionalEarning.AdditionalEarningId,Amount,PayMonth,AdditionalEarningName from PRoll_EmployeeAdditionalEarnings inner join Proll_AdditionalEarning on PRoll_EmployeeAdditionalEarnings.AdditionalEarningId=Proll_AdditionalEarning.AdditionalEarningId where  (Proll_AdditionalEarning.IsTaxable=1 or Proll_AdditionalEarning.IsOneTimeTaxable=1) and EmployeeId=" + EmployeeId.ToString() + " and PayMonth between #" + strFromDate + "# and #" + strToDate + "# and (FormulaId=0 or FormulaId is null)";
            // The arrear rows are loaded into dtAttendanceStatus and looked up by
            // ArrearEarnedMonth and SalaryHeadId in the earnings, deduction and allowance loops.
            string strEmployeeArrearAmount = "SELECT * from PRoll_EmployeeArrearAmount where ArrearEarnedMonth between #" + strFromDate + "# and #" + strToDate + "# and EmployeeId=" + EmployeeId.ToString();

            // Additional earnings are collected from two sources: rows without a formula, where
            // only taxable or one-time taxable ones count, and rows with a formula. Both are
            // merged into one table so they can be fed into the actual-salary table below.
            SmartOfficePayroll_FillDataTable(strAdditonalEarnngCmdForException, "", dt, "");
            SmartOfficePayroll_FillDataTable(strAdditonalEarnngCmd, "", dtEarning, "");
            dt.Merge(dtEarning);

            int iPFGroupId = 0;
            int iPTGroupId = 0;
            CompanyManagement objCompanyManagement = new CompanyManagement();
            // The company's PF and PT groups go into the PF and PT calculators in the deduction
            // passes.
            Company objCompany = objCompanyManagement.GetCompanyDetails(objEmployee.CompanyId);
            iPFGroupId = objCompany.PFGroupId;
            iPTGroupId = objCompany.PTGroupId;
            DateInterval DateType = DateInterval.Year;

            // This is the age in whole years as of today, not as of the financial year. It drives
            // PF, the 80D caps and the slab age band.
            int PFAge = CommonFunction.DateDiff_int(DateType, objEmployee.DOB.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
            DataTable dtSalarayRate = new DataTable();
            DataTable dtActualSalary = new DataTable();
            DataTable dtSalaryWithoutCurrentMonth = new DataTable();
            DataTable dtAttendanceStatus = new DataTable();
            DataTable dtAdditionalEarning = new DataTable();
            DataTable dtArrearsEarning = new DataTable();
            dtArrearsEarning.Columns.Add("SlabRemarks");
            dtArrearsEarning.Columns.Add("SurchargeRate");
            dtArrearsEarning.Columns.Add("MarginalRelif");
            dtArrearsEarning.Columns.Add("TotalSurhargeAmount");
            dtAdditionalEarning.Columns.Add("SlabRemarks");
            dtAdditionalEarning.Columns.Add("DeductionPercentage");
            dtAdditionalEarning.Columns.Add("AmountOnTaxCalculated");
            dtAdditionalEarning.Columns.Add("TotalTDSCalculated");
            SmartOfficePayroll_FillDataTable(strCmd, "", dtSalarayRate, "");
            // Rows are ordered by SalaryMonthYear descending, so row 0 is the latest rate month.
            // Only that month's heads are kept as the fallback rate for months with no other data.
            if (dtSalarayRate.Rows.Count > 0)
            {
                DateTime dt11 = Convert.ToDateTime(dtSalarayRate.Rows[0]["SalaryMonthYear"]);
                string str = dt11.ToString("yyyy-MM-dd");
                DataRow[] dr = dtSalarayRate.Select("SalaryMonthYear='" + str + "'");
                if (dr.Length > 0)
                {
                    dtActualSalary = dr.CopyToDataTable();
                }
            }

            // dtSalaryWithoutCurrentMonth first holds actual paid heads. After the next loop it
            // also holds the additional earnings, so the distinct-name pass sees both.
            SmartOfficePayroll_FillDataTable(strActualSalaryCmd, "", dtSalaryWithoutCurrentMonth, "");
            SmartOfficePayroll_FillDataTable(strEmployeeArrearAmount, "", dtAttendanceStatus, "");

            // The month columns are typed decimal so that Compute can SUM them for the Total row.
            // Their names are the keys that ToString("MMM") produces.
            DataTable dtMonthly = new DataTable();
            dtMonthly.Columns.Add("SalaryHeadId");
            dtMonthly.Columns.Add("SalaryHeadName");
            dtMonthly.Columns.Add("Apr", typeof(decimal));
            dtMonthly.Columns.Add("May", typeof(decimal));
            dtMonthly.Columns.Add("Jun", typeof(decimal));
            dtMonthly.Columns.Add("Jul", typeof(decimal));
            dtMonthly.Columns.Add("Aug", typeof(decimal));
            dtMonthly.Columns.Add("Sep", typeof(decimal));
            dtMonthly.Columns.Add("Oct", typeof(decimal));
            dtMonthly.Columns.Add("Nov", typeof(decimal));
            dtMonthly.Columns.Add("Dec", typeof(decimal));
            dtMonthly.Columns.Add("Jan", typeof(decimal));
            dtMonthly.Columns.Add("Feb", typeof(decimal));
            dtMonthly.Columns.Add("Mar", typeof(decimal));
            dtMonthly.Columns.Add("TotalEarning", typeof(decimal));

            // Each additional earning is appended using the column order of strActualSalaryCmd:
            // SalaryHeadId, SalaryHeadName, TDSRefId, SalaryHeadName, SalaryHeadAmount,
            // SalaryMonthYear, TDSExemptionReferenceId. Changing that SELECT list breaks this
            // positional Add.
            foreach (DataRow dr in dt.Rows)
            {
                dtSalaryWithoutCurrentMonth.Rows.Add(Convert.ToInt16(dr["AdditionalEarningId"]), Convert.ToString(dr["AdditionalEarningName"]), 0, Convert.ToString(dr["AdditionalEarningName"]), Convert.ToString(dr["Amount"]), Convert.ToDateTime(dr["PayMonth"]), 0);
            }
            // Builds one row per distinct head name, so the same head earned in several months is
            // projected only once.
            DataTable dtExceptionAdditionalEarning = dtSalaryWithoutCurrentMonth.DefaultView.ToTable(true, "SalaryHeadName");
            foreach (DataRow drSalaryHeadName in dtExceptionAdditionalEarning.Rows)
            {

                DateTime dtProjectionStart = BeginMonth;
                DateTime dtProjectionEnd = EndMonth;
                DataRow drMonthly = dtMonthly.NewRow();
                string SalaryHeadName = drSalaryHeadName["SalaryHeadName"].ToString();
                drMonthly["SalaryHeadName"] = SalaryHeadName;
                // SalaryHeadId is filled with the head's name rather than a numeric id, so every
                // row in dtMonthly is keyed by name.
                drMonthly["SalaryHeadId"] = SalaryHeadName;
                decimal decTotal = 0;
                SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                // The head id is looked up from the name and used for the TDS, open-component and
                // arrear checks. Arrears are matched only when this id is above 0.
                int iSalaryHeadID = objSalaryHeadManagement.GetSalaryHeadIdBySalaryHeadName(SalaryHeadName);
                // This is the last month in the range with an actual paid amount for this head.
                // The rate fallbacks below apply only to months after it, so months already paid
                // are never projected from rates.
                DateTime dtOpenCompponentMonth = SmartOfficePayroll_ExecuteScalarDateTime("select Top 1 SalaryMonthYear   from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + iSalaryHeadID.ToString() + " and SalaryMonthYear between #" + strFromDate + "# and #" + strToDate + "# order by SalaryMonthYear desc");
                AssignSalaryHeadsManagement objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                bool IsTDSRefNone = objAssignSalaryHeadsManagement.IsTDSRefNone(BeginMonth.ToString("yyyy-MM-dd"), iSalaryHeadID, objEmployee.SalaryStructureId);
                bool IsOpenComponent = objAssignSalaryHeadsManagement.IsOpenComponent(BeginMonth.ToString("yyyy-MM-dd"), iSalaryHeadID, objEmployee.SalaryStructureId);
                bool IsIncludeInCTCOnly = objAssignSalaryHeadsManagement.IsIncludeInCTCOnlyComponent(iSalaryHeadID);
                // Heads with no TDS reference, open components and CTC-only components are left
                // out of taxable gross.
                if (IsTDSRefNone | IsOpenComponent | IsIncludeInCTCOnly)
                {
                    continue;
                }

                // Amounts are chosen per month in this priority: actual paid amount plus any
                // arrear, then arrear alone, then the rate for that month, then the latest rate.
                // The two rate fallbacks apply only to manual, non-carry-forward heads after the
                // last month actually paid. An amount of -1 is skipped.
                while (dtProjectionStart <= dtProjectionEnd)
                {
                    // This is asked every month, because the manual and carry-forward setting is
                    // read per month and can change within the year.
                    bool IsManulAndNotCarryForward = objAssignSalaryHeadsManagement.IsManulAndNotCarryForward(dtProjectionStart.ToString("yyyy-MM-dd"), iSalaryHeadID, objEmployee.SalaryStructureId);

                    // Four lookups per month feed the choice below: the actual amount paid this
                    // month, the rate for this month, the latest rate regardless of month, and any
                    // arrear for this month and head.
                    DataRow dr = dtSalaryWithoutCurrentMonth.Select("SalaryMonthYear='" + dtProjectionStart.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                    DataRow drAmountSalary = dtSalarayRate.Select("SalaryMonthYear='" + dtProjectionStart.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                    DataRow drActualSalary = dtActualSalary.Select("SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                    DataRow drArrear = dtAttendanceStatus.Select("ArrearEarnedMonth='" + dtProjectionStart.ToString("yyyy-MM-dd") + "' and SalaryHeadId=" + iSalaryHeadID.ToString()).FirstOrDefault();

                    if (dr != null)
                    {
                        decimal SalaryHeadAmount = Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        // Columns are keyed by the "MMM" month name, so the result depends on the
                        // current culture producing Apr..Mar. Another culture would not match the
                        // column names.
                        drMonthly[dtProjectionStart.ToString("MMM")] = SalaryHeadAmount;
                        decTotal = decTotal + SalaryHeadAmount;
                        TotalGrossEarning_Dec = TotalGrossEarning_Dec + SalaryHeadAmount;
                        // For example, 20000 paid plus a 3000 arrear shows 23000 for the month and
                        // adds 23000 to both the head total and the gross A.
                        if (drArrear != null & iSalaryHeadID > 0)
                        {
                            decimal ArrearAmount = Convert.ToDecimal(drArrear["ArrearAmount"]);
                            drMonthly[dtProjectionStart.ToString("MMM")] = ArrearAmount + SalaryHeadAmount;
                            decTotal = decTotal + ArrearAmount;
                            TotalGrossEarning_Dec = TotalGrossEarning_Dec + ArrearAmount;
                        }
                    }
                    else if (drArrear != null & iSalaryHeadID > 0)
                    {
                        decimal ArrearAmount = Convert.ToDecimal(drArrear["ArrearAmount"]);
                        drMonthly[dtProjectionStart.ToString("MMM")] = ArrearAmount;
                        decTotal = decTotal + ArrearAmount;
                        TotalGrossEarning_Dec = TotalGrossEarning_Dec + ArrearAmount;
                    }
                    else if (drAmountSalary != null && IsManulAndNotCarryForward & dtProjectionStart > dtOpenCompponentMonth)
                    {
                        decimal SalaryHeadAmount = Convert.ToDecimal(drAmountSalary["SalaryHeadAmount"]);
                        // A rate of -1 leaves the month cell null rather than 0, and SUM in the
                        // Total row skips null cells.
                        if (SalaryHeadAmount != -1)
                        {
                            drMonthly[dtProjectionStart.ToString("MMM")] = SalaryHeadAmount;
                            decTotal = decTotal + SalaryHeadAmount;
                            TotalGrossEarning_Dec = TotalGrossEarning_Dec + SalaryHeadAmount;
                        }
                    }
                    else if (drActualSalary != null && IsManulAndNotCarryForward & dtProjectionStart > dtOpenCompponentMonth)
                    {
                        decimal SalaryHeadAmount = Convert.ToDecimal(drActualSalary["SalaryHeadAmount"]);
                        if (SalaryHeadAmount != -1)
                        {
                            drMonthly[dtProjectionStart.ToString("MMM")] = SalaryHeadAmount;
                            decTotal = decTotal + SalaryHeadAmount;
                            TotalGrossEarning_Dec = TotalGrossEarning_Dec + SalaryHeadAmount;
                        }
                    }
                    else
                    {
                        // Months with nothing to count show 0 so the grid has a value in that
                        // month.
                        drMonthly[dtProjectionStart.ToString("MMM")] = 0;
                    }
                    dtProjectionStart = dtProjectionStart.AddMonths(1);
                }
                // TotalEarning holds this head's sum over the projected months. Gross A is added
                // up separately in TotalGrossEarning_Dec, and previous employment income is later
                // added to it.
                drMonthly["TotalEarning"] = decTotal;
                dtMonthly.Rows.Add(drMonthly);
            }
            DateTime dtStart = BeginMonth;
            DateTime dtEnd = EndMonth;
            DataRow drTotalMonthly = dtMonthly.NewRow();
            drTotalMonthly["SalaryHeadName"] = "Total";
            // Adds a "Total" row per month. Compute sums the month column across the head rows
            // added above.
            for (; dtStart <= dtEnd; dtStart = dtStart.AddMonths(1))
            {
                // drTotalMonthly is added only after this loop, so Compute sums the head rows and
                // never the Total row itself. A month whose cells are all null returns DBNull and
                // is shown as 0. The Total row's TotalEarning stays empty.
                object objTotalAmt = dtMonthly.Compute("SUM(" + dtStart.ToString("MMM") + ")", string.Empty);
                decimal TotalAmt = objTotalAmt == DBNull.Value ? 0 : Convert.ToDecimal(objTotalAmt);
                drTotalMonthly[dtStart.ToString("MMM")] = TotalAmt;
            }

            dtMonthly.Rows.Add(drTotalMonthly);

            // Reads the previous employer's figures for the same financial year. The tax parts are
            // summed as tax already deducted, PT is added to C, and PF is added to the PF figure
            // used for 80C.
            string strPreviousTax = "select    RawTax, EducationCess,  SurCharge,ProfessionalTax,ProvidentFund  from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
            DataTable dtPreviousemployment = new DataTable();
            SmartOfficePayroll_FillDataTable(strPreviousTax, "", dtPreviousemployment, "");
            decimal PreviousEmployerTaxDeducted = 0;
            decimal PreviousEmployerPTDeduction = 0;
            decimal PreviousEmployerPFDeduction = 0;
            if (dtPreviousemployment.Rows.Count > 0)
            {
                // RawTax, EducationCess and SurCharge are converted without a DBNull check, so
                // they must be set whenever a row exists. ProfessionalTax and ProvidentFund may be
                // null and then count as 0.
                decimal PreviousEmployeeRawTax = Convert.ToDecimal(dtPreviousemployment.Rows[0]["RawTax"]);
                decimal PreviousEmployeeEduCess = Convert.ToDecimal(dtPreviousemployment.Rows[0]["EducationCess"]);
                decimal PreviousEmployeeSurCharge = Convert.ToDecimal(dtPreviousemployment.Rows[0]["SurCharge"]);
                PreviousEmployerPTDeduction = dtPreviousemployment.Rows[0]["ProfessionalTax"] == DBNull.Value ? 0 : Convert.ToDecimal(dtPreviousemployment.Rows[0]["ProfessionalTax"]);
                PreviousEmployerPFDeduction = dtPreviousemployment.Rows[0]["ProvidentFund"] == DBNull.Value ? 0 : Convert.ToDecimal(dtPreviousemployment.Rows[0]["ProvidentFund"]);
                // For example, 40000 raw tax, 1600 cess and 0 surcharge make 41600, which is added
                // to N near the end.
                PreviousEmployerTaxDeducted = PreviousEmployeeRawTax + PreviousEmployeeEduCess + PreviousEmployeeSurCharge;
            }

            string strPreviousEmpIncome = "select    IncomeAfterExemption  from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
            decimal PreviousEmploymentIncome = SmartOfficePayroll_ExecuteScalarDecimal(strPreviousEmpIncome);

            // Income after exemption from a previous employer in the same financial year counts
            // toward gross. Only the first row is used when several exist.
            TotalGrossEarning_Dec += PreviousEmploymentIncome;


            // The columns have no type, so the deduction grid stores amounts as strings, unlike
            // dtMonthly.
            DataTable dtDeduction = new DataTable();
            dtDeduction.Columns.Add("SalaryHeadId");
            dtDeduction.Columns.Add("SalaryHeadName");
            dtDeduction.Columns.Add("Apr");
            dtDeduction.Columns.Add("May");
            dtDeduction.Columns.Add("Jun");
            dtDeduction.Columns.Add("Jul");
            dtDeduction.Columns.Add("Aug");
            dtDeduction.Columns.Add("Sep");
            dtDeduction.Columns.Add("Oct");
            dtDeduction.Columns.Add("Nov");
            dtDeduction.Columns.Add("Dec");
            dtDeduction.Columns.Add("Jan");
            dtDeduction.Columns.Add("Feb");
            dtDeduction.Columns.Add("Mar");
            dtDeduction.Columns.Add("TotalDeduction");
            // This report manager provides the PF, PT and HRA calculators used below.
            RepotManagement objReportManagement = new RepotManagement();
            DataTable dtSalaryWithCurrentMonth = new DataTable();


            // PF here is employee PF plus voluntary and supplementary PF, each null treated as 0.
            // For example, 1800 + 500 + 0 gives 2300 for the month.
            string strPF = "SELECT (isnull(PF_EmployeePFAmount,0)+isnull(PF_EmployeeVolPFAmount,0)+isnull(SupplementaryEmployeePFAmount,0)) as PF_EmployeePFAmount,EmployeeESIAmount,PTAmount,TotalTaxDeducted,SalaryMonthYear from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear between #" + strFromDate + "# and #" + strToDate + "#";
            SmartOfficePayroll_FillDataTable(strPF, "", dtSalaryWithCurrentMonth, "");
            // When no actual PF/ESI/PT rows exist for the period, the deduction table stays empty.
            // PF for 80C, PT and tax deducted so far then stay zero, apart from the amounts added
            // from the previous employer.
            if (dtSalaryWithCurrentMonth.Rows.Count > 0)
            {
                // The three passes fill PF, PT and tax deducted, in that order. Pass 3 never
                // projects: it only sums tax actually deducted.
                for (int i = 1; i <= 3; i++)
                {
                    // Each pass restarts the month cursor at BeginMonth, so all three rows cover
                    // the same months.
                    DateTime dtProjectionStart = BeginMonth;
                    DateTime dtProjectionEnd = EndMonth;
                    DataRow drMonthly = dtDeduction.NewRow();
                    string strHead = "";
                    if (i == 1)
                    {
                        strHead = "PF_EmployeePFAmount";
                    }
                    else if (i == 2)
                    {
                        strHead = "PTAmount";
                    }
                    else if (i == 3)
                    {
                        strHead = "TotalTaxDeducted";
                    }
                    drMonthly["SalaryHeadName"] = strHead;
                    drMonthly["SalaryHeadId"] = strHead;

                    decimal decTotal = 0;
                    while (dtProjectionStart <= dtProjectionEnd)
                    {
                        DataTable dtattendance = new DataTable();
                        // The selected rows are copied, but the copy is discarded. dtattendance
                        // therefore stays empty, and the branch that tests its row count does not
                        // run as the code stands.
                        DataRow[] drMovementStatus = dtSalarayRate.Select("SalaryMonthYear='" + dtProjectionStart.ToString("yyyy-MM-dd") + "'");
                        if (drMovementStatus.Length > 0)
                        {
                            drMovementStatus.CopyToDataTable();
                        }
                        // The month key picks the first deduction row for that month. Its presence
                        // decides every pass for that month.
                        DataRow drActualEmployeePFDeduction = dtSalaryWithCurrentMonth.Select("SalaryMonthYear='" + dtProjectionStart.ToString("yyyy-MM-dd") + "'").FirstOrDefault();
                        DataRow drEmployeeArrearAmount = dtAttendanceStatus.Select("ArrearEarnedMonth='" + dtProjectionStart.ToString("yyyy-MM-dd") + "'").FirstOrDefault();

                        decimal EmployeeDeductionAmount = 0;
                        decimal MonthlyPFEmployeeDeductionAmount = 0;
                        decimal MonthlyPFPreviousMonthEmployeeDeductionAmount = 0;
                        decimal MonthlyPTEmployeeDeductionAmount = 0;
                        decimal MonthlyPTPreviousMonthEmployeeDeductionAmount = 0;

                        // An actual deduction row always wins. Its amount is shown in the cell and
                        // added both to the pass total and to the matching running figure: 80C PF,
                        // C or N.
                        if (drActualEmployeePFDeduction != null)
                        {
                            if (i == 1)
                            {
                                EmployeeDeductionAmount = drActualEmployeePFDeduction["PF_EmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drActualEmployeePFDeduction["PF_EmployeePFAmount"]);
                                TotalPFDeductionFor80C_AD = TotalPFDeductionFor80C_AD + EmployeeDeductionAmount;
                                decTotal = decTotal + EmployeeDeductionAmount;
                            }
                            else if (i == 2)
                            {
                                // PTAmount and TotalTaxDeducted are converted without a DBNull
                                // check, unlike PF, so those columns must be set in actual rows.
                                EmployeeDeductionAmount = Convert.ToDecimal(drActualEmployeePFDeduction["PTAmount"]);
                                TotalPTDeduction_C_Dec = TotalPTDeduction_C_Dec + EmployeeDeductionAmount;
                                decTotal = decTotal + EmployeeDeductionAmount;
                            }
                            else if (i == 3)
                            {
                                EmployeeDeductionAmount = Convert.ToDecimal(drActualEmployeePFDeduction["TotalTaxDeducted"]);
                                TotalTaxDeductedAsOf_N_Dec = TotalTaxDeductedAsOf_N_Dec + EmployeeDeductionAmount;
                                decTotal = decTotal + EmployeeDeductionAmount;
                            }
                        }
                        if (drActualEmployeePFDeduction != null)
                        {
                            drMonthly[dtProjectionStart.ToString("MMM")] = EmployeeDeductionAmount;
                        }
                        else if (drEmployeeArrearAmount != null)
                        {
                            dtProjectionStart = dtProjectionStart.AddMonths(1);
                            continue;
                        }
                        else if (dtattendance.Rows.Count > 0 && i != 3)
                        {
                            Tuple<decimal, decimal, decimal, decimal> drPFAmount = objReportManagement.CalculatePFAndVolPF(dtProjectionStart.ToString("yyyy-MM-dd"), EmployeeId.ToString(), dtattendance, iPFGroupId, objEmployee.IsZeroPension, PFAge, objEmployee.ISPFNo);
                            MonthlyPFEmployeeDeductionAmount = drPFAmount.Item1 + drPFAmount.Item4;
                            MonthlyPTEmployeeDeductionAmount = objReportManagement.CalculatePT(dtProjectionStart.ToString("yyyy-MM-dd"), EmployeeId.ToString(), dtattendance, objEmployee.IsZeroPension, iPTGroupId, objEmployee.Gender, 1).Item1;
                            if (i == 1)
                            {
                                drMonthly[dtProjectionStart.ToString("MMM")] = MonthlyPFEmployeeDeductionAmount;
                                TotalPFDeductionFor80C_AD = TotalPFDeductionFor80C_AD + MonthlyPFEmployeeDeductionAmount;
                                decTotal = decTotal + MonthlyPFEmployeeDeductionAmount;

                            }
                            if (i == 2) { drMonthly[dtProjectionStart.ToString("MMM")] = MonthlyPTEmployeeDeductionAmount; TotalPTDeduction_C_Dec = TotalPTDeduction_C_Dec + MonthlyPTEmployeeDeductionAmount; decTotal = decTotal + MonthlyPTEmployeeDeductionAmount; }
                        }
                        else if (dtActualSalary.Rows.Count > 0 && i != 3)
                        {
                            Tuple<decimal, decimal, decimal, decimal> drPFAmountType3 = objReportManagement.CalculatePFAndVolPF(dtProjectionStart.ToString("yyyy-MM-dd"), EmployeeId.ToString(), dtActualSalary, iPFGroupId, objEmployee.IsZeroPension, PFAge, objEmployee.ISPFNo);
                            MonthlyPFPreviousMonthEmployeeDeductionAmount = drPFAmountType3.Item1 + drPFAmountType3.Item4;
                            // Unlike the branch above, PT here is passed IsZeroPT where that
                            // branch passes IsZeroPension.
                            MonthlyPTPreviousMonthEmployeeDeductionAmount = objReportManagement.CalculatePT(dtProjectionStart.ToString("yyyy-MM-dd"), EmployeeId.ToString(), dtActualSalary, IsZeroPT, iPTGroupId, objEmployee.Gender, 1).Item1;

                            if (i == 1)
                            {
                                drMonthly[dtProjectionStart.ToString("MMM")] = MonthlyPFPreviousMonthEmployeeDeductionAmount;
                                TotalPFDeductionFor80C_AD = TotalPFDeductionFor80C_AD + MonthlyPFPreviousMonthEmployeeDeductionAmount;
                                decTotal = decTotal + MonthlyPFPreviousMonthEmployeeDeductionAmount;

                            }
                            if (i == 2) { drMonthly[dtProjectionStart.ToString("MMM")] = MonthlyPTPreviousMonthEmployeeDeductionAmount; TotalPTDeduction_C_Dec = TotalPTDeduction_C_Dec + MonthlyPTPreviousMonthEmployeeDeductionAmount; decTotal = decTotal + MonthlyPTPreviousMonthEmployeeDeductionAmount; }
                        }
                        else
                        {
                            // Any other month shows 0.
                            drMonthly[dtProjectionStart.ToString("MMM")] = 0;
                        }
                        dtProjectionStart = dtProjectionStart.AddMonths(1);
                    }
                    // Rows are added in pass order, so the deduction table lists PF, PT and tax
                    // deducted as rows 0, 1 and 2 when actual rows exist.
                    drMonthly["TotalDeduction"] = decTotal;
                    dtDeduction.Rows.Add(drMonthly);
                }
            }

            // Holds one row per section 10 allowance head with its capped yearly exemption,
            // followed by HRA and its four breakdown rows when HRA is included.
            DataTable dt80CCD = new DataTable();
            dt80CCD.Columns.Add("SalaryHeadId");
            dt80CCD.Columns.Add("SalaryHeadName");
            dt80CCD.Columns.Add("TotalExemptionAmount");

            DataTable dtOtherAllowanceException = new DataTable();
            // The second argument filters by TDS exemption reference, so only heads with
            // references 11, 13, 14, 15 and 18 are treated as section 10 allowances.
            SmartOfficePayroll_FillDataTable(strCmd, "TDSExemptionReferenceId in (11,13,14,15,18)", dtOtherAllowanceException, "");

            DataTable dtEmployeeArrearAmount1 = new DataTable();
            SmartOfficePayroll_FillDataTable(strActualSalaryCmd, "TDSExemptionReferenceId in (11,13,14,15,18)", dtEmployeeArrearAmount1, "");


            DataTable dtSalaryhead = new DataTable();


            // Head names come only from the rate table. An allowance that was paid but has no rate
            // row in the range gets no exemption row.
            dtSalaryhead = dtOtherAllowanceException.DefaultView.ToTable(true, "SalaryHeadName");
            // With IsZeroSection10Exemption set, no allowance rows are built, so B ends up holding
            // only the HRA amount, which is itself 0 when IsZeroHRA is set.
            if (!IsZeroSection10Exemption)
            {
                foreach (DataRow dr in dtSalaryhead.Rows)
                {
                    DataRow dr80CCD = dt80CCD.NewRow();
                    string g80CCD = dr["SalaryHeadName"].ToString();
                    SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                    int iSalaryHeadId = objSalaryHeadManagement.GetSalaryHeadIdBySalaryHeadName(g80CCD);

                    // This is the last paid month for this head. The latest-rate fallback below
                    // applies only to months after it.
                    DateTime dtOpenCompponentMonth = SmartOfficePayroll_ExecuteScalarDateTime("select Top 1 SalaryMonthYear   from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + iSalaryHeadId.ToString() + " and SalaryMonthYear between #" + strFromDate + "# and #" + strToDate + "# order by SalaryMonthYear desc");

                    DateTime dtExemptionStart = BeginMonth;
                    DateTime dtExemptionEnd = EndMonth;
                    decimal TotalExemption80CCD = 0;
                    while (dtExemptionStart <= dtExemptionEnd)
                    {
                        AssignSalaryHeadsManagement objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                        bool IsManulAndNotCarryForward = objAssignSalaryHeadsManagement.IsManulAndNotCarryForward(dtExemptionStart.ToString("yyyy-MM-dd"), iSalaryHeadId, objEmployee.SalaryStructureId);

                        // The TDS reference is read per month, so a head's treatment can change
                        // within the year.
                        int iTDSRefId = objAssignSalaryHeadsManagement.GetTDSRef(dtExemptionStart.ToString("yyyy-MM-dd"), iSalaryStructureId, iSalaryHeadId);
                        // Months where the head has no TDS reference, or reference 1, do not add
                        // to the exemption.
                        if (iTDSRefId <= 1)
                        {
                            dtExemptionStart = dtExemptionStart.AddMonths(1);
                            continue;
                        }
                        DataRow drHead = dtEmployeeArrearAmount1.Select("SalaryMonthYear='" + dtExemptionStart.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + g80CCD + "'").FirstOrDefault();
                        DataRow drMoveCurrentMonth = dtSalarayRate.Select("SalaryMonthYear='" + dtExemptionStart.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + g80CCD + "'").FirstOrDefault();
                        DataRow drMoveCurrentMonthWithoutSalaryMonth = dtActualSalary.Select("SalaryHeadName='" + g80CCD + "'").FirstOrDefault();
                        DataRow drArrear = dtAttendanceStatus.Select("ArrearEarnedMonth='" + dtExemptionStart.ToString("yyyy-MM-dd") + "' and SalaryHeadId=" + iSalaryHeadId.ToString()).FirstOrDefault();

                        decimal UpperLimitTaxableAmount = 0;
                        // Unlike the earnings loop, this month's own rate applies to any manual,
                        // non-carry-forward month. Only the latest-rate fallback waits for months
                        // after the last paid one.
                        if (drHead != null)
                        {
                            UpperLimitTaxableAmount = drHead["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drHead["SalaryHeadAmount"]);
                        }
                        else if (drMoveCurrentMonth != null && IsManulAndNotCarryForward)
                        {
                            UpperLimitTaxableAmount = drMoveCurrentMonth["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drMoveCurrentMonth["SalaryHeadAmount"]);
                        }
                        else if (drMoveCurrentMonthWithoutSalaryMonth != null && IsManulAndNotCarryForward && dtExemptionStart > dtOpenCompponentMonth)
                        {
                            UpperLimitTaxableAmount = drMoveCurrentMonthWithoutSalaryMonth["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drMoveCurrentMonthWithoutSalaryMonth["SalaryHeadAmount"]);
                        }

                        if (drArrear != null)
                        {
                            // For example, 1600 paid plus a 500 arrear gives 2100, which the cap
                            // below brings back to 1600 when the limit is 1600.
                            UpperLimitTaxableAmount = UpperLimitTaxableAmount + (drArrear["ArrearAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drArrear["ArrearAmount"]));
                        }
                        decimal MinimumTaxableUpperLimt = (decimal)objAssignSalaryHeadsManagement.GetNonTaxableUpperLimit(objEmployee.SalaryStructureId, iSalaryHeadId);

                        // Each month's amount is capped at the head's non-taxable upper limit. A
                        // limit of 0 means no cap. For example, 3000 with a limit of 1600 counts
                        // as 1600.
                        if (UpperLimitTaxableAmount > MinimumTaxableUpperLimt & MinimumTaxableUpperLimt > 0)
                        {
                            UpperLimitTaxableAmount = MinimumTaxableUpperLimt;
                        }
                        TotalExemption80CCD += UpperLimitTaxableAmount;
                        dtExemptionStart = dtExemptionStart.AddMonths(1);
                    }


                    // The details are looked up by id through the manager created for this head
                    // name. Only IsAcceptDeclaration is read from them.
                    SalaryHead objSalaryHeadDetails = objSalaryHeadManagement.GetSalaryHeadDetails(iSalaryHeadId);

                    // Heads that accept declarations are further capped at the yearly FBP amount,
                    // which is the declared total when proofs are not checked and the proven total
                    // when they are. A missing FBP row caps the head at 0.
                    if (objSalaryHeadDetails.IsAcceptDeclaration == true)
                    {
                        decimal maxDeclaredOrExemptAmount = 0;
                        string strFBPCmd = "";
                        if (!IsCheckProff)
                        {
                            // For example, 24000 earned over the year against an FBP
                            // YearlyTotalAmount of 15000 exempts 15000. Heads whose
                            // IsAcceptDeclaration is false keep the full sum after the monthly
                            // caps.
                            strFBPCmd = " Select  YearlyTotalAmount from PRoll_EmployeeFBPMonthly   WHERE  EmployeeId =  " + objEmployee.EmployeeId + " and SalaryHeadId=" + iSalaryHeadId + " and FinancialYear=" + FinancialYear + " ";
                            maxDeclaredOrExemptAmount = SmartOfficePayroll_ExecuteScalarDecimal(strFBPCmd);
                        }
                        else
                        {
                            strFBPCmd = " Select  YearlyActualAmount from PRoll_EmployeeFBPMonthly   WHERE  EmployeeId =  " + objEmployee.EmployeeId + " and SalaryHeadId=" + iSalaryHeadId + " and FinancialYear=" + FinancialYear + " ";
                            maxDeclaredOrExemptAmount = SmartOfficePayroll_ExecuteScalarDecimal(strFBPCmd);
                        }

                        if (TotalExemption80CCD > maxDeclaredOrExemptAmount)
                        {
                            TotalExemption80CCD = maxDeclaredOrExemptAmount;
                        }

                    }
                    dr80CCD["SalaryHeadId"] = g80CCD;
                    dr80CCD["SalaryHeadName"] = g80CCD;
                    dr80CCD["TotalExemptionAmount"] = TotalExemption80CCD;

                    // Each head's capped figure is added to B here. HRA is added separately
                    // further down.
                    TotalSection10Exemption_B_Dec = TotalSection10Exemption_B_Dec + TotalExemption80CCD;
                    dt80CCD.Rows.Add(dr80CCD);
                }
            }


            decimal TotalHRAExceptionAmount = 0;
            // The HRA calculator is given IsZeroHRA, which is always false inside this block.
            if (!IsZeroHRA)
            {
                // Salary rate and actual tables are reloaded here because the loops above may have
                // appended to dtSalaryWithoutCurrentMonth.
                dtSalarayRate = new DataTable();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtSalarayRate, "");

                dtSalaryWithoutCurrentMonth = new DataTable();
                SmartOfficePayroll_FillDataTable(strActualSalaryCmd, "", dtSalaryWithoutCurrentMonth, "");

                dtActualSalary = new DataTable();
                if (dtSalarayRate.Rows.Count > 0)
                {
                    DateTime dt11 = Convert.ToDateTime(dtSalarayRate.Rows[0]["SalaryMonthYear"]);
                    string str = dt11.ToString("yyyy-MM-dd");
                    DataRow[] dr = dtSalarayRate.Select("SalaryMonthYear='" + str + "'");
                    if (dr.Length > 0)
                    {
                        dtActualSalary = dr.CopyToDataTable();
                    }
                }
                // Any month in the range with no actual salary rows is filled with the latest rate
                // rows, so the HRA calculation sees a full year.
                for (DateTime dt11 = BeginMonth, EndMonth11 = EndMonth; dt11 <= EndMonth11; dt11 = dt11.AddMonths(1))
                {
                    if (dtSalaryWithoutCurrentMonth.Select("SalaryMonthYear='" + dt11.ToString("yyyy-MM-dd") + "'").Length == 0)
                    {
                        foreach (DataRow dr in dtActualSalary.Rows)
                        {
                            dtSalaryWithoutCurrentMonth.ImportRow(dr);
                        }
                    }
                }
                // Item2 is the HRA exemption and goes into section 10. Items 1, 3, 4 and 5 are
                // only listed as breakdown rows.
                var EmployeeHRAForProjection = objReportManagement.EmployeeHRAForProjection(IsZeroHRA, EmployeeId, BeginMonth, EndMonth, FinancialYear, dtSalaryWithoutCurrentMonth);
                TotalHRAExceptionAmount = EmployeeHRAForProjection.Item2;
                // The HRA row's amount is Item2. The four indented rows are for display only and
                // are not added to B, although they sit in the same table as the allowance rows.
                dt80CCD.Rows.Add("HRA", "HRA", TotalHRAExceptionAmount);
                dt80CCD.Rows.Add("   A. Total Rent Paid", "   A. Total Rent Paid", EmployeeHRAForProjection.Item1);
                dt80CCD.Rows.Add("   B. Actual HRA Received", "   B. Actual HRA Received", EmployeeHRAForProjection.Item3);
                dt80CCD.Rows.Add("   C. RentPaid-10%(Basic+DA)    ", "   C. RentPaid-10%(Basic+DA)", EmployeeHRAForProjection.Item4);
                dt80CCD.Rows.Add("   D. 40% (Basic+DA )", "   D. 40% (Basic+DA )", EmployeeHRAForProjection.Item5);
            }

            // For example, 2400 of current PT plus 1200 from a previous employer gives C of 3600
            // under the old regime, and 0 when IsZeroPT is set.
            TotalPTDeduction_C_Dec = TotalPTDeduction_C_Dec + PreviousEmployerPTDeduction;
            // When IsZeroPT is set, professional tax, including the previous employer's PT, is
            // dropped after being summed.
            if (IsZeroPT == true)
            {
                TotalPTDeduction_C_Dec = 0;
            }
            TotalSection10Exemption_B_Dec = TotalSection10Exemption_B_Dec + TotalHRAExceptionAmount;
            // For example, A of 900000, B of 100000 and C of 2400 give D of 797600.
            TaxableIncomeAfterALessBLessC_D_Dec = TotalGrossEarning_Dec - TotalSection10Exemption_B_Dec - TotalPTDeduction_C_Dec;

            string strLetOutHP = "";
            // House property interest counts only under the old regime. The queries return the
            // deduction as a negative amount for self-occupied property and a positive one for
            // let-out property, and both reduce or add to E.
            if (!IsNewTaxRegime)
            {
                DataTable dtLetoutHP = new DataTable();
                strLetOutHP = "SELECT     'Interest on Housing Loan Self Occupied Property' as ExemptionName, 'B. Deduction Under Section 24' as ExemptionCategory, -InterestPaidDuringYear as DeclaredAmount,TotalEligibleDeduction as ActualAmountSelf,-TotalEligibleDeduction as DeductibleAmount FROM         PRoll_EmployeeSelfOccupiedHouseProperty  where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + "    and TotalEligibleDeduction<>0  ";
                // A self-occupied row contributes −TotalEligibleDeduction. With 200000 eligible
                // and, later, 50000 of other income, E becomes −150000.
                SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtLetoutHP, "");

                DataTable dtletoutHP = new DataTable();
                strLetOutHP = "SELECT     'Interest on Housing Loan Let Out Property' as ExemptionName, 'B. Deduction Under Section 24' as ExemptionCategory, -ITDeductionAmount as DeclaredAmount,-ITDeductionAmount as ActualAmountLet,ITDeductionAmount as DeductibleAmount FROM         PRoll_EmployeeLetOutHouseProperty  where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + "    and ITDeductionAmount<>0";
                SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtletoutHP, "");

                // Merge adds the let-out table's extra column, ActualAmountLet, to the
                // self-occupied table. The loop reads only DeductibleAmount, which both tables
                // have.
                dtLetoutHP.Merge(dtletoutHP);

                foreach (DataRow dr in dtLetoutHP.Rows)
                {
                    OtherIncomeLessSelfOccupiedLessLetOut_E_Dec = OtherIncomeLessSelfOccupiedLessLetOut_E_Dec + (dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]));
                }
            }

            DataTable dtOtherIncome = new DataTable();
            strLetOutHP = "select * from PRoll_EmployeeOtherIncome where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
            SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtOtherIncome, "");
            if (dtOtherIncome.Rows.Count > 0)
            {
                // Only the first other-income row is used. Both columns are read without a null
                // check and fail if null.
                OtherIncomeLessSelfOccupiedLessLetOut_E_Dec = OtherIncomeLessSelfOccupiedLessLetOut_E_Dec + Convert.ToDecimal(dtOtherIncome.Rows[0]["OtherIncome1"]) + Convert.ToDecimal(dtOtherIncome.Rows[0]["OtherIncome2"]);
            }

            // For example, D of 797600 and E of −150000 give F of 647600.
            TaxableIncomeAfterDPlusE_F_Dec = TaxableIncomeAfterALessBLessC_D_Dec + OtherIncomeLessSelfOccupiedLessLetOut_E_Dec;


            // Lists each counted declaration with the amount read before any cap, plus a
            // Total80DExemption row when the medical category is present, or the NPS row under the
            // new regime.
            DataTable dtapproal = new DataTable();
            dtapproal.Columns.Add("ExemptionName");
            dtapproal.Columns.Add("SeprateDeclaredAmount");

            if (!IsNewTaxRegime)
            {
                DataTable dtEmployeeTDSExemption = new DataTable();
                // Only declarations with a positive declared amount are read, and HRA
                // (TDSExemptionId 1) is excluded because HRA is handled in section 10.
                strLetOutHP = "select PRoll_EmployeeTDSExemption.*,ExemptionCategory,ExemptionSubCategory,ExemptionSubCategoryMaxLimit,ExemptionName,ExcelExemptionCategory,SeprateExemptionLimit,MaxExemptionLimit FROM         PRoll_EmployeeTDSExemption INNER JOIN  PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + " and PRoll_EmployeeTDSExemption.TDSExemptionId>1  and DeclaredAmount>0 ";
                SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtEmployeeTDSExemption, "");
                // The PF row is found by the exact name PF Deduction. The query keeps only rows
                // with DeclaredAmount above 0, so without a positive PF declaration the deducted
                // PF is not counted in G at all.
                DataRow drPFDeduction = dtEmployeeTDSExemption.Select("ExemptionName='PF Deduction'").FirstOrDefault();

                // The PF deduction line is overwritten with PF actually deducted plus the previous
                // employer's PF, whatever the employee declared.
                TotalPFDeductionFor80C_AD += PreviousEmployerPFDeduction;
                if (drPFDeduction != null)
                {
                    drPFDeduction["ActualAmount"] = TotalPFDeductionFor80C_AD;
                    drPFDeduction["DeclaredAmount"] = TotalPFDeductionFor80C_AD;

                }

                // There is one pass per distinct category. All passes read the same in-memory
                // rows, so the PF overwrite above is seen here.
                foreach (DataRow drTDSCategory in dtEmployeeTDSExemption.DefaultView.ToTable(true, "ExemptionCategory").Rows)
                {
                    decimal MaxExemptionofIncome = 0;
                    string ExemptionCategory = drTDSCategory["ExemptionCategory"].ToString();
                    decimal MaxExemptionLimit = 0;
                    // The category cap comes from the first row of the category. Rows in one
                    // category are assumed to share MaxExemptionLimit.
                    DataRow[] drSelectedTDSExemptionHeads = dtEmployeeTDSExemption.Select("ExemptionCategory='" + ExemptionCategory + "'");
                    if (drSelectedTDSExemptionHeads.Length > 0)
                    {
                        MaxExemptionLimit = drSelectedTDSExemptionHeads[0]["MaxExemptionLimit"] == DBNull.Value ? 0 : Convert.ToDecimal(drSelectedTDSExemptionHeads[0]["MaxExemptionLimit"]);
                    }
                    // The literal must equal the stored category text exactly for the 80D path to
                    // be used. Any other text falls into the capped-sum path.
                    if (ExemptionCategory != "E. Medical Inurance Premium")
                    {
                        foreach (DataRow drTDSExemption in drSelectedTDSExemptionHeads)
                        {
                            decimal ActualSavingAmount = 0;
                            if (IsCheckProff)
                            {
                                // With IsCheckProff true only the proven ActualAmount counts,
                                // otherwise DeclaredAmount. For the PF row both values hold the PF
                                // actually deducted.
                                ActualSavingAmount = drTDSExemption["ActualAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["ActualAmount"]);
                            }
                            else
                            {
                                ActualSavingAmount = drTDSExemption["DeclaredAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["DeclaredAmount"]);
                            }
                            string ExemptionName = Convert.ToString(drTDSExemption["ExemptionName"]);
                            decimal TotalAmt = ActualSavingAmount;
                            // An exemption whose name contains "50%" counts at half. For example,
                            // 40000 becomes 20000 before the per-item cap.
                            if (ExemptionName.Contains("50%"))
                            {
                                TotalAmt = ActualSavingAmount * Convert.ToDecimal(0.5);
                            }
                            // A null SeprateExemptionLimit reads as 0, which caps the item at 0. A
                            // null MaxExemptionLimit on the category's first row caps the whole
                            // category at 0 in the same way.
                            decimal SeprateExemptionLimit = drTDSExemption["SeprateExemptionLimit"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["SeprateExemptionLimit"]);
                            if (TotalAmt > SeprateExemptionLimit)
                            {
                                TotalAmt = SeprateExemptionLimit;
                            }
                            // The listed amount is the one before the 50% rule and the caps, not
                            // the amount counted in G.
                            dtapproal.Rows.Add(ExemptionName, ActualSavingAmount);
                            MaxExemptionofIncome = MaxExemptionofIncome + TotalAmt;
                        }
                        // Per-item caps apply first, then the category cap. For example, items of
                        // 90000 and 80000 under a 150000 category cap give 150000.
                        if (MaxExemptionofIncome > MaxExemptionLimit)
                        {
                            MaxExemptionofIncome = MaxExemptionLimit;
                        }
                        // G grows by each category's capped total. For example, a 150000 cap and a
                        // 40000 category together add 190000.
                        TotalITDeclaredDeduction_G_Dec += MaxExemptionofIncome;
                    }
                    else
                    {
                        // The 80D path writes the per-item caps and the preventive-care reduction
                        // into ActualAmount, and the buckets below are summed from that column.
                        string useDeclaredOrActual = "DeclaredAmount";
                        if (IsCheckProff)
                        {
                            useDeclaredOrActual = "ActualAmount";
                        }
                        // For example, 30000 declared against a separate limit of 25000 sets
                        // ActualAmount to 25000, even when declared amounts are in use.
                        foreach (DataRow drTDSExemption in dtEmployeeTDSExemption.Select("TDSExemptionId<>1 and ExemptionCategory='" + ExemptionCategory + "'"))
                        {
                            decimal totalAmount = drTDSExemption[useDeclaredOrActual] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption[useDeclaredOrActual]);
                            decimal SeprateExemptionLimit = drTDSExemption["SeprateExemptionLimit"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["SeprateExemptionLimit"]);
                            if (totalAmount > SeprateExemptionLimit)
                            {
                                drTDSExemption["ActualAmount"] = SeprateExemptionLimit;
                            }
                        }
                        decimal dclPreventiveHealthCareLimit = 5000;
                        decimal TotalPreventiveHealthCare = 0;
                        // The two preventive health care items share a combined limit of 5000. The
                        // excess is removed from the first item large enough to absorb it by
                        // overwriting ActualAmount. If no single item covers it, nothing is
                        // reduced.
                        DataRow[] drPreventiveHealthCare = dtEmployeeTDSExemption.Select("TDSExemptionId<>1 and  ExcelExemptionCategory in ('80D_PreventiveHealthCareIndividualAbove60Years','80D_PreventiveHealthCareDependantParents')");
                        foreach (DataRow drTDSExemption in drPreventiveHealthCare)
                        {
                            TotalPreventiveHealthCare += drTDSExemption[useDeclaredOrActual] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption[useDeclaredOrActual]);
                        }
                        if (TotalPreventiveHealthCare > dclPreventiveHealthCareLimit)
                        {
                            // For example, 3000 and 4000 make 7000, so the excess is 2000. The
                            // first item, 3000, is large enough, so it becomes 1000.
                            decimal ExcessPreventiveHealthCare = TotalPreventiveHealthCare - dclPreventiveHealthCareLimit;
                            foreach (DataRow drTDSExemption in drPreventiveHealthCare)
                            {
                                decimal PreventiveHealthCareAmount = drTDSExemption[useDeclaredOrActual] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption[useDeclaredOrActual]);
                                if (PreventiveHealthCareAmount >= ExcessPreventiveHealthCare)
                                {
                                    drTDSExemption["ActualAmount"] = PreventiveHealthCareAmount - ExcessPreventiveHealthCare;
                                    break;
                                }
                            }
                        }
                        // 80D buckets are summed from ActualAmount, which the steps above have
                        // already capped, even when declared amounts are in use.
                        decimal dclSeniorCitizenPather = 25000;
                        decimal dclVeryseniorCitizenPather = 50000;
                        decimal dclSeniorCitizen = 25000;
                        decimal dclVeryseniorCitizen = 50000;
                        // Some categories appear in two buckets, so one item can be counted in
                        // both sums. The exclusivity step further down then zeroes one side of
                        // each pair.
                        DataRow[] dr80DGeneral = dtEmployeeTDSExemption.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremium','80D_PreventiveHealthCareIndividualAbove60Years')");
                        DataRow[] dr80DSenior = dtEmployeeTDSExemption.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforIndividualAbove60','80D_PreventiveHealthCareIndividualAbove60Years','80D_MedicalBillsSeniorCitizenIndividual')");
                        DataRow[] dr80DSeniorCitizenPather = dtEmployeeTDSExemption.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforDependents','80D_PreventiveHealthCareDependantParents')");
                        DataRow[] dr80DVerySeniorCitizenPather = dtEmployeeTDSExemption.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforDependentsAbove60','80D_PreventiveHealthCareDependantParents','80D_MedicalBillsVerySeniorCitizen')");
                        decimal dcl80DGeneral = 0;
                        decimal dcl80D80DSenior = 0;
                        decimal dcl80DSeniorCitizenPather = 0;
                        decimal dcl80DVerySeniorCitizenPather = 0;
                        foreach (DataRow drTDSExemption in dr80DGeneral)
                        {
                            dcl80DGeneral += drTDSExemption["ActualAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["ActualAmount"]);
                        }
                        foreach (DataRow drTDSExemption in dr80DSenior)
                        {
                            dcl80D80DSenior += drTDSExemption["ActualAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["ActualAmount"]);
                        }
                        foreach (DataRow drTDSExemption in dr80DSeniorCitizenPather)
                        {
                            dcl80DSeniorCitizenPather += drTDSExemption["ActualAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["ActualAmount"]);
                        }
                        foreach (DataRow drTDSExemption in dr80DVerySeniorCitizenPather)
                        {
                            dcl80DVerySeniorCitizenPather += drTDSExemption["ActualAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption["ActualAmount"]);
                        }
                        // Because these are else-if chains, only one cap in each pair applies. The
                        // self bucket is capped at 25000 under age 60 or at 50000 from 60. The
                        // parent buckets are capped at 25000 and 50000.
                        if (dcl80DGeneral > dclSeniorCitizenPather & PFAge < 60)
                        {
                            dcl80DGeneral = dclSeniorCitizenPather;
                        }
                        else if (dcl80D80DSenior > dclVeryseniorCitizenPather & PFAge >= 60)
                        {
                            dcl80D80DSenior = dclVeryseniorCitizenPather;
                        }



                        // For example, a parent bucket of 40000 is cut to 25000, and because of
                        // the else the very senior parent bucket is not capped. The exclusivity
                        // step then zeroes it, since the first bucket is positive.
                        if (dcl80DSeniorCitizenPather > dclSeniorCitizen)
                        {
                            dcl80DSeniorCitizenPather = dclSeniorCitizen;
                        }
                        else if (dcl80DVerySeniorCitizenPather > dclVeryseniorCitizen)
                        {
                            dcl80DVerySeniorCitizenPather = dclVeryseniorCitizen;
                        }
                        // Self and senior-self buckets are exclusive, as are the two parent
                        // buckets. A positive general bucket zeroes the senior one.
                        if (dcl80DGeneral > decimal.Zero)
                        {
                            dcl80D80DSenior = 0;
                        }
                        if (dcl80DSeniorCitizenPather > decimal.Zero)
                        {
                            dcl80DVerySeniorCitizenPather = 0;
                        }
                        // This writes to a DeductibleAmount column, which the query does not
                        // select by that name. The write relies on the column existing in
                        // PRoll_EmployeeTDSExemption.
                        foreach (DataRow drTDSExemption in dr80DGeneral)
                        {
                            drTDSExemption["DeductibleAmount"] = 0;
                        }
                        foreach (DataRow drTDSExemption in dr80DSenior)
                        {
                            drTDSExemption["DeductibleAmount"] = 0;
                        }
                        foreach (DataRow drTDSExemption in dr80DSeniorCitizenPather)
                        {
                            drTDSExemption["DeductibleAmount"] = 0;
                        }
                        foreach (DataRow drTDSExemption in dr80DVerySeniorCitizenPather)
                        {
                            drTDSExemption["DeductibleAmount"] = 0;
                        }
                        // Each 80D item is listed with the declared or actual amount read at this
                        // point, after the caps above were written into ActualAmount.
                        foreach (DataRow drTDSExemption in dtEmployeeTDSExemption.Select("TDSExemptionId<>1 and ExemptionCategory='" + ExemptionCategory + "'"))
                        {
                            decimal ActualSavingAmount = 0;
                            ActualSavingAmount = drTDSExemption[useDeclaredOrActual] == DBNull.Value ? 0 : Convert.ToDecimal(drTDSExemption[useDeclaredOrActual]);
                            string ExemptionName = Convert.ToString(drTDSExemption["ExemptionName"]);
                            dtapproal.Rows.Add(ExemptionName, ActualSavingAmount);
                        }
                        // For example, self 25000, senior self 0, parents 25000 and very senior
                        // parents 0 give 50000.
                        decimal Total80DGeneralSenior = dcl80DGeneral + dcl80D80DSenior + dcl80DSeniorCitizenPather + dcl80DVerySeniorCitizenPather;
                        dtapproal.Rows.Add("Total80DExemption", Total80DGeneralSenior);
                        // MaxExemptionofIncome is still 0 in this branch, so G grows by the 80D
                        // total alone.
                        MaxExemptionofIncome = MaxExemptionofIncome + Total80DGeneralSenior;
                        TotalITDeclaredDeduction_G_Dec += MaxExemptionofIncome;
                    }
                }
            }
            else
            {
                // Under the new regime, only employer NPS contribution under 80CCD(2) is deducted,
                // and at the declared amount.
                DataTable dtNPS = new DataTable();
                // This name must equal the stored ExemptionName exactly, or no NPS deduction is
                // found.
                string exemptioN = "80CCD(2)-Contributions made by the employer towards NPS";
                strLetOutHP = "select PRoll_EmployeeTDSExemption.*,ExemptionCategory,ExemptionSubCategory,ExemptionSubCategoryMaxLimit,ExemptionName,ExcelExemptionCategory,SeprateExemptionLimit,MaxExemptionLimit FROM         PRoll_EmployeeTDSExemption INNER JOIN  PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + " and PRoll_EmployeeTDSExemption.TDSExemptionId>1  and DeclaredAmount>0  and PRoll_TDSExemption.ExemptionName='" + exemptioN + "'";
                SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtNPS, "");
                decimal NPS = 0;
                if (dtNPS.Rows.Count > 0)
                {
                    // The first matching row's DeclaredAmount is used whatever IsCheckProff says,
                    // and no cap is applied.
                    NPS = dtNPS.Rows[0]["DeclaredAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dtNPS.Rows[0]["DeclaredAmount"]);
                    dtapproal.Rows.Add(exemptioN, NPS);
                    TotalITDeclaredDeduction_G_Dec += NPS;
                }
            }

            // Standard deduction comes from a separate table for each regime. A missing row for
            // the year gives 0.
            string strSectionStanderedDeduction = "Select DeductionAmount from PRoll_TDSStanderedDeduction where EffectiveFinancialYear=" + FinancialYear.ToString();
            if (IsNewTaxRegime)
            {
                strSectionStanderedDeduction = "Select DeductionAmount from PRoll_TDSStanderedDeduction_NewRegime where EffectiveFinancialYear=" + FinancialYear.ToString();
            }
            StanderedDeductionAmount = SmartOfficePayroll_ExecuteScalarDecimal(strSectionStanderedDeduction);

            // For example, F of 647600, G of 150000 and a standard deduction of 50000 give H of
            // 447600.
            TotalTaxableIncomeFLessG_H_Dec = TaxableIncomeAfterDPlusE_F_Dec - TotalITDeclaredDeduction_G_Dec - StanderedDeductionAmount;

            // Convert.ToInt64 rounds half to even before scaling, so this rounds to the nearest
            // 10. For example, 512345 becomes 512340, and 512345.5 / 10 = 51234.55 gives 512350.
            TotalTaxableIncomeRound10_H_Dec = (Convert.ToInt64(TotalTaxableIncomeFLessG_H_Dec / 10)) * 10;

            DataTable dtSlab = new DataTable();
            // The old regime uses the slab year stored in proll_taxrebate for this year. The new
            // regime uses slabs effective in this exact year. Both are chosen by gender and the
            // age computed above.
            strLetOutHP = "select OlRegimeFinancialYear from proll_taxrebate where FinancialYear=" + FinancialYear.ToString();
            // This lets the old regime reuse an earlier year's slabs when the rebate row for this
            // year points to that year.
            int OldRegimelatestFy = SmartOfficePayroll_ExecuteScalarInt(strLetOutHP);

            if (!IsNewTaxRegime)
            {
                // PFAge is the age today, so the slab band can change during the year for an
                // employee who crosses a MinAge or MaxAge bound. Gender must match the stored text
                // exactly, or no slabs are found and the raw tax is 0.
                strLetOutHP = "select * from PRoll_ITSlab where " + OldRegimelatestFy + "=EffectiveFromFinancialYear and Gender='" + objEmployee.Gender + "' and " + PFAge + " between MinAge and MaxAge  order by Amount_Minium";

                SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtSlab, "");
            }
            else
            {
                strLetOutHP = "select * from PRoll_ITSlab where " + FinancialYear + "=EffectiveFromFinancialYear and Gender='" + objEmployee.Gender + "' and " + PFAge + " between MinAge and MaxAge  order by Amount_Minium";

                SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtSlab, "");
            }

            // Slabs are walked by ascending percentage. The 10%-to-20% bump never runs, because
            // blnIsMinimumSlab is never cleared.
            DataView dv = new DataView(dtSlab, "", "DeductionPercentage", DataViewRowState.CurrentRows);
            // With the seeded slabs, sorting by percentage gives the same order as sorting by
            // amount, so the walk goes from the lowest band upward.
            DataTable dtSortedSlab = dv.ToTable();

            bool blnIsMinimumSlab = true;
            foreach (DataRow dr in dtSortedSlab.Rows)
            {
                // PRoll_ITSlab must have a SlabRemarks column, because reading a missing column
                // throws. The seeding method leaves it null, which reads as an empty string.
                decimal Amount_Minium = Convert.ToDecimal(dr["Amount_Minium"]);
                decimal Amount_Maxium = Convert.ToDecimal(dr["Amount_Maxium"]);
                decimal DeductionPercentage = Convert.ToDecimal(dr["DeductionPercentage"]);
                string SlabRemarks = dr["SlabRemarks"] == DBNull.Value ? "" : Convert.ToString(dr["SlabRemarks"]);
                decimal SlabIncomeAmount = 0;
                decimal TaxForEachSlab = 0;
                // A slab whose minimum is at or above the income adds nothing and gets no
                // breakdown row.
                if (TotalTaxableIncomeRound10_H_Dec > Amount_Minium)
                {
                    if (TotalTaxableIncomeRound10_H_Dec > Amount_Maxium)
                    {
                        if (DeductionPercentage == 10 & !blnIsMinimumSlab)
                        {
                            DeductionPercentage = Convert.ToDecimal(20.00);
                        }
                        // A slab starting at 0 is counted as max minus min. Other slabs count the
                        // 1 lost at the boundary. For example, 250001..500000 gives 250000.
                        if (Amount_Minium == 0)
                        {
                            SlabIncomeAmount = Amount_Maxium - Amount_Minium;
                        }
                        else
                        {
                            SlabIncomeAmount = Amount_Maxium - Amount_Minium + 1;
                        }
                        TaxForEachSlab = (SlabIncomeAmount * DeductionPercentage) / 100;
                        TotalRawTax_I_Dec = TotalRawTax_I_Dec + TaxForEachSlab;
                    }
                    else if (TotalTaxableIncomeRound10_H_Dec > Amount_Minium && TotalTaxableIncomeRound10_H_Dec <= Amount_Maxium)
                    {
                        if (DeductionPercentage == 10 & !blnIsMinimumSlab)
                        {
                            DeductionPercentage = Convert.ToDecimal(20.00);
                        }
                        decimal diffIncome = 0;
                        if (Amount_Minium == 0)
                        {
                            diffIncome = TotalTaxableIncomeRound10_H_Dec - Amount_Minium;
                        }
                        else
                        {
                            // For example, H of 447600 falls in the 250001 to 500000 slab: 447600
                            // − 250001 + 1 = 197600 at 5% gives 9880.
                            diffIncome = TotalTaxableIncomeRound10_H_Dec - Amount_Minium + 1;
                        }
                        SlabIncomeAmount = diffIncome;
                        TaxForEachSlab = diffIncome * DeductionPercentage / 100;
                        TotalRawTax_I_Dec = TotalRawTax_I_Dec + TaxForEachSlab;
                    }
                    // The breakdown row holds the remarks, the percentage, the slab income and the
                    // slab tax. Both amounts are rounded with Convert.ToInt64, which sends halves
                    // to the even neighbour.
                    dtAdditionalEarning.Rows.Add(SlabRemarks, DeductionPercentage, Convert.ToInt64(SlabIncomeAmount), Convert.ToInt64(TaxForEachSlab));
                }

            }
            // The total is rounded to a whole number with halves going to even, so 9880.5 becomes
            // 9880.
            TotalRawTax_I_Dec = Convert.ToInt64(TotalRawTax_I_Dec);
            // The summary's TotalRawTax_I gets this pre-rebate value, and K gets the figure after
            // rebate.
            decimal TotalRawTaxBeforeRebate = TotalRawTax_I_Dec;
            DataTable dtrebate = new DataTable();
            strLetOutHP = "select  RebateAmount, RebateMinTaxableAmount, RebateMaxTaxableAmount,EducationCessPercentage  from PRoll_TaxRebate where FinancialYear=" + FinancialYear.ToString();
            // The new regime reads PRoll_TaxRebate_NewRegime, which
            // UpdateNewFinancialYearValues_2021 does not seed.
            if (IsNewTaxRegime)
            {
                strLetOutHP = "select  RebateAmount, RebateMinTaxableAmount, RebateMaxTaxableAmount,EducationCessPercentage  from PRoll_TaxRebate_NewRegime where FinancialYear=" + FinancialYear.ToString();
            }
            SmartOfficePayroll_FillDataTable(strLetOutHP, "", dtrebate, "");
            decimal RebateAmount = 0;
            decimal RebateMinTaxableAmount = 0;
            decimal RebateMaxTaxableAmount = 0;
            decimal EducationCess = 0;
            // With no rebate row for the year, the rebate bounds, the amount and the cess are all
            // 0, so no rebate and no cess apply.
            if (dtrebate.Rows.Count > 0)
            {
                RebateAmount = Convert.ToDecimal(dtrebate.Rows[0]["RebateAmount"]);
                RebateMinTaxableAmount = Convert.ToDecimal(dtrebate.Rows[0]["RebateMinTaxableAmount"]);
                RebateMaxTaxableAmount = Convert.ToDecimal(dtrebate.Rows[0]["RebateMaxTaxableAmount"]);
                EducationCess = Convert.ToDecimal(dtrebate.Rows[0]["EducationCessPercentage"]);
            }

            // Taxable income above the rebate ceiling. For example, 710000 - 700000 = 10000 is the
            // most tax the new regime's marginal relief allows.
            decimal TaxableIncomeMinus87athree = TotalTaxableIncomeRound10_H_Dec - RebateMaxTaxableAmount;

            // The rebate never exceeds the raw tax, so tax cannot go negative.
            if (TotalRawTax_I_Dec <= RebateAmount)
            {
                RebateAmount = TotalRawTax_I_Dec;
            }

            // For example, H of 447600 lies within 0 to 500000, so the raw tax of 9880 is rebated
            // in full and K is 0.
            if ((TotalTaxableIncomeRound10_H_Dec >= RebateMinTaxableAmount && TotalTaxableIncomeRound10_H_Dec <= RebateMaxTaxableAmount) & blnIsMinimumSlab)
            {
                TotalRawTax_I_Dec = TotalRawTax_I_Dec - RebateAmount;
            }
            else if (IsNewTaxRegime & TotalRawTax_I_Dec > TaxableIncomeMinus87athree)
            {
                RebateAmount = TotalRawTax_I_Dec - TaxableIncomeMinus87athree;
                TotalRawTax_I_Dec = TotalRawTax_I_Dec - RebateAmount;
            }
            else
            {
                RebateAmount = 0;
            }

            TotalRebate_J_Dec = RebateAmount;
            // K is taken from the raw tax after the rebate step, so it equals I − J.
            TotalRawTaxAfterILessJ_K_Dec = TotalRawTax_I_Dec;
            // Surcharge and cess are only computed when tax after rebate is positive. Otherwise
            // the total stays 0.
            if (TotalRawTax_I_Dec > 0)
            {
                // The band is the one whose MinAmount to MaxAmount range contains H, taking the
                // newest EffectiveFrom first. Each regime has its own table.
                string strSurcharge = "Select top 1 * from SurchargeRates where FinancialYear=" + FinancialYear.ToString() + " and " + TotalTaxableIncomeRound10_H_Dec.ToString() + " between  MinAmount and MaxAmount order by EffectiveFrom desc";
                if (IsNewTaxRegime)
                {
                    strSurcharge = "Select top 1 * from SurchargeRates_NewRegime where FinancialYear=" + FinancialYear.ToString() + " and " + TotalTaxableIncomeRound10_H_Dec.ToString() + " between  MinAmount and MaxAmount order by EffectiveFrom desc";
                }

                DataTable dtSurcharge = SmartOfficePayroll_FillDataTable(strSurcharge);
                if (dtSurcharge.Rows.Count > 0)
                {
                    decimal SurchargeRate = Convert.ToDecimal(dtSurcharge.Rows[0]["SurchargeRate"]);
                    // MinAmount is the start of the band and is used below to measure the income
                    // above it.
                    decimal MinIncome = Convert.ToDecimal(dtSurcharge.Rows[0]["MinAmount"]);
                    string SlabRemarks = dtSurcharge.Rows[0]["SlabRemarks"] == DBNull.Value ? "" : Convert.ToString(dtSurcharge.Rows[0]["SlabRemarks"]);
                    decimal MinAmountTaxPayable = dtSurcharge.Rows[0]["MinAmountTaxPayable"] == DBNull.Value ? 0 : Convert.ToDecimal(dtSurcharge.Rows[0]["MinAmountTaxPayable"]);
                    if (SurchargeRate > 0)
                    {
                        // For example, K of 1293000 at 10% gives surcharge of 129300. With H of
                        // 5010000, MinAmount of 5000000 and MinAmountTaxPayable of 1290000, the
                        // excess is 1422300 − 1290000 − 10000 = 122300, which leaves a surcharge
                        // of 7000.
                        TotalSurhargeAmount = TotalRawTaxAfterILessJ_K_Dec * SurchargeRate / 100;
                        decimal TotalPlusSurcharge = TotalRawTaxAfterILessJ_K_Dec + TotalSurhargeAmount;
                        // Marginal relief: tax plus surcharge may not exceed the tax at the
                        // threshold plus the income above it. The excess is taken back from the
                        // surcharge.
                        decimal MarginIncomeRelif = TotalTaxableIncomeRound10_H_Dec - MinIncome;
                        decimal ExcessAmount = TotalPlusSurcharge - MinAmountTaxPayable - MarginIncomeRelif;
                        if (ExcessAmount > 0)
                        {
                            TotalSurhargeAmount = TotalSurhargeAmount - ExcessAmount;
                        }
                        else
                        {
                            ExcessAmount = 0;
                        }
                        // A detail row is written only when the band has a positive rate.
                        // ExcessAmount records the relief given, and is 0 when none applies.
                        dtArrearsEarning.Rows.Add(SlabRemarks, SurchargeRate, ExcessAmount, TotalSurhargeAmount);

                    }
                }
                // Cess is a percentage of tax plus surcharge, rounded to a whole number.
                EducationCess_L_Dec = (Convert.ToInt64((TotalRawTaxAfterILessJ_K_Dec + TotalSurhargeAmount) * EducationCess / 100));

                TotalTaxAfterEducationCessKPlusL_M_Dec = TotalRawTaxAfterILessJ_K_Dec + EducationCess_L_Dec + TotalSurhargeAmount;
            }
            // Tax deducted by a previous employer counts as already paid. RemainingTaxMLessN can
            // go negative.
            TotalTaxDeductedAsOf_N_Dec += PreviousEmployerTaxDeducted;
            // For example, M of 50000 less 30000 deducted this year and 5000 from a previous
            // employer leaves 15000.
            RemainingTaxMLessN_Dec = TotalTaxAfterEducationCessKPlusL_M_Dec - TotalTaxDeductedAsOf_N_Dec;

            DataTable dtCurrentTaxComputationStatus = new DataTable();
            dtCurrentTaxComputationStatus.Columns.Add("EmployeeCode");
            dtCurrentTaxComputationStatus.Columns.Add("EmployeeName");
            dtCurrentTaxComputationStatus.Columns.Add("DOJ");
            dtCurrentTaxComputationStatus.Columns.Add("TotalGrossSalary_A");
            dtCurrentTaxComputationStatus.Columns.Add("TotalPFDeductionFor80C");
            dtCurrentTaxComputationStatus.Columns.Add("TotalSection10Exemption_B");
            dtCurrentTaxComputationStatus.Columns.Add("TotalPTDeduction_C");
            dtCurrentTaxComputationStatus.Columns.Add("TaxableIncomeAfterALessBLessC_D");
            dtCurrentTaxComputationStatus.Columns.Add("OtherIncomeLessSelfOccupiedLessLetOut_E");
            dtCurrentTaxComputationStatus.Columns.Add("TaxableIncomeAfterDPlusE_F");
            dtCurrentTaxComputationStatus.Columns.Add("TotalITDeclaredDeduction_G");
            dtCurrentTaxComputationStatus.Columns.Add("TotalTaxableIncomeFLessG_H");
            dtCurrentTaxComputationStatus.Columns.Add("TotalTaxableIncomeRound10_H");
            dtCurrentTaxComputationStatus.Columns.Add("TotalRawTax_I");
            dtCurrentTaxComputationStatus.Columns.Add("TotalRebate_J");
            dtCurrentTaxComputationStatus.Columns.Add("TotalRawTaxAfterILessJ_K");
            dtCurrentTaxComputationStatus.Columns.Add("TotalSurhargeAmount");
            dtCurrentTaxComputationStatus.Columns.Add("EducationCess_L");
            dtCurrentTaxComputationStatus.Columns.Add("TotalTaxAfterEducationCessKPlusL_M");
            dtCurrentTaxComputationStatus.Columns.Add("TotalTaxDeductedAsOf_N");
            dtCurrentTaxComputationStatus.Columns.Add("RemainingTaxMLessN");
            dtCurrentTaxComputationStatus.Columns.Add("StanderedDeductionAmount");
            dtCurrentTaxComputationStatus.Columns.Add("TaxRegime");
            // The label follows the employee's own setting, not the regime requested by
            // IsNewTaxRegime.
            string strTaxRegime = objEmployee.IsZeroITDeduction == true ? "New" : "Old";
            // Values are matched to columns by position and must follow the column order above.
            // The columns have no type, so every amount is stored as a string.
            dtCurrentTaxComputationStatus.Rows.Add(objEmployee.EmployeeCode,
                objEmployee.EmployeeName,
                objEmployee.DOJ,
                TotalGrossEarning_Dec,
                TotalPFDeductionFor80C_AD,
                TotalSection10Exemption_B_Dec,
                TotalPTDeduction_C_Dec,
                TaxableIncomeAfterALessBLessC_D_Dec,
                OtherIncomeLessSelfOccupiedLessLetOut_E_Dec,
                TaxableIncomeAfterDPlusE_F_Dec,
                TotalITDeclaredDeduction_G_Dec,
                TotalTaxableIncomeFLessG_H_Dec,
                TotalTaxableIncomeRound10_H_Dec,
                TotalRawTaxBeforeRebate,
                TotalRebate_J_Dec,
                TotalRawTaxAfterILessJ_K_Dec,
                TotalSurhargeAmount,
                EducationCess_L_Dec,
                TotalTaxAfterEducationCessKPlusL_M_Dec,
                TotalTaxDeductedAsOf_N_Dec,
                RemainingTaxMLessN_Dec,
                StanderedDeductionAmount,
                strTaxRegime);
            dsReturn.Tables.Add(dtMonthly);
            dsReturn.Tables.Add(dtDeduction);
            dsReturn.Tables.Add(dt80CCD);
            dsReturn.Tables.Add(dtapproal);
            dsReturn.Tables.Add(dtCurrentTaxComputationStatus);
            dsReturn.Tables.Add(dtAdditionalEarning);
            dsReturn.Tables.Add(dtArrearsEarning);
            return dsReturn;
        }
        /// <summary>
        /// Writes the yearly HRA declaration and rounds both amounts to whole numbers with halves
        /// going to even, so 1000.5 becomes 1000. It does not touch the monthly rent rows and does
        /// not stamp PRoll_EmployeeITDeclarationChanges.
        /// </summary>
        public void AddEmployeeYearlyRentPaid(string EmployeeId, string FinancialYear, double DeclaredAmount, double RentPaidAmount)
        {
            try
            {
                OpenConnection();
                EmployeeId = ToSqlInteger(EmployeeId);
                // Both values are checked before the delete, so bad input throws while the
                // existing HRA row is still in place.
                FinancialYear = ToSqlInteger(FinancialYear);
                // The yearly HRA declaration is always TDSExemptionId 1, and inserting it marks
                // the proof as submitted.
                string strCmd = "delete from PRoll_EmployeeTDSExemption where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + " and TDSExemptionId=1";
                SmartOfficePayroll_ExecuteNonQuery(strCmd);
                strCmd = "INSERT INTO PRoll_EmployeeTDSExemption (EmployeeId, FinancialYear, TDSExemptionId, DeclaredAmount, ActualAmount,IsProofSubmitted) Values (" + EmployeeId + ", '" + FinancialYear + "',1,  '" + Convert.ToInt32(DeclaredAmount).ToString() + "', '" + Convert.ToInt32(RentPaidAmount).ToString() + "', 1)";
                SmartOfficePayroll_ExecuteNonQuery(strCmd);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Returns every employee's declarations for one year as EmployeeTDSExemption objects. The
        /// filter on PRoll_EmployeeTDSExemption.FinancialYear drops heads that nobody declared, so
        /// the left join keeps only matched rows.
        /// </summary>
        public List<EmployeeTDSExemption> GetEmployeeTDSExemptionDetails(int FinancialYear)
        {
            DataSet objDataSet = new DataSet();
            List<EmployeeTDSExemption> objEmployeeTDSExemption = new List<EmployeeTDSExemption>();
            DataTable objDataTable = new DataTable();
            try
            {
                OpenConnection();
                string strCmd = "SELECT PRoll_TDSExemption.TDSExemptionId, ExemptionName, ExemptionCategory,ExemptionSubCategory,ExemptionSubCategoryMaxLimit, MaxExemptionLimit,SeprateExemptionLimit, EmployeeId, FinancialYear, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber " +
                        "FROM PRoll_TDSExemption LEFT OUTER JOIN PRoll_EmployeeTDSExemption " +
                        "ON PRoll_TDSExemption.TDSExemptionId =PRoll_EmployeeTDSExemption.TDSExemptionId WHERE PRoll_EmployeeTDSExemption.FinancialYear = " + FinancialYear.ToString() + " and (EffectiveFinancialYear=" + FinancialYear.ToString() + " or EffectiveFinancialYear=0) ";
                SmartOfficePayroll_FillDataset(strCmd, "", objDataSet, "");
                objEmployeeTDSExemption = CommonFunction.ConvertDataTable<EmployeeTDSExemption>(objDataSet.Tables[0]);
            }
            finally
            {
                // Both objects are disposed only after the list has been built from the filled
                // table.
                objDataSet.Dispose();
                objDataTable.Dispose();
                CloseConnection();
            }
            return objEmployeeTDSExemption;
        }
        /// <summary>
        /// Returns one object for every head that applies to the year or to all years (0), filled
        /// in with this employee's declaration where one exists. Heads without one keep EmployeeId
        /// and FinancialYear from the arguments and their default amounts.
        /// </summary>
        public List<EmployeeTDSExemption> GetEmployeeTDSExemptionDetails(int EmployeeId, int FinancialYear)
        {
            DataTable dtProof = new DataTable();
            DataTable dtExemption = new DataTable();
            List<EmployeeTDSExemption> objEmployeeTDSExemption = new List<EmployeeTDSExemption>();
            DataTable objDataTable = new DataTable();
            try
            {
                OpenConnection();
                // Heads and declarations are each loaded once and matched in memory, instead of
                // querying once per head.
                string strCmd = "SELECT * FROM PRoll_TDSExemption where  EffectiveFinancialYear=" + FinancialYear.ToString() + " or EffectiveFinancialYear=0";
                SmartOfficePayroll_FillDataTable(strCmd, "", dtExemption, "");

                strCmd = "SELECT * FROM PRoll_EmployeeTDSExemption where   EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strCmd, "", dtProof, "");

                foreach (DataRow dr in dtExemption.Rows)
                {
                    // Rows are matched by TDSExemptionId. FirstOrDefault takes one row if the
                    // employee has several for the same head.
                    DataRow drProof = dtProof.Select("TDSExemptionId=" + dr["TDSExemptionId"]?.ToString()).FirstOrDefault();
                    // MaxExemptionLimit and SeprateExemptionLimit are converted without a DBNull
                    // check, so those columns must be set. A null Description becomes an empty
                    // string, and TDSExemptionId must fit Int16.
                    EmployeeTDSExemption row = new EmployeeTDSExemption { TDSExemptionId = Convert.ToInt16(dr["TDSExemptionId"]), EmployeeId = EmployeeId, ExemptionName = Convert.ToString(dr["ExemptionName"]), ExemptionCategory = Convert.ToString(dr["ExemptionCategory"]), MaxExemptionLimit = Convert.ToDecimal(dr["MaxExemptionLimit"]), SeprateExemptionLimit = Convert.ToDecimal(dr["SeprateExemptionLimit"]), ExemptionSubCategory = dr["ExemptionSubCategory"] == DBNull.Value ? "" : Convert.ToString(dr["ExemptionSubCategory"]), ExemptionSubCategoryMaxLimit = dr["ExemptionSubCategoryMaxLimit"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["ExemptionSubCategoryMaxLimit"]), FinancialYear = FinancialYear, Description = Convert.ToString(dr["Description"]) };
                    if (drProof != null)
                    {
                        row.EmployeeId = Convert.ToInt32(drProof["EmployeeId"]);
                        row.FinancialYear = Convert.ToInt16(drProof["FinancialYear"]);
                        // DeclaredAmount and ActualAmount must be non-null in a declaration row. A
                        // null IsProofSubmitted reads as false.
                        row.DeclaredAmount = Convert.ToDecimal(drProof["DeclaredAmount"]);
                        row.ActualAmount = Convert.ToDecimal(drProof["ActualAmount"]);
                        row.IsProofSubmitted = drProof["IsProofSubmitted"] != DBNull.Value && Convert.ToBoolean(drProof["IsProofSubmitted"]);
                        row.LanlordName = Convert.ToString(drProof["LanlordName"]);
                        row.LanlordAddress = Convert.ToString(drProof["LanlordAddress"]);
                        row.LanlordPANNumber = Convert.ToString(drProof["LanlordPANNumber"]);
                    }
                    objEmployeeTDSExemption.Add(row);
                }
            }
            finally
            {
                dtProof.Dispose();
                objDataTable.Dispose();
                CloseConnection();
            }
            return objEmployeeTDSExemption;
        }
        /// <summary>
        /// Uses the same join as the list version, across all employees for one year, but returns a
        /// DataTable. The year is compared as quoted text.
        /// </summary>
        public DataTable GetEmployeeTDSExemptionDetailsDataTable(int FinancialYear)
        {
            DataSet objDataSet = new DataSet();
            DataTable objDataTable = new DataTable();
            try
            {
                OpenConnection();
                string strCmd = "SELECT PRoll_TDSExemption.TDSExemptionId, ExemptionName, ExemptionCategory, MaxExemptionLimit,SeprateExemptionLimit, EmployeeId, FinancialYear, DeclaredAmount, ActualAmount, IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber " +
                        "FROM PRoll_TDSExemption LEFT OUTER JOIN PRoll_EmployeeTDSExemption ON PRoll_TDSExemption.TDSExemptionId = PRoll_EmployeeTDSExemption.TDSExemptionId where PRoll_EmployeeTDSExemption.FinancialYear = '" + FinancialYear.ToString() + "' and (EffectiveFinancialYear='" + FinancialYear.ToString() + "' or EffectiveFinancialYear=0)";
                SmartOfficePayroll_FillDataset(strCmd, "", objDataSet, "");
            }
            finally
            {
                objDataSet.Dispose();
                objDataTable.Dispose();
                CloseConnection();
            }
            // The DataSet is disposed before its table is returned. Disposing does not clear the
            // table.
            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Deletes by the row's own id only. It does not stamp the change table or remove monthly
        /// rent rows.
        /// </summary>
        public void DeleteEmployeeTDSExemption(int EmployeeTDSExemptionId)
        {
            try
            {
                OpenConnection();

                string strCmd = "DELETE  FROM   PRoll_EmployeeTDSExemption  WHERE  EmployeeTDSExemptionId = " + EmployeeTDSExemptionId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strCmd);

            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Having no lock row means not locked. Otherwise the stored IsRelesedLock flag is
        /// returned.
        /// </summary>
        public bool IsITDeclarationLocked(int EmployeeId, int FinancialYear)
        {
            try
            {
                OpenConnection();
                // When no lock row exists, the method answers false without running the second
                // query.
                string strCmd = "Select count(*)  from Proll_ITDeclarationIsRelesedLock where EmployeeId =" + EmployeeId.ToString() + " and FinancialYear =" + FinancialYear.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(strCmd) == 0)
                {
                    return false;
                }
                strCmd = "Select IsRelesedLock  from Proll_ITDeclarationIsRelesedLock where EmployeeId =" + EmployeeId.ToString() + " and FinancialYear =" + FinancialYear.ToString();
                // The stored flag is read as an integer, so any non-zero value gives true and 0
                // gives false.
                return Convert.ToBoolean(SmartOfficePayroll_ExecuteScalarInt(strCmd));

            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Only clears the override flag. The amounts written by UpdateTDSDeductedAmount are left
        /// as they are.
        /// </summary>
        public void DeleteOverrideTDSDeductedAmount(string EmployeeId, string SalaryMonthYear, string TotalTaxDeducted)
        {
            // The month is parsed with the current culture and rewritten as yyyy-MM-dd before the
            // id is checked. Either bad value throws before the update runs.
            SalaryMonthYear = Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd");
            EmployeeId = ToSqlInteger(EmployeeId);
            string strCmd = "Update PRoll_ActualEmployeePF_ESI_PT_Deductions set IsOverrideTDS=0 where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "#";
            SmartOfficePayroll_ExecuteNonQuery(strCmd);
        }
        /// <summary>
        /// Overrides one month's tax deducted and splits it into raw tax, cess and surcharge, then
        /// adjusts net pay and the year-to-date tax paid by the difference. It throws if there is
        /// no rebate row for that year.
        /// </summary>
        public void UpdateTDSDeductedAmount(string EmployeeId, string SalaryMonthYear, string TotalTaxDeducted)
        {

            // The id and the amount are normalised first, so bad input throws before any write.
            // All writes come at the end, as three separate updates.
            EmployeeId = ToSqlInteger(EmployeeId);
            TotalTaxDeducted = Convert.ToDecimal(TotalTaxDeducted).ToString();
            string g = "Select IsZeroITDeduction from Employees where EmployeeId=" + EmployeeId;
            // IsZeroITDeduction being true selects the new-regime surcharge table below.
            bool IsAMP = SmartOfficePayroll_ExecuteScalarBool(g);


            SalaryMonthYear = Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd");

            // The financial year that contains the payroll month selects the rebate row whose cess
            // percentage is used.
            int iFinancialYear = CommonFunction.GetFinancialYearByPayrollMonth(Convert.ToDateTime(SalaryMonthYear));

            string strCmd = "select SurchargePercentage,EducationCessPercentage from proll_TaxRebate where FinancialYear=" + iFinancialYear.ToString();
            // Only EducationCessPercentage is read, as a whole number through Convert.ToInt16, so
            // a fractional percentage cannot be represented.
            int EducationCessPercentage = Convert.ToInt16(SmartOfficePayroll_FillDataTable(strCmd).Rows[0]["EducationCessPercentage"]);

            // Reads the month's net pay and total deduction before the change. Without a row both
            // stay 0, and the later net-earnings update then matches nothing.
            strCmd = "SELECT top 1 NetEarning,TotalDeduction from PRoll_EmployeeNetEarnings where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
            DataTable dtPayableData = new DataTable();
            SmartOfficePayroll_FillDataTable(strCmd, "", dtPayableData, "");
            decimal OriginalNetEarning = 0;
            decimal OriginalTotalDeduction = 0;
            if (dtPayableData.Rows.Count > 0)
            {
                OriginalNetEarning = dtPayableData.Rows[0]["NetEarning"] == DBNull.Value ? 0 : Convert.ToDecimal(dtPayableData.Rows[0]["NetEarning"]);
                OriginalTotalDeduction = dtPayableData.Rows[0]["TotalDeduction"] == DBNull.Value ? 0 : Convert.ToDecimal(dtPayableData.Rows[0]["TotalDeduction"]);

            }



            decimal UpdatedNetEarning = 0;
            decimal UpdatedTotalDeduction = 0;
            decimal CurrentEducessCess = 0;
            decimal CurrentRawTax = 0;
            decimal TaxDeducted = 0;
            decimal CurrentSurChage = 0;
            decimal CurrentMonthNetIncomeBeforeTax = 0;
            decimal TaxPaidTillDateRawTax = 0;
            decimal TaxPaidTillDateEduCess = 0;
            decimal TaxPaidTillDateSURChage = 0;

            DataTable dtCurrentDeductedTax = new DataTable();
            strCmd = "select TotalTaxDeducted,CurentMonthRawTax, CurentMonthEducationCess,TaxableAmount,CurrentMonthSurcharge  from PRoll_ActualEmployeePF_ESI_PT_Deductions  where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear =#" + SalaryMonthYear + "#  order by SalaryMonthYear asc";
            // The scalar read gives a first value, and the filled row below replaces it when a row
            // exists. Both use the same statement.
            TaxDeducted = SmartOfficePayroll_ExecuteScalarDecimal(strCmd);

            SmartOfficePayroll_FillDataTable(strCmd, "", dtCurrentDeductedTax, "");
            if (dtCurrentDeductedTax.Rows.Count > 0)
            {
                CurrentRawTax = dtCurrentDeductedTax.Rows[0]["CurentMonthRawTax"] == DBNull.Value ? 0 : Convert.ToDecimal(dtCurrentDeductedTax.Rows[0]["CurentMonthRawTax"]);
                CurrentEducessCess = dtCurrentDeductedTax.Rows[0]["CurentMonthEducationCess"] == DBNull.Value ? 0 : Convert.ToDecimal(dtCurrentDeductedTax.Rows[0]["CurentMonthEducationCess"]);
                TaxDeducted = dtCurrentDeductedTax.Rows[0]["TotalTaxDeducted"] == DBNull.Value ? 0 : Convert.ToDecimal(dtCurrentDeductedTax.Rows[0]["TotalTaxDeducted"]);
                CurrentMonthNetIncomeBeforeTax = dtCurrentDeductedTax.Rows[0]["TaxableAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dtCurrentDeductedTax.Rows[0]["TaxableAmount"]);
                CurrentSurChage = dtCurrentDeductedTax.Rows[0]["CurrentMonthSurcharge"] == DBNull.Value ? 0 : Convert.ToDecimal(dtCurrentDeductedTax.Rows[0]["CurrentMonthSurcharge"]);
            }

            // The surcharge rate is chosen by this month's TaxableAmount, not by annual income,
            // using the newest rate effective on or before the month. mMonthCurrentRebate holds
            // that rate.
            string strSurcharge = "Select top 1 SurchargeRate from SurchargeRates where EffectiveFrom<=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + CurrentMonthNetIncomeBeforeTax.ToString() + " between  MinAmount and MaxAmount order by EffectiveFrom desc";
            if (IsAMP)
            {
                strSurcharge = "Select top 1 SurchargeRate from SurchargeRates_NewRegime where EffectiveFrom<=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + CurrentMonthNetIncomeBeforeTax.ToString() + " between  MinAmount and MaxAmount order by EffectiveFrom desc";
            }
            decimal mMonthCurrentRebate = SmartOfficePayroll_ExecuteScalarDecimal(strSurcharge);

            decimal calculatedTax = 0;
            decimal calculatedRebate = 0;
            decimal calculatedSurcharge = 0;
            // Without surcharge, tax = total / (100 + cess) × 100. For example, 10400 at 4% cess
            // gives tax 10000 and cess 400. Rounding leftovers go to cess.
            if (mMonthCurrentRebate == 0)
            {
                int mCurrentMonthDeductionPercentageTotal = 100 + EducationCessPercentage;
                // For example, 10000 at 4% cess gives 10000 / 104 × 100 = 9615.38, which rounds to
                // 9615. The cess is 385 and nothing is left over.
                calculatedTax = (Convert.ToInt32(Convert.ToDecimal(TotalTaxDeducted) / Convert.ToDecimal(mCurrentMonthDeductionPercentageTotal) * 100));
                calculatedRebate = Convert.ToInt32(Convert.ToDecimal(TotalTaxDeducted) - calculatedTax);

                decimal value = Convert.ToInt32((Convert.ToDecimal(TotalTaxDeducted) - (calculatedTax + calculatedRebate)));
                if (value > 0)
                {
                    calculatedRebate = calculatedRebate + value;
                }
            }
            else
            {
                // With surcharge, the divisor is (1130 + cess + rate) / 1000 rounded to three
                // places. Whatever remains after tax and cess is assigned to surcharge.
                decimal mCurrentMonthDeductionPercentageTotal = (100 + EducationCessPercentage + mMonthCurrentRebate + 1000 + 30);
                // For example, cess of 4 and a rate of 10 give 1144 / 1000 = 1.144. Then 11440 /
                // 1.144 gives tax 10000, cess 400 and surcharge 1000, and the remaining 40 is
                // added to surcharge, making 1040.
                mCurrentMonthDeductionPercentageTotal = Math.Round(mCurrentMonthDeductionPercentageTotal / 1000, 3);
                calculatedTax = Convert.ToInt32(Convert.ToDecimal(TotalTaxDeducted) / mCurrentMonthDeductionPercentageTotal);
                calculatedRebate = Convert.ToInt64(calculatedTax * EducationCessPercentage / 100);
                calculatedSurcharge = Convert.ToInt64(calculatedTax * mMonthCurrentRebate / 100);
                decimal value = Convert.ToDecimal(Convert.ToDecimal(TotalTaxDeducted) - (calculatedTax + calculatedRebate + calculatedSurcharge));
                calculatedSurcharge = calculatedSurcharge + value;
            }

            DataTable dtPreviousPayableTaxRow = new DataTable();
            // Reads the year-to-date row for the same month. If it is missing, the year-to-date
            // values start from 0 and the later update matches nothing.
            strCmd = "select TaxPaidTillDateRawTax, TaxPaidTillDateEduCess, TaxPaidTillDateSurCharge  from PRoll_EmployeeTaxComputation  where EmployeeId in(" + EmployeeId + ") and PayrollMonth =#" + SalaryMonthYear + "#  order by PayrollMonth asc";
            SmartOfficePayroll_FillDataTable(strCmd, "", dtPreviousPayableTaxRow, "");
            if (dtPreviousPayableTaxRow.Rows.Count > 0)
            {
                TaxPaidTillDateRawTax = dtPreviousPayableTaxRow.Rows[0]["TaxPaidTillDateRawTax"] == DBNull.Value ? 0 : Convert.ToDecimal(dtPreviousPayableTaxRow.Rows[0]["TaxPaidTillDateRawTax"]);
                TaxPaidTillDateEduCess = dtPreviousPayableTaxRow.Rows[0]["TaxPaidTillDateEduCess"] == DBNull.Value ? 0 : Convert.ToDecimal(dtPreviousPayableTaxRow.Rows[0]["TaxPaidTillDateEduCess"]);
                // Surcharge paid so far is read from its own column.
                TaxPaidTillDateSURChage = dtPreviousPayableTaxRow.Rows[0]["TaxPaidTillDateSurCharge"] == DBNull.Value ? 0 : Convert.ToDecimal(dtPreviousPayableTaxRow.Rows[0]["TaxPaidTillDateSurCharge"]);

            }

            // Year-to-date figures replace this month's old split with the new one.
            TaxPaidTillDateEduCess = TaxPaidTillDateEduCess - CurrentEducessCess + calculatedRebate;
            // For example, year-to-date raw tax of 50000, with 9000 previously split for this
            // month and 10000 now, becomes 51000.
            TaxPaidTillDateRawTax = TaxPaidTillDateRawTax - CurrentRawTax + calculatedTax;
            TaxPaidTillDateSURChage = TaxPaidTillDateSURChage - CurrentSurChage + calculatedSurcharge;

            // Net pay and deductions move by the difference between the old and new tax. For
            // example, old 5000 and new 6000 lower net pay by 1000.
            UpdatedTotalDeduction = OriginalTotalDeduction - TaxDeducted + Convert.ToDecimal(TotalTaxDeducted);
            UpdatedNetEarning = OriginalNetEarning + TaxDeducted - Convert.ToDecimal(TotalTaxDeducted);


            // Marks the month as overridden and stores the new split. TotalTaxDeducted is the
            // decimal text normalised at the start.
            strCmd = "Update PRoll_ActualEmployeePF_ESI_PT_Deductions set IsOverrideTDS=1,CurentMonthEducationCess = '" + calculatedRebate.ToString() + "', CurentMonthRawTax = '" + calculatedTax.ToString() + "', CurrentMonthSurcharge = '" + calculatedSurcharge.ToString() + "', TotalTaxDeducted='" + TotalTaxDeducted + "' where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "#";
            SmartOfficePayroll_ExecuteNonQuery(strCmd);

            strCmd = "Update PRoll_EmployeeNetEarnings set NetEarning = '" + UpdatedNetEarning.ToString() + "', TotalDeduction = '" + UpdatedTotalDeduction.ToString() + "' where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonthYear + "#";
            SmartOfficePayroll_ExecuteNonQuery(strCmd);



            strCmd = "Update PRoll_EmployeeTaxComputation set TaxPaidTillDateRawTax = '" + TaxPaidTillDateRawTax.ToString() + "', TaxPaidTillDateEduCess = '" + TaxPaidTillDateEduCess.ToString() + "', TaxPaidTillDateSurCharge = '" + TaxPaidTillDateSURChage.ToString() + "' where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonthYear + "#";
            SmartOfficePayroll_ExecuteNonQuery(strCmd);

            string auditMessage = "UpdateTDSDeductedAmount TotalTaxDeducted " + TotalTaxDeducted + " and SalaryMonthYear " + SalaryMonthYear;
            // The audit entry records the new total and the month against the employee.
            objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, auditMessage);

        }

        /// <summary>
        /// Returns every row of the change table, one per employee, as kept by
        /// UpdateTDXExmeptionLastModifiedDate.
        /// </summary>
        public DataTable GetEmployeeITDeclarationChanges()
        {
            string strCmd = "select * from PRoll_EmployeeITDeclarationChanges";
            return SmartOfficePayroll_FillDataTable(strCmd);


        }
        /// <summary>
        /// Reads the same master-company flag that AddEmployeeTDSExemption and
        /// GetITStatementDataSet check through their own queries before spreading or summing HRA by
        /// month.
        /// </summary>
        public bool IsCalculateHRAMonthly()
        {
            string strCmd = "select IsCalculateHRAMonthly from proll_mastercompany";
            // The flag is read through the opposite-int helper. The first row of
            // proll_mastercompany decides the setting.
            return Convert.ToBoolean(SmartOfficePayroll_ExecuteScalarOppositeInt(strCmd));


        }
    }
}
