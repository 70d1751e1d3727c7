/*
 * Updates an employee record, enforces uniqueness and length rules on its identity numbers, and
 * provides lookup queries for codes, rates, salary-structure formulas and theoretical earnings.
 * Every query is built as SQL text: free text goes through EscapeSqlText, numeric ids through
 * SqlNumber, and month values through SqlDateText before they are spliced in. UpdateEmployee opens
 * the base connection and trims the identifiers. It then runs validateEmployee, which calls the
 * five Validate methods, reads the old record, writes the UPDATE and passes the old and new
 * records to the audit log, closing the connection in a finally block. GetMaxPFNo relies on
 * SegregateEmployeePF to refresh PFNoDeptFile before it reads that column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using TorroTec.Models;
using System.Collections.Generic;
using pelteLin_Library.Data_Access_Layler;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Produces text for a single-quoted SQL literal by doubling each apostrophe, so O'Neil
        /// becomes O''Neil. Null becomes an empty string, so a null property is written as ''
        /// rather than as SQL NULL.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Round-trips the value through long so that only an integer reaches the SQL text. " 42 "
        /// gives "42" and "-7" stays "-7". "4.5" or "abc" throws FormatException, a value outside
        /// the long range throws OverflowException, and null throws ArgumentNullException. The
        /// invariant culture keeps parsing and output independent of the machine's locale.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Month values are placed between '#' delimiters in the theoretical-earning queries, so a
        /// '#' inside the value would end the literal early. Such a value throws FormatException.
        /// Null passes through unchanged and concatenates as empty text, and no other character is
        /// checked.
        /// </summary>
        private static string SqlDateText(string value)
        {
            if (value != null && value.IndexOf('#') >= 0)
            {
                throw new FormatException("Invalid date value.");
            }
            return value;
        }

        /// <summary>
        /// Writes every column of the employee's row in a single UPDATE and returns an empty string
        /// on success. Any validation or database failure reaches the caller as an exception, not
        /// as a returned message.
        /// </summary>
        public string UpdateEmployee(Employee objEmployee)
        {
            // The connection opened here stays open across validation, the old-record read, the
            // UPDATE and the audit entry. The finally block closes it even when validateEmployee
            // throws.
            base.OpenConnection();
            try
            {
            // Trimming happens before validateEmployee so the length rules count the value that
            // will be stored. " 123456789012 " has 14 characters, becomes 12 after trimming, and
            // passes the UAN rule. Null fields stay null and the validators skip them as blank.
            // The trimmed values are written back onto the caller's object.
            if (objEmployee.PANNo != null)
            {
                objEmployee.PANNo = objEmployee.PANNo.Trim();
            }
            if (objEmployee.PFNo != null)
            {
                objEmployee.PFNo = objEmployee.PFNo.Trim();
            }
            if (objEmployee.ESINo != null)
            {
                objEmployee.ESINo = objEmployee.ESINo.Trim();
            }
            if (objEmployee.AadharCardNo != null)
            {
                objEmployee.AadharCardNo = objEmployee.AadharCardNo.Trim();
            }
            if (objEmployee.UANNo != null)
            {
                objEmployee.UANNo = objEmployee.UANNo.Trim();
            }
            if (objEmployee.UIDNo != null)
            {
                objEmployee.UIDNo = objEmployee.UIDNo.Trim();
            }
            if (objEmployee.OfficialMobile != null)
            {
                objEmployee.OfficialMobile = objEmployee.OfficialMobile.Trim();
            }
            if (objEmployee.OfficialPhone != null)
            {
                objEmployee.OfficialPhone = objEmployee.OfficialPhone.Trim();
            }
            if (objEmployee.ContactNo != null)
            {
                objEmployee.ContactNo = objEmployee.ContactNo.Trim();
            }
            // A missing LWD is set to 3000-01-01 on the passed object itself, so the caller's
            // Employee changes too. It also means the Convert.ToDateTime(LWD) in the UPDATE never
            // receives a null here.
            if (!objEmployee.LWD.HasValue)
            {
                objEmployee.LWD = Convert.ToDateTime("3000-01-01");
            }
            // Validation runs before anything is written. Any exception it throws leaves the row
            // untouched and propagates after the finally block closes the connection.
            validateEmployee(objEmployee);
            // The pre-update state must be read before the UPDATE runs. Reading it afterwards
            // would give the audit log the new values on both sides.
            Employee objOldEmployee = this.GetEmployeeDetails(objEmployee.EmployeeId);
            // Text columns are quoted after EscapeSqlText, numbers and bools are written with
            // ToString (a bool gives True or False), and dates use yyyy-MM-dd. IsConfirm goes
            // through Convert.ToInt16, so it is written as 0 or 1. ExitInterviewDate and
            // ResignationSubmittedOn fall back to 3000-01-01 when null. Fields wrapped in
            // Convert.ToDateTime become 0001-01-01 if they are nullable and empty, because
            // Convert.ToDateTime returns DateTime.MinValue for null. The WHERE clause limits the
            // change to rows with this EmployeeId.
            String sqlQuery = "UPDATE Employees "
                    + "SET    EmployeeName ='" + EscapeSqlText(objEmployee.EmployeeName) + "',"
                    + " IsZeroLWF = '" + objEmployee.IsZeroLWF.ToString() + "' , "
                    + " EmployeeCode ='" + EscapeSqlText(objEmployee.EmployeeCode) + "'," +
                    " StringCode ='" + EscapeSqlText(objEmployee.StringCode) + "', " +
                    "NumericCode ='" + objEmployee.NumericCode.ToString() + "', " +
                    " Gender ='" + EscapeSqlText(objEmployee.Gender) + "'," +
                    "CompanyId ='" + objEmployee.CompanyId.ToString() + "', " +
                    "DepartmentId ='" + objEmployee.DepartmentId.ToString() + "', " +
                    "Designation ='" + EscapeSqlText(objEmployee.Designation) + "', " +
                    "CategoryId ='" + objEmployee.CategoryId.ToString() + "', " +
                    "MultiShiftGroupId ='" + objEmployee.MultiShiftGroupId.ToString() + "', "
                    + "DOJ ='" + objEmployee.DOJ.ToString("yyyy-MM-dd") + "', " +
                    "DOR ='" + objEmployee.DOR.ToString("yyyy-MM-dd") + "', " +
                    "DOC ='" + objEmployee.DOC.ToString("yyyy-MM-dd") + "', " +
                    "EmployeeCodeInDevice ='" + EscapeSqlText(objEmployee.EmployeeCodeInDevice) + "'," +
                    "EmployeeRFIDNumber ='" + EscapeSqlText(objEmployee.EmployeeRFIDNumber) + "', " +
                    "EmployementType ='" + EscapeSqlText(objEmployee.EmployementType) + "', " +
                    "Status ='" + EscapeSqlText(objEmployee.Status) + "', " +
                    "EmployeeDevicePassword ='" + EscapeSqlText(objEmployee.EmployeeDevicePassword) + "', "
                    + "EmployeeDeviceGroup ='" + EscapeSqlText(objEmployee.EmployeeDeviceGroup) + "', " +
                    "FatherName ='" + EscapeSqlText(objEmployee.FatherName) + "', " +
                    "MotherName ='" + EscapeSqlText(objEmployee.MotherName) + "', " +
                    "ResidentialAddress ='" + EscapeSqlText(objEmployee.ResidentialAddress) + "', " + "PermanentAddress ='" + EscapeSqlText(objEmployee.PermanentAddress) + "', " + "ContactNo ='" + EscapeSqlText(objEmployee.ContactNo) + "', "
                    + "Email ='" + EscapeSqlText(objEmployee.Email) + "', " + "DOB ='" + objEmployee.DOB.ToString("yyyy-MM-dd") + "', " + "PlaceOfBirth ='" + EscapeSqlText(objEmployee.PlaceOfBirth) + "', " +
                    "Nomenee1 ='" + EscapeSqlText(objEmployee.Nomenee1) + "', " + "Nomenee2 ='" + EscapeSqlText(objEmployee.Nomenee2) + "', " + "Remarks ='" + EscapeSqlText(objEmployee.Remarks) + "', "
                    + "RecordStatus ='" + objEmployee.RecordStatus.ToString() + "', " + "Location ='" + objEmployee.Location.ToString() + "', " + "BLOODGROUP ='" + EscapeSqlText(objEmployee.BLOODGROUP) + "', " + "WorkPlace ='" + EscapeSqlText(objEmployee.WorkPlace)
                    + "', "
                    + "ExtensionNo ='" + EscapeSqlText(objEmployee.ExtensionNo) + "', " + "LoginName ='" + EscapeSqlText(objEmployee.LoginName) + "', " + "LoginPassword ='" + EscapeSqlText(objEmployee.LoginPassword) + "', " + "Grade ='" + EscapeSqlText(objEmployee.Grade) + "', "
                    + "Team ='" + EscapeSqlText(objEmployee.Team) + "', " + "IsRecieveNotification ='" + objEmployee.IsRecieveNotification.ToString() + "', " + "HolidayGroup ='" + objEmployee.HolidayGroup.ToString() + "', " + "ShiftGroupId ='"
                    + objEmployee.ShiftGroupId.ToString() + "', " + "LastModifiedBy ='" + EscapeSqlText(objEmployee.LastModifiedBy) + "', " + "ShiftRotationMasterId ='" + objEmployee.ShiftRotationMasterId.ToString() + "', " + "ReportTo ='" + EscapeSqlText(objEmployee.ReportTo)
                    + "', " + "ShiftType ='" + EscapeSqlText(objEmployee.ShiftType) + "', " + "OfficialPhone ='" + EscapeSqlText(objEmployee.OfficialPhone) + "', "
                    + "OfficialMobile ='" + EscapeSqlText(objEmployee.OfficialMobile) + "', " + "PersonaleMailID ='" + EscapeSqlText(objEmployee.PersonaleMailID) + "', " + "UIDNo ='" + EscapeSqlText(objEmployee.UIDNo) + "', " + "PANNo ='" + EscapeSqlText(objEmployee.PANNo) + "', " + "VoterIdNo ='" + EscapeSqlText(objEmployee.VoterIdNo) + "', " +
                    "BankAccountNumber ='" + EscapeSqlText(objEmployee.BankAccountNumber) + "', " +
                    "ModeOfPayment ='" + EscapeSqlText(objEmployee.ModeOfPayment) + "', " +

                    "SalaryCalculateFrom ='" + objEmployee.SalaryCalculateFrom.ToString("yyyy-MM-dd") + "', " +
                    "ISESINo ='" + objEmployee.ISESINo.ToString() + "', " +
                    "ESINo ='" + EscapeSqlText(objEmployee.ESINo) + "', " +
                    "ESIDispensary ='" + EscapeSqlText(objEmployee.ESIDispensary) + "', " +
                    "ISPFNo ='" + objEmployee.ISPFNo.ToString() + "', " +
                    "PFNo ='" + EscapeSqlText(objEmployee.PFNo) + "', " +
                    "PFNoDeptFile ='" + EscapeSqlText(objEmployee.PFNoDeptFile) + "', " +
                    "IsRestrictPFcontri ='" + objEmployee.IsRestrictPFcontri.ToString() + "', " +
                    "IsZeroPension ='" + objEmployee.IsZeroPension.ToString() + "', " +
                    "IsZeroPT ='" + objEmployee.IsZeroPT.ToString() + "', " +
                    "IsTDSNotApplicable ='" + objEmployee.IsTDSNotApplicable.ToString() + "', " +
                    "WardCircle ='" + EscapeSqlText(objEmployee.WardCircle) + "', " +
                    "SalaryStructureId ='" + objEmployee.SalaryStructureId.ToString() + "'," +
                    "IsMetro='" + objEmployee.IsMetro.ToString() + "'," +
                    "IsInternationalWorker='" + objEmployee.IsInternationalWorker.ToString() + "'," +
                    "IsEmployerPFRestrict='" + objEmployee.IsEmployerPFRestrict.ToString() + "'," +

                    "IsContractEmployee='" + objEmployee.IsContractEmployee.ToString() + "'," +
                    "ISGratuity='" + objEmployee.ISGratuity.ToString() + "'," +
                    "ResignationCode='" + EscapeSqlText(objEmployee.ResignationCode) + "'," +
                    "ReasonForLeaving='" + EscapeSqlText(objEmployee.ReasonForLeaving) + "'," +
                    "FinalSettlementSalaryHoldFrom='" + objEmployee.FinalSettlementSalaryHoldFrom.ToString("yyyy-MM-dd") + "'," +
                    "NoticePeriodDays='" + objEmployee.NoticePeriodDays.ToString() + "'," +
                    "ShortFallInNotice='" + objEmployee.ShortFallInNotice.ToString() + "'," +
                   "ExitInterviewRemarks='" + EscapeSqlText(objEmployee.ExitInterviewRemarks) + "'," +
                    "ExitRemarks='" + EscapeSqlText(objEmployee.ExitRemarks) + "'," +
                    "SpouseName='" + EscapeSqlText(objEmployee.SpouseName) + "'," +
                    "ExitInterviewDate='" + (objEmployee.ExitInterviewDate ?? Convert.ToDateTime("3000-01-01")).ToString("yyyy-MM-dd") + "'," +
                    "ResignationSubmittedOn='" + (objEmployee.ResignationSubmittedOn ?? Convert.ToDateTime("3000-01-01")).ToString("yyyy-MM-dd") + "'," +
                    "TentativeLeavingDate='" + Convert.ToDateTime(objEmployee.TentativeLeavingDate).ToString("yyyy-MM-dd") + "'," +
                    "DateOfJoiningPF='" + Convert.ToDateTime(objEmployee.DateOfJoiningPF).ToString("yyyy-MM-dd") + "'," +
                    "LWD='" + Convert.ToDateTime(objEmployee.LWD).ToString("yyyy-MM-dd") + "'," +
                    "DateOfExitPF='" + Convert.ToDateTime(objEmployee.DateOfExitPF).ToString("yyyy-MM-dd") + "'," +
                    "FinancialInstitutionId='" + objEmployee.FinancialInstitutionId.ToString() + "'," +

                    "DrivingLicenseNo='" + EscapeSqlText(objEmployee.DrivingLicenseNo) + "'," +
                    "AadharCardNo='" + EscapeSqlText(objEmployee.AadharCardNo) + "'," +
                    "RationCardNo='" + EscapeSqlText(objEmployee.RationCardNo) + "'," +
                    "PassportNo='" + EscapeSqlText(objEmployee.PassportNo) + "'," +
                    "ModeOfSalaryCalculation='" + EscapeSqlText(objEmployee.ModeOfSalaryCalculation) + "'," +
                    "UANNo='" + EscapeSqlText(objEmployee.UANNo) + "' " +
                    " ,  AccountHolder = '" + EscapeSqlText(objEmployee.AccountHolder) + "' " +
                    " ,IFSCCode = '" + EscapeSqlText(objEmployee.IFSCCode) + "'" +
                    ",IsExcludePayroll='" + objEmployee.IsExcludePayroll.ToString() + "'," +
                    "IsOldEmployee='" + objEmployee.IsOldEmployee.ToString() + "'," +
                    "IsOverridePFSetting='" + objEmployee.IsOverridePFSetting.ToString() + "'," +
                    "BasicRateDaily='" + objEmployee.BasicRateDaily.ToString() + "'," +
                    "DailyWage1='" + objEmployee.DailyWage1.ToString() + "'," +
                    "DailyWage2='" + objEmployee.DailyWage2.ToString() + "'," +
                    "DailyWage3='" + objEmployee.DailyWage3.ToString() + "'," +
                    "DailyWage4='" + objEmployee.DailyWage4.ToString() + "'," +
                    "DailyWage5='" + objEmployee.DailyWage5.ToString() + "'," +
                    "DailyWage6='" + objEmployee.DailyWage6.ToString() + "'," +
                    "NameAsPerAadhar='" + EscapeSqlText(objEmployee.NameAsPerAadhar) + "'," +
                    "IsZeroHRA=" + objEmployee.IsZeroHRA.ToString() + "," +
                    "IsZeroPTDeduction=" + objEmployee.IsZeroPTDeduction.ToString() + "," +
                    "IsDoNotGeneratePayslip=" + objEmployee.IsDoNotGeneratePayslip.ToString() + "," +
                    "IsIncludeInForm24Q=" + objEmployee.IsIncludeInForm24Q.ToString() + "," +
                    "IsZeroITDeduction=" + objEmployee.IsZeroITDeduction.ToString() + "," +
                    "IsZeroSection10Exemption=" + objEmployee.IsZeroSection10Exemption.ToString() + "," +
                    "ApplicableFinancialYearSetting=" + objEmployee.ApplicableFinancialYearSetting.ToString() + "," +
                    "ExpensePolicyId=" + objEmployee.ExpensePolicyId.ToString() + "," +
                    "AdvancePolicyId=" + objEmployee.AdvancePolicyId.ToString() + "," +
                    "IsConfirm=" + Convert.ToInt16(objEmployee.IsConfirm).ToString() + "   WHERE  EmployeeId =" + objEmployee.EmployeeId.ToString();
            this.SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
            AuditLogManagement objAuditLogManagement = new AuditLogManagement();
            // The audit entry receives the new object, the old object, the name and code, and the
            // exact SQL text that was executed, so the logged statement matches what ran.
            objAuditLogManagement.AddAuditLogEntry(objEmployee, objOldEmployee, objEmployee.EmployeeName.ToString(), objEmployee.EmployeeCode.ToString(), sqlQuery, 0);
            return "";
            }
            finally
            {
                base.CloseConnection();
            }

        }

        /// <summary>
        /// Does nothing unless the mastersettings value IsValidatePANNo reads true. When it is on,
        /// a blank PAN throws, a length other than 10 throws, and a PAN already held by another
        /// active row throws with that row's EmployeeCode.
        /// </summary>
        public void ValidatePANNO(string PANNo, string EmployeeId, string EmployeeCode)
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            if (objSettingsDAL.GetSettingsScalerBoolTryCatch("mastersettings", "IsValidatePANNo", "") == true)
            {
                if (!string.IsNullOrWhiteSpace(PANNo))
                {
                    // Length counts characters of any kind, so letters and digits both count
                    // toward the 10.
                    if (PANNo.Length != 10)
                    {
                        throw new Exception("PANNo should be 10 digit for EmployeeCode - " + EmployeeCode);
                    }
                    // Excluding the employee's own id lets an unchanged PAN be saved again, and
                    // RecordStatus=1 ignores inactive rows. SqlNumber throws if EmployeeId is not
                    // an integer.
                    String sqlQuery1 = "SELECT EmployeeCode from Employees where PANNo='" + EscapeSqlText(PANNo) + "' and EmployeeId<>" + SqlNumber(EmployeeId) + " and RecordStatus=1";
                    string EmpCode = this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
                    // A blank result or "0" means no other active employee holds the number; any
                    // other value is taken as the clashing employee's code.
                    if ((!string.IsNullOrWhiteSpace(EmpCode)) && EmpCode != "0")
                    {
                        throw new Exception("PANNo is already exists for EmployeeCode - " + EmpCode);
                    }
                }
                else
                {
                    throw new Exception("PANNo cannot be blank for EmployeeCode - " + EmployeeCode);
                }

            }
        }
        /// <summary>
        /// Follows the same pattern as ValidatePANNO but requires 12 characters, and has no else
        /// branch. A blank UAN therefore passes even when IsValidateUANNo is on.
        /// </summary>
        public void ValidateUANNo(string UANNo, string EmployeeId, string EmployeeCode)
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            if (objSettingsDAL.GetSettingsScalerBoolTryCatch("mastersettings", "IsValidateUANNo", "") == true)
            {
                if (!string.IsNullOrWhiteSpace(UANNo))
                {
                    if (UANNo.Length != 12)
                    {
                        throw new Exception("UANNo should be 12 digit for EmployeeCode - " + EmployeeCode);
                    }
                    String sqlQuery1 = "SELECT EmployeeCode from Employees where UANNo='" + EscapeSqlText(UANNo) + "' and EmployeeId<>" + SqlNumber(EmployeeId) + " and RecordStatus=1";
                    string EmpCode = this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
                    if ((!string.IsNullOrWhiteSpace(EmpCode)) && EmpCode != "0")
                    {
                        throw new Exception("UANNo is already exists for EmployeeCode - " + EmpCode);
                    }
                }

            }
        }
        /// <summary>
        /// Requires 12 characters when IsValidateUIDNo is on, and unlike the UAN check, a blank
        /// UIDNo throws.
        /// </summary>
        public void ValidateUIDNo(string UIDNo, string EmployeeId, string EmployeeCode)
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            if (objSettingsDAL.GetSettingsScalerBoolTryCatch("mastersettings", "IsValidateUIDNo", "") == true)
            {
                if (!string.IsNullOrWhiteSpace(UIDNo))
                {
                    if (UIDNo.Length != 12)
                    {
                        throw new Exception("UIDNo should be 12 digit for EmployeeCode - " + EmployeeCode);
                    }
                    String sqlQuery1 = "SELECT EmployeeCode from Employees where UIDNo='" + EscapeSqlText(UIDNo) + "' and EmployeeId<>" + SqlNumber(EmployeeId) + " and RecordStatus=1";
                    string EmpCode = this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
                    if ((!string.IsNullOrWhiteSpace(EmpCode)) && EmpCode != "0")
                    {
                        throw new Exception("UIDNo is already exists for EmployeeCode - " + EmpCode);
                    }
                }
                else
                {
                    throw new Exception("UIDNo cannot be blank for EmployeeCode - " + EmployeeCode);
                }

            }
        }
        /// <summary>
        /// Checks only for duplicates among other active employees; no length rule applies to PFNo
        /// in this method.
        /// </summary>
        public void ValidatePFNo(string PFNo, string EmployeeId, string EmployeeCode)
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            if (objSettingsDAL.GetSettingsScalerBoolTryCatch("mastersettings", "IsValidatePFNO", "") == true)
            {
                if (!string.IsNullOrWhiteSpace(PFNo))
                {
                    String sqlQuery1 = "SELECT EmployeeCode from Employees where PFNo='" + EscapeSqlText(PFNo) + "' and EmployeeId<>" + SqlNumber(EmployeeId) + " and RecordStatus=1";
                    string EmpCode = this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
                    if ((!string.IsNullOrWhiteSpace(EmpCode)) && EmpCode != "0")
                    {
                        throw new Exception("PFNo is already exists for EmployeeCode - " + EmpCode);
                    }
                }

            }
        }
        /// <summary>
        /// Requires 10 characters and rejects duplicates among other active employees. A blank
        /// ESINo is allowed.
        /// </summary>
        public void ValidateESINo(string ESINo, string EmployeeId, string EmployeeCode)
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            if (objSettingsDAL.GetSettingsScalerBoolTryCatch("mastersettings", "IsValidatePFNO", "") == true)
            {
                if (!string.IsNullOrWhiteSpace(ESINo))
                {
                    if (ESINo.Length != 10)
                    {
                        throw new Exception("ESINo should be 10 digit for EmployeeCode - " + EmployeeCode);
                    }
                    String sqlQuery1 = "SELECT EmployeeCode from Employees where ESINo='" + EscapeSqlText(ESINo) + "' and EmployeeId<>" + SqlNumber(EmployeeId) + " and RecordStatus=1";
                    string EmpCode = this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
                    if ((!string.IsNullOrWhiteSpace(EmpCode)) && EmpCode != "0")
                    {
                        throw new Exception("ESINo is already exists for EmployeeCode - " + EmpCode);

                    }
                }


            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. First come duplicate
        /// EmployeeCode and EmployeeCodeInDevice among other active rows, then the five
        /// setting-driven validators, then length rules that apply regardless of settings, and
        /// finally the SalaryCalculateFrom rule.
        /// </summary>
        public void validateEmployee(Employee objEmployee)
        {
            String sqlQuery = "";
            if (!string.IsNullOrWhiteSpace(objEmployee.EmployeeCode))
            {
                // Count(*) is converted with Convert.ToInt16, and any count above zero blocks the
                // save. A blank code skips this check, so several employees can have an empty
                // EmployeeCode.
                sqlQuery = "SELECT Count(*) from Employees where EmployeeCode='" + EscapeSqlText(objEmployee.EmployeeCode) + "' and EmployeeId<>" + objEmployee.EmployeeId.ToString() + " and RecordStatus=1";
                if (Convert.ToInt16(this.SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "")) > 0) { throw new Exception("EmployeeCode is already exists"); }
            }
            if (!string.IsNullOrWhiteSpace(objEmployee.EmployeeCodeInDevice))
            {
                sqlQuery = "SELECT Count(*) from Employees where EmployeeCodeInDevice='" + EscapeSqlText(objEmployee.EmployeeCodeInDevice) + "' and EmployeeId<>" + objEmployee.EmployeeId.ToString() + " and RecordStatus=1";
                if (Convert.ToInt16(this.SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "")) > 0) { throw new Exception("EmployeeCodeInDevice is already exists"); }
            }
            // Each validator reads its own setting, so each rule can be switched on separately.
            // Because they run before the length checks below, an enabled validator's message is
            // the one the caller sees for a wrong-length value.
            this.ValidatePFNo(objEmployee.PFNo, objEmployee.EmployeeId.ToString(), objEmployee.EmployeeCode);
            this.ValidateESINo(objEmployee.ESINo, objEmployee.EmployeeId.ToString(), objEmployee.EmployeeCode);
            this.ValidateUANNo(objEmployee.UANNo, objEmployee.EmployeeId.ToString(), objEmployee.EmployeeCode);
            this.ValidatePANNO(objEmployee.PANNo, objEmployee.EmployeeId.ToString(), objEmployee.EmployeeCode);
            this.ValidateUIDNo(objEmployee.UIDNo, objEmployee.EmployeeId.ToString(), objEmployee.EmployeeCode);
            // These length rules apply whatever the settings say. With IsValidateUANNo off, an
            // 11-character UAN still fails here with "please Enter Valid UANNumber." Blank values
            // skip them.
            if (!string.IsNullOrWhiteSpace(objEmployee.PANNo) && objEmployee.PANNo.Length != 10)
            {
                throw new Exception("please Enter Valid PAN No.");
            }
            // ContactNo is checked only here, for exactly 10 characters, and has no duplicate
            // check.
            if (!string.IsNullOrWhiteSpace(objEmployee.ContactNo))
            {
                if (objEmployee.ContactNo.Length != 10) { throw new Exception("please Enter Valid Mobile No."); }
            }
            if (!string.IsNullOrWhiteSpace(objEmployee.UANNo))
            {
                if (objEmployee.UANNo.Length != 12) { throw new Exception("please Enter Valid UANNumber."); }
            }
            if (!string.IsNullOrWhiteSpace(objEmployee.UIDNo))
            {
                if (objEmployee.UIDNo.Length != 12) { throw new Exception("please Enter Valid AadharNumber."); }
            }
            if (!string.IsNullOrWhiteSpace(objEmployee.ESINo))
            {
                if (objEmployee.ESINo.Length != 10) { throw new Exception("please Enter Valid ESINo."); }
            }
            // A SalaryCalculateFrom of exactly 1900-01-01 is rejected only when the employee takes
            // part in payroll. Employees with IsExcludePayroll true may keep that date.
            if (objEmployee.SalaryCalculateFrom == Convert.ToDateTime("1900-01-01") && (objEmployee.IsExcludePayroll == false))
            {
                throw new Exception("please Enter Valid SalaryCalculateFrom");
            }
        }
        /// <summary>
        /// Returns one more than the largest numeric PFNoDeptFile across all rows, with inactive
        /// employees included. If rows hold 12, 40 and a value the numeric check rejects, the
        /// result is 41. If no row qualifies, the result is 1.
        /// </summary>
        public int GetMaxPFNo()
        {
            // This must run first so that PFNoDeptFile reflects the current PFNo values. It issues
            // one UPDATE per active employee before the read below.
            SegregateEmployeePF();
            string sqlQuery1 = "Select PFNoDeptFile from Employees";
            DataTable dt = new DataTable();
            this.SmartOfficePayroll_FillDataTable(sqlQuery1, "", dt, "");
            List<int> Numbers = new List<int>();
            foreach (DataRow drow in dt.Rows)
            {
                // Values rejected by CommonFunction.IsValidNumeric are skipped, so Convert.ToInt32
                // only sees values that passed that check.
                if (CommonFunction.IsValidNumeric(drow["PFNoDeptFile"].ToString()))
                {
                    Numbers.Add(Convert.ToInt32(drow["PFNoDeptFile"]));
                }
            }
            int maxnumber = 0;
            // Max on an empty list would throw, so the count check leaves maxnumber at 0 and the
            // increment returns 1.
            if (Numbers.Count() > 0)
            {
                maxnumber = Numbers.Max();
            }
            maxnumber++;
            return maxnumber;
        }
        /// <summary>
        /// Reads the BasicRateDaily column for the employee. A non-integer EmployeeId throws in
        /// SqlNumber before any query runs.
        /// </summary>
        public decimal GetEmployeeBasicSalary(string EmployeeId)
        {
            String sqlQuery1 = "Select BasicRateDaily from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return this.SmartOfficePayroll_ExecuteScalarDecimal(sqlQuery1, "");
        }
        /// <summary>
        /// Looks for a payroll-run formula in this structure using four markers in a fixed order:
        /// EmployerPF, EmployeePF, EmployerESIC, ESI. The first FormulaId found is kept. The method
        /// returns false when none of the markers matches.
        /// </summary>
        public bool IsEmployerPFESIExistsInCalculateWhilePayrollProcess(string SalaryStructureId)
        {
            int FormulaId = 0;
            string sqlQuery1 = "";
            // Each formula is looked for among this structure's heads worked out at the payroll run.
            string strInStructure = " and FormulaId in (select FormulaId from PRoll_SalaryStructureHeads where SalaryStructureId=" + SqlNumber(SalaryStructureId) + " and IsCalOnPayrollProcess=1)";
            sqlQuery1 = "select FormulaId from PRoll_Formula where Expression like '%Component{EmployerPF}%'" + strInStructure;
            FormulaId = this.SmartOfficePayroll_ExecuteScalarInt(sqlQuery1, "");
            // A FormulaId of 0 is taken as no match, so the next marker is tried. Example: a
            // structure whose only such formula uses Component{ESI} gets 0 from the first three
            // queries and finds it with the fourth.
            if (FormulaId == 0)
            {
                sqlQuery1 = "select FormulaId from PRoll_Formula where Expression like '%Component{EmployeePF}%'" + strInStructure;
                FormulaId = this.SmartOfficePayroll_ExecuteScalarInt(sqlQuery1, "");
                if (FormulaId == 0)
                {
                    sqlQuery1 = "select FormulaId from PRoll_Formula where Expression like '%Component{EmployerESIC}%'" + strInStructure;
                    FormulaId = this.SmartOfficePayroll_ExecuteScalarInt(sqlQuery1, "");
                    if (FormulaId == 0)
                    {
                        sqlQuery1 = "select FormulaId from PRoll_Formula where Expression like '%Component{ESI}%'" + strInStructure;
                        FormulaId = this.SmartOfficePayroll_ExecuteScalarInt(sqlQuery1, "");
                    }
                }
            }
            if (FormulaId == 0) { return false; }

            // Confirms that the chosen formula is attached to this structure with
            // IsCalOnPayrollProcess=1, and returns that as a bool.
            sqlQuery1 = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SqlNumber(SalaryStructureId) + " and FormulaId=" + FormulaId.ToString() + " and IsCalOnPayrollProcess=1";

            return this.SmartOfficePayroll_ExecuteScalarBool(sqlQuery1, "");
        }
        /// <summary>
        /// Same two-step check as the method above, but with the single marker {PTGross}. It
        /// returns false as soon as no formula is found.
        /// </summary>
        public bool IsPTGrossInCalculateWhilePayrollProcess(string SalaryStructureId)
        {
            int FormulaId = 0;
            string sqlQuery1 = "";
            sqlQuery1 = "select FormulaId from PRoll_Formula where Expression like '%{PTGross}%' and FormulaId in (select FormulaId from PRoll_SalaryStructureHeads where SalaryStructureId=" + SqlNumber(SalaryStructureId) + " and IsCalOnPayrollProcess=1)";
            FormulaId = this.SmartOfficePayroll_ExecuteScalarInt(sqlQuery1, "");
            if (FormulaId == 0) { return false; }
            sqlQuery1 = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SqlNumber(SalaryStructureId) + " and FormulaId=" + FormulaId.ToString() + " and IsCalOnPayrollProcess=1";
            return this.SmartOfficePayroll_ExecuteScalarBool(sqlQuery1, "");
        }

        /// <summary>
        /// Unlike the methods above, this reads every formula containing {Arrear} without filtering
        /// by structure. It then tests each one against the structure and returns true at the first
        /// match, or false after the loop.
        /// </summary>
        public bool IsArrearExistsInCalculateWhilePayrollProcess(string SalaryStructureId)
        {

            string sqlQuery1 = "";
            sqlQuery1 = "select FormulaId from PRoll_Formula where Expression like '%{Arrear}%'";
            DataTable dtFormulas = this.SmartOfficePayroll_ReturnDataTable(sqlQuery1, "");
            foreach (DataRow dr in dtFormulas.Rows)
            {
                // Each FormulaId from the table goes through SqlNumber, so a non-integer value
                // throws instead of being spliced in.
                sqlQuery1 = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SqlNumber(SalaryStructureId) + " and FormulaId=" + SqlNumber(dr["FormulaId"].ToString()) + " and IsCalOnPayrollProcess=1";
                if (this.SmartOfficePayroll_ExecuteScalarBool(sqlQuery1, ""))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The flag chooses which DepartmentWiseBasicRate column is read: OldEmployeeBasisRate when
        /// true, NewEmployeeBasicRate when false.
        /// </summary>
        public decimal GetEmployeeBasicSalaryByDepartment(string DepartmentId, bool IsOldEmployee)
        {
            string sqlQuery = "";
            if (IsOldEmployee)
            {
                sqlQuery = "Select OldEmployeeBasisRate from DepartmentWiseBasicRate where DepartmentId=" + SqlNumber(DepartmentId);
            }
            else
            {
                sqlQuery = "Select NewEmployeeBasicRate from DepartmentWiseBasicRate where DepartmentId=" + SqlNumber(DepartmentId);
            }

            return this.SmartOfficePayroll_ExecuteScalarDecimal(sqlQuery, "");
        }
        /// <summary>
        /// Returns the EmployeeCode for the id as the scalar helper gives it.
        /// </summary>
        public String GetEmployeeCodeById(string EmployeeId)
        {
            String sqlQuery1 = "Select EmployeeCode from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");

        }
        /// <summary>
        /// The database joins code and name with '$', so code E01 and name Ravi give "E01$Ravi".
        /// Callers need to split on '$' to separate them.
        /// </summary>
        public String GetEmployeeCodeWithNameById(string EmployeeId)
        {
            String sqlQuery1 = "Select EmployeeCode+'$'+EmployeeName from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");

        }
        /// <summary>
        /// Returns DepartmentId as a string rather than a number.
        /// </summary>
        public String GetDepartmentIdById(string EmployeeId)
        {
            String sqlQuery1 = "Select DepartmentId from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
        }
        /// <summary>
        /// Reads the employee's theoretical fixed deduction rates and earning rates for one month.
        /// Both queries select the same five columns, so the two result sets can be combined into
        /// one table.
        /// </summary>
        public DataTable GetTheoriticalEarning(string EmployeeId, string PayrollMonth)
        {
            String sqlQuery1 = "select EmployeeId,SalaryMonthYear,SalaryHeadAmount,SalaryHeadName,proll_salaryheads.SalaryHeadId from PRoll_EmployeeTheoriticalFixedDeductionRates inner join proll_salaryheads on PRoll_EmployeeTheoriticalFixedDeductionRates.salaryheadid=proll_salaryheads.salaryheadid where EmployeeId=" + SqlNumber(EmployeeId) + " and SalaryMonthYear=#" + SqlDateText(PayrollMonth) + "#";
            DataTable dt1 = this.SmartOfficePayroll_FillDataTable(sqlQuery1, "");
            sqlQuery1 = "select EmployeeId,SalaryMonthYear,SalaryHeadAmount,SalaryHeadName,proll_salaryheads.SalaryHeadId from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails inner join proll_salaryheads on PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.salaryheadid=proll_salaryheads.salaryheadid where EmployeeId=" + SqlNumber(EmployeeId) + " and SalaryMonthYear=#" + SqlDateText(PayrollMonth) + "#";
            DataTable dt2 = this.SmartOfficePayroll_FillDataTable(sqlQuery1, "");
            // Merge adds dt1's deduction rows into dt2, so the returned table holds both earnings
            // and deductions for that month.
            dt2.Merge(dt1);
            return dt2;
        }
        /// <summary>
        /// Joins salary heads, the employee's theoretical earning rates and the structure's head
        /// settings, so each earning row carries its PF, ESIC, PT and formula settings. Rows are
        /// limited to one employee, month and salary structure. SalaryStructureId is an int and is
        /// written with ToString.
        /// </summary>
        public DataTable GetTheoriticalEarningBySalaryStructure(string EmployeeId, string PayrollMonth, int SalaryStructureId)
        {
            String sqlQuery1 = "SELECT PRoll_SalaryStructureHeads.SalaryHeadId," +
                "SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId," +
                " PRoll_SalaryHeads.SalaryHeadName as SalaryHeadName," +
                " PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount," +
                " PRoll_SalaryStructureHeads.PFPercentage," +
                " PRoll_SalaryStructureHeads.IsPFDependOn, " +
                "PRoll_SalaryStructureHeads.IsESICDependOn,PRoll_SalaryStructureHeads.IsVolPFDependOn, PRoll_SalaryStructureHeads.ESICPercentage, PRoll_SalaryStructureHeads.IsPTDependOn, " +
                "PRoll_SalaryStructureHeads.CalcType, "
                + "PRoll_SalaryStructureHeads.FormulaId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear,TDSExemptionReferenceId" +
            " FROM PRoll_SalaryHeads INNER JOIN (PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN PRoll_SalaryStructureHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) ON " +
            "PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId  where EmployeeId = " + SqlNumber(EmployeeId) + " and SalaryMonthYear =  #" + SqlDateText(PayrollMonth) + "# and SalaryStructureId=" +
            SalaryStructureId.ToString();

            return this.SmartOfficePayroll_FillDataTable(sqlQuery1, "");
        }

        /// <summary>
        /// Returns DesignationCode, not a descriptive name, for the given DesignationId.
        /// </summary>
        public String GetDesignationById(string DesignationId)
        {
            String sqlQuery1 = "Select DesignationCode from Designations where DesignationId=" + SqlNumber(DesignationId);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
        }
        /// <summary>
        /// Maps a LocationId to its LocationName.
        /// </summary>
        public String GetLocationById(string Location)
        {
            String sqlQuery1 = "Select LocationName from Locations where LocationId=" + SqlNumber(Location);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
        }

        /// <summary>
        /// Maps an EmploymentTypeId to its EmploymentTypeName.
        /// </summary>
        public String GetEmploymentTypeById(string EmploymentTypeId)
        {
            String sqlQuery1 = "Select EmploymentTypeName from EmploymentType where EmploymentTypeId=" + SqlNumber(EmploymentTypeId);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
        }
        /// <summary>
        /// Maps a GradeId to its GradeName.
        /// </summary>
        public String GetGradeById(string GradeId)
        {
            String sqlQuery1 = "Select GradeName from Grade where GradeId=" + SqlNumber(GradeId);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
        }
        /// <summary>
        /// Maps a TeamId to its TeamName.
        /// </summary>
        public String GetTeamById(string TeamId)
        {
            String sqlQuery1 = "Select TeamName from Team where TeamId=" + SqlNumber(TeamId);

            return this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, "");
        }
        /// <summary>
        /// Returns the employee's IsOldEmployee column, which GetEmployeeBasicSalaryByDepartment
        /// can use to pick a rate column.
        /// </summary>
        public bool IsOldEmployee(string EmployeeId)
        {
            String sqlQuery1 = "Select IsOldEmployee from Employees where EmployeeId=" + SqlNumber(EmployeeId);

            return this.SmartOfficePayroll_ExecuteScalarBool(sqlQuery1, "");
        }
        /// <summary>
        /// Rewrites PFNoDeptFile for every active employee from the last segment of their PFNo,
        /// with one UPDATE per row.
        /// </summary>
        public void SegregateEmployeePF()
        {
            string sqlQuery1 = "Select EmployeeId,PFNo from Employees where RecordStatus=1";
            DataGridDAL objDataGridDAL = new DataGridDAL();
            DataTable dt = new DataTable();
            objDataGridDAL.getDataGridRecordsWithSQL(sqlQuery1, ref dt, "");
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    string PFNo = dr["PFNo"].ToString();
                    string EmployeeId = dr["EmployeeId"].ToString();
                    string PFSegregate = "";
                    if (!string.IsNullOrWhiteSpace(PFNo))
                    {
                        // All three splits are computed, but they are used in the order backslash,
                        // slash, hyphen, and the first one that yields more than one part wins.
                        // "AB-12/345" gives "345" because slash is checked before hyphen. "X\Y-Z"
                        // gives "Y-Z". A PFNo with no separator is kept whole.
                        string[] PFArr = PFNo.Split(new char[] { '\\' });
                        string[] PFArr1 = PFNo.Split(new char[] { '-' });
                        string[] PFArr2 = PFNo.Split(new char[] { '/' });
                        if (PFArr.Length > 1)
                        {
                            PFSegregate = PFArr[PFArr.Length - 1];
                        }
                        else if (PFArr2.Length > 1)
                        {
                            PFSegregate = PFArr2[PFArr2.Length - 1];
                        }
                        else if (PFArr1.Length > 1)
                        {
                            PFSegregate = PFArr1[PFArr1.Length - 1];

                        }
                        else
                        {
                            PFSegregate = PFNo;
                        }
                    }
                    // A blank PFNo, or a trailing separator such as "AB/" whose last part is
                    // empty, is stored as "0".
                    if (string.IsNullOrWhiteSpace(PFSegregate))
                    {
                        PFSegregate = "0";
                    }
                    string UpdateQuery = "Update Employees set " +
                    " PFNoDeptFile='" + EscapeSqlText(PFSegregate) + "'" +
                    " where EmployeeId=" + EmployeeId;
                    // Each row's UPDATE runs inside its own try block. A failure on one row is
                    // swallowed by the empty catch and the loop moves on to the next employee.
                    this.SmartOfficePayroll_ExecuteNonQuery(UpdateQuery, "");
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Accepts the id as an object and converts it with ToString before SqlNumber, so a null id
        /// throws NullReferenceException. The result uses the same '$'-joined code and name format
        /// as GetEmployeeCodeWithNameById.
        /// </summary>
        public String GetEmployeeCodeEmployeeName(object EmployeeId)
        {
            String sqlQuery1 = "Select EmployeeCode+'$'+EmployeeName From Employees where EmployeeId=" + SqlNumber(EmployeeId.ToString());

            return Convert.ToString(this.SmartOfficePayroll_ExecuteScalarString(sqlQuery1, ""));

        }

    }
}
