/*
 * Stores, reads and checks salary heads, the named earning and deduction components in the salary
 * head table, on top of the query and connection helpers inherited from DatabaseGlobal. Adding and
 * updating follow the same order: cross-table name checks, clearing of the FBP-only flags for
 * non-FBP heads, name and print-name uniqueness checks, then one SQL write. Update also brings
 * declaration amounts in line with the proof flag and rewrites formula text when the name changes.
 * After either write, the head with id 1 is set back to earning. Every caller-supplied value goes
 * into SQL text through the three private helpers at the end.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlTypes;
using TorroTec.Models;


namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Builds every statement as a string, so each caller-supplied value has to go through SqlText,
    /// SqlNumber or SqlDate, and integers through ToString, before it is concatenated.
    /// </summary>
    public class SalaryHeadManagement : DatabaseGlobal
    {
        /// <summary>
        /// Gives three kinds of result: a non-empty message string for name-table clashes or names
        /// that are too long, an exception for a duplicate name or print name or for conflicting
        /// flags, and an empty string once the insert succeeds. A null name gets past the table
        /// lookups and then throws at the length check in IsValidateName, unless one of those
        /// lookups has already returned a message.
        /// </summary>
        public string AddSalaryHead(SalaryHead objSalaryHead)
        {
            try
            {
                OpenConnection();
                // The message is returned, not thrown, so this return leaves through the finally
                // block. The connection is still closed, but KeepBasicHeadInEarning does not run.
                string strValidation = IsValidateName(objSalaryHead.SalaryHeadName, objSalaryHead.SalaryHeadPrintName);
                if (!string.IsNullOrWhiteSpace(strValidation))
                    return strValidation;
                // This changes the caller's object as well. For a non-FBP head it also means the
                // conflict check further down can only fail when the head is FBP.
                if (!objSalaryHead.IsFBP)
                {
                    objSalaryHead.IsAcceptDeclaration = false;
                    objSalaryHead.IsPayRemainingAmountTaxableAtEnd = false;
                    objSalaryHead.IsProfSubmissionRequired = false;
                }
                // Compares against the name exactly as given, untrimmed. The insert below stores
                // the trimmed name.
                string strQuery = "select 1 from PRoll_SalaryHeads where SalaryHeadName= '" + SqlText(objSalaryHead.SalaryHeadName) + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
                {
                    // The message text, including its trailing comma-separated part, is passed
                    // through unchanged to whatever catches it.
                    throw new Exception("salary head is already exists., 18, 0");
                }
                strQuery = "select 1 from PRoll_SalaryHeads where SalaryHeadPrintName='" + SqlText(objSalaryHead.SalaryHeadPrintName) + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
                {
                    throw new Exception("salary print name is already exists., 18, 0");
                }
                // A head cannot both accept declarations and pay the remaining amount as taxable
                // at the end. Because of the clearing step above, only an FBP head can reach this
                // with both flags set.
                if (objSalaryHead.IsAcceptDeclaration && objSalaryHead.IsPayRemainingAmountTaxableAtEnd)
                    throw new Exception("Pay Remaining Amount Taxable at End and Accept Declaration required Cannot be marked checked together., 18, 0");
                // Columns and values are matched by position, so a new column must go into both
                // lists at the same place. Booleans are written with bool.ToString. Most are
                // quoted, but IsShowInTotalDeduction, IsShowInGrossRate, JVID,
                // IsIncludeInCTCEarningB and IsShowZeroValueInPayslip are placed unquoted.
                string strSQL = "INSERT INTO PRoll_SalaryHeads (SalaryHeadName, SalaryHeadPrintName, IsEarning, IsStatuory, IsCalcField,IsVariable,IsFBP,IsShownInPayslip,IsProfSubmissionRequired,ApplicableDesignation,IsPayInSalaryPayslip,IsPayInReimbrusmentPayslip,IsPayRemainingAmountTaxableAtEnd,FBPType,IsAcceptDeclaration,IsShowInNetEarningOnly,IsPaidInSalary,ModeOfPayment,DisplayOrderId,IsShowInTotalDeduction , IsShowInGrossRate , JVID,SubCategory  ,IsIncludeInCTCOnly , IsShowInAnnualEarningOnly , IsAllowNegativeValue,IsIncludeInCTCEarningB,IsShowZeroValueInPayslip) "
                 + " Values ('" + SqlText(objSalaryHead.SalaryHeadName.Trim()) + "', '" + SqlText(objSalaryHead.SalaryHeadPrintName.Trim())
                    + "', '" + objSalaryHead.IsEarning.ToString() + "', '" + objSalaryHead.IsStatuory.ToString() + "', '" + objSalaryHead.IsCalcField.ToString() + "','" + objSalaryHead.IsVariable.ToString() + "','"
                    + objSalaryHead.IsFBP.ToString() + "','" + objSalaryHead.IsShownInPayslip.ToString() + "','" + objSalaryHead.IsProfSubmissionRequired.ToString() + "','" + SqlText(objSalaryHead.ApplicableDesignation)
                    + "','" + objSalaryHead.IsPayInSalaryPayslip.ToString() + "','" + objSalaryHead.IsPayInReimbrusmentPayslip.ToString() + "','" + objSalaryHead.IsPayRemainingAmountTaxableAtEnd.ToString() + "','" + SqlText(objSalaryHead.FBPType) + "','" + objSalaryHead.IsAcceptDeclaration.ToString()
                    + "','" + objSalaryHead.IsShowInNetEarningOnly.ToString() + "','" + objSalaryHead.IsPaidInSalary.ToString() + "','" + SqlText(objSalaryHead.ModeOfPayment) + "','" + objSalaryHead.DisplayOrderId.ToString() + "',"
                    + objSalaryHead.IsShowInTotalDeduction.ToString() + " , " + objSalaryHead.IsShowInGrossRate.ToString() + ", " + objSalaryHead.JVID.ToString() + ",'" + SqlText(objSalaryHead.SubCategory) + "' , '" + objSalaryHead.IsIncludeInCTCOnly.ToString()
                    + "' , '" + objSalaryHead.IsShowInAnnualEarningOnly.ToString()+ "' , '" + objSalaryHead.IsAllowNegativeValue.ToString() + "'," + objSalaryHead.IsIncludeInCTCEarningB.ToString()+ "," + objSalaryHead.IsShowZeroValueInPayslip.ToString() + ")";
                 SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
     
                
            }
            finally
            {
                // Runs on success, on the early validation return and on every exception thrown
                // above.
                CloseConnection();
            }
            // Called only after a successful insert and after the connection has been closed; an
            // exception skips it.
            KeepBasicHeadInEarning();
            return "";
        }

        /// <summary>
        /// Runs the same validation and flag clearing as AddSalaryHead. It then syncs declaration
        /// amounts, writes the row and, if the head was renamed, rewrites formula expressions that
        /// mention the old name. The message, exception and empty-string results mean the same as
        /// in AddSalaryHead.
        /// </summary>
        public string UpdateSalaryHead(SalaryHead objSalaryHead)
        {
            try
            {
                OpenConnection();
                string strValidation = IsValidateName(objSalaryHead.SalaryHeadName, objSalaryHead.SalaryHeadPrintName);
                if (!string.IsNullOrWhiteSpace(strValidation))
                    return strValidation;
                if (!objSalaryHead.IsFBP)
                {
                    objSalaryHead.IsAcceptDeclaration = false;
                    objSalaryHead.IsPayRemainingAmountTaxableAtEnd = false;
                    objSalaryHead.IsProfSubmissionRequired = false;
                }
                // Excluding the head's own id means a head that keeps its current name does not
                // count as a duplicate of itself.
                string strQuery = "select 1 from PRoll_SalaryHeads where SalaryHeadName='" + SqlText(objSalaryHead.SalaryHeadName) + "' and SalaryHeadId <> " + objSalaryHead.SalaryHeadId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
                {
                    throw new Exception("salary head is already exists., 18, 0");
                }
                strQuery = "select 1 from PRoll_SalaryHeads where SalaryHeadPrintName='" + SqlText(objSalaryHead.SalaryHeadPrintName) + "' and SalaryHeadId <> " + objSalaryHead.SalaryHeadId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
                {
                    throw new Exception("salary print name is already exists., 18, 0");
                }
                if (objSalaryHead.IsAcceptDeclaration && objSalaryHead.IsPayRemainingAmountTaxableAtEnd)
                    throw new Exception("Pay Remaining Amount Taxable at End and Accept Declaration required Cannot be marked checked together., 18, 0");

                // Holds the stored value of the proof flag as it was before this update, so the
                // code below can detect a change. It stays false when no row is found or the
                // column is null.
                bool IsProfSubmissionRequired = false;
                string sqry = "select IsFBP,IsProfSubmissionRequired,SalaryHeadName from PRoll_SalaryHeads where SalaryHeadId = " + objSalaryHead.SalaryHeadId.ToString();
                    // Reads one scalar AnnualEntitlement for this head's declaration rows. If the
                    // proof flag is switched on, that value is written into every declaration row
                    // for the head.
                    string strAmount = "select AnnualEntitlement from PRoll_EmployeeFBPDeclaration WHERE  SalaryHeadId = " + objSalaryHead.SalaryHeadId.ToString();
                    decimal Amount = SmartOfficePayroll_ExecuteScalarDecimal(strAmount, "");

                    DataTable dtChallan = new DataTable();

                    SmartOfficePayroll_FillDataTable(sqry, "", dtChallan);
                    if (dtChallan.Rows.Count > 0)
                    {
                        bool IsFBP = System.Convert.ToBoolean(dtChallan.Rows[0]["IsFBP"]);
                        // A null column counts as false, which matches how GetSalaryHeadDetails
                        // reads the same flag.
                        IsProfSubmissionRequired = ((dtChallan.Rows[0]["IsProfSubmissionRequired"] != DBNull.Value) && System.Convert.ToBoolean(dtChallan.Rows[0]["IsProfSubmissionRequired"]));
                    }
                    // Declarations are touched only when the flag actually changes. Example:
                    // stored false and new true sets AnnualDeclared to the amount read above for
                    // all rows of this head. Stored true and new false sets it to 0. Since the
                    // clearing step at the top forces the flag to false for non-FBP heads, turning
                    // a proof-required head into a non-FBP head also zeroes AnnualDeclared.
                    if (IsProfSubmissionRequired != objSalaryHead.IsProfSubmissionRequired)
                    {
                        if (objSalaryHead.IsProfSubmissionRequired)
                        {
                            string strDec = "update PRoll_EmployeeFBPDeclaration set AnnualDeclared= " + Amount.ToString() + "  WHERE  SalaryHeadId = " + objSalaryHead.SalaryHeadId.ToString();
                            SmartOfficePayroll_ExecuteNonQuery(strDec, "");
                        }
                        else
                        {
                            string strDec = "  update PRoll_EmployeeFBPDeclaration set AnnualDeclared=0 WHERE  SalaryHeadId =" + objSalaryHead.SalaryHeadId.ToString();
                            SmartOfficePayroll_ExecuteNonQuery(strDec, "");

                        }
                    }
                // Must be read before the UPDATE below. Read afterwards, it would return the new
                // name, the rename test would never be true, and formulas would keep the old
                // token.
                string SalaryHeadNameAlt = "select SalaryHeadName from proll_salaryheads where SalaryHeadId=" + objSalaryHead.SalaryHeadId.ToString();
                string SalaryHeadName = SmartOfficePayroll_ExecuteScalarString(SalaryHeadNameAlt, "");
                // IsEarning is not in the SET list, so an update never moves a head between the
                // earning and deduction sides. Only AddSalaryHead and KeepBasicHeadInEarning write
                // that column.
                string strSQL = "UPDATE PRoll_SalaryHeads SET SalaryHeadName = '" + SqlText(objSalaryHead.SalaryHeadName.Trim()) + "', SalaryHeadPrintName = '" + SqlText(objSalaryHead.SalaryHeadPrintName.Trim()) + "', IsStatuory = '" + objSalaryHead.IsStatuory.ToString() + "',IsCalcField = '" + objSalaryHead.IsCalcField.ToString() + "',IsVariable='" + objSalaryHead.IsVariable.ToString() + "'"
                                     + ",IsFBP='" + objSalaryHead.IsFBP.ToString() + "',IsShownInPayslip='" + objSalaryHead.IsShownInPayslip.ToString() + "',IsProfSubmissionRequired='" + objSalaryHead.IsProfSubmissionRequired.ToString() + "',ApplicableDesignation='" + SqlText(objSalaryHead.ApplicableDesignation) + "'"
                                     + ",IsPayInSalaryPayslip='" + objSalaryHead.IsPayInSalaryPayslip.ToString() + "',IsPayInReimbrusmentPayslip='" + objSalaryHead.IsPayInReimbrusmentPayslip.ToString() + "',IsPayRemainingAmountTaxableAtEnd='" + objSalaryHead.IsPayRemainingAmountTaxableAtEnd.ToString() + "',FBPType='" + SqlText(objSalaryHead.FBPType) + "',"
                                     + "IsAcceptDeclaration='" + objSalaryHead.IsAcceptDeclaration.ToString() + "',     IsShowInNetEarningOnly='" + objSalaryHead.IsShowInNetEarningOnly.ToString() + "',IsPaidInSalary='" + objSalaryHead.IsPaidInSalary.ToString() + "',ModeOfPayment='" + SqlText(objSalaryHead.ModeOfPayment) + "',DisplayOrderId='" + objSalaryHead.DisplayOrderId.ToString() + "',IsShowInTotalDeduction='" + objSalaryHead.IsShowInTotalDeduction.ToString() + "' "
                                     +",IsShowInGrossRate = '" + objSalaryHead.IsShowInGrossRate.ToString() + "',JVID = " + objSalaryHead.JVID.ToString() + ",SubCategory='" + SqlText(objSalaryHead.SubCategory) + "' "
                                     +",IsIncludeInCTCOnly = '" + objSalaryHead.IsIncludeInCTCOnly.ToString() + "' ,IsShowInAnnualEarningOnly = '" + objSalaryHead.IsShowInAnnualEarningOnly.ToString() + "' , IsAllowNegativeValue = '" + objSalaryHead.IsAllowNegativeValue.ToString() + "',IsIncludeInCTCEarningB=" + objSalaryHead.IsIncludeInCTCEarningB.ToString()
                                     + ",IsShowZeroValueInPayslip=" + objSalaryHead.IsShowZeroValueInPayslip.ToString()
                                     +"  WHERE  SalaryHeadId = " + objSalaryHead.SalaryHeadId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                // Loads every formula row. The rename loop below filters them in memory, not in
                // SQL.
                string strForm = "Select * from proll_Formula";

                DataTable dtForm = new DataTable();
                SmartOfficePayroll_FillDataTable(strForm,"",dtForm);

                // An ordinal, case-sensitive comparison, so a change only in letter case also
                // counts as a rename.
                if (SalaryHeadName != objSalaryHead.SalaryHeadName) {

                
                foreach (DataRow dr in dtForm.Rows)
                {
                    string Expression = dr["Expression"].ToString();
                    string Component = dr["Component"].ToString();
                    string FormulaId = dr["FormulaId"].ToString();
                    // Formulas refer to heads through this token. Example: renaming Basic to
                    // BasicPay turns Component{Basic}*0.4 into Component{BasicPay}*0.4. A bare
                    // Basic with no braces around it is left as it is.
                    string Search = "Component{"+SalaryHeadName+"}";
                    string Replace = "Component{"+ objSalaryHead.SalaryHeadName +"}";

                    string NewExpression = Expression.Replace(Search, Replace);
                    // Component gets the same replacement, but it is saved only when the
                    // Expression column contained the token. A row that has the token only in
                    // Component is not written.
                    Component = Component.Replace(Search, Replace);

                    if (Expression.Contains(Search))
                    {
                        // FormulaId comes straight from the row's text and is placed unquoted.
                        string strFormula = "Update proll_Formula set  Expression='" + SqlText(NewExpression) +"',Component='"+SqlText(Component)+"' where FormulaId=" +FormulaId;
                        SmartOfficePayroll_ExecuteNonQuery(strFormula, "");
                    }
                }
                    }

            }
            finally
            {
                CloseConnection();
            }
            // Runs after a successful update, outside the try, so an exception or an early
            // validation return skips it.
            KeepBasicHeadInEarning();
            return "";
        }
        /// <summary>
        /// Sets IsEarning to 1 on the head with id 1 every time, whatever the add or update just
        /// wrote. It is called from both of them once the connection has been closed.
        /// </summary>
        public void KeepBasicHeadInEarning()
        {
           string strquery = "update proll_Salaryheads set IsEarning=1 where SalaryHeadId=1";
            SmartOfficePayroll_ExecuteNonQuery(strquery,"");
        }

        /// <summary>
        /// Returns the first problem it finds, or an empty string. The name is looked up in four
        /// other name tables in a fixed order, so a name present in several tables reports only the
        /// first. Only then are lengths checked, and the print name is checked for length alone.
        /// Example: a 25-character name passes and a 26-character one fails, despite the wording
        /// less than 25. A null print name throws at its length check unless the name has already
        /// failed.
        /// </summary>
        public string IsValidateName(string Name,string SalaryHeadPrintName)
        {
            string strQuery = "Select count(*) from PRoll_AdditionalDeductions where AdditionalDeductionName='"+SqlText(Name)+"'";
            if (this.SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
            {
             return   "Duplicate Name. Exists in AdditionalDeduction.";
            }

            strQuery = "Select count(*) from PRoll_AdditionalEarning where AdditionalEarningName='" + SqlText(Name) + "'";
            if (this.SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
            {
                return "Duplicate Name. Exists in AdditionalEarning.";
            }

            strQuery = "Select count(*) from PRoll_Advance where AdvanceCode='" + SqlText(Name) + "'";
            if (this.SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
            {
                return "Duplicate Name. Exists in Advance.";
            }

            strQuery = "Select count(*) from PRoll_ExpenseSubCategory where ExpenseSubCategory='" + SqlText(Name) + "'";
            if (this.SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
            {
                return "Duplicate Name. Exists in ExpenseSubCategory.";
            }
            if (Name.Length > 25)
                return "Name should be less than 25 characters.";
            else if(SalaryHeadPrintName.Length>25)
                return "SalaryHead PrintName should be less than 25 characters.";
            return "";
        }

        /// <summary>
        /// Uses two lookups. The first finds the structure the employee's net earnings used for
        /// that payroll month. The second takes that structure's row for the head with the latest
        /// ValidFrom not after the month. Example: rows valid from January and April, month June,
        /// gives the April row's IsPFDependOn. A non-numeric employee or head id becomes NULL
        /// through SqlNumber, and an equality test against NULL matches no row.
        /// </summary>
        public bool IsPFApplicable_ForArrearCalculation(string EmployeeId, string PayrollMonth,string SalaryHeadId)
        {
            string PoolQuery = "select SalaryStructureId from PRoll_EmployeeNetEarnings where EmployeeId=" +
                               SqlNumber(EmployeeId) + " and PayrollMonth=#" + SqlDate(PayrollMonth) + "#";
            int PoolStructureId =SmartOfficePayroll_ExecuteScalarInt(PoolQuery,"");
            PoolQuery = "select top 1 IsPFDependOn from PRoll_SalaryStructureHeads where SalaryStructureId=" +PoolStructureId.ToString()+ " and SalaryHeadId="+SqlNumber(SalaryHeadId)+" and ValidFrom<=#"+SqlDate(PayrollMonth)+"# order by ValidFrom desc";
            return SmartOfficePayroll_ExecuteScalarBool(PoolQuery,"");
        }

        /// <summary>
        /// Works the same way as IsPFApplicable_ForArrearCalculation, but returns the structure
        /// row's IsESICDependOn flag.
        /// </summary>
        public bool IsESIApplicable_ForArrearCalculation(string EmployeeId, string PayrollMonth, string SalaryHeadId)
        {
            string PoolQuery = "select SalaryStructureId from PRoll_EmployeeNetEarnings where EmployeeId=" +
                               SqlNumber(EmployeeId) + " and PayrollMonth=#" + SqlDate(PayrollMonth) + "#";
            int PoolStructureId = SmartOfficePayroll_ExecuteScalarInt(PoolQuery, "");
            PoolQuery = "select top 1 IsESICDependOn from PRoll_SalaryStructureHeads where SalaryStructureId=" + PoolStructureId.ToString() + " and SalaryHeadId=" + SqlNumber(SalaryHeadId) + " and ValidFrom<=#" + SqlDate(PayrollMonth) + "# order by ValidFrom desc";
            return SmartOfficePayroll_ExecuteScalarBool(PoolQuery, "");
        }

        /// <summary>
        /// When no row matches, it returns the initializer's defaults with SalaryHeadId 0, which
        /// callers can treat as not found. When a row is found, most null flag columns become
        /// false, even those the initializer set to true. The exception is IsPayInSalaryPayslip,
        /// which uses || so that null reads as true.
        /// </summary>
        public SalaryHead GetSalaryHeadDetails(int SalaryHeadId)
        {
            DataSet ds = new DataSet();
            SalaryHead objSalaryHead = new SalaryHead {SalaryHeadId=0,ApplicableDesignation="All",IsProfSubmissionRequired=false,IsPaidInSalary=true ,IsShowInGrossRate = true,IsPayInSalaryPayslip=true,IsShowInTotalDeduction=true};
            try
            {
                OpenConnection();
                string strQuery = " SELECT * FROM   PRoll_SalaryHeads WHERE SalaryHeadId = " + SalaryHeadId.ToString();
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException for values outside the short range,
                    // so ids here have to fit in 16 bits. The same applies to DisplayOrderId, JVID
                    // and IsIncludeInCTCEarningB below.
                    objSalaryHead.SalaryHeadId = Convert.ToInt16(ds.Tables[0].Rows[0]["SalaryHeadId"]);
                    objSalaryHead.SalaryHeadName = Convert.ToString(ds.Tables[0].Rows[0]["SalaryHeadName"]);
                    objSalaryHead.SalaryHeadPrintName = Convert.ToString(ds.Tables[0].Rows[0]["SalaryHeadPrintName"]);
                    // These six flags and IsShownInPayslip are converted without a null check, so
                    // a null in any of them throws.
                    objSalaryHead.IsStatuory = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsStatuory"]);
                    objSalaryHead.IsCalcField = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsCalcField"]);
                    objSalaryHead.IsEarning = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsEarning"]);
                    objSalaryHead.IsVariable = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsVariable"]);
                    objSalaryHead.IsFBP = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsFBP"]);
                    // A null payment mode defaults to BankTransfer, and a null designation below
                    // defaults to All.
                    objSalaryHead.ModeOfPayment = ds.Tables[0].Rows[0]["ModeOfPayment"] == DBNull.Value ? "BankTransfer" : Convert.ToString(ds.Tables[0].Rows[0]["ModeOfPayment"]);
                    objSalaryHead.IsShownInPayslip = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShownInPayslip"]);
                    objSalaryHead.IsProfSubmissionRequired = ds.Tables[0].Rows[0]["IsProfSubmissionRequired"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsProfSubmissionRequired"]);
                    objSalaryHead.ApplicableDesignation = ds.Tables[0].Rows[0]["ApplicableDesignation"] == DBNull.Value ? "All" : Convert.ToString(ds.Tables[0].Rows[0]["ApplicableDesignation"]);
                    objSalaryHead.IsShowInTotalDeduction = ds.Tables[0].Rows[0]["IsShowInTotalDeduction"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInTotalDeduction"]);
                    objSalaryHead.IsPayInSalaryPayslip = ds.Tables[0].Rows[0]["IsPayInSalaryPayslip"] == DBNull.Value || Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPayInSalaryPayslip"]);
                    objSalaryHead.IsPayInReimbrusmentPayslip = ds.Tables[0].Rows[0]["IsPayInReimbrusmentPayslip"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPayInReimbrusmentPayslip"]);
                    objSalaryHead.IsPayRemainingAmountTaxableAtEnd = ds.Tables[0].Rows[0]["IsPayRemainingAmountTaxableAtEnd"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPayRemainingAmountTaxableAtEnd"]);
                    objSalaryHead.FBPType = Convert.ToString(ds.Tables[0].Rows[0]["FBPType"]);
                    objSalaryHead.IsAcceptDeclaration = ds.Tables[0].Rows[0]["IsAcceptDeclaration"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsAcceptDeclaration"]);
                    objSalaryHead.IsShowInNetEarningOnly = ds.Tables[0].Rows[0]["IsShowInNetEarningOnly"] != DBNull.Value &&Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInNetEarningOnly"]);
                    objSalaryHead.IsPaidInSalary = ds.Tables[0].Rows[0]["IsPaidInSalary"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPaidInSalary"]);
                    objSalaryHead.IsIncludeInCTCOnly = ds.Tables[0].Rows[0]["IsIncludeInCTCOnly"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsIncludeInCTCOnly"]);
                    objSalaryHead.IsAllowNegativeValue = ds.Tables[0].Rows[0]["IsAllowNegativeValue"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsAllowNegativeValue"]);
                    objSalaryHead.IsShowInAnnualEarningOnly = ds.Tables[0].Rows[0]["IsShowInAnnualEarningOnly"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInAnnualEarningOnly"]);
                    objSalaryHead.IsShowInGrossRate = ds.Tables[0].Rows[0]["IsShowInGrossRate"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInGrossRate"]);
                    objSalaryHead.DisplayOrderId = ds.Tables[0].Rows[0]["DisplayOrderId"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["DisplayOrderId"]) : 0;
                    objSalaryHead.JVID = ds.Tables[0].Rows[0]["JVID"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["JVID"]) : 0;
                    objSalaryHead.SubCategory = ds.Tables[0].Rows[0]["SubCategory"] == DBNull.Value ? "" : Convert.ToString(ds.Tables[0].Rows[0]["SubCategory"]);
                    objSalaryHead.IsAllowNegativeValue = ds.Tables[0].Rows[0]["IsAllowNegativeValue"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsAllowNegativeValue"]);
                    // Read as a short number rather than a bool, with 0 for null, unlike the other
                    // flag-like columns.
                    objSalaryHead.IsIncludeInCTCEarningB = ds.Tables[0].Rows[0]["IsIncludeInCTCEarningB"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["IsIncludeInCTCEarningB"]) : 0;
                    objSalaryHead.IsShowZeroValueInPayslip = ds.Tables[0].Rows[0]["IsShowZeroValueInPayslip"] != DBNull.Value &&Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowZeroValueInPayslip"]);
                }
                
            }
            finally
            {
                // Runs even when mapping throws. By this point the values have been assigned to
                // the returned object.
                ds.Dispose();
                CloseConnection();
            }
            return objSalaryHead;
        }

        /// <summary>
        /// Counts whether the head with id 9 has both IsPayInSalaryPayslip and
        /// IsShowInTotalDeduction set. The count goes to the bool scalar helper, so the result
        /// depends on how that helper turns 0 or 1 into a bool.
        /// </summary>
        public bool IsIncludeEmployerPF()
        {
            string strQuery = "select count(*) from proll_SalaryHeads where SalaryHeadId=9 and IsPayInSalaryPayslip=1 and IsShowInTotalDeduction=1";
            return SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
        }
        /// <summary>
        /// Same check as IsIncludeEmployerPF, applied to the head with id 10.
        /// </summary>
        public bool IsIncludeEmployerESI()
        {
            string strQuery = "select count(*) from proll_SalaryHeads where SalaryHeadId=10 and IsPayInSalaryPayslip=1 and IsShowInTotalDeduction=1";
            return SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
           
        }



        /// <summary>
        /// Follows the same mapping rules as GetSalaryHeadDetails, with a smaller initializer.
        /// SubCategory, IsShowInGrossRate and IsAllowNegativeValue are never read here, so they
        /// keep the SalaryHead type's own defaults.
        /// </summary>
        public SalaryHead GetSalaryHeadDetailsByName(string SalaryHeadName)
        {
            DataSet ds = new DataSet();
            SalaryHead objSalaryHead = new SalaryHead { SalaryHeadId = 0, ApplicableDesignation = "All", IsProfSubmissionRequired = false,IsPaidInSalary=true};
            try
            {
                OpenConnection();
                string strQuery = " SELECT * FROM   PRoll_SalaryHeads WHERE SalaryHeadName = '" + SqlText(SalaryHeadName) + "'";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    objSalaryHead.SalaryHeadId = Convert.ToInt16(ds.Tables[0].Rows[0]["SalaryHeadId"]);
                    objSalaryHead.SalaryHeadName = Convert.ToString(ds.Tables[0].Rows[0]["SalaryHeadName"]);
                    objSalaryHead.SalaryHeadPrintName = Convert.ToString(ds.Tables[0].Rows[0]["SalaryHeadPrintName"]);
                    objSalaryHead.IsStatuory = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsStatuory"]);
                    objSalaryHead.IsCalcField = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsCalcField"]);
                    objSalaryHead.IsEarning = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsEarning"]);
                    objSalaryHead.IsVariable = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsVariable"]);
                    objSalaryHead.IsFBP = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsFBP"]);
                    objSalaryHead.ModeOfPayment = ds.Tables[0].Rows[0]["ModeOfPayment"] == DBNull.Value ? "BankTransfer" : Convert.ToString(ds.Tables[0].Rows[0]["ModeOfPayment"]);
                    objSalaryHead.IsShownInPayslip = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShownInPayslip"]);
                    objSalaryHead.IsProfSubmissionRequired = ds.Tables[0].Rows[0]["IsProfSubmissionRequired"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsProfSubmissionRequired"]);
                    objSalaryHead.ApplicableDesignation = ds.Tables[0].Rows[0]["ApplicableDesignation"] == DBNull.Value ? "All" : Convert.ToString(ds.Tables[0].Rows[0]["ApplicableDesignation"]);
                    objSalaryHead.IsShowInTotalDeduction = ds.Tables[0].Rows[0]["IsShowInTotalDeduction"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInTotalDeduction"]);
                    objSalaryHead.IsIncludeInCTCOnly = ds.Tables[0].Rows[0]["IsIncludeInCTCOnly"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsIncludeInCTCOnly"]);
                    objSalaryHead.IsShowInAnnualEarningOnly = ds.Tables[0].Rows[0]["IsShowInAnnualEarningOnly"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInAnnualEarningOnly"]);
                    objSalaryHead.IsPayInSalaryPayslip = ds.Tables[0].Rows[0]["IsPayInSalaryPayslip"] == DBNull.Value || Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPayInSalaryPayslip"]);
                    objSalaryHead.IsPayInReimbrusmentPayslip = ds.Tables[0].Rows[0]["IsPayInReimbrusmentPayslip"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPayInReimbrusmentPayslip"]);
                    objSalaryHead.IsPayRemainingAmountTaxableAtEnd = ds.Tables[0].Rows[0]["IsPayRemainingAmountTaxableAtEnd"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPayRemainingAmountTaxableAtEnd"]);
                    objSalaryHead.FBPType = Convert.ToString(ds.Tables[0].Rows[0]["FBPType"]);
                    objSalaryHead.IsAcceptDeclaration = ds.Tables[0].Rows[0]["IsAcceptDeclaration"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsAcceptDeclaration"]);
                    objSalaryHead.IsShowInNetEarningOnly = ds.Tables[0].Rows[0]["IsShowInNetEarningOnly"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInNetEarningOnly"]);
                    objSalaryHead.IsPaidInSalary = ds.Tables[0].Rows[0]["IsPaidInSalary"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPaidInSalary"]);
                    objSalaryHead.DisplayOrderId = ds.Tables[0].Rows[0]["DisplayOrderId"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["DisplayOrderId"]) : 0;
                    objSalaryHead.JVID = ds.Tables[0].Rows[0]["JVID"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["JVID"]) : 0;
                    objSalaryHead.IsIncludeInCTCEarningB = ds.Tables[0].Rows[0]["IsIncludeInCTCEarningB"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["IsIncludeInCTCEarningB"]) : 0;
                    objSalaryHead.IsShowZeroValueInPayslip = ds.Tables[0].Rows[0]["IsShowZeroValueInPayslip"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowZeroValueInPayslip"]);
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objSalaryHead;
        }

        /// <summary>
        /// Returns 0 when the scalar helper gives back null. A found id must fit in a short for
        /// Convert.ToInt16.
        /// </summary>
        public int GetSalaryHeadIdBySalaryHeadName(string  SalaryHeadName)
        {
            int SalaryHeadId = 0;
            string strQuery = "select SalaryHeadId from PRoll_SalaryHeads where SalaryHeadName='"+SqlText(SalaryHeadName)+"'";
            object Res = SmartOfficePayroll_ExecuteScalar(strQuery,"");
            if (Res != null)
                SalaryHeadId = Convert.ToInt16(Res);
            return SalaryHeadId;
        }

        public string GetSalaryHeadNameBySalaryHeadId(int SalaryHeadId)
        {
            string strQuery = "select SalaryHeadName from PRoll_SalaryHeads where SalaryHeadId="+SalaryHeadId.ToString();
            return SmartOfficePayroll_ExecuteScalarString(strQuery,"");
        }

        /// <summary>
        /// Picks the structure row with the latest ValidTo on or before the given month. This
        /// differs from the arrear checks, which filter on ValidFrom. Example: rows ending March
        /// and September, month June, gives the March row's limit.
        /// </summary>
        public decimal GetNonTaxableUpperLimitBySalaryHead(int SalaryStructureId, string SalaryMonthYear,int SalaryHeadId)
        {
            string strQuery = "select top 1 NonTaxableUpperLimit from PRoll_SalaryStructureHeads where SalaryStructureId="+SalaryStructureId.ToString()+" and ValidTo<=#"+SqlDate(SalaryMonthYear)+"# and SalaryHeadId="+SalaryHeadId.ToString()+" order by ValidTo desc";
            return SmartOfficePayroll_ExecuteScalarDecimal(strQuery, "");
        }

        public string  GetSalaryHeadITComputationNameBySalaryHeadName(string SalaryHeadName)
        {
                   string strQuery = "select ITComputationPrintName from PRoll_SalaryHeads where SalaryHeadName='"+SqlText(SalaryHeadName)+"'";
                   return SmartOfficePayroll_ExecuteScalarString(strQuery, "");
        }

        /// <summary>
        /// The id goes through SqlNumber, so a non-numeric string becomes NULL and matches no row.
        /// </summary>
        public bool IsSalaryHeadFBP(string SalaryHeadId)
        {
            string strQuery = "select IsFBP from PRoll_SalaryHeads where SalaryHeadId=" + SqlNumber(SalaryHeadId);
            return SmartOfficePayroll_ExecuteScalarBool(strQuery,"");
        }

       public bool IsSalaryHeadEarning(string SalaryHeadId)
        {
            string strQuery = "select IsEarning from PRoll_SalaryHeads where SalaryHeadId=" + SqlNumber(SalaryHeadId);
            return SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
        }

        /// <summary>
        /// Checks, in this order, case-insensitive keywords in the name, then the salary head
        /// table, then the two additional name tables, and answers true when nothing matches.
        /// Because earning is tested first, a name containing both earning and deduction is treated
        /// as an earning. Example: TotalDeduction gives false, NetTotal gives true, and an unknown
        /// name gives true.
        /// </summary>
        public bool IsSalaryHeadEarningByName( string SalaryHeadName)
        {
            if (SalaryHeadName.ToLower().Contains("earning"))
                return true;
            if (SalaryHeadName.ToLower().Contains("deduction"))
                return false;
            if (SalaryHeadName.ToLower().Contains("nettotal"))
                return true;

            // The count is checked first so that a missing head falls through to the
            // additional-earning and deduction tables, instead of being decided by the bool helper
            // on an empty result.
            string strQuery = "select count(*) from PRoll_SalaryHeads where SalaryHeadName='" + SqlText(SalaryHeadName) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
            {
                strQuery = "select IsEarning from PRoll_SalaryHeads where SalaryHeadName='" + SqlText(SalaryHeadName) + "'";
                return SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
            }

            strQuery = "select count(*) from proll_Additionalearning where AdditionalEarningName='"+SqlText(SalaryHeadName)+"'";
            if (SmartOfficePayroll_ExecuteScalarInt(strQuery,"") > 0)
                return true;
            strQuery = "select count(*) from PRoll_AdditionalDeductions where AdditionalDeductionName='"+SqlText(SalaryHeadName)+"'";
            if (SmartOfficePayroll_ExecuteScalarInt(strQuery,"") > 0)
                return false;

            return true;
        }


       public bool IsIncludeInCTCOnly(string SalaryHeadId)
       {
           string strQuery = "select IsIncludeInCTCOnly from PRoll_SalaryHeads where SalaryHeadId=" + SqlNumber(SalaryHeadId);
           return SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
       }

        /// <summary>
        /// Takes the structure currently assigned on the employee record and applies no validity
        /// dates, so the result reflects that structure's heads regardless of payroll month.
        /// </summary>
        public bool IsOpenComponent(int SalaryHeadId, string EmployeeId)
        {
            string strQuery = "select SalaryStructureId from Employees where  EmployeeId=" + SqlNumber(EmployeeId);
            int SalaryStructureId = SmartOfficePayroll_ExecuteScalarInt(strQuery, "");

            strQuery = "select IsOpenComponent from PRoll_SalaryStructureHeads where  SalaryHeadId=" + SalaryHeadId.ToString() +" and SalaryStructureId="+SalaryStructureId.ToString();
            return SmartOfficePayroll_ExecuteScalarBool(strQuery, "");

        }
        public bool IsIncludeInCTCEarningB(string SalaryHeadId)
        {
            string strQuery = "select IsIncludeInCTCEarningB from PRoll_SalaryHeads where SalaryHeadId=" + SqlNumber(SalaryHeadId);
            return SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
        }

        /// <summary>
        /// Like GetSalaryHeadIdBySalaryHeadName, but only heads with IsAcceptDeclaration set are
        /// found. Every other name gives 0.
        /// </summary>
        public int GetSalaryHeadIdBySalaryHeadNameWithAcceptDeclaration(string SalaryHeadName)
        {
            int SalaryHeadId = 0;
            string strQuery = "select SalaryHeadId from PRoll_SalaryHeads where SalaryHeadName='" + SqlText(SalaryHeadName) + "' and IsAcceptDeclaration=1";
            object Res = SmartOfficePayroll_ExecuteScalar(strQuery, "");
            if (Res != null)
                SalaryHeadId = Convert.ToInt16(Res);
            return SalaryHeadId;
        }

        /// <summary>
        /// BETWEEN includes both ends, so heads with ids 1 through 21 are all left out of this
        /// list.
        /// </summary>
        public DataTable GetSalaryHeads()
        {
            
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string strQuery = "SELECT * FROM   PRoll_SalaryHeads where SalaryHeadId not between 1 and 21  ";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }

        public DataTable GetFBPSalaryHeads()
        {

            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                // Returns only the name column, so callers needing ids or flags must look them up
                // by name.
                string strQuery = "select SalaryHeadName from proll_salaryheads where isfbp=1";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }

        public DataTable GetSalaryHeadsForUpdate()
        {

            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                // Leaves out only the four listed ids. The import lists below use different
                // exclusion sets.
                string strQuery = "SELECT * FROM   PRoll_SalaryHeads where SalaryHeadId not in (12,13,20,21)  ";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }

        public DataTable GetAllSalaryHeads()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string strQuery = " SELECT * FROM  PRoll_SalaryHeads ";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
            
        }

        public DataTable GetAllSalaryHeadsForImport()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                // Both this and the earning variant below exclude the same nine ids. The earning
                // variant additionally keeps only rows with IsEarning set.
                string strQuery = "SELECT * FROM PRoll_SalaryHeads where SalaryHeadId not in(4,5,6,7,8,9,10,16,17)";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }

        public DataTable GetAllEarningSalaryHeadsForImport()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string strQuery = "SELECT * FROM PRoll_SalaryHeads where SalaryHeadId not in(4,5,6,7,8,9,10,16,17) AND IsEarning=1";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }

        public DataTable GetAllDeductionSalaryHeadsForImport()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                // Uses a longer exclusion list than the other import queries and keeps only rows
                // whose IsEarning is 0.
                string strQuery = " SELECT * FROM   PRoll_SalaryHeads where SalaryHeadId not in (4,5,6,7,8,9,10,12,13,14,16,17,18,19,20,21,22)    and IsEarning=0 ";
                SmartOfficePayroll_FillDataset(strQuery, "", ds);

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }

        /// <summary>
        /// The usage check runs before the default-id check. Example: a head with id 5 that appears
        /// in a structure reports the usage message, the same head unused reports the default
        /// message, and an unused head with id 30 is deleted. Any exception still closes the
        /// connection through finally.
        /// </summary>
        public void DeleteSalaryHead(int SalaryHeadId)
        {
            try
            {
                OpenConnection();
                string strQuery = "select 1 from PRoll_SalaryStructureHeads where SalaryHeadId="+SalaryHeadId.ToString();
                if (this.SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
                {
                    throw new Exception("SalaryHead cannot be deleted; it is used in SalaryStructure Heads., 18, 0");
                }
                // Ids up to and including 29 can never be deleted through this method.
                if (SalaryHeadId <= 29)
                    throw new Exception("Default SalaryHead cannot be deleted., 18, 0");
                strQuery = "DELETE  FROM  PRoll_SalaryHeads WHERE SalaryHeadId = " + SalaryHeadId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {

                CloseConnection();
            }
        }

        /// <summary>
        /// Looks up the employee's current structure and returns true only when a row for the head
        /// covers the date, ValidFrom and ValidTo both inclusive, and has
        /// IsCarryForwardValueNextMonth set. CalcType is not filtered here. The comparison is with
        /// 1 because the query selects the literal 1.
        /// </summary>
        public bool IsManualAndCarryforward(int EmployeeId,int SalaryHeadId,DateTime ValidFrom) 
        {
            int IsTrue = 0;
            try
            {
                OpenConnection();
                string sql = "select SalaryStructureId from Employees where EmployeeId=" + EmployeeId.ToString();
                int SalaryStructureId = this.SmartOfficePayroll_ExecuteScalarInt(sql, "");
                // The date is formatted as yyyy-MM-dd between # delimiters, the same delimiters
                // the other date queries in this class use.
                string strQuery = "select 1 from PRoll_SalaryStructureHeads where  SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and #" + ValidFrom.ToString("yyyy-MM-dd") + "# between ValidFrom and ValidTo and IsCarryForwardValueNextMonth='true'";
                if (this.SmartOfficePayroll_ExecuteScalarInt(strQuery,"") == 1)
                {
                    IsTrue = 1;
                }
                else
                {
                    IsTrue = 0;
                }

            }
            finally
            {
                CloseConnection();
            }
            return Convert.ToBoolean(IsTrue);
        }

        /// <summary>
        /// Returns true when the head's row in the employee's current structure covers the date and
        /// has CalcType Manual. The carry-forward column is not tested here.
        /// </summary>
        public bool IsManualAndNotCarryforward(int EmployeeId, int SalaryHeadId, DateTime ValidFrom)
        {
            int IsTrue = 0;
            try
            {
                OpenConnection();
                string sql = "select SalaryStructureId from Employees where EmployeeId=" + EmployeeId.ToString();
                int SalaryStructureId = this.SmartOfficePayroll_ExecuteScalarInt(sql, "");
                string strQuery = "select 1 from PRoll_SalaryStructureHeads where  SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and CalcType='Manual' and #" + ValidFrom.ToString("yyyy-MM-dd") + "# between ValidFrom and ValidTo";
                if (this.SmartOfficePayroll_ExecuteScalarInt(strQuery, "") == 1)
                {
                    IsTrue = 1;
                }
                else
                {
                    IsTrue = 0;
                }

            }
            finally
            {
                CloseConnection();
            }
            return Convert.ToBoolean(IsTrue);
        }
        /// <summary>
        /// Searches every structure, not one employee's, and returns the FormulaId from the row
        /// with the latest ValidTo. What it returns when there are no rows is decided by the
        /// integer scalar helper.
        /// </summary>
        public int GetTopFormulaIdBySalaryHeadId(int SalaryHeadId)
        {
            int FormulaId = 0;
            try
            {
                OpenConnection();
                string strQuery = string.Format(@"select top 1 FormulaId from PRoll_SalaryStructureHeads where SalaryHeadId={0} order by ValidTo desc",SalaryHeadId);
                FormulaId = this.SmartOfficePayroll_ExecuteScalarInt(strQuery, "");

            }
            finally
            {
                CloseConnection();
            }
            return FormulaId;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. Example:
        /// it's becomes it''s. Null comes back as null, and string concatenation then inserts it as
        /// empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the parsed number's text, or the literal NULL when parsing fails. Example: 42
        /// stays 42, a space-padded 7 becomes 7 because the default parse allows surrounding white
        /// space, and abc or null becomes NULL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>
        /// Keeps letters, digits, spaces and the characters - / . : , and drops everything else, so
        /// a stray # or quote cannot end the literal it is placed in. Example: x'y#z becomes xyz.
        /// Null is returned unchanged.
        /// </summary>
        private static string SqlDate(string value)
        {
            return value == null ? null : new string(value.Where(c => char.IsLetterOrDigit(c) || c == ' ' || c == '-' || c == '/' || c == '.' || c == ':' || c == ',').ToArray());
        }
    }


}
