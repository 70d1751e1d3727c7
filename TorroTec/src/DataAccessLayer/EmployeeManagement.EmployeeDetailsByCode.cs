/*
 * Looks up one employee by code in the Employees table and copies the columns of the matching row
 * into a Models.Employee, with a fixed fallback for each column that is null. The method opens the
 * inherited connection and builds the query text with the code embedded as a quoted literal. It
 * fills a DataSet through SmartOfficePayroll_FillDataset and reads only the first row of the first
 * table. Null dates fall back to one of three markers depending on the column, integers to 0
 * (Location to 1), flags to false and most text to an empty string. A result object is returned
 * even when no row matches.
 */
#region Using Directives
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Data.SqlTypes;
using System.Web.Configuration;

#endregion
namespace TorroTec.DataAccessLayer
{
    #region TblEntityClasses
    public partial class EmployeeManagement : DatabaseGlobal
    {


        /// <summary>
        /// Never returns null. A missing employee shows up as an object in which only the pre-set
        /// dates and Designation have been filled. Every other property keeps whatever a new
        /// Models.Employee holds. When several rows share the code, only the first row the query
        /// returns is used.
        /// </summary>
        public Models.Employee GetEmployeeDetailsByEmployeeCode(String EmployeeCode)
        {
            // Opens the connection held by the DatabaseGlobal base before the DataSet is filled.
            OpenConnection();
            DataSet ds = new DataSet();
            Models.Employee getEmp = new Models.Employee();
            // The year-3000 markers are set before the lookup so they survive when no row matches.
            // The matching-row branch reassigns these six dates and puts the same marker back for
            // any null column, so in both cases the marker means the date is not set.
            getEmp.ExitInterviewDate = Convert.ToDateTime("3000-01-01");
            getEmp.TentativeLeavingDate = Convert.ToDateTime("3000-01-01");
            getEmp.DOR = Convert.ToDateTime("3000-01-01");
            getEmp.ResignationSubmittedOn = Convert.ToDateTime("3000-01-01");
            getEmp.DateOfJoiningPF = Convert.ToDateTime("3000-01-01");
            getEmp.DateOfExitPF = Convert.ToDateTime("3000-01-01");

            // Designation is the only text field given a value before the lookup, so a caller sees
            // an empty string rather than the model's initial value when no row matches.
            getEmp.Designation = "";
            // The code is inlined as a SQL string literal. A null code becomes empty, and each
            // single quote is doubled so it stays inside the literal; for example O'Neil is sent
            // as 'O''Neil'. With SELECT *, every column name read below must exist in Employees,
            // because indexing a DataRow by a missing column name throws.
            string SQLEmpDetails = @" SELECT *
                                         FROM   Employees  
                                         WHERE  EmployeeCode ='" + (EmployeeCode ?? "").Replace("'", "''") + "'";
            // The code relies on this call leaving at least one table in ds, because Tables[0] is
            // read directly below and indexing an empty Tables collection throws.
            SmartOfficePayroll_FillDataset(SQLEmpDetails, "", ds, "");
            // Only row 0 is read. A zero-row result goes straight to the return with the defaults
            // set above.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Calling ToString() on DBNull gives an empty string, so these text fields need no
                // explicit null check. BankAccountNumber, WorkPlace and VoterIdNo are assigned
                // more than once below, and the last assignment is the value returned.
                getEmp.BankAccountNumber = ds.Tables[0].Rows[0]["BankAccountNumber"].ToString();
                getEmp.EmployeeName = ds.Tables[0].Rows[0]["EmployeeName"].ToString();
                getEmp.EmployeeCode = ds.Tables[0].Rows[0]["EmployeeCode"].ToString();
                getEmp.StringCode = ds.Tables[0].Rows[0]["StringCode"].ToString();
                getEmp.Designation = ds.Tables[0].Rows[0]["Designation"].ToString();
                getEmp.EmployeeCodeInDevice = ds.Tables[0].Rows[0]["EmployeeCodeInDevice"].ToString();
                getEmp.EmployeeRFIDNumber = ds.Tables[0].Rows[0]["EmployeeRFIDNumber"].ToString();
                getEmp.EmployementType = ds.Tables[0].Rows[0]["EmployementType"].ToString();
                getEmp.Status = ds.Tables[0].Rows[0]["Status"].ToString();
                getEmp.EmployeeDevicePassword = ds.Tables[0].Rows[0]["EmployeeDevicePassword"].ToString();
                getEmp.EmployeeDeviceGroup = ds.Tables[0].Rows[0]["EmployeeDeviceGroup"].ToString();
                getEmp.FatherName = ds.Tables[0].Rows[0]["FatherName"].ToString();
                getEmp.MotherName = ds.Tables[0].Rows[0]["MotherName"].ToString();
                getEmp.ResidentialAddress = ds.Tables[0].Rows[0]["ResidentialAddress"].ToString();
                getEmp.PermanentAddress = ds.Tables[0].Rows[0]["PermanentAddress"].ToString();
                getEmp.ContactNo = ds.Tables[0].Rows[0]["ContactNo"].ToString();
                getEmp.Email = ds.Tables[0].Rows[0]["Email"].ToString();
                getEmp.PlaceOfBirth = ds.Tables[0].Rows[0]["PlaceOfBirth"].ToString();
                getEmp.BankAccountNumber = ds.Tables[0].Rows[0]["BankAccountNumber"].ToString();
                getEmp.Nomenee1 = ds.Tables[0].Rows[0]["Nomenee1"].ToString();
                getEmp.Nomenee2 = ds.Tables[0].Rows[0]["Nomenee2"].ToString();
                getEmp.Remarks = ds.Tables[0].Rows[0]["Remarks"].ToString();
                // Location is the one integer whose null fallback is 1 instead of 0. A non-null
                // value goes through Convert.ToInt32, which throws on text that is not a number
                // and on values outside the Int32 range.
                getEmp.Location = ds.Tables[0].Rows[0]["Location"] == DBNull.Value ? 1 : Convert.ToInt32(ds.Tables[0].Rows[0]["Location"]);
                getEmp.BLOODGROUP = ds.Tables[0].Rows[0]["BLOODGROUP"].ToString();
                getEmp.WorkPlace = ds.Tables[0].Rows[0]["WorkPlace"].ToString();
                getEmp.ExtensionNo = ds.Tables[0].Rows[0]["ExtensionNo"].ToString();
                getEmp.LoginName = ds.Tables[0].Rows[0]["LoginName"].ToString();
                // The stored login password passes through CommonFunction.Decrypt, so the returned
                // object carries the result of that call rather than the raw column text.
                getEmp.LoginPassword = CommonFunction.Decrypt(ds.Tables[0].Rows[0]["LoginPassword"].ToString());
                getEmp.WorkPlace = ds.Tables[0].Rows[0]["WorkPlace"].ToString();
                getEmp.Grade = ds.Tables[0].Rows[0]["Grade"].ToString();
                getEmp.Team = ds.Tables[0].Rows[0]["Team"].ToString();
                getEmp.LastModifiedBy = ds.Tables[0].Rows[0]["LastModifiedBy"].ToString();
                getEmp.ReportTo = ds.Tables[0].Rows[0]["ReportTo"].ToString();
                getEmp.ShiftType = ds.Tables[0].Rows[0]["ShiftType"].ToString();
                getEmp.OfficialPhone = ds.Tables[0].Rows[0]["OfficialPhone"].ToString();
                getEmp.OfficialMobile = ds.Tables[0].Rows[0]["OfficialMobile"].ToString();
                getEmp.PersonaleMailID = ds.Tables[0].Rows[0]["PersonaleMailID"].ToString();
                getEmp.UIDNo = ds.Tables[0].Rows[0]["UIDNo"].ToString();
                getEmp.PANNo = ds.Tables[0].Rows[0]["PANNo"].ToString();
                getEmp.VoterIdNo = ds.Tables[0].Rows[0]["VoterIdNo"].ToString();
                getEmp.BankAccountNumber = ds.Tables[0].Rows[0]["BankAccountNumber"].ToString();
                getEmp.ModeOfPayment = ds.Tables[0].Rows[0]["ModeOfPayment"].ToString();
                getEmp.ESINo = ds.Tables[0].Rows[0]["ESINo"].ToString();
                getEmp.ESIDispensary = ds.Tables[0].Rows[0]["ESIDispensary"].ToString();
                getEmp.PFNo = ds.Tables[0].Rows[0]["PFNo"].ToString();
                getEmp.PFNoDeptFile = ds.Tables[0].Rows[0]["PFNoDeptFile"].ToString();
                getEmp.WardCircle = ds.Tables[0].Rows[0]["WardCircle"].ToString();
                getEmp.Gender = ds.Tables[0].Rows[0]["Gender"].ToString();
                // From here on, null integer keys and counts fall back to 0, so a caller checking
                // whether one is set has to test for 0.
                getEmp.ShiftRotationMasterId = ds.Tables[0].Rows[0]["ShiftRotationMasterId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["ShiftRotationMasterId"]);
                getEmp.IsRecieveNotification = ds.Tables[0].Rows[0]["IsRecieveNotification"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["IsRecieveNotification"]);
                getEmp.HolidayGroup = ds.Tables[0].Rows[0]["HolidayGroup"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["HolidayGroup"]);
                getEmp.ShiftGroupId = ds.Tables[0].Rows[0]["ShiftGroupId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["ShiftGroupId"]);
                getEmp.EmployeeId = ds.Tables[0].Rows[0]["EmployeeId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeId"]);
                getEmp.NumericCode = ds.Tables[0].Rows[0]["NumericCode"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["NumericCode"]);
                getEmp.CompanyId = ds.Tables[0].Rows[0]["CompanyId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["CompanyId"]);
                getEmp.DepartmentId = ds.Tables[0].Rows[0]["DepartmentId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["DepartmentId"]);
                getEmp.RecordStatus = ds.Tables[0].Rows[0]["RecordStatus"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["RecordStatus"]);
                getEmp.CategoryId = ds.Tables[0].Rows[0]["CategoryId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["CategoryId"]);
                getEmp.FinancialInstitutionId = ds.Tables[0].Rows[0]["FinancialInstitutionId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["FinancialInstitutionId"]);

                // The flags use short-circuit &&, so a null column yields false without calling
                // Convert.ToBoolean, which throws InvalidCastException on DBNull. A non-null bit
                // value converts directly, while text that is not a boolean throws.
                getEmp.IsRestrictPFcontri = ds.Tables[0].Rows[0]["IsRestrictPFcontri"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsRestrictPFcontri"]);
                getEmp.IsZeroPension = ds.Tables[0].Rows[0]["IsZeroPension"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsZeroPension"]);
                getEmp.IsZeroPT = ds.Tables[0].Rows[0]["IsZeroPT"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsZeroPT"]);
                getEmp.IsTDSNotApplicable = ds.Tables[0].Rows[0]["IsTDSNotApplicable"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsTDSNotApplicable"]);
                getEmp.ISPFNo = ds.Tables[0].Rows[0]["ISPFNo"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["ISPFNo"]);
                getEmp.ISESINo = ds.Tables[0].Rows[0]["ISESINo"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["ISESINo"]);
                getEmp.IsZeroLWF = ds.Tables[0].Rows[0]["IsZeroLWF"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsZeroLWF"]);
                // DOB, DOJ, DOC and SalaryCalculateFrom fall back to the 1900 marker, so a null
                // here sorts before real dates. The exit-related dates further down use the
                // year-3000 marker, so a null there sorts after real dates.
                getEmp.DOB = ds.Tables[0].Rows[0]["DOB"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["DOB"]);
                getEmp.DOJ = ds.Tables[0].Rows[0]["DOJ"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["DOJ"]);
                getEmp.DOC = ds.Tables[0].Rows[0]["DOC"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["DOC"]);
                getEmp.SalaryCalculateFrom = ds.Tables[0].Rows[0]["SalaryCalculateFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["SalaryCalculateFrom"]);
                getEmp.IsMetro = ds.Tables[0].Rows[0]["IsMetro"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsMetro"]);
                getEmp.IsEmployerPFRestrict = ds.Tables[0].Rows[0]["IsEmployerPFRestrict"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsEmployerPFRestrict"]);
                getEmp.IsContractEmployee = ds.Tables[0].Rows[0]["IsContractEmployee"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsContractEmployee"]);
                getEmp.IsInternationalWorker = ds.Tables[0].Rows[0]["IsInternationalWorker"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsInternationalWorker"]);
                getEmp.ISGratuity = ds.Tables[0].Rows[0]["ISGratuity"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["ISGratuity"]);
                getEmp.ReasonForLeaving = ds.Tables[0].Rows[0]["ReasonForLeaving"] == DBNull.Value ? "" : Convert.ToString(ds.Tables[0].Rows[0]["ReasonForLeaving"]);
                getEmp.ResignationCode = ds.Tables[0].Rows[0]["ResignationCode"] == DBNull.Value ? "" : Convert.ToString(ds.Tables[0].Rows[0]["ResignationCode"]);
                // SalaryHoldFrom also takes the 1900 marker when null, like the dates above rather
                // than the exit dates below.
                getEmp.SalaryHoldFrom = ds.Tables[0].Rows[0]["SalaryHoldFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["SalaryHoldFrom"]);
                getEmp.SalaryStructureId = ds.Tables[0].Rows[0]["SalaryStructureId"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["SalaryStructureId"]);
                // The Old properties copy the values just loaded, fallbacks included, so they must
                // be set after SalaryCalculateFrom and SalaryStructureId. Moving these two lines
                // earlier would copy the model's initial values instead.
                getEmp.OldSalaryCalculateFrom = getEmp.SalaryCalculateFrom;
                getEmp.OldSalaryStructureId = getEmp.SalaryStructureId;


                // These effective-from dates use default(DateTime), which is DateTime.MinValue,
                // when null. This is a third marker, distinct from both the 1900 and the year-3000
                // values, so checks for an unset value differ per column.
                getEmp.PFApplicabilityEffectiveFrom = ds.Tables[0].Rows[0]["PFApplicabilityEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(ds.Tables[0].Rows[0]["PFApplicabilityEffectiveFrom"]) : default(DateTime);
                getEmp.RestrictEmployeePFEffectiveFrom = ds.Tables[0].Rows[0]["RestrictEmployeePFEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(ds.Tables[0].Rows[0]["RestrictEmployeePFEffectiveFrom"]) : default(DateTime);
                getEmp.ZeroPensionApplicabilityEffectiveFrom = ds.Tables[0].Rows[0]["ZeroPensionApplicabilityEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(ds.Tables[0].Rows[0]["ZeroPensionApplicabilityEffectiveFrom"]) : default(DateTime);
                getEmp.ZeroPTApplicabilityFrom = ds.Tables[0].Rows[0]["ZeroPTApplicabilityFrom"] != DBNull.Value ? Convert.ToDateTime(ds.Tables[0].Rows[0]["ZeroPTApplicabilityFrom"]) : default(DateTime);
                getEmp.ESIApplicabilityEffectiveFrom = ds.Tables[0].Rows[0]["ESIApplicabilityEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(ds.Tables[0].Rows[0]["ESIApplicabilityEffectiveFrom"]) : default(DateTime);
                getEmp.RestrictEmployerPFEffectiveFrom = ds.Tables[0].Rows[0]["RestrictEmployerPFEffectiveFrom"] != DBNull.Value ? Convert.ToDateTime(ds.Tables[0].Rows[0]["RestrictEmployerPFEffectiveFrom"]) : default(DateTime);

                // A null notice period or shortfall is read as 0.
                getEmp.NoticePeriodDays = ds.Tables[0].Rows[0]["NoticePeriodDays"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["NoticePeriodDays"]);
                getEmp.ShortFallInNotice = ds.Tables[0].Rows[0]["ShortFallInNotice"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["ShortFallInNotice"]);
                // These text columns check for DBNull explicitly, but the result is the same empty
                // string that ToString() gives, so they behave like the unchecked fields above.
                getEmp.ExitInterviewRemarks = ds.Tables[0].Rows[0]["ExitInterviewRemarks"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["ExitInterviewRemarks"].ToString();
                getEmp.ExitRemarks = ds.Tables[0].Rows[0]["ExitRemarks"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["ExitRemarks"].ToString();
                getEmp.SpouseName = ds.Tables[0].Rows[0]["SpouseName"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["SpouseName"].ToString();
                getEmp.AccountHolder = ds.Tables[0].Rows[0]["AccountHolder"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["AccountHolder"].ToString();
                getEmp.IFSCCode = ds.Tables[0].Rows[0]["IFSCCode"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["IFSCCode"].ToString();
                // Null exit and PF dates get the year-3000 marker. For six of them this is the
                // value already set before the lookup; FinalSettlementSalaryHoldFrom is set only
                // here. For those six, a null column and a missing row therefore look alike.
                getEmp.FinalSettlementSalaryHoldFrom = ds.Tables[0].Rows[0]["FinalSettlementSalaryHoldFrom"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["FinalSettlementSalaryHoldFrom"]);
                getEmp.ExitInterviewDate = ds.Tables[0].Rows[0]["ExitInterviewDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["ExitInterviewDate"]);
                getEmp.ResignationSubmittedOn = ds.Tables[0].Rows[0]["ResignationSubmittedOn"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["ResignationSubmittedOn"]);
                getEmp.TentativeLeavingDate = ds.Tables[0].Rows[0]["TentativeLeavingDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["TentativeLeavingDate"]);
                getEmp.DateOfJoiningPF = ds.Tables[0].Rows[0]["DateOfJoiningPF"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["DateOfJoiningPF"]);
                getEmp.DateOfExitPF = ds.Tables[0].Rows[0]["DateOfExitPF"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["DateOfExitPF"]);
                getEmp.DOR = ds.Tables[0].Rows[0]["DOR"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(ds.Tables[0].Rows[0]["DOR"]);
                // This second read of VoterIdNo replaces the earlier one with the same value,
                // since both turn null into an empty string.
                getEmp.VoterIdNo = ds.Tables[0].Rows[0]["VoterIdNo"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["VoterIdNo"].ToString();
                getEmp.DrivingLicenseNo = ds.Tables[0].Rows[0]["DrivingLicenseNo"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["DrivingLicenseNo"].ToString();
                getEmp.AadharCardNo = ds.Tables[0].Rows[0]["AadharCardNo"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["AadharCardNo"].ToString();
                getEmp.RationCardNo = ds.Tables[0].Rows[0]["RationCardNo"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["RationCardNo"].ToString();
                getEmp.PassportNo = ds.Tables[0].Rows[0]["PassportNo"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["PassportNo"].ToString();
                getEmp.UANNo = ds.Tables[0].Rows[0]["UANNo"] == DBNull.Value ? "" : ds.Tables[0].Rows[0]["UANNo"].ToString();
                // A null ModeOfSalaryCalculation becomes "Monthly", the only text fallback that is
                // not empty. The default applies only when a row was found.
                getEmp.ModeOfSalaryCalculation = ds.Tables[0].Rows[0]["ModeOfSalaryCalculation"] == DBNull.Value ? "Monthly" : ds.Tables[0].Rows[0]["ModeOfSalaryCalculation"].ToString();
            }
            // The same object is returned on both paths. For a found row, every property read
            // above has been overwritten from the row, including the pre-set dates and
            // Designation.
            return getEmp;

        }

    }

    #endregion

}
