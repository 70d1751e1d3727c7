/*
 * Loads one employee row by its numeric id from the Employees table and maps it onto an Employee
 * model for the EmployeeManagement data-access class. GetEmployeeDetails opens the inherited
 * connection, builds a SELECT for the id, fills a DataSet through SmartOfficePayroll_FillDataset
 * and copies the first row's columns into the model. Database nulls become fixed defaults that
 * differ by column: empty strings, 0, false, or the dates 1900-01-01, 3000-01-01 or
 * DateTime.MinValue. The stored login password passes through CommonFunction.Decrypt on the way.
 * When no row matches, the caller gets an Employee that holds only the values set before the
 * query.
 */
using TorroTec.Models;
using System;
using System.Data;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns a new Employee for the given id and never returns null. Callers cannot tell a
        /// missing employee from the null result alone; with no matching row the object keeps the
        /// preset dates and empty Designation, and its EmployeeId stays at whatever the Employee
        /// class gives it by default.
        /// </summary>
        public Employee GetEmployeeDetails(int EmployeeId)
        {
            // Called before the fill so that SmartOfficePayroll_FillDataset, also inherited from
            // DatabaseGlobal, has a connection to run the query on.
            OpenConnection();
            // Receives the query result; only Tables[0] is read below.
            DataSet obj = new DataSet();
            Employee objEmp = new Employee();

            // These six dates are preset to 3000-01-01 before any query runs, so they keep that
            // value when no row is found. When a row is found, the same columns are read again
            // further down and a null there also maps to 3000-01-01, so both paths agree.
            objEmp.ExitInterviewDate = Convert.ToDateTime("3000-01-01");
            objEmp.TentativeLeavingDate = Convert.ToDateTime("3000-01-01");
            objEmp.DOR = Convert.ToDateTime("3000-01-01");
            objEmp.ResignationSubmittedOn = Convert.ToDateTime("3000-01-01");
            objEmp.DateOfJoiningPF = Convert.ToDateTime("3000-01-01");
            objEmp.DateOfExitPF = Convert.ToDateTime("3000-01-01");
            // Preset so Designation is an empty string, not whatever the Employee class starts
            // with, when no row matches.
            objEmp.Designation = "";


            // The integer id is appended as text; for example, id 42 gives a WHERE clause ending
            // in "EmployeeId =42". SELECT * means every column read below must exist in the
            // Employees table. A missing column makes the DataRow indexer throw an
            // ArgumentException.
            string StrQry = " SELECT *   FROM   Employees    WHERE  EmployeeId =" + EmployeeId.ToString();

            // After this call the method reads obj.Tables[0] directly, so it relies on the fill
            // adding at least one table, even if that table is empty.
            SmartOfficePayroll_FillDataset(StrQry, "", obj, "");
            // Only the first row is used. With zero rows the whole mapping block is skipped and
            // only the presets above survive.
            if (obj.Tables[0].Rows.Count > 0)
            {
                // Plain ToString on a database null gives an empty string, because DBNull.ToString
                // returns String.Empty. Every column read this way therefore comes back as ""
                // rather than null when unset.
                objEmp.BankAccountNumber = obj.Tables[0].Rows[0]["BankAccountNumber"].ToString();
                objEmp.EmployeeName = obj.Tables[0].Rows[0]["EmployeeName"].ToString();
                objEmp.EmployeeCode = obj.Tables[0].Rows[0]["EmployeeCode"].ToString();
                objEmp.StringCode = obj.Tables[0].Rows[0]["StringCode"].ToString();
                objEmp.Designation = obj.Tables[0].Rows[0]["Designation"].ToString();
                objEmp.EmployeeCodeInDevice = obj.Tables[0].Rows[0]["EmployeeCodeInDevice"].ToString();
                objEmp.EmployeeRFIDNumber = obj.Tables[0].Rows[0]["EmployeeRFIDNumber"].ToString();
                objEmp.EmployementType = obj.Tables[0].Rows[0]["EmployementType"].ToString();
                objEmp.Status = obj.Tables[0].Rows[0]["Status"].ToString();
                objEmp.EmployeeDevicePassword = obj.Tables[0].Rows[0]["EmployeeDevicePassword"].ToString();
                objEmp.EmployeeDeviceGroup = obj.Tables[0].Rows[0]["EmployeeDeviceGroup"].ToString();
                objEmp.FatherName = obj.Tables[0].Rows[0]["FatherName"].ToString();
                objEmp.MotherName = obj.Tables[0].Rows[0]["MotherName"].ToString();
                objEmp.ResidentialAddress = obj.Tables[0].Rows[0]["ResidentialAddress"].ToString();
                objEmp.PermanentAddress = obj.Tables[0].Rows[0]["PermanentAddress"].ToString();
                objEmp.ContactNo = obj.Tables[0].Rows[0]["ContactNo"].ToString();
                objEmp.Email = obj.Tables[0].Rows[0]["Email"].ToString();
                objEmp.PlaceOfBirth = obj.Tables[0].Rows[0]["PlaceOfBirth"].ToString();
                objEmp.BankAccountNumber = obj.Tables[0].Rows[0]["BankAccountNumber"].ToString();
                objEmp.Nomenee1 = obj.Tables[0].Rows[0]["Nomenee1"].ToString();
                objEmp.Nomenee2 = obj.Tables[0].Rows[0]["Nomenee2"].ToString();
                objEmp.Remarks = obj.Tables[0].Rows[0]["Remarks"].ToString();
                // Null dates in this group map to 1900-01-01. Other groups below use 3000-01-01 or
                // DateTime.MinValue instead, so a caller checking for an unset date must compare
                // against the value used for that particular column.
                objEmp.SettlementDate = obj.Tables[0].Rows[0]["SettlementDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["SettlementDate"]);
                objEmp.LWD = obj.Tables[0].Rows[0]["LWD"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["LWD"]);
                // Location is the one integer column whose null default is 1 rather than 0.
                objEmp.Location = obj.Tables[0].Rows[0]["Location"] == DBNull.Value ? 1 : Convert.ToInt32(obj.Tables[0].Rows[0]["Location"]);
                objEmp.BLOODGROUP = obj.Tables[0].Rows[0]["BLOODGROUP"].ToString();
                objEmp.WorkPlace = obj.Tables[0].Rows[0]["WorkPlace"].ToString();
                objEmp.ExtensionNo = obj.Tables[0].Rows[0]["ExtensionNo"].ToString();
                objEmp.LoginName = obj.Tables[0].Rows[0]["LoginName"].ToString();
                // The stored string goes through CommonFunction.Decrypt before assignment. A null
                // column reaches Decrypt as an empty string, because ToString is applied first.
                objEmp.LoginPassword = CommonFunction.Decrypt(obj.Tables[0].Rows[0]["LoginPassword"].ToString());
                objEmp.WorkPlace = obj.Tables[0].Rows[0]["WorkPlace"].ToString();
                objEmp.Grade = obj.Tables[0].Rows[0]["Grade"].ToString();
                objEmp.Team = obj.Tables[0].Rows[0]["Team"].ToString();
                objEmp.LastModifiedBy = obj.Tables[0].Rows[0]["LastModifiedBy"].ToString();
                objEmp.ReportTo = obj.Tables[0].Rows[0]["ReportTo"].ToString();
                objEmp.ShiftType = obj.Tables[0].Rows[0]["ShiftType"].ToString();
                objEmp.OfficialPhone = obj.Tables[0].Rows[0]["OfficialPhone"].ToString();
                objEmp.OfficialMobile = obj.Tables[0].Rows[0]["OfficialMobile"].ToString();
                objEmp.PersonaleMailID = obj.Tables[0].Rows[0]["PersonaleMailID"].ToString();
                objEmp.UIDNo = obj.Tables[0].Rows[0]["UIDNo"].ToString();
                objEmp.PANNo = obj.Tables[0].Rows[0]["PANNo"].ToString();
                objEmp.VoterIdNo = obj.Tables[0].Rows[0]["VoterIdNo"].ToString();
                objEmp.BankAccountNumber = obj.Tables[0].Rows[0]["BankAccountNumber"].ToString();
                objEmp.ModeOfPayment = obj.Tables[0].Rows[0]["ModeOfPayment"].ToString();
                objEmp.ESINo = obj.Tables[0].Rows[0]["ESINo"].ToString();
                objEmp.ESIDispensary = obj.Tables[0].Rows[0]["ESIDispensary"].ToString();
                objEmp.PFNo = obj.Tables[0].Rows[0]["PFNo"].ToString();
                objEmp.PFNoDeptFile = obj.Tables[0].Rows[0]["PFNoDeptFile"].ToString();
                objEmp.WardCircle = obj.Tables[0].Rows[0]["WardCircle"].ToString();
                objEmp.Gender = obj.Tables[0].Rows[0]["Gender"].ToString();
                // Integer columns in this run map null to 0. Convert.ToInt32 throws an
                // OverflowException if a stored value falls outside the Int32 range.
                objEmp.ShiftRotationMasterId = obj.Tables[0].Rows[0]["ShiftRotationMasterId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["ShiftRotationMasterId"]);
                objEmp.IsRecieveNotification = obj.Tables[0].Rows[0]["IsRecieveNotification"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["IsRecieveNotification"]);
                objEmp.HolidayGroup = obj.Tables[0].Rows[0]["HolidayGroup"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["HolidayGroup"]);
                objEmp.ShiftGroupId = obj.Tables[0].Rows[0]["ShiftGroupId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["ShiftGroupId"]);
                objEmp.EmployeeId = obj.Tables[0].Rows[0]["EmployeeId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["EmployeeId"]);
                // NumericCode is read with Convert.ToInt64, so it accepts values beyond the Int32
                // range that the neighbouring id columns would reject.
                objEmp.NumericCode = obj.Tables[0].Rows[0]["NumericCode"] == DBNull.Value ? 0 : Convert.ToInt64(obj.Tables[0].Rows[0]["NumericCode"]);
                objEmp.CompanyId = obj.Tables[0].Rows[0]["CompanyId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["CompanyId"]);
                objEmp.DepartmentId = obj.Tables[0].Rows[0]["DepartmentId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["DepartmentId"]);
                objEmp.RecordStatus = obj.Tables[0].Rows[0]["RecordStatus"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["RecordStatus"]);
                objEmp.CategoryId = obj.Tables[0].Rows[0]["CategoryId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["CategoryId"]);
                objEmp.FinancialInstitutionId = obj.Tables[0].Rows[0]["FinancialInstitutionId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["FinancialInstitutionId"]);
                // The && short-circuits, so Convert.ToBoolean is never handed a DBNull; a null
                // flag yields false. The "== true ? true : false" tail returns the same value as
                // the converted bool. A numeric column converts as nonzero to true. A string
                // column must read "True" or "False", and any other text throws a FormatException.
                objEmp.IsRestrictPFcontri = obj.Tables[0].Rows[0]["IsRestrictPFcontri"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsRestrictPFcontri"]) == true ? true : false;
                objEmp.IsZeroPension = obj.Tables[0].Rows[0]["IsZeroPension"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsZeroPension"]) == true ? true : false;
                objEmp.IsZeroPT = obj.Tables[0].Rows[0]["IsZeroPT"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsZeroPT"]) == true ? true : false;
                // This flag goes through Convert.ToInt16 before Convert.ToBoolean, unlike its
                // neighbours. A stored 1, or the string "1", becomes short 1 and then true, and 0
                // becomes false. Here the text "1" works, whereas passing "1" straight to
                // Convert.ToBoolean would throw.
                objEmp.IsTDSNotApplicable = obj.Tables[0].Rows[0]["IsTDSNotApplicable"] != DBNull.Value && Convert.ToBoolean(Convert.ToInt16(obj.Tables[0].Rows[0]["IsTDSNotApplicable"])) == true ? true : false;
                objEmp.ISPFNo = obj.Tables[0].Rows[0]["ISPFNo"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["ISPFNo"]) == true ? true : false;
                objEmp.ISESINo = obj.Tables[0].Rows[0]["ISESINo"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["ISESINo"]) == true ? true : false;
                objEmp.IsZeroLWF = obj.Tables[0].Rows[0]["IsZeroLWF"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsZeroLWF"]) == true ? true : false;
                objEmp.IsConfirm = obj.Tables[0].Rows[0]["IsConfirm"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsConfirm"]) == true ? true : false;
                // Birth, joining and DOC dates share the 1900-01-01 default for null.
                objEmp.DOB = obj.Tables[0].Rows[0]["DOB"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["DOB"]);
                objEmp.DOJ = obj.Tables[0].Rows[0]["DOJ"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["DOJ"]);
                objEmp.DOC = obj.Tables[0].Rows[0]["DOC"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["DOC"]);
                objEmp.SalaryCalculateFrom = obj.Tables[0].Rows[0]["SalaryCalculateFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["SalaryCalculateFrom"]);
                objEmp.IsMetro = obj.Tables[0].Rows[0]["IsMetro"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsMetro"]) == true ? true : false;
                objEmp.IsEmployerPFRestrict = obj.Tables[0].Rows[0]["IsEmployerPFRestrict"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsEmployerPFRestrict"]) == true ? true : false;
                objEmp.IsInternationalWorker = obj.Tables[0].Rows[0]["IsInternationalWorker"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsInternationalWorker"]) == true ? true : false;
                objEmp.IsContractEmployee = obj.Tables[0].Rows[0]["IsContractEmployee"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsContractEmployee"]) == true ? true : false;
                objEmp.IsExcludePayroll = obj.Tables[0].Rows[0]["IsExcludePayroll"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsExcludePayroll"]) == true ? true : false;
                objEmp.ISGratuity = obj.Tables[0].Rows[0]["ISGratuity"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["ISGratuity"]) == true ? true : false;
                // The explicit null check gives the same "" that ToString on a DBNull would give.
                objEmp.ReasonForLeaving = obj.Tables[0].Rows[0]["ReasonForLeaving"] == DBNull.Value ? "" : Convert.ToString(obj.Tables[0].Rows[0]["ReasonForLeaving"]);
                objEmp.ResignationCode = obj.Tables[0].Rows[0]["ResignationCode"] == DBNull.Value ? "" : Convert.ToString(obj.Tables[0].Rows[0]["ResignationCode"]);
                // SalaryHoldFrom defaults to 1900-01-01. FinalSettlementSalaryHoldFrom further
                // down defaults to 3000-01-01 instead.
                objEmp.SalaryHoldFrom = obj.Tables[0].Rows[0]["SalaryHoldFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["SalaryHoldFrom"]);
                objEmp.SalaryStructureId = obj.Tables[0].Rows[0]["SalaryStructureId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["SalaryStructureId"]);

                // The Old* pair copies the values exactly as loaded, so that later code can see
                // what was read from the database even after the current fields change. These two
                // assignments must stay after the reads of SalaryCalculateFrom and
                // SalaryStructureId just above. When no row matches, neither Old* field is set
                // here.
                objEmp.OldSalaryCalculateFrom = objEmp.SalaryCalculateFrom;
                objEmp.OldSalaryStructureId = objEmp.SalaryStructureId;

                // The effective-from dates default to new DateTime(), which is DateTime.MinValue
                // (0001-01-01 00:00). This is a third null default, distinct from both 1900-01-01
                // and 3000-01-01.
                objEmp.PFApplicabilityEffectiveFrom = obj.Tables[0].Rows[0]["PFApplicabilityEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(obj.Tables[0].Rows[0]["PFApplicabilityEffectiveFrom"]) : new DateTime();
                objEmp.RestrictEmployeePFEffectiveFrom = obj.Tables[0].Rows[0]["RestrictEmployeePFEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(obj.Tables[0].Rows[0]["RestrictEmployeePFEffectiveFrom"]) : new DateTime();
                objEmp.ZeroPensionApplicabilityEffectiveFrom = obj.Tables[0].Rows[0]["ZeroPensionApplicabilityEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(obj.Tables[0].Rows[0]["ZeroPensionApplicabilityEffectiveFrom"]) : new DateTime();
                objEmp.ZeroPTApplicabilityFrom = obj.Tables[0].Rows[0]["ZeroPTApplicabilityFrom"] != DBNull.Value ? Convert.ToDateTime(obj.Tables[0].Rows[0]["ZeroPTApplicabilityFrom"]) : new DateTime();
                objEmp.ESIApplicabilityEffectiveFrom = obj.Tables[0].Rows[0]["ESIApplicabilityEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(obj.Tables[0].Rows[0]["ESIApplicabilityEffectiveFrom"]) : new DateTime();
                objEmp.RestrictEmployerPFEffectiveFrom = obj.Tables[0].Rows[0]["RestrictEmployerPFEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(obj.Tables[0].Rows[0]["RestrictEmployerPFEffectiveFrom"]) : new DateTime();

                // Null notice figures map to 0 days.
                objEmp.NoticePeriodDays = obj.Tables[0].Rows[0]["NoticePeriodDays"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["NoticePeriodDays"]);
                objEmp.ShortFallInNotice = obj.Tables[0].Rows[0]["ShortFallInNotice"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["ShortFallInNotice"]);
                objEmp.ExitInterviewRemarks = obj.Tables[0].Rows[0]["ExitInterviewRemarks"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["ExitInterviewRemarks"].ToString();
                objEmp.ExitRemarks = obj.Tables[0].Rows[0]["ExitRemarks"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["ExitRemarks"].ToString();
                objEmp.SpouseName = obj.Tables[0].Rows[0]["SpouseName"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["SpouseName"].ToString();
                objEmp.AccountHolder = obj.Tables[0].Rows[0]["AccountHolder"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["AccountHolder"].ToString();
                objEmp.IFSCCode = obj.Tables[0].Rows[0]["IFSCCode"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["IFSCCode"].ToString();

                // FinalSettlementSalaryHoldFrom is not among the presets at the top. With no
                // matching row it therefore keeps the Employee class default rather than
                // 3000-01-01, even though a null column here produces 3000-01-01.
                objEmp.FinalSettlementSalaryHoldFrom = obj.Tables[0].Rows[0]["FinalSettlementSalaryHoldFrom"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["FinalSettlementSalaryHoldFrom"]);
                // These reads overwrite the 3000-01-01 presets with the stored value when present,
                // and re-apply 3000-01-01 when the column is null.
                objEmp.ExitInterviewDate = obj.Tables[0].Rows[0]["ExitInterviewDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["ExitInterviewDate"]);
                objEmp.ResignationSubmittedOn = obj.Tables[0].Rows[0]["ResignationSubmittedOn"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["ResignationSubmittedOn"]);
                objEmp.TentativeLeavingDate = obj.Tables[0].Rows[0]["TentativeLeavingDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["TentativeLeavingDate"]);
                objEmp.DateOfJoiningPF = obj.Tables[0].Rows[0]["DateOfJoiningPF"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["DateOfJoiningPF"]);
                objEmp.DateOfExitPF = obj.Tables[0].Rows[0]["DateOfExitPF"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["DateOfExitPF"]);
                objEmp.DOR = obj.Tables[0].Rows[0]["DOR"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(obj.Tables[0].Rows[0]["DOR"]);

                // VoterIdNo is assigned a second time here, after the earlier plain ToString read.
                // For a null column both forms yield "", so the final value is the same either
                // way.
                objEmp.VoterIdNo = obj.Tables[0].Rows[0]["VoterIdNo"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["VoterIdNo"].ToString();
                objEmp.DrivingLicenseNo = obj.Tables[0].Rows[0]["DrivingLicenseNo"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["DrivingLicenseNo"].ToString();
                objEmp.AadharCardNo = obj.Tables[0].Rows[0]["AadharCardNo"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["AadharCardNo"].ToString();
                objEmp.RationCardNo = obj.Tables[0].Rows[0]["RationCardNo"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["RationCardNo"].ToString();
                objEmp.PassportNo = obj.Tables[0].Rows[0]["PassportNo"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["PassportNo"].ToString();
                objEmp.UANNo = obj.Tables[0].Rows[0]["UANNo"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["UANNo"].ToString();
                // ModeOfSalaryCalculation is the only string column with a non-empty null default,
                // "Monthly".
                objEmp.ModeOfSalaryCalculation = obj.Tables[0].Rows[0]["ModeOfSalaryCalculation"] == DBNull.Value ? "Monthly" : obj.Tables[0].Rows[0]["ModeOfSalaryCalculation"].ToString();
                // The direct ternary yields the same result as the && form used for the other
                // flags: false on null, otherwise the converted value.
                objEmp.IsOldEmployee = obj.Tables[0].Rows[0]["IsOldEmployee"] != DBNull.Value ? Convert.ToBoolean(obj.Tables[0].Rows[0]["IsOldEmployee"]) : false;
                // BasicRateDaily is read as decimal, while the DailyWage columns below are read as
                // double.
                objEmp.BasicRateDaily = obj.Tables[0].Rows[0]["BasicRateDaily"] == DBNull.Value ? 0 : Convert.ToDecimal(obj.Tables[0].Rows[0]["BasicRateDaily"]);
                objEmp.IsOverridePFSetting = obj.Tables[0].Rows[0]["IsOverridePFSetting"] != DBNull.Value ? Convert.ToBoolean(obj.Tables[0].Rows[0]["IsOverridePFSetting"]) : false;
                objEmp.PanStatus = obj.Tables[0].Rows[0]["PanStatus"] == DBNull.Value ? "" : obj.Tables[0].Rows[0]["PanStatus"].ToString(); ;
                objEmp.DailyWage1 = Convert.ToDouble(obj.Tables[0].Rows[0]["DailyWage1"] == DBNull.Value ? 0 : obj.Tables[0].Rows[0]["DailyWage1"]);
                objEmp.DailyWage2 = Convert.ToDouble(obj.Tables[0].Rows[0]["DailyWage2"] == DBNull.Value ? 0 : obj.Tables[0].Rows[0]["DailyWage2"]);
                objEmp.DailyWage3 = Convert.ToDouble(obj.Tables[0].Rows[0]["DailyWage3"] == DBNull.Value ? 0 : obj.Tables[0].Rows[0]["DailyWage3"]);
                objEmp.DailyWage4 = Convert.ToDouble(obj.Tables[0].Rows[0]["DailyWage4"] == DBNull.Value ? 0 : obj.Tables[0].Rows[0]["DailyWage4"]);
                objEmp.DailyWage5 = Convert.ToDouble(obj.Tables[0].Rows[0]["DailyWage5"] == DBNull.Value ? 0 : obj.Tables[0].Rows[0]["DailyWage5"]);
                objEmp.DailyWage6 = Convert.ToDouble(obj.Tables[0].Rows[0]["DailyWage6"] == DBNull.Value ? 0 : obj.Tables[0].Rows[0]["DailyWage6"]);
                objEmp.NameAsPerAadhar = obj.Tables[0].Rows[0]["NameAsPerAadhar"] == DBNull.Value ? "" : Convert.ToString(obj.Tables[0].Rows[0]["NameAsPerAadhar"]);
                objEmp.IsZeroHRA = obj.Tables[0].Rows[0]["IsZeroHRA"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsZeroHRA"]) == true ? true : false;
                // A null ApplicableFinancialYearSetting maps to 0. A stored value goes through
                // Convert.ToInt16, which throws an OverflowException outside -32768 to 32767.
                objEmp.ApplicableFinancialYearSetting = obj.Tables[0].Rows[0]["ApplicableFinancialYearSetting"] != DBNull.Value ? Convert.ToInt16(obj.Tables[0].Rows[0]["ApplicableFinancialYearSetting"]) : 0;
                objEmp.IsZeroPTDeduction = obj.Tables[0].Rows[0]["IsZeroPTDeduction"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsZeroPTDeduction"]) == true ? true : false;
                objEmp.IsZeroITDeduction = obj.Tables[0].Rows[0]["IsZeroITDeduction"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsZeroITDeduction"]) == true ? true : false;
                objEmp.IsZeroSection10Exemption = obj.Tables[0].Rows[0]["IsZeroSection10Exemption"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsZeroSection10Exemption"]) == true ? true : false;
                // Null policy ids map to 0. An Employee with 0 here carries no policy id from the
                // database.
                objEmp.ExpensePolicyId = obj.Tables[0].Rows[0]["ExpensePolicyId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["ExpensePolicyId"]);
                objEmp.ExitPolicyId = obj.Tables[0].Rows[0]["ExitPolicyId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["ExitPolicyId"]);
                // Payslip and Form 24Q flags follow the same null-to-false rule as the other
                // boolean columns.
                objEmp.IsDoNotGeneratePayslip = obj.Tables[0].Rows[0]["IsDoNotGeneratePayslip"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsDoNotGeneratePayslip"]) == true ? true : false;
                objEmp.IsIncludeInForm24Q = obj.Tables[0].Rows[0]["IsIncludeInForm24Q"] != DBNull.Value && Convert.ToBoolean(obj.Tables[0].Rows[0]["IsIncludeInForm24Q"]) == true ? true : false;
                objEmp.AdvancePolicyId = obj.Tables[0].Rows[0]["AdvancePolicyId"] == DBNull.Value ? 0 : Convert.ToInt32(obj.Tables[0].Rows[0]["AdvancePolicyId"]);
            }

            // The returned object is freshly created on every call. It is either fully mapped from
            // the first row or carries only the presets from the top of the method.
            return objEmp;
        }
    }
}
