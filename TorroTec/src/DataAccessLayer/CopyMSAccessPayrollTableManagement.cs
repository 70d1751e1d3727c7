/*
 * Copies a fixed set of payroll tables from one Microsoft Access database file into another
 * through the Jet OLE DB provider. CopyPayrollTable builds the list of table names and passes it,
 * with both file paths, to insertTables. insertTables opens one connection to the destination file
 * and runs one make-table query per name, reading the source table in through an IN clause. Tables
 * that already exist in the destination are skipped, so a rerun only adds the tables that are
 * still missing. Any other failure stops the run and leaves the earlier tables copied.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using TorroTec.Models;
using TorroTec;
using TorroTec.DataAccessLayer;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance.
    /// </summary>
    public class CopyMSAccessPayrollTableManagement
    {
        /// <summary>
        /// Works through _tables in list order against the destination file. Each name is both the
        /// new table name and the source table name, so a table keeps its name across the copy. An
        /// empty list opens and closes the connection without running any query.
        /// </summary>
        public static void insertTables(string path_from, string path_to, List<string> _tables)
        {

            // The connection targets path_to, the destination. The source file is never opened
            // directly and is reached only through the IN clause of each query.
            var dbconnection = "Provider=Microsoft.JET.OLEDB.4.0;data source=" + path_to + ";Persist Security Info=False;";
            using (OleDbConnection dbconn = new OleDbConnection(dbconnection))
            using (OleDbCommand dbcommand = new OleDbCommand())
            {
            dbconn.Open();
            // Doubles single quotes so the source path can sit inside the quoted IN literal, e.g.
            // C:\Data\It's\a.mdb becomes C:\Data\It''s\a.mdb. A null path becomes an empty string
            // rather than throwing.
            var escapedPathFrom = (path_from ?? "").Replace("'", "''");
            _tables.ForEach(name =>
            {
                // SELECT ... INTO creates the named table in the destination and fills it with
                // every row and column of the same-named table in the source file, e.g. SELECT f.*
                // INTO PRoll_Loan FROM PRoll_Loan AS f IN '<source path>'; for the PRoll_Loan
                // entry.
                var query = "SELECT f.* INTO " + name + " FROM " + name + " AS f IN '" + escapedPathFrom + "';";
                // One command object is reused for every table, so its text, type and connection
                // are set again before each run.
                dbcommand.CommandText = query;
                dbcommand.CommandType = CommandType.Text;
                dbcommand.Connection = dbconn;
                try
                {
                    dbcommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A make-table query fails when the target table is already in the
                    // destination. That error is recognised by its message text and ignored, which
                    // leaves the existing table and its rows unchanged. Any other error is
                    // rethrown, which ends the loop and skips every remaining table.
                    if (!ex.Message.Contains(" already exists."))
                        throw ex;
                }
            });
            // Close is reached only when every table succeeded or was skipped; an error that is
            // rethrown still releases the connection and command when the using blocks end.
            dbconn.Close();
            }

        }

        /// <summary>
        /// Supplies the payroll table names in the order they are created. Both paths pass through
        /// unchanged: path_from is the source file and path_to the destination.
        /// </summary>
        public static void CopyPayrollTable(string path_from, string path_to)
        {
            var list_tables = new List<string>();
            list_tables.Add("EmployeesGrossCTC");
            list_tables.Add("PRoll_ActualEmployeeAdditionalDeduction");
            list_tables.Add("PRoll_ActualEmployeeAdditionalEarning");
            list_tables.Add("PRoll_ActualEmployeeAdvancePaymentDetails");
            list_tables.Add("PRoll_ActualEmployeeBonus");
            list_tables.Add("PRoll_ActualEmployeeIncentive");
            list_tables.Add("PRoll_ActualEmployeeLoanPaymentDetails");
            list_tables.Add("PRoll_ActualEmployeePF_ESI_PT_Deductions");
            list_tables.Add("PRoll_AdditionalDeductions");
            list_tables.Add("PRoll_AdditionalEarning");
            list_tables.Add("PRoll_Advance");
            list_tables.Add("PRoll_Arrear");
            list_tables.Add("PRoll_AssetGroup");
            list_tables.Add("PRoll_AssetItem");
            list_tables.Add("PRoll_AssetType");
            list_tables.Add("PRoll_BankTransferDetails");
            list_tables.Add("PRoll_Bonus");
            list_tables.Add("PRoll_CalculatedPF");
            list_tables.Add("PRoll_CompanyESIGroup");
            list_tables.Add("PRoll_CompanyPFGroup");
            list_tables.Add("PRoll_CompanyPTGroup");
            list_tables.Add("PRoll_Condition");
            list_tables.Add("PRoll_DailyLOPSettings");
            list_tables.Add("PRoll_EmployeeActualDeductionArrearSalaryHeads");
            list_tables.Add("PRoll_EmployeeActualDeductionSalaryHeads");
            list_tables.Add("PRoll_EmployeeActualEarningArrearSalaryHeads");
            list_tables.Add("PRoll_EmployeeActualEarningSalaryHeads");
            list_tables.Add("PRoll_EmployeeActualPresentDays");
            list_tables.Add("PRoll_EmployeeAdditionalDeductions");
            list_tables.Add("PRoll_EmployeeAdditionalEarnings");
            list_tables.Add("PRoll_EmployeeAdvance");
            list_tables.Add("PRoll_EmployeeAdvancePaymentDetails");
            list_tables.Add("PRoll_EmployeeArrear");
            list_tables.Add("PRoll_EmployeeArrearAmount");
            list_tables.Add("PRoll_EmployeeAssetItem");
            list_tables.Add("PRoll_EmployeeAvailedSec10Exemption");
            list_tables.Add("PRoll_EmployeeBankStatuoryDetails");
            list_tables.Add("PRoll_EmployeeBonus");
            list_tables.Add("PRoll_EmployeeESIApplicability");
            list_tables.Add("PRoll_EmployeeExpenseClaim");
            list_tables.Add("PRoll_EmployeeFBPDeclaration");
            list_tables.Add("PRoll_EmployeeFBPMonthly");
            list_tables.Add("PRoll_EmployeeFBPMonthWise");
            list_tables.Add("PRoll_EmployeeFBPYearly");
            list_tables.Add("PRoll_EmployeeFinalSettlementDetails");
            list_tables.Add("PRoll_EmployeeForm16");
            list_tables.Add("PRoll_EmployeeGratuityDisbrusment");
            list_tables.Add("PRoll_EmployeeHRATaxComputation");
            list_tables.Add("PRoll_EmployeeIncentives");
            list_tables.Add("PRoll_EmployeeIncrement");
            // Names are passed exactly as written, including the Proll_ spelling used by a few
            // tables, because each name must match the source table and also becomes the
            // destination table name.
            list_tables.Add("Proll_EmployeeIndependentEarnings");
            list_tables.Add("PRoll_EmployeeITComputation");
            list_tables.Add("PRoll_EmployeeITSummary");
            list_tables.Add("PRoll_EmployeeKYCDocumentDetails");
            list_tables.Add("PRoll_EmployeeLeaveEncashment");
            list_tables.Add("PRoll_EmployeeLetOutHouseProperty");
            list_tables.Add("PRoll_EmployeeLoan");
            list_tables.Add("PRoll_EmployeeLoanPaymentDetails");
            list_tables.Add("PRoll_EmployeeLOPReversalAmount");
            list_tables.Add("PRoll_EmployeeLTAAdjustment");
            list_tables.Add("Proll_EmployeeMonthlyRentPaid");
            list_tables.Add("PRoll_EmployeeNetEarnings");
            list_tables.Add("PRoll_EmployeeOTAndLOPReversalDetails");
            list_tables.Add("PRoll_EmployeeOTDetails");
            list_tables.Add("PRoll_EmployeeOtherIncome");
            list_tables.Add("PRoll_EmployeeOverridePayDays");
            list_tables.Add("PRoll_EmployeePayrollDetails");
            list_tables.Add("PRoll_EmployeePFKYCLink");
            list_tables.Add("PRoll_EmployeeRentComputationDetails");
            list_tables.Add("PRoll_EmployeeSelfOccupiedHouseProperty");
            list_tables.Add("PRoll_EmployeesVolPF");
            list_tables.Add("PRoll_EmployeeTaxComputation");
            list_tables.Add("PRoll_EmployeeTDSExemption");
            list_tables.Add("PRoll_EmployeeTheoriticalFixedDeductionRates");
            list_tables.Add("PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails");
            list_tables.Add("PRoll_EmployeeVariablePay");
            list_tables.Add("PRoll_ESIGroup");
            list_tables.Add("PRoll_ExpenseCategory");
            list_tables.Add("PRoll_ExpenseSubCategory");
            list_tables.Add("PRoll_ExpenseSubCategoryApplicability");
            list_tables.Add("PRoll_FBPEmployeeProfSubmissionDetails");
            list_tables.Add("PRoll_FinancialInstitution");
            list_tables.Add("Proll_Form24QChallanDetails");
            list_tables.Add("PRoll_Formula");
            list_tables.Add("PRoll_GratuityLeaveMaxAmountDetails");
            list_tables.Add("Proll_HideShowOption");
            list_tables.Add("PRoll_HoldEmployeesSalary");
            list_tables.Add("PRoll_HRAMaxLimit");
            list_tables.Add("PRoll_Incentive");
            list_tables.Add("PRoll_ITSlab");
            list_tables.Add("PRoll_LaborWelfareDetails");
            list_tables.Add("PRoll_Loan");
            list_tables.Add("PRoll_LTABlockYears");
            list_tables.Add("PRoll_MasterCompany");
            list_tables.Add("PRoll_ModeOfPayment");
            list_tables.Add("PRoll_Month");
            list_tables.Add("Proll_MonthlyHRACalculation");
            list_tables.Add("PRoll_PayrollOptionSettings");
            list_tables.Add("PRoll_PF_ESICRates");
            list_tables.Add("PRoll_PFGroup");
            list_tables.Add("PRoll_PFGroupRates");
            list_tables.Add("PRoll_PFZeroPensionSetting");
            list_tables.Add("PRoll_PreviousEmploymentIncomes");
            list_tables.Add("PRoll_PTChallanCompanyDetails");
            list_tables.Add("PRoll_PTGroup");
            list_tables.Add("PRoll_PTGroupRate");
            list_tables.Add("PRoll_ReasonForLeaving");
            list_tables.Add("PRoll_SalaryHeads");
            list_tables.Add("PRoll_SalaryHeadTDSRef");
            list_tables.Add("PRoll_SalaryStructure");
            list_tables.Add("PRoll_SalaryStructureHeads");
            list_tables.Add("PRoll_States");
            list_tables.Add("PRoll_StopEmployeeSalary");
            list_tables.Add("PRoll_TaxableFBP");
            list_tables.Add("PRoll_TaxRebate");
            list_tables.Add("PRoll_TDSExemption");
            list_tables.Add("PRoll_TDSRef");
            list_tables.Add("PRoll_VariableHeadSettings");
            list_tables.Add("PRoll_WeeklySettings");
            // Runs all copies on one destination connection. An error other than an existing table
            // leaves every later name in the list uncopied.
            insertTables(path_from, path_to, list_tables);
        }
    }
}
