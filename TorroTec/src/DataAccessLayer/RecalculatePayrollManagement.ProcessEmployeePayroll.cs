/*
 * Recalculates one employee's payroll for one month and rewrites the stored results for that
 * month. Company settings and the employee master row are loaded into fields of the class, and
 * then CalculatePayDays runs. An employee who is relieved before the payroll period, starts later
 * or is excluded has the month's stored rows deleted and gets an empty result. Otherwise
 * theoretical rates become actual earning and deduction tables, and a fixed sequence of helper
 * calls adds FBP, PF, ESI, arrear, PT and other items before the results are written back per
 * head. The method then builds the annual taxable income, takes off exemptions and PT, and runs
 * the tax steps; because the helpers share state through class fields, the call order below
 * matters.
 */
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using TorroTec.Models;
using System.Web;
using System.Device.Location;
using OpenXmlPackaging = DocumentFormat.OpenXml.Packaging;
using OpenXmlSpreadsheet = DocumentFormat.OpenXml.Spreadsheet;
using ClosedXML.Excel;
using MoreLinq;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement:DatabaseGlobal
    {
        /// <summary>
        /// Returns a message string. Each early stop (bad id, locked attendance, no calendar days,
        /// joining date ahead, no theoretical salary) returns fixed text, an employee out of scope
        /// for the month gets an empty string, and a full run returns ReturnMessage. SalaryMonth
        /// may be any text Convert.ToDateTime accepts; other text makes it throw FormatException.
        /// IsShowPrint is only passed on to CalculatePayDays. Nearly every intermediate result
        /// lives in class fields, so two calls running at once on the same instance would share
        /// them.
        /// </summary>
        private string ProcessEmployeePayroll(string EmployeeId, string SalaryMonth, int IsShowPrint)
        {
            long parsedEmployeeId;
            // The parsed number serves only this check. The original string is what gets
            // concatenated into every query below, so it reaches the SQL exactly as passed.
            // long.TryParse with default styles accepts surrounding spaces and a leading sign, so
            // " 42" and "-1" both pass.
            if (!long.TryParse(EmployeeId, out parsedEmployeeId))
            {
                return "Invalid Employee Id.";
            }

            pelteLin_Library.Data_Access_Layler.SettingsDAL objEmployeeSettingsDAL = new pelteLin_Library.Data_Access_Layler.SettingsDAL();
            // Read before any month or employee check, so the setting is refreshed on every call,
            // even one that stops early.
            IsIncludeWOAInAbsent = objEmployeeSettingsDAL.IsIncludeWOAInAbsent("");

            // Convert.ToDateTime parses with the current culture, so the order of day and month in
            // ambiguous text follows the server's culture settings.
            DateTime dtmSalaryMonth = Convert.ToDateTime(SalaryMonth);
            // Re-formatted as yyyy-MM-dd because every query below embeds SalaryMonth as text. The
            // day part is kept, so exact-match filters such as SalaryMonthYear=#...# find only
            // rows stored with that same day.
            SalaryMonth = dtmSalaryMonth.ToString("yyyy-MM-dd");
            PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();

            // The month record supplies PayrollBeginDate, which the out-of-scope test further down
            // compares with the employee's relieving date.
            PRoll_Month objPRoll_Month = objPRoll_MonthManagement.GetPRoll_MonthDetailsByMonth(SalaryMonth);

            // Backfills a missing HRA-monthly setting as on before it is read, so a null column
            // ends up true at the read below instead of false. The update runs on every call and
            // changes the company table itself, not only this run's data.
            string sSql="update PRoll_MasterCompany set IsCalculateHRAMonthly=1 where IsCalculateHRAMonthly is null";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            sSql = "(select top 1 TaxCalculationMonth,IsShowZeroTheoriticalInPayslip,IsCalculateHRAMonthly,PT_AdditionalDeductionId,MaxLossOnPropertyAmount,Max80EEAmount from PRoll_MasterCompany) ";
            // Rows[0] throws IndexOutOfRangeException if the company table is empty. Without an
            // ORDER BY, "top 1" picks an unspecified row when the table holds several. Each flag
            // below reads a null column as false or 0.
            DataRow dr = SmartOfficePayroll_FillDataTable(sSql, "").Rows[0];
            string ApplicableMonthForTaxCalculation = dr["TaxCalculationMonth"] == System.DBNull.Value ? "" : Convert.ToString(dr["TaxCalculationMonth"]);
            IsShowZeroTheoriticalInPayslip = (dr["IsShowZeroTheoriticalInPayslip"] != System.DBNull.Value && Convert.ToBoolean(dr["IsShowZeroTheoriticalInPayslip"]));
            IsCalculateHRAMonthly = (dr["IsCalculateHRAMonthly"] != System.DBNull.Value && Convert.ToBoolean(dr["IsCalculateHRAMonthly"]));
            // Convert.ToInt16 throws OverflowException for a stored id above 32767. The same limit
            // applies to every Int16 conversion in this method.
            PT_AdditionalDeductionId = dr["PT_AdditionalDeductionId"] != System.DBNull.Value ? Convert.ToInt16(dr["PT_AdditionalDeductionId"]) : 0;
            MaxLossOnPropertyAmount = dr["MaxLossOnPropertyAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["MaxLossOnPropertyAmount"]);
            Max80EEAmount = dr["Max80EEAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["Max80EEAmount"]);
            string Month = "";
            // TaxCalculationMonth lists the months between commas, as in ",4,5,". The month is
            // matched with the commas on both sides, so month 2 does not match inside ",12,".
            Month = "," + dtmSalaryMonth.Month + ",";
            if (ApplicableMonthForTaxCalculation.IndexOf(Month) >= 0)
            {
                IsCalculateTax = true;
            }            
            // A stored value of exactly "," switches tax on for any month. IsCalculateTax is only
            // ever set to true in this method, so when neither test matches, the field keeps the
            // value it already had.
            if (ApplicableMonthForTaxCalculation == ",")
            {
                IsCalculateTax = true;
            }
            // The writelog calls trace the run. Later ones record the running annual income after
            // each step of its build-up.
            writelog("IsCalculateTax-" + IsCalculateTax.ToString());
            // IsAttendanceLocked is read but never set here, so its value must already be on the
            // instance before the call. At this point the company-level flags are stored in
            // fields, but no employee rows have been touched.
            if (IsAttendanceLocked)
            {
                return "Attendance has been locked for this Month.";
            }

            // The employee row is loaded into the shared objEmployeeDataTable field, and only
            // Rows[0] is read. If no row is found, every employee-level field below keeps the
            // value it held before the call, and the local IsExcludePayroll stays false.
            sSql = "select SalaryStructureId,IsEmployerPFRestrict,IsInternationalWorker,IsOverridePFSetting,IsRestrictPFcontri,IsZeroPension,IsZeroLWF,IsMetro,IsExcludePayroll,IsZeroSection10Exemption,IsZeroPT,EmployeeCode,EmployeeCodeInDevice,EmployeeName,PANNo,Gender,CategoryId,ResignationSubmittedOn,FinalSettlementSalaryHoldFrom,IsFinalSettlementDone,SalaryCalculateFrom,DOR,TentativeLeavingDate,DOJ,DOB,IsPFNo,IsESINo,ISGratuity,IsZeroITDeduction,ShiftRotationMasterId,IsTDSNotApplicable,CompanyId,ShiftType,ModeOfSalaryCalculation,Status,Grade,Team,Designation,EmployementType from employees where EmployeeId=" + EmployeeId;
            SmartOfficePayroll_FillDataTable(sSql, "", objEmployeeDataTable,"");
            if (objEmployeeDataTable.Rows.Count > 0)
            {
                // Five scalar queries fetch the state, the metro flag and the ESI, PF and PT group
                // ids from the employee's company. PTGroupId later selects the PT slab used for
                // the future PT estimate.
                StateId = SmartOfficePayroll_ExecuteScalarInt("select top 1 StateId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"]?.ToString(),"");
                IsMetro = SmartOfficePayroll_ExecuteScalarInt("select top 1 IsMetro from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"]?.ToString(),"");
                ESIGroupId= SmartOfficePayroll_ExecuteScalarInt("select top 1 ESIGroupId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"]?.ToString(),"");
                PFGroupId=SmartOfficePayroll_ExecuteScalarInt("select top 1 PFGroupId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"]?.ToString(),"");
                PTGroupId=SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"]?.ToString(),"");
                // Overwritten a few lines down, where a null Gender becomes "Male" instead.
                Gender = objEmployeeDataTable.Rows[0]["Gender"].ToString();
            }
            // These company-wide settings are read on every call, whether or not the employee row
            // was found.
            FullPayMultiShiftId = SmartOfficePayroll_ExecuteScalarInt("select top 1 FullPayMultiShiftId from proll_mastercompany","");
            IsCalculateESIRoundOff = SmartOfficePayroll_ExecuteScalarBool("select top 1 IsCalculateESIRoundOff from proll_mastercompany","");
            IsCalculateEmployerESIRoundOff = SmartOfficePayroll_ExecuteScalarBool("select top 1 IsCalculateEmployerESIRoundOff from proll_mastercompany", "");

            // A local, unlike the other flags, so it does not outlive this call. It is one of the
            // three conditions of the out-of-scope branch further down.
            bool IsExcludePayroll = false;
            if (objEmployeeDataTable.Rows.Count > 0)
            {
                SalaryStructureId = objEmployeeDataTable.Rows[0]["SalaryStructureId"] != System.DBNull.Value ? Convert.ToInt16(objEmployeeDataTable.Rows[0]["SalaryStructureId"]) : 0;
                IsRestrictEmployerPFContri_EmployeeWindow = (objEmployeeDataTable.Rows[0]["IsEmployerPFRestrict"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsEmployerPFRestrict"]));
                IsInternationalWorker = (objEmployeeDataTable.Rows[0]["IsInternationalWorker"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsInternationalWorker"]));
                IsOverridePFSetting = (objEmployeeDataTable.Rows[0]["IsOverridePFSetting"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsOverridePFSetting"]));
                IsRestrictEmployeePFContri_EmployeeWindow = (objEmployeeDataTable.Rows[0]["IsRestrictPFcontri"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsRestrictPFcontri"]));
                IsZeroPension = (objEmployeeDataTable.Rows[0]["IsZeroPension"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroPension"]));
                IsZeroLWF = (objEmployeeDataTable.Rows[0]["IsZeroLWF"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroLWF"]));
                IsEmpMetro = (objEmployeeDataTable.Rows[0]["IsMetro"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsMetro"]));
                IsExcludePayroll = (objEmployeeDataTable.Rows[0]["IsExcludePayroll"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsExcludePayroll"]));
                IsZeroSection10Exemption = (objEmployeeDataTable.Rows[0]["IsZeroSection10Exemption"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroSection10Exemption"]));
                IsZeroPT = (objEmployeeDataTable.Rows[0]["IsZeroPT"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroPT"]));
                EmployeeCode = objEmployeeDataTable.Rows[0]["EmployeeCode"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["EmployeeCode"]);
                EmployeeCodeInDevice = objEmployeeDataTable.Rows[0]["EmployeeCodeInDevice"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["EmployeeCodeInDevice"]);
                EmployeeName = objEmployeeDataTable.Rows[0]["EmployeeName"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["EmployeeName"]);
                PANNo = objEmployeeDataTable.Rows[0]["PANNo"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["PANNo"]);
                Gender = objEmployeeDataTable.Rows[0]["Gender"] == System.DBNull.Value ? "Male" : Convert.ToString(objEmployeeDataTable.Rows[0]["Gender"]);
                CategoryId = objEmployeeDataTable.Rows[0]["CategoryId"] != System.DBNull.Value ? Convert.ToInt16(objEmployeeDataTable.Rows[0]["CategoryId"]) : 0;
                // Date columns that are null get sentinel values so that the comparisons below
                // behave predictably. 3000-01-01 means "not yet" (no resignation, no hold, no
                // leaving date). 1900-01-01 stands for an unknown joining date and for no
                // salary-calculate-from date, so salary is then counted from joining. DOB falls
                // back to 1987-01-01.
                ResignationSubmittedOn = objEmployeeDataTable.Rows[0]["ResignationSubmittedOn"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["ResignationSubmittedOn"]);
                FinalSettlementSalaryHoldFrom = objEmployeeDataTable.Rows[0]["FinalSettlementSalaryHoldFrom"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["FinalSettlementSalaryHoldFrom"]);
                IsFinalSettlementDone = (objEmployeeDataTable.Rows[0]["IsFinalSettlementDone"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsFinalSettlementDone"]));
                SalaryCalculateFrom = objEmployeeDataTable.Rows[0]["SalaryCalculateFrom"] == System.DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["SalaryCalculateFrom"]);
                DOR = objEmployeeDataTable.Rows[0]["DOR"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["DOR"]);
                TentativeLeavingDate = objEmployeeDataTable.Rows[0]["TentativeLeavingDate"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["TentativeLeavingDate"]);
                // SalaryCalculateTo is simply the relieving date, so for an employee without a DOR
                // it is the far-future sentinel.
                SalaryCalculateTo = DOR;                
                DOJ = objEmployeeDataTable.Rows[0]["DOJ"] == System.DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["DOJ"]);
                DOB = objEmployeeDataTable.Rows[0]["DOB"] == System.DBNull.Value ? Convert.ToDateTime("1987-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["DOB"]);
                IsPFNo = (objEmployeeDataTable.Rows[0]["IsPFNo"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsPFNo"]));
                IsESINo = (objEmployeeDataTable.Rows[0]["IsESINo"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsESINo"]));
                ISGratuity = (objEmployeeDataTable.Rows[0]["ISGratuity"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["ISGratuity"]));
                // IsNewTaxRegime is taken from the IsZeroITDeduction column. When it is true, the
                // future projection below ignores Section 10 declarations and non-taxable limits.
                IsNewTaxRegime = (objEmployeeDataTable.Rows[0]["IsZeroITDeduction"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroITDeduction"]));                
                ShiftRotationMasterId = objEmployeeDataTable.Rows[0]["ShiftRotationMasterId"] != System.DBNull.Value ? Convert.ToInt16(objEmployeeDataTable.Rows[0]["ShiftRotationMasterId"]) : 0;
                IsTDSNotApplicable = (objEmployeeDataTable.Rows[0]["IsTDSNotApplicable"] != System.DBNull.Value && Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsTDSNotApplicable"]));
                EmployeeCompanyId = objEmployeeDataTable.Rows[0]["CompanyId"] != System.DBNull.Value ? Convert.ToInt16(objEmployeeDataTable.Rows[0]["CompanyId"]) : 0;
                ShiftType = objEmployeeDataTable.Rows[0]["ShiftType"] == System.DBNull.Value ? "Single Shift in a Day" : Convert.ToString(objEmployeeDataTable.Rows[0]["ShiftType"]);
                ModeOfSalaryCalculation = objEmployeeDataTable.Rows[0]["ModeOfSalaryCalculation"] == System.DBNull.Value ? "Monthly" : Convert.ToString(objEmployeeDataTable.Rows[0]["ModeOfSalaryCalculation"]);
                Status = objEmployeeDataTable.Rows[0]["Status"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["Status"]);
                // For a resigned employee the leaving date becomes DOR, so the remaining-month
                // branches below count up to the actual relieving month rather than a tentative
                // one.
                if (Status == "Resigned")
                {
                    TentativeLeavingDate = DOR;
                }
                Grade = objEmployeeDataTable.Rows[0]["Grade"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["Grade"]);
                pelteLin_Library.Data_Access_Layler.GradeDAL objGradeDAL = new pelteLin_Library.Data_Access_Layler.GradeDAL();
                // Grade arrives as an id and is replaced by its code. Team, Designation and
                // EmployementType are then replaced by the result of a by-name lookup, so after
                // this block these fields hold lookup results, not raw column values.
                Grade=objGradeDAL.GetGradeCodeById(Grade);

                Team = objEmployeeDataTable.Rows[0]["Team"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["Team"]);
                pelteLin_Library.Data_Access_Layler.TeamDAL objTeamDAL = new pelteLin_Library.Data_Access_Layler.TeamDAL();
                Team = objTeamDAL.GetTeamByName(Team);

                Designation = objEmployeeDataTable.Rows[0]["Designation"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["Designation"]);
                pelteLin_Library.Data_Access_Layler.DesignationDAL objDesignationDAL = new pelteLin_Library.Data_Access_Layler.DesignationDAL();
                Designation = objDesignationDAL.GetDesignationByName(Designation);

                EmployementType = objEmployeeDataTable.Rows[0]["EmployementType"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["EmployementType"]);
                pelteLin_Library.Data_Access_Layler.EmploymentTypeDAL objemploymentTypeDAL = new pelteLin_Library.Data_Access_Layler.EmploymentTypeDAL();
                EmployementType = objemploymentTypeDAL.GetEmploymentTypeByName(EmployementType);
            }

            // With the employee-level override on, the employee's own restrict flag decides
            // IsRestrictEmployeeShare. With the override off, this method leaves that field as it
            // was.
            if (IsOverridePFSetting)
            {
                if (IsRestrictEmployeePFContri_EmployeeWindow)
                {
                    IsRestrictEmployeeShare = true;
                }
                else
                {
                    IsRestrictEmployeeShare = false;
                }
            }


            // CategoryId is 0 when the column is null, so both category queries then look up
            // category 0.
            sSql = "(select top 1 IsRoundFigureAmount_Earned from Categories where CategoryId=" + CategoryId.ToString() + ") ";
            IsRoundFigureAmount_Earned=SmartOfficePayroll_ExecuteScalarBool(sSql,"");

            sSql = "(select top 1 MonthlyGraceTime from Categories where CategoryId=" + CategoryId.ToString() + ") ";
            MonthlyGraceTime = SmartOfficePayroll_ExecuteScalarInt(sSql, "");

            // Single-letter codes in either case are expanded, so "f" and "F" become "Female";
            // longer values pass unchanged. The result is matched against the Gender column of the
            // PT slab table further down, so it has to use that table's spelling.
            if (Gender.ToLower().Equals("f"))
            {
                Gender = "Female";
            }
            if (Gender.ToLower().Equals("m"))
            {
                Gender = "Male";
            }

            // CalculatePayDays runs only after every employee field above is set. If
            // PayrollMonthFrom equals the early sentinel after the call, the month has no
            // calendar-day setup, and the method stops before any employee row is deleted or
            // written.
            CalculatePayDays(EmployeeId, SalaryMonth, IsShowPrint);
            if (PayrollMonthFrom == Convert.ToDateTime("1900-01-01"))
            {
                return "SalaryCalendayDays is not defined for this month.";
            }
            // A birth year of 1901 or earlier is treated as unknown and replaced by the fallback,
            // so the age figures below come from the fallback rather than from a placeholder year.
            if (DOB.Year <= 1901)
            {
                DOB = Convert.ToDateTime("1987-01-01");
            }

            // The limit is one month after the salary month. For a salary month starting on day 1
            // of month 4, joining on day 1 of month 5 still passes, while joining on day 2 of
            // month 5 returns this error. No rows are changed by this exit.
            if (DOJ > dtmSalaryMonth.AddMonths(1))
            {
                return "Employee DOJ is in further date for Employee - " + EmployeeCode;
            }
            // The financial year is derived from the salary month, and its begin and end values
            // bound the year-to-date queries. Those queries use the *Check copies, while
            // FinalcialYearBeginMonth and FinalcialYearEndMonth are computed again after the
            // earned-income step further down.
            FinancialYear = CommonFunction.GetFinancialYearByPayrollMonth(dtmSalaryMonth);
            FinalcialYearBeginMonth= CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
            FinalcialYearEndMonth= CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);

            FinancialYearBeginMonthCheck = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
            FinancialYearEndMonthCheck = CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);

            // The employee is out of scope when relieved before the payroll period begins, when
            // salary starts after this month, or when excluded from payroll. SalaryCalculateFrom
            // is tested here before it can be moved to DOJ further down. Every results table then
            // has this month's rows deleted, so nothing from an earlier run remains, and an empty
            // string is returned.
            if (DOR < objPRoll_Month.PayrollBeginDate || SalaryCalculateFrom > dtmSalaryMonth || IsExcludePayroll)
            {
                // Dates are embedded as #...# literals, the date syntax of the OLE DB SQL dialect
                // used throughout. The month range runs from SalaryMonth to SalaryMonthEndDay, a
                // field this method reads but does not set.
                sSql = "delete from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear between  #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = "delete from PRoll_EmployeeNetEarnings where EmployeeId=" + EmployeeId + " and PayrollMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = "delete from Proll_EmployeeNegativeSalary where EmployeeId=" + EmployeeId + " and PayrollMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = " delete from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = " delete from PRoll_EmployeeActualDeductionSalaryHeads where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = " delete from proll_EmployeeOpenComponentSalaryHeads where EmployeeId=" + EmployeeId + " and  PayrollMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = " delete from proll_EmployeeOpenComponentSalaryHeads where EmployeeId=" + EmployeeId + " and  PayrollMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = " delete from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = " delete from PRoll_FBPMonthlyPaidProofDetails where EmployeeId=" + EmployeeId + " and  PaidInMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = " delete from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                sSql = "delete from Proll_TaxableFBP where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                // Theoretical rate rows are removed from this month through the end of the
                // financial year, not only for this month, so the later months of the year lose
                // their rates too.
                sSql = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear between  #" + SalaryMonth + "# and #" + FinalcialYearEndMonth + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                // Tax computation rows are matched on the exact month start, not on a range.
                sSql = "delete from PRoll_EmployeeTaxComputation where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + dtmSalaryMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                // An empty string, not an error message, signals that the employee was skipped and
                // the month was cleared.
                return "";
            }
            // Reset on every call, then set when a real hold date (any value from 1901 on) falls
            // on or before the salary month. A null hold date holds the far-future sentinel and
            // never qualifies. For example, a hold from month 3 while processing month 4 gives
            // true. The flag goes into the IsSalaryStop column of each row inserted below.
            IsSalaryOnStop = false;
            if (FinalSettlementSalaryHoldFrom >= Convert.ToDateTime("1901-01-01") && FinalSettlementSalaryHoldFrom <= dtmSalaryMonth)
            {
                IsSalaryOnStop=true;
            }

            
            int diffMonths = CommonFunction.DateDiff_int(DateInterval.Month, dtmSalaryMonth, Convert.ToDateTime(FinancialYear+1 + "-03-01"));            

            // Each date starts at the far-future sentinel, and the empty catch blocks keep that
            // value if building the first-of-month date fails. nextMonth becomes the first day of
            // the leaving month, and DORMonth the first day of the relieving month.
            DateTime nextMonth = Convert.ToDateTime("3000-01-01");
            DateTime ResMonth = Convert.ToDateTime("3000-01-01");
            DateTime DORMonth = Convert.ToDateTime("3000-01-01");            
            try
            {
                nextMonth = Convert.ToDateTime(TentativeLeavingDate.ToString("yyyy-MM") + "-01");
            }
            catch (Exception)
            {                
            }

            try
            {                
                DateTime LastDayDOR = Convert.ToDateTime(DOR.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(dtmSalaryMonth.Year, dtmSalaryMonth.Month));
            }
            catch (Exception)
            {               
            }

            try
            {
                DORMonth = Convert.ToDateTime(DOR.ToString("yyyy-MM") + "-01");
            }
            catch (Exception)
            {               
            }
            // RemainingMonth is the number of future months still to project in this financial
            // year, and the first matching branch wins. Three branches count to the leaving month:
            // resignation and salary hold both on or before this month, a leaving date within this
            // month (giving 0), or a leaving date anywhere in the financial year. A resigned
            // employee relieved this month gets 0. Otherwise the count runs to the March start of
            // FinancialYear+1; if DateDiff_int counts month boundaries, salary month 10 gives 5.
            if (ResignationSubmittedOn <= dtmSalaryMonth && FinalSettlementSalaryHoldFrom <= dtmSalaryMonth)
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, dtmSalaryMonth, nextMonth);
            }
            else if (TentativeLeavingDate.Month == dtmSalaryMonth.Month && TentativeLeavingDate.Year == dtmSalaryMonth.Year)
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, dtmSalaryMonth, nextMonth);
            }
            else if (TentativeLeavingDate >= Convert.ToDateTime(FinalcialYearBeginMonth) && TentativeLeavingDate <= Convert.ToDateTime(FinalcialYearEndMonth))
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, dtmSalaryMonth, nextMonth);
            }
            else if (DOR.Year==dtmSalaryMonth.Year && DOR.Month == dtmSalaryMonth.Month && Status=="Resigned")
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, dtmSalaryMonth, DORMonth);
            }
            else
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, dtmSalaryMonth, Convert.ToDateTime(FinancialYear + 1 + "-03-01"));
            }
            // A leaving month already in the past gives a negative count, which is clamped to 0 so
            // the future projections never subtract income.
            if (RemainingMonth < 0)
            {
                RemainingMonth = 0;
            }
            
            // Age runs from the birth date to ToDate, a field this method does not set. A
            // fractional age strictly between 60 and 61, or strictly between 80 and 81, is raised
            // to 61 or 81 in both fields. For example, 60.4 becomes 61, while exactly 60 or 80 is
            // left as it is.
            dbl_EmployeeAge = CommonFunction.DateDiff(DateInterval.Year,DOB.Date, Convert.ToDateTime(ToDate));
            EmployeeAge = CommonFunction.DateDiff_int(DateInterval.Year, DOB.Date, Convert.ToDateTime(ToDate));
            if (dbl_EmployeeAge >60&& dbl_EmployeeAge <61)
            {
                dbl_EmployeeAge = EmployeeAge=61;
            }
            else if (dbl_EmployeeAge > 80 && dbl_EmployeeAge < 81)
            {
                dbl_EmployeeAge = EmployeeAge = 81;
            }

            // The move to DOJ comes after the out-of-scope test. It changes where salary counting
            // starts for the later steps, but not whether the employee is processed.
            if (DOJ > dtmSalaryMonth)
            {
                SalaryCalculateFrom = DOJ;
            }
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();            
            // Loads the structure's heads valid between the salary month and the financial-year
            // bounds. This table drives every join and head lookup below.
            DataTable tmpPRoll_SalaryStructureHeads = objEmployeeManagement.GetSalaryStructureHeadsBetweenMonthDataTable(SalaryStructureId, SalaryMonth, FinalcialYearBeginMonth, FinalcialYearEndMonth, true);                                            
           
            // Clearing IsFBP changes only the in-memory table, not the stored structure, so with
            // this flag set no head counts as FBP anywhere later in the run. The same reset is
            // applied to the joined theoretical table further down.
            if (IsZeroSection10Exemption)
            {
                foreach (DataRow r_Theoritical in tmpPRoll_SalaryStructureHeads.Rows)
                {
                    r_Theoritical["IsFBP"] = false;
                }
            }
            // Heads marked CTC-only are dropped. CopyToDataTable throws on an empty array, so when
            // every head is CTC-only the guard keeps the unfiltered table, CTC-only heads
            // included.
            DataRow[] tmpPRoll_SalaryStructureHeads1=tmpPRoll_SalaryStructureHeads.Select("IsIncludeInCTCOnly=0 or IsIncludeInCTCOnly is null");
            if (tmpPRoll_SalaryStructureHeads1.Length > 0)
            {
                tmpPRoll_SalaryStructureHeads = tmpPRoll_SalaryStructureHeads1.CopyToDataTable();
            }
            // The first head whose TDSExemptionReferenceId is 15 supplies LTAId, which the LTA
            // adjustment insert further down uses as its head id.
            DataRow r_LTASalaryHeads = tmpPRoll_SalaryStructureHeads.Select("TDSExemptionReferenceId=15").FirstOrDefault();

            if (r_LTASalaryHeads != null)
            {
                LTAId = Convert.ToInt16(r_LTASalaryHeads["SalaryHeadId"]);
            }

            // Each lookup below sets its flag to true when that head id is present in the
            // structure; none of them sets a flag to false in this method. The flag for head 14
            // gates leave encashment further down.
            DataRow r_Arrear = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=15").FirstOrDefault();
            if (r_Arrear != null)
            {
                IsArrearApplicable = true;
            }

            DataRow r_Gratuity= tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=11").FirstOrDefault();
            if (r_Gratuity != null)
            {
                IsGratuityApplicable = true;
            }
            DataRow r_LOP1 = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=12").FirstOrDefault();
            if (r_LOP1 != null)
            {
                IsLOPReversal1Applicable = true;
            }
            DataRow r_LOP2 = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=13").FirstOrDefault();
            if (r_LOP2 != null)
            {
                IsLOPReversal2Applicable = true;
            }

            DataRow r_Leave = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=14").FirstOrDefault();
            if (r_Leave != null)
            {
                IsLeaveEncashmentApplicable = true;
            }

            DataRow r_OverTime = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=2").FirstOrDefault();
            if (r_OverTime != null)
            {
                IsOTApplicable = true;
            }

            DataRow r_Late = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=20").FirstOrDefault();
            if (r_Late!= null)
            {
                IsLateApplicable = true;
            }

            DataRow r_Early = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=21").FirstOrDefault();
            if (r_Early!=null)
            {
                IsEarlyApplicable = true;
            }
            DataRow r_FBP = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=22").FirstOrDefault();
            if (r_FBP !=null)
            {
                IsFullPresentBonusApplicable = true;
            }

            // The head id is found by name and then left out of both theoretical-rate queries
            // below.
            sSql = "Select top 1 SalaryHeadId from proll_Salaryheads where SalaryHeadName='Full Present Bonus'";
            FullPresentBonusSalaryHeadId=SmartOfficePayroll_ExecuteScalarInt(sSql, "");

            // This month's rows are cleared before recalculation so that a rerun does not add
            // duplicates. Earning and open-component rows are cleared once more just before their
            // final inserts.
            sSql = " delete from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            sSql = " delete from proll_EmployeeOpenComponentSalaryHeads where EmployeeId=" + EmployeeId + " and  PayrollMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            sSql = "delete from Proll_TaxableFBP where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            sSql = " delete from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            sSql = " delete from PRoll_FBPMonthlyPaidProofDetails where EmployeeId=" + EmployeeId + " and  PaidInMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");



            // When zero theoretical values are shown in the payslip, every amount of 0 or more is
            // loaded. Otherwise the amounts 0 and -1 are left out.
            if (IsShowZeroTheoriticalInPayslip)
            {
                sSql = "SELECT     *  FROM         PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails    where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#  and SalaryHeadAmount>=0 and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId Not in (" + FullPresentBonusSalaryHeadId.ToString() + ")";
            }
            else
            {
                sSql = "SELECT     *  FROM         PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails    where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#  and SalaryHeadAmount not in (0,-1) and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId Not in (" + FullPresentBonusSalaryHeadId.ToString() + ")";
            }
            
            DataTable tmpTheoriticalSalaryForProjection = new DataTable();
            // The raw theoretical rows land in the shared field table, which is replaced by a
            // joined copy a few lines down.
            SmartOfficePayroll_FillDataTable(sSql, "", objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable,"");

            // tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails ends up referencing the
            // same raw table object as the field. That reference matters because the field is
            // reassigned next, and the statutory join further down still needs the raw rows,
            // including heads calculated during payroll processing.
            DataTable tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails = new DataTable();
            tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable;

            // The inner join on SalaryHeadId drops theoretical rows whose head is not in the
            // structure and keeps only heads with IsCalOnPayrollProcess equal to 0. Equals
            // compares the boxed ids, so both SalaryHeadId columns must have the same CLR type or
            // nothing matches. ValidFrom, ValidTo, the tax flags and IsCalOnPayrollProcess are
            // converted without DBNull checks and so must be filled in the structure.
            var tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1 = (from table2 in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.AsEnumerable()
                                                                              join table1 in tmpPRoll_SalaryStructureHeads.AsEnumerable() on table2["SalaryHeadId"] equals table1["SalaryHeadId"]
                                                                              where Convert.ToInt16(table1["IsCalOnPayrollProcess"]) == 0
                                                                              select new
                                                                              {
                                                                                  detailid=0,
                                                                                  EmployeeId = Convert.ToInt32(table2["EmployeeId"]),
                                                                                  SalaryMonthYear = Convert.ToDateTime(table2["SalaryMonthYear"]),
                                                                                  SalaryHeadId = Convert.ToInt32(table2["SalaryHeadId"]),
                                                                                  SalaryHeadAmount = Convert.ToDecimal(table2["SalaryHeadAmount"]),
                                                                                  CalcBasis = Convert.ToString(table1["CalcBasis"]),
                                                                                  ValidFrom = Convert.ToDateTime(table1["ValidFrom"]),
                                                                                  ValidTo = Convert.ToDateTime(table1["ValidTo"]),
                                                                                  TDSExemptionReferenceId = Convert.ToInt16(table1["TDSExemptionReferenceId"]),
                                                                                  IsConsiderFutureTaxProjection = Convert.ToBoolean(table1["IsConsiderFutureTaxProjection"]),
                                                                                  NonTaxableUpperLimit = Convert.ToDecimal(table1["NonTaxableUpperLimit"]),
                                                                                  IsFullyExempted = Convert.ToBoolean(table1["IsFullyExempted"]),
                                                                                  NonTaxableUpperLimitYearly = Convert.ToBoolean(table1["NonTaxableUpperLimitYearly"]),
                                                                                  IsFBP = Convert.ToBoolean(table1["IsFBP"])
                                                                              });
            // A LINQ query is never null, so the replacement always happens. MoreLinq's
            // ToDataTable builds a table whose columns are the anonymous type's properties, with
            // detailid always 0; an empty join yields an empty table.
            if (tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1!= null)
            {                
                objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable= tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1.ToDataTable();                
            }
            
            if (IsZeroSection10Exemption)
            {
                foreach (DataRow r_Theoritical in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Rows)
                {
                    r_Theoritical["IsFBP"] = false;
                }
            }

            // The projection table is the same object as the joined table. It therefore shares the
            // IsFBP reset above and carries the IsConsiderFutureTaxProjection column that the
            // future projection looks for.
            tmpTheoriticalSalaryForProjection = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable;

            // A second join over the raw rows, without the IsCalOnPayrollProcess filter, adds
            // whether PF, ESIC, PT and LWF depend on each head, together with its PF and ESIC
            // percentages. Null flags read as false and null percentages as 0. The result goes to
            // the statutory projection field used by the helpers.
            var tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails2 = (from table2 in tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.AsEnumerable()
                                                                              join table1 in tmpPRoll_SalaryStructureHeads.AsEnumerable() on table2["SalaryHeadId"] equals table1["SalaryHeadId"]
                                                                              select new
                                                                              {
                                                                                  detailid = 0,
                                                                                  EmployeeId = Convert.ToInt32(table2["EmployeeId"]),
                                                                                  SalaryMonthYear = Convert.ToDateTime(table2["SalaryMonthYear"]),
                                                                                  SalaryHeadId = Convert.ToInt32(table2["SalaryHeadId"]),
                                                                                  SalaryHeadAmount = Convert.ToDecimal(table2["SalaryHeadAmount"]),
                                                                                  CalcBasis = Convert.ToString(table1["CalcBasis"]),
                                                                                  ValidFrom = Convert.ToDateTime(table1["ValidFrom"]),
                                                                                  ValidTo = Convert.ToDateTime(table1["ValidTo"]),
                                                                                  TDSExemptionReferenceId = Convert.ToInt16(table1["TDSExemptionReferenceId"]),
                                                                                  IsConsiderFutureTaxProjection = Convert.ToBoolean(table1["IsConsiderFutureTaxProjection"]),
                                                                                  NonTaxableUpperLimit = Convert.ToDecimal(table1["NonTaxableUpperLimit"]),
                                                                                  IsFullyExempted = Convert.ToBoolean(table1["IsFullyExempted"]),
                                                                                  NonTaxableUpperLimitYearly = Convert.ToBoolean(table1["NonTaxableUpperLimitYearly"]),
                                                                                  IsPFDependOn = (table1["IsPFDependOn"] != System.DBNull.Value && Convert.ToBoolean(table1["IsPFDependOn"])),
                                                                                  IsESICDependOn = (table1["IsESICDependOn"] != System.DBNull.Value && Convert.ToBoolean(table1["IsESICDependOn"])),
                                                                                  IsPTDependOn = (table1["IsPTDependOn"] != System.DBNull.Value && Convert.ToBoolean(table1["IsPTDependOn"])),
                                                                                  IsLWFDependOn = (table1["IsLWFDependOn"] != System.DBNull.Value && Convert.ToBoolean(table1["IsLWFDependOn"])),
                                                                                  PFPercentage = (table1["PFPercentage"] == System.DBNull.Value ? 0 : Convert.ToDecimal(table1["PFPercentage"])),
                                                                                  ESICPercentage = (table1["ESICPercentage"] == System.DBNull.Value ? 0 : Convert.ToDecimal(table1["ESICPercentage"])),
                                                                                  IsFBP = Convert.ToBoolean(table1["IsFBP"])
                                                                              });
            if (tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails2 != null)
            {
                objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable = tmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails2.ToDataTable();
            }


            // ActualEarningAmount prorates heads whose CalcBasis is "PayDays": a 30000 rate with
            // 30 calendar days and 27 pay days gives 30000 / 30 * 27 = 27000. Other bases keep the
            // rate unchanged, and a SalaryCalendayDays of 0 would make the decimal division throw.
            // The conditional mixes decimal and object, so the column is typed object, which is
            // why the loops below normalise it. A null IsPayInSalaryPayslip counts as true.
            var tmpPF_ESI = from table2 in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.AsEnumerable()
                            join table1 in tmpPRoll_SalaryStructureHeads.AsEnumerable() on table2["SalaryHeadId"] equals table1["SalaryHeadId"]
                            select new
                            {
                                EmployeeId = Convert.ToInt32(table2["EmployeeId"]),
                                SalaryMonthYear = Convert.ToDateTime(table2["SalaryMonthYear"]),
                                SalaryHeadId = table2["SalaryHeadId"],
                                ActualEarningAmount = table1["CalcBasis"].ToString() == "PayDays" ? ((Convert.ToDecimal(table2["SalaryHeadAmount"]) / SalaryCalendayDays) * PayDays) : table2["SalaryHeadAmount"],
                                IsPayInSalaryPayslip = table1["IsPayInSalaryPayslip"] == System.DBNull.Value || Convert.ToBoolean(table1["IsPayInSalaryPayslip"]),
                                IsShowInNetEarningOnly = (table1["IsShowInNetEarningOnly"] != System.DBNull.Value && Convert.ToBoolean(table1["IsShowInNetEarningOnly"])),
                                IsFBP = (table1["IsFBP"] != System.DBNull.Value && Convert.ToBoolean(table1["IsFBP"]))
                            };

            tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent = tmpPF_ESI.ToDataTable();

            // In round-figure categories each amount passes through CommonFunction.ConvertToLong;
            // otherwise it is converted to decimal. Either way, every cell holds a number of one
            // known type before anything is summed.
            if (IsRoundFigureAmount_Earned)
            {
                foreach (DataRow dr1 in tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent.Rows)
                {
                    dr1["ActualEarningAmount"] = CommonFunction.ConvertToLong(dr1["ActualEarningAmount"]);
                }
            }
            else
            {
                foreach (DataRow dr1 in tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent.Rows)
                {
                    dr1["ActualEarningAmount"] = Convert.ToDecimal(dr1["ActualEarningAmount"]);
                }
            }

            // The FBP field shares the filtered heads table by reference, so an edit through
            // either name affects both.
            objtmpPRoll_SalaryStructureHeadsForFBP =tmpPRoll_SalaryStructureHeads;
            DataRow r_Basic = tmpPRoll_SalaryStructureHeads.Select("IsCalculateBasicDaily=1").FirstOrDefault();
            // Stops when some head requires a theoretical salary, no theoretical earning row
            // survived the join, and no head calculates basic daily. A daily-basic head lets the
            // run go on without theoretical rows. By this point the month's earning,
            // open-component and FBP rows have already been deleted.
            if ((tmpPRoll_SalaryStructureHeads.Select("IsValidateTheoriticalPayrollProcess=1").Length > 0 && objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Rows.Count == 0 && r_Basic == null))
            {
                return "Theoritical Salary is not defined";
            }

            writelog("TotalannualIncomeas-" + TotalannualIncomeas.ToString());
            // Deduction rates of 0 or more are joined with the structure the same way as the
            // earnings. Only heads not calculated during payroll processing are kept, and they are
            // prorated by the same PayDays formula.
            sSql = "Select * from PRoll_EmployeeTheoriticalFixedDeductionRates where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and SalaryHeadAmount>=0";
            SmartOfficePayroll_FillDataTable(sSql,"",  objcte_PRoll_EmployeeTheoriticalFixedDeductionRates,"");

            var cte_PRoll_EmployeeTheoriticalFixedDeductionRates = (from table2 in objcte_PRoll_EmployeeTheoriticalFixedDeductionRates.AsEnumerable()
                                                                    join table1 in tmpPRoll_SalaryStructureHeads.AsEnumerable() on table2["SalaryHeadId"] equals table1["SalaryHeadId"]
                                                                    where Convert.ToInt16(table1["IsCalOnPayrollProcess"]) == 0
                                                                    select new
                                                                    {
                                                                        EmployeeId = Convert.ToInt32(table2["EmployeeId"]),
                                                                        SalaryMonthYear = Convert.ToDateTime(table2["SalaryMonthYear"]),
                                                                        SalaryHeadId = table2["SalaryHeadId"],
                                                                        IsShowInTotalDeduction = table1["IsShowInTotalDeduction"],
                                                                        ActualDeductionAmount = table1["CalcBasis"].ToString() == "PayDays" ? ((Convert.ToDecimal(table2["SalaryHeadAmount"]) / SalaryCalendayDays) * PayDays) : table2["SalaryHeadAmount"]
                                                                    });

            objtmpPRoll_EmployeeActualDeductionSalaryHeads = cte_PRoll_EmployeeTheoriticalFixedDeductionRates.ToDataTable();

            // Convert.ToInt64 on a decimal rounds to the nearest whole number with ties to even,
            // so 1234.5 becomes 1234 and 1235.5 becomes 1236. The same rounding applies to every
            // Convert.ToInt64 in the inserts below.
            foreach (DataRow dr1 in objtmpPRoll_EmployeeActualDeductionSalaryHeads.Rows)
            {
                dr1["ActualDeductionAmount"] = Convert.ToInt64(dr1["ActualDeductionAmount"]);
            }

            // The FBP check and the additional earnings run before the net-earnings sum. That sum
            // reads objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP, which this method
            // itself fills with nothing before this point.
            CheckAndCalculateFBP(EmployeeId, SalaryMonth);

            CalculateAdditionalEarning(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

            // The sum follows the same rounding choice as the actual-earning loop above, so both
            // agree on each head's amount.
            decimal EmployeeNetEarnings = 0;
            if (IsRoundFigureAmount_Earned)
            {
                foreach (DataRow r in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
                {
                    EmployeeNetEarnings += ((decimal)CommonFunction.ConvertToLong(r["ActualEarningAmount"]));
                }
            }
            else
            {
                foreach (DataRow r in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
                {
                    EmployeeNetEarnings += Convert.ToDecimal(r["ActualEarningAmount"]);
                }
            }

            // The current month's additional earnings are added. The total is used only for the
            // LWF threshold further down.
            CutrentMonthAdditionalEarning = SmartOfficePayroll_ExecuteScalarDecimal("select sum(Amount) from PRoll_ActualEmployeeAdditionalEarning where SalaryMonthYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId,"");
            EmployeeNetEarnings += CutrentMonthAdditionalEarning;

            // These three checks decide when payroll-process components are computed. Without
            // employer PF/ESI or arrear expressions they run now, before PF and ESI; with either,
            // they run after PF, ESI and arrear. Components whose expression contains {PTGross}
            // are always held back until after CalculatePT.
            bool IsEmployerPFESIExistsInCalculateWhilePayrollProcess = objEmployeeManagement.IsEmployerPFESIExistsInCalculateWhilePayrollProcess(SalaryStructureId.ToString());
            bool IsArrearExistsInCalculateWhilePayrollProcess = objEmployeeManagement.IsArrearExistsInCalculateWhilePayrollProcess(SalaryStructureId.ToString());
            bool IsPTGrossInCalculateWhilePayrollProcess = objEmployeeManagement.IsPTGrossInCalculateWhilePayrollProcess(SalaryStructureId.ToString());

            if (!IsEmployerPFESIExistsInCalculateWhilePayrollProcess && !IsArrearExistsInCalculateWhilePayrollProcess)
            {
                CalculatePayrollProcessComponents(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads, " Expression not like '%{PTGross}%'");
            }

            CalculatePFAndVolPF(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

            CalculateESI(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);
            // If the earning table has no schema yet, its seven columns are created so that the
            // Select and Rows.Add calls below work. The rows added below pass six values, which
            // leaves IsFBP at its default.
            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Count == 0)
            {
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("EmployeeId", typeof(int));
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryMonthYear", typeof(DateTime));
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryHeadId", typeof(int));
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("ActualEarningAmount", typeof(decimal));
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsPayInSalaryPayslip", typeof(bool));
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsShowInNetEarningOnly", typeof(bool));
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsFBP", typeof(bool));
            }

            CalculateEmployeeArrear(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

            if (IsEmployerPFESIExistsInCalculateWhilePayrollProcess || IsArrearExistsInCalculateWhilePayrollProcess)
            {
                // A failure is rethrown with the employee code appended to the message. The new
                // exception's inner exception is the original exception's inner exception.
                try {
                    CalculatePayrollProcessComponents(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads, " Expression not like '%{PTGross}%'");
                } catch (Exception ex)
                {
                    throw new Exception(ex.Message + " for Employee Code -" + EmployeeCode,ex.InnerException);
                }
            }
            
            // PT is computed after the arrear and any earlier component pass, and before the
            // {PTGross} components.
            CalculatePT(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

            if (IsPTGrossInCalculateWhilePayrollProcess)
            {
                try
                {
                    CalculatePayrollProcessComponents(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads, " Expression like '%{PTGross}%'");
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message + " for Employee Code -" + EmployeeCode, ex.InnerException);
                }
            }

            // Expense advance recovery and the additional deductions run after PT and its
            // dependent components.
            ExpenseAdvanceRecovered(EmployeeId, SalaryMonth);

            CalculateAdditionalDeduction(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

            // LWF is calculated only when the summed earnings exceed 10; a month with earnings of
            // 8, for example, skips it entirely.
            if (EmployeeNetEarnings > 10)
            {
                calculateLabourWelFareDetails(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);
            }

            // The override flag and the four stored tax figures are read before the row is deleted
            // just below, so after the delete these fields hold the only copy. The Override*
            // fields are reset to 0 first, so nothing carries over from an earlier employee when
            // no override exists.
            sSql = "select IsOverrideTDS from PRoll_ActualEmployeePF_ESI_PT_Deductions where   EmployeeId=" + EmployeeId + " and  SalaryMonthYear=#" + SalaryMonth + "#";
            IsOverrideTDS=SmartOfficePayroll_ExecuteScalarBool(sSql, "");
            writelog("IsOverrideTDS - " + IsOverrideTDS.ToString());

            OverrideCurentMonthRawTax = 0;
            OverrideCurentMonthEducationCess = 0;
            OverrideCurrentMonthSurcharge = 0;
            OverrideTotalTaxDeducted = 0;
            if (IsOverrideTDS)
            {
                sSql = "select CurentMonthRawTax,CurentMonthEducationCess,CurrentMonthSurcharge,TotalTaxDeducted from PRoll_ActualEmployeePF_ESI_PT_Deductions where   EmployeeId=" + EmployeeId + " and  SalaryMonthYear=#" + SalaryMonth + "#";
                DataTable dt1 = new DataTable();
                dt1=SmartOfficePayroll_FillDataTable(sSql, "");
                if (dt1.Rows.Count > 0)
                {
                    OverrideCurentMonthRawTax = dt1.Rows[0]["CurentMonthRawTax"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dt1.Rows[0]["CurentMonthRawTax"]);
                    OverrideCurentMonthEducationCess = dt1.Rows[0]["CurentMonthEducationCess"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dt1.Rows[0]["CurentMonthEducationCess"]);
                    OverrideCurrentMonthSurcharge = dt1.Rows[0]["CurrentMonthSurcharge"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dt1.Rows[0]["CurrentMonthSurcharge"]);
                    OverrideTotalTaxDeducted = dt1.Rows[0]["TotalTaxDeducted"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dt1.Rows[0]["TotalTaxDeducted"]);
                }
            }
            // The statutory row for the month is deleted and inserted again rather than updated.
            sSql = "delete from PRoll_ActualEmployeePF_ESI_PT_Deductions where   EmployeeId=" + EmployeeId + " and  SalaryMonthYear=#" + SalaryMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            // Most amounts are rounded to whole numbers by Convert.ToInt64, ties to even, before
            // being wrapped in ROUND(...,RoundLength). The pension, employer PF, ESI amounts, LWF
            // contributions, PT group rate, challan gross, employer contribution and EPS wage are
            // written through ToString unchanged. LastPayrollProcessDate records the time of this
            // run, IsSalaryStop carries the hold flag, and AccNo22Amount starts at 0.
            sSql = "insert into PRoll_ActualEmployeePF_ESI_PT_Deductions(EmployeeId, SalaryMonthYear, PFGrossAmount,EmployerPFGross, PF_EmployeePFAmount, VolPFGrossAmount,PF_EmployeeVolPFAmount,VolPFPercentage, PFEmployeerPensionFundAmount, PFEmployeerPFAmount,  EmployerAcc1PFGrossAmount, AccNo2Amount, AccNo21Amount, ESIGrossAmount, EmployeeESIAmount, EmployerESIAmount, PTGrossAmount,PTGrossHalfYearly, PTAmount,GratuityGross,GratuityDeducted,LWFEmployeeContri,LWFEmployerContri,PTGroupRateId,GrossSalaryChallan,EmprPFContri,EPF_EPS_DiffContri,LastPayrollProcessDate,EPSWage,IsSalaryStop,AccNo22Amount)" + 
            "values(" + EmployeeId + ",'" + SalaryMonth + "'," + "ROUND(" + Convert.ToInt64(EmployeePFGross).ToString() + ",RoundLength)" + ",ROUND(" + Convert.ToInt64(EmployerPFGross).ToString() + ",RoundLength)" + ",ROUND(" + Convert.ToInt64(PF_EmployeePFAmount).ToString() + ",RoundLength)" + ",ROUND(" + Convert.ToInt64(VolPFGross).ToString() + ",RoundLength)" + ",ROUND(" + Convert.ToInt64(PF_EmployeeVolPFAmount).ToString() + ",RoundLength)," + "ROUND(" + Convert.ToInt64(VolPFPercentage).ToString() + ",RoundLength)," + PFEmployeerPensionFundAmount.ToString() + ", " + PFEmployeerPFAmount.ToString() + "," + "ROUND(" + Convert.ToInt64(EmployerAcc1PFGrossAmount).ToString() + ",0),ROUND(" + Convert.ToInt64(AccNo2Amount).ToString() + ",0),ROUND(" + Convert.ToInt64(AccNo21EDLIAmount).ToString() + ",0)," + "ROUND(" + Convert.ToInt64(ESIGross).ToString() + ",RoundLength)" + "," + EmployeeESIAmount.ToString() + "," + EmployerESIAmount.ToString() + "," + "   ROUND(" + Convert.ToInt64(PTGross).ToString() + ", RoundLength),ROUND(" + Convert.ToInt64(PTGrossHalfYearly).ToString() + ",RoundLength),ROUND(" + Convert.ToInt64(PTAmount).ToString() + ",RoundLength),ROUND(" + Convert.ToInt64(GratuityGross).ToString() + ",RoundLength),ROUND(" + Convert.ToInt64(GratuityDeducted).ToString() + ",RoundLength)," + EmployeeContribution.ToString() + "," + EmployerContribution.ToString() + "," + PTGroupRateId.ToString() + "," + GrossSalaryChallan.ToString() + "," + EmprPFContri.ToString() + "," + Convert.ToInt64(EPF_EPS_DiffContri).ToString() + ",#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#," + EPSWage.ToString() + "," + IsSalaryOnStop.ToString() + ",0)";
            // The placeholder text RoundLength is replaced by the configured number only after the
            // statement is built, so that word must not appear anywhere else in the SQL.
            sSql = sSql.Replace("RoundLength", RoundLength.ToString());
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            decimal EncashAmount = 0;
            // The applicability flag is embedded as "1=1" or "0=1", so with the flag off the query
            // returns no row and the block is skipped. A month whose only encashment is paid
            // through FFS does not qualify either.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeLeaveEncashment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#  and PaymentMode<>'Include in FFS' and " + (IsLeaveEncashmentApplicable == true ? 1 : 0).ToString() + "=1", "") == 1)
            {
                // Every encashment row for the month is summed. Any head 14 row already in the
                // in-memory table is replaced by one row holding the total, rounded by
                // Convert.ToInt64. For example, rows of 4000.4 and 1500.3 give 5500.7, stored as
                // 5501.
                foreach (DataRow drEncash in SmartOfficePayroll_FillDataTable("select EncashmentAmount  from PRoll_EmployeeLeaveEncashment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#", "").Rows)
                {
                    EncashAmount += drEncash["EncashmentAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(drEncash["EncashmentAmount"]);
                }
                DataRow r2 = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("EmployeeId=" + EmployeeId + " and SalaryHeadId=14 and SalaryMonthYear='" + SalaryMonth + "'").FirstOrDefault();
                if (r2 != null)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Remove(r2);
                }

                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(new object[] { EmployeeId, SalaryMonth, 14, Convert.ToInt64(EncashAmount), "true", "false" });
            }

            decimal GratuityAmount = 0;

            // The amount comes from a single scalar read, and the head id from the company master.
            // If that head already has a row its amount is overwritten; otherwise a row is added.
            // When GratuitySalaryHeadId is 0 or less, nothing changes. Math.Round with RoundLength
            // decimals rounds ties to even by default.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeGratuityDisbrusment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "# and PaymentMode<>'Include in FFS'", "") == 1)
            {
                GratuityAmount = SmartOfficePayroll_ExecuteScalarDecimal("select GratuityAmount  from PRoll_EmployeeGratuityDisbrusment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "# and PaymentMode<>'Include in FFS'","");
                MasterCompanyManagement objMasterCompanyManagement = new MasterCompanyManagement();
                MasterCompany objMasterCompany = objMasterCompanyManagement.GetMasterCompanyDetails();
                DataRow r2 = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + objMasterCompany.GratuitySalaryHeadId).FirstOrDefault();
                if (objMasterCompany.GratuitySalaryHeadId > 0 && r2 == null)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(new object[] { EmployeeId, SalaryMonth, objMasterCompany.GratuitySalaryHeadId, Math.Round(GratuityAmount,RoundLength), "true", "false" });
                }
                else if (objMasterCompany.GratuitySalaryHeadId > 0 && r2!=null)
                {
                    r2["ActualEarningAmount"] = Math.Round(GratuityAmount, RoundLength);
                }
            }

            // Supplementary PF or ESI amounts are zeroed for an employee without a PF or ESI
            // number before the update below writes them.
            if (!IsPFNo)
            {
                SupplementaryEmployeePF = 0;
                SupplementaryEmployerPF = 0;
                SupplementaryEmployerPensionFundPFAmount = 0;
            }
            if (!IsESINo)
            {
                SupplementaryEmployeeESI = 0;
                SupplementaryEmployerESI = 0;
            }

            // Updates the row inserted above with the arrear grosses and supplementary amounts,
            // and writes PTAmount again as a whole number.
            sSql = " update PRoll_ActualEmployeePF_ESI_PT_Deductions set ArrearPFGrossAmount=ROUND(" + Convert.ToInt64(TotalArrearPFGrossAmountForAllmonth).ToString() + ",RoundLength)" + ",ArrearESIGrossAmount=ROUND(" + Convert.ToInt64(TotalArrearESIGrossAmountForAllmonth).ToString() + ",RoundLength)" + ",SupplementaryEmployeePFAmount=ROUND(" + Convert.ToInt64(SupplementaryEmployeePF).ToString() + ",RoundLength)" + ",SupplementaryVOLPF=ROUND(" + Convert.ToInt64(SupplementaryVOLPF).ToString() + ",RoundLength),SupplementaryEmployerPensionFundPFAmount=ROUND(" + Convert.ToInt64(SupplementaryEmployerPensionFundPFAmount).ToString() + ",RoundLength),SupplementaryEmployerPFAmount=ROUND(" + Convert.ToInt64(SupplementaryEmployerPF).ToString() + ",RoundLength)" + ",SupplementaryEmployeeESIAmount=ROUND(" + Convert.ToInt64(SupplementaryEmployeeESI).ToString() + ",RoundLength)" + ",SupplementaryEmployerESIAmount=ROUND(" + Convert.ToInt64(SupplementaryEmployerESI).ToString() + ",RoundLength)" + ",PTAmount=" + Convert.ToInt64(PTAmount).ToString() + "  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
            sSql = sSql.Replace("RoundLength", RoundLength.ToString());
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");


            // The month's earning and open-component rows are cleared right before the per-head
            // inserts. The stored rows for the month therefore come from the in-memory table as it
            // stands now.
            sSql = " delete from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            sSql = " delete from proll_EmployeeOpenComponentSalaryHeads where EmployeeId=" + EmployeeId + " and  PayrollMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");
            string OpenComponentsSalaryHeadIds = "";
            // Each in-memory earning row is written once. A head missing from the structure counts
            // as non-open with TDS reference 0. Non-open heads go to the earning table and open
            // components to the open-component table, and open-component ids are collected so they
            // can be removed afterwards.
            foreach (DataRow r in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
            {
                int SalaryHeadId = Convert.ToInt32(r["SalaryHeadId"]);
                DataRow r1 = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();

                bool IsOpenComponent = false;
                int TDSExemptionReferenceId = 0;
                if (r1 != null)
                {
                    IsOpenComponent = (r1["IsOpenComponent"] != System.DBNull.Value && Convert.ToBoolean(r1["IsOpenComponent"]));
                    TDSExemptionReferenceId = r1["TDSExemptionReferenceId"] != System.DBNull.Value ? Convert.ToInt16(r1["TDSExemptionReferenceId"]) : 0;
                }

                decimal ActualEarningAmount = 0;
                // Uses the same rounding choice as the earlier loops, so the stored amount matches
                // the amount that was summed.
                if (IsRoundFigureAmount_Earned)
                {
                    ActualEarningAmount = CommonFunction.ConvertToLong(r["ActualEarningAmount"]);
                }
                else
                {
                    ActualEarningAmount = Convert.ToDecimal(r["ActualEarningAmount"]);
                }
                if (IsOpenComponent == false)
                {
                    SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                    // A negative amount becomes 0 unless the head allows negative values. The
                    // in-memory row is zeroed as well, so later steps that read the table see the
                    // same 0. A new management object and head lookup are made for every row.
                    if (!objSalaryHeadManagement.GetSalaryHeadDetails(SalaryHeadId).IsAllowNegativeValue && ActualEarningAmount < 0)
                    {
                        ActualEarningAmount = 0;
                        r["ActualEarningAmount"] = 0;
                    }
                    sSql = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount,IsSalaryStop) select " + r["EmployeeId"].ToString() + ",'" + Convert.ToDateTime(r["SalaryMonthYear"]).ToString("yyyy-MM-dd") + "'," + r["SalaryHeadId"].ToString() + "," + ActualEarningAmount.ToString() + "," + IsSalaryOnStop.ToString() ;
                    SmartOfficePayroll_ExecuteNonQuery(sSql, "");
                }
                else
                {                    
                    string sSql1 = "select TDSRef from proll_tdsref where TDSRefId=" + TDSExemptionReferenceId.ToString();
                    // The head is flagged as a prerequisite only when the text for its TDS
                    // reference equals exactly "Tax-Prerequisite". Reference 0 or any other text
                    // gives 0.
                    int IsPrerequisiteHead = SmartOfficePayroll_ExecuteScalarString(sSql1, "") == "Tax-Prerequisite" ? 1 : 0;
                    sSql = "insert into proll_EmployeeOpenComponentSalaryHeads(EmployeeId,PayrollMonth,SalaryHeadId,SalaryHeadAmount,IsPrerequisiteHead) select " + r["EmployeeId"].ToString() + ",'" + Convert.ToDateTime(r["SalaryMonthYear"]).ToString("yyyy-MM-dd") + "'," + r["SalaryHeadId"].ToString() + "," + ActualEarningAmount.ToString() + "," + IsPrerequisiteHead.ToString();
                    SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                    // Ids are collected as "7,9,", and the trailing comma is closed with a 0
                    // below, giving "7,9,0" for the NOT IN filter.
                    OpenComponentsSalaryHeadIds = OpenComponentsSalaryHeadIds + SalaryHeadId.ToString() + ",";
                }
                
            }
            

            if (!string.IsNullOrWhiteSpace(OpenComponentsSalaryHeadIds))
            {
                OpenComponentsSalaryHeadIds = OpenComponentsSalaryHeadIds + "0";
                // Open components are removed from the in-memory table, so the later steps see
                // only regular earnings. When every row is an open component the filter is empty,
                // CopyToDataTable would throw, and the guard leaves the table unchanged.
                DataRow[]r=objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId Not in (" + OpenComponentsSalaryHeadIds + ")");
                if (r.Length > 0)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP = new DataTable();
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP = r.CopyToDataTable();
                }
            }
            

            // A marker row goes into Proll_TaxableFBP for each remaining head that is FBP, paid in
            // the reimbursement payslip and paid as taxable at the end. The month's marker rows
            // were deleted earlier, so a rerun does not duplicate them.
            foreach (DataRow r in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
            {
                string SalaryHeadId = r["SalaryHeadId"].ToString();
                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_SalaryHeads where IsFBP=1 and IsPayInReimbrusmentPayslip=1 and IsPayRemainingAmountTaxableAtEnd=1 and SalaryHeadId=" + SalaryHeadId, "") == 1)
                {
                    sSql = "insert into Proll_TaxableFBP(SalaryHeadId,EmployeeId,SalaryMonthYear) select " + SalaryHeadId + "," + r["EmployeeId"].ToString() + ",'" + SalaryMonth + "'";
                    SmartOfficePayroll_ExecuteNonQuery(sSql, "");
                }
            }
            
            // Deduction rows are cleared for the exact month, then each in-memory deduction is
            // inserted. Open components go to the open-component table without the prerequisite
            // flag.
            sSql = "delete from PRoll_EmployeeActualDeductionSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");
            foreach (DataRow r in objtmpPRoll_EmployeeActualDeductionSalaryHeads.Rows)
            {
                int SalaryHeadId = Convert.ToInt32(r["SalaryHeadId"]);
                DataRow r1 = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                bool IsOpenComponent = false;
                if (r1 != null)
                {
                    IsOpenComponent = (r1["IsOpenComponent"] != System.DBNull.Value && Convert.ToBoolean(r1["IsOpenComponent"]));
                }

                String sSql1 = "";
                if (IsOpenComponent == false)
                {
                    sSql1 = "insert into PRoll_EmployeeActualDeductionSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount,IsSalaryStop) select " + r["EmployeeId"].ToString() + ",'" + Convert.ToDateTime(r["SalaryMonthYear"]).ToString("yyyy-MM-dd") + "'," + r["SalaryHeadId"].ToString() + "," + Convert.ToInt64(r["ActualDeductionAmount"]).ToString() + "," +IsSalaryOnStop.ToString();
                }
                else
                {
                    sSql1 = "insert into proll_EmployeeOpenComponentSalaryHeads(EmployeeId,PayrollMonth,SalaryHeadId,SalaryHeadAmount) select " + r["EmployeeId"].ToString() + ",'" + Convert.ToDateTime(r["SalaryMonthYear"]).ToString("yyyy-MM-dd") + "'," + r["SalaryHeadId"].ToString() + "," + Convert.ToInt64(r["ActualDeductionAmount"]).ToString() ;
                }

                SmartOfficePayroll_ExecuteNonQuery(sSql1, "");
            }

            FBPCheckMonth = ",3,";

            // A blank company setting falls back to ",3,".
            FBPCheckMonth = SmartOfficePayroll_ExecuteScalarString("select top 1 FBPCheckMonth from PRoll_MasterCompany","");
            if (string.IsNullOrWhiteSpace(FBPCheckMonth))
            {
                FBPCheckMonth = ",3,";
            }

            // Uses the same comma-wrapped form as the month lists, so month 3 gives ",3,".
            SalaryMonthVarchar = "," + dtmSalaryMonth.Month + ",";

            // Loads year-to-date actual earnings and arrears, from the financial-year start to
            // this month, with each head's TDS reference for this salary structure. Only heads
            // still valid at the year start are joined. The rows inserted just above are included.
            sSql = "select PRoll_EmployeeActualEarningSalaryHeads.*,TDSExemptionReferenceId from    PRoll_EmployeeActualEarningSalaryHeads INNER JOIN    PRoll_SalaryStructureHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId where ValidTo>= #" + FinancialYearBeginMonthCheck + "# and SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + " and SalaryStructureId=" + SalaryStructureId.ToString();
            SmartOfficePayroll_FillDataTable(sSql,"",objtmpPRoll_EmployeeActualEarningSalaryAsOf,"");

            sSql = "select PRoll_EmployeeArrearAmount.*,TDSExemptionReferenceId from    PRoll_EmployeeArrearAmount INNER JOIN   PRoll_SalaryStructureHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId  where ValidTo>= #" + FinancialYearBeginMonthCheck + "# and ArrearEarnedMonth>=#" + FinancialYearBeginMonthCheck + "# and  ArrearEarnedMonth<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + " and SalaryStructureId=" + SalaryStructureId.ToString();
            SmartOfficePayroll_FillDataTable(sSql,"",objtmpPRoll_EmployeeArrearEarningSalaryAsOf,"");

            tmpPRoll_SalaryStructureHeads2=tmpPRoll_SalaryStructureHeads;

            // From here TotalannualIncomeas is built up step by step, and each writelog records
            // the running value after a step.
            CalculateEarnedAmountTotalAnnualIncome(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads2);

            writelog("TotalannualIncomeas from earned-" + TotalannualIncomeas.ToString());

            FinalcialYearBeginMonth = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
            FinalcialYearEndMonth = CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);

            // An LTA adjustment for the month is inserted as an earning under LTAId, added to the
            // in-memory table, marked as taxable FBP and added in full to annual income.
            // BalanceAmount is read through the integer scalar helper.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeLTAAdjustment where PayrollMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId,"") == 1)
            {
                decimal LTAEarnedAmount = 0;
                LTAEarnedAmount = SmartOfficePayroll_ExecuteScalarInt("select BalanceAmount from PRoll_EmployeeLTAAdjustment  where PayrollMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId,"");
                
                sSql = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount,IsSalaryStop) select " + EmployeeId + ",#" + SalaryMonth + "#,"  + LTAId.ToString() + "," + LTAEarnedAmount.ToString()+ ","+IsSalaryOnStop.ToString();
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                // The same seven-column guard as above, so the Rows.Add below works even when the
                // table has no columns.
                if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Count == 0)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("EmployeeId", typeof(int));
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryMonthYear", typeof(DateTime));
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryHeadId", typeof(int));
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("ActualEarningAmount", typeof(decimal));
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsPayInSalaryPayslip", typeof(bool));
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsShowInNetEarningOnly", typeof(bool));
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsFBP", typeof(bool));
                }

                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(new object[] { EmployeeId, SalaryMonth, LTAId, LTAEarnedAmount,true,false });

                sSql = "insert into Proll_TaxableFBP(SalaryHeadId,EmployeeId,SalaryMonthYear) select " + LTAId.ToString() + "," +  EmployeeId + ",'" + SalaryMonth + "'";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

                TotalannualIncomeas += Convert.ToDecimal(LTAEarnedAmount);
                writelog("TaxableLTAAmount"+ LTAEarnedAmount.ToString());
            }

            // The year-end FBP step runs after the LTA step and before the list of FBP heads is
            // loaded.
            CalculateFBPAtEnd(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);


            sSql = "select * from PRoll_SalaryHeads where IsFBP=1";
            SmartOfficePayroll_FillDataTable(sSql,"", objtmpPRoll_LTASalaryHeadsDataTable,"");


            writelog("TaxableFBPAmountEntitlement from earned-" + TaxableFBPEntitlement.ToString());
            writelog("TaxableFBPAmountProffSubmitted-" + TaxableFBPProffSubmission.ToString());
            writelog("TaxableFBPAmountAtEnd from earned-" + TaxableFBPAmountAtEnd.ToString());

            writelog("TotalannualwithFBPRemainingAmount from earned-" + TotalannualIncomeas.ToString());

            // Previous-employment income for this financial year is added to annual income, and
            // the loop below keeps separate running totals. Those totals use +=, so they start
            // from whatever the fields held before this call. A null IncomeAfterExemption,
            // ProvidentFund or ProfessionalTax would make Convert.ToDecimal throw.
            TotalannualIncomeas += SmartOfficePayroll_ExecuteScalarDecimal("select SUM(IncomeAfterExemption) from PRoll_PreviousEmploymentIncomes  where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString(), "");

            sSql = "select IncomeAfterExemption,ProvidentFund,ProfessionalTax from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString();
            SmartOfficePayroll_FillDataTable(sSql,"",objPRoll_PreviousEmploymentIncomes,"");

            // When previous employment has several rows, every row's values are added, as the
            // SUM above adds them.
            foreach (DataRow r in objPRoll_PreviousEmploymentIncomes.Rows)
            {
                TotalIncomePreviousEmployment += Convert.ToDecimal(r["IncomeAfterExemption"]);
                TotalPFPreviousEmployment += Convert.ToDecimal(r["ProvidentFund"]);
                TotalPTPreviousEmployment += Convert.ToDecimal(r["ProfessionalTax"]);
            }

            writelog("TotalannualwithPreviousEmployment from earned-" + TotalannualIncomeas.ToString());

            decimal TheoriticalIncomeAmountAfterExemption = 0;
            decimal TheoriticalGrossSalaryAandC = 0;

            if (tmpTheoriticalSalaryForProjection.Columns["IsConsiderFutureTaxProjection"] != null)
            {
                // Only heads flagged for future projection and not fully exempt are considered.
                // The bool columns are compared with the strings 'true' and 'false' inside the
                // Select filter.
                DataRow[] dr1 = tmpTheoriticalSalaryForProjection.Select("IsConsiderFutureTaxProjection='true' and IsFullyExempted='false'", "");
                if (dr1.Length > 0)
                {
                    foreach (DataRow r1 in dr1)
                    {
                        string SalaryHeadId = r1["SalaryHeadId"].ToString();
                        bool IsFBP = Convert.ToBoolean(r1["IsFBP"]);
                        int TDSExemptionReferenceId = Convert.ToInt16(r1["TDSExemptionReferenceId"]);
                        decimal NonTaxableUpperLimit = r1["NonTaxableUpperLimit"] == System.DBNull.Value ? 0 : Convert.ToDecimal(r1["NonTaxableUpperLimit"]);
                        string strSalaryHead = "";
                        // Section10 comes from the head's IsAcceptDeclaration setting. Under the
                        // new regime it is forced false and the limit set to 0, so every projected
                        // non-open head counts in full.
                        bool Section10 = SmartOfficePayroll_ExecuteScalarBool("select IsAcceptDeclaration from PRoll_SalaryHeads where SalaryHeadId=" + SalaryHeadId,"");
                        DataRow r2 = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                        bool IsOpenComponent = false;
                        if (r2 != null)
                        {
                            IsOpenComponent = (r2["IsOpenComponent"] != System.DBNull.Value && Convert.ToBoolean(r2["IsOpenComponent"]));
                        }

                        if (IsNewTaxRegime)
                        {
                            Section10 = false; NonTaxableUpperLimit = 0;
                        }
                        // A head is projected into future months when its TDS reference is 8, or
                        // when it accepts no declaration and is not an open component. Negative
                        // amounts count as 0, and the monthly non-taxable limit is subtracted
                        // (down to 0) before the total is multiplied by the remaining months.
                        if (TDSExemptionReferenceId == 8 || (Section10 == false && IsOpenComponent == false))
                        {
                            decimal SalaryHeadAmount = Convert.ToDecimal(r1["SalaryHeadAmount"]);
                            if (SalaryHeadAmount < 0)
                            {
                                SalaryHeadAmount = 0;
                            }
                            if (NonTaxableUpperLimit > 0)
                            {
                                SalaryHeadAmount = Math.Max(SalaryHeadAmount - NonTaxableUpperLimit, 0);
                            }
                            TheoriticalIncomeAmountAfterExemption += SalaryHeadAmount;
                            DataRow res = tmpPRoll_SalaryStructureHeads.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                            if (res != null)
                            {
                                strSalaryHead = res["SalaryHeadName"].ToString();
                            }
                            writelog("Remaining Month Theoritical " + strSalaryHead + "- Amount - " + SalaryHeadAmount.ToString());
                        }
                    }
                }
            }

            // Example: one head at 20000, plus 400 left of a 2000 head after a 1600 limit, makes
            // 20400. With RemainingMonth 5, the future income is 102000.
            decimal TheoriticalIncomeAmountForFuture = 0;
            TheoriticalIncomeAmountForFuture = TheoriticalIncomeAmountAfterExemption * RemainingMonth;

            writelog("TotalFutureProjectionIncome with remaining month-" + RemainingMonth.ToString() + " and Thortitical for future month-" + TheoriticalIncomeAmountAfterExemption.ToString() + "- Total is -" + TheoriticalIncomeAmountForFuture.ToString());
            TotalannualIncomeas += TheoriticalIncomeAmountForFuture;
            GrossSalaryAandC += (TheoriticalGrossSalaryAandC * RemainingMonth);

            writelog("TotalannualwithFutureProjection-" + TotalannualIncomeas.ToString());

            // Taxable additional earnings that are not one-time are summed from the financial-year
            // start to this month.
            decimal AdditionalEarningTaxableAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning inner join PRoll_AdditionalEarning  on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId  where EmployeeId=" + EmployeeId + " and SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and SalaryMonthYear<=#" + SalaryMonth + "#  and PRoll_AdditionalEarning.IsTaxable='true' and  PRoll_AdditionalEarning.IsOneTimeTaxable='false'","");
            TotalannualIncomeas += AdditionalEarningTaxableAmount;

            writelog("TotalannualwithAdditionalEarning-" + TotalannualIncomeas.ToString());

            // One-time taxable earnings are summed over the whole financial year, including months
            // after the salary month.
            sSql = "select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning inner join PRoll_AdditionalEarning on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearBeginMonthCheck + "# and #" + FinancialYearEndMonthCheck + "#  and IsOneTimeTaxable='true'";
            decimal BonusAmountAsof = SmartOfficePayroll_ExecuteScalarDecimal(sSql,"");
            TotalannualIncomeas += BonusAmountAsof;
            writelog("TotalAdditionalEarningOneTimeTaxableAmount-" + BonusAmountAsof.ToString());

            // One-time amounts marked not taxable for this month are added with +=, so the field
            // also keeps whatever it held before this call.
            decimal AnnualBonousAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning inner join PRoll_AdditionalEarning on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#  and IsOneTimeTaxable='true' and  IsTaxable='false'","");
            OneTimeTaxableAmountCurrentMonth += AnnualBonousAmount;

            // PF deducted so far sums employee PF, voluntary PF and supplementary PF over the
            // stored rows up to this month. That includes the row written and updated above for
            // this month, and previous-employment PF is added after.
            PFWithVOLPFAmountDeductedAsOf = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(PF_EmployeePFAmount)+SUM(PF_EmployeeVolPFAmount)+SUM(SupplementaryEmployeePFAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId,"");

            writelog("PFWithVolPF Deducted As of with Supplemtary PF-" + PFWithVOLPFAmountDeductedAsOf.ToString());

            // Future voluntary PF is this month's amount times RemainingMonth, for example 1000 x
            // 5 = 5000.
            VolPFGrossAmountForFuture = PF_EmployeeVolPFAmount * RemainingMonth;
            writelog("VolPFGrossAmountForFuture-" + VolPFGrossAmountForFuture.ToString());
            decimal TotalPreProvidendFund = 0;

            TotalPreProvidendFund = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(ProvidentFund) from PRoll_PreviousEmploymentIncomes   where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString(), "");

            PFWithVOLPFAmountDeductedAsOf += TotalPreProvidendFund;
            
            CalculatePFFor80C(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

            // Declarations with a declared or actual amount above 0 are loaded before the HRA
            // step.
            sSql = "select PRoll_EmployeeTDSExemption.*,ExemptionCategory,ExemptionSubCategory,ExemptionSubCategoryMaxLimit,ExemptionName,ExcelExemptionCategory  from PRoll_EmployeeTDSExemption  inner join PRoll_TDSExemption on PRoll_EmployeeTDSExemption.TDSExemptionId=PRoll_TDSExemption.TDSExemptionId  where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString()+ "   and (DeclaredAmount>0 or ActualAmount>0)";
            SmartOfficePayroll_FillDataTable(sSql,"",objtmpEmployeeTDSExemptionDataTable,"");
            
            CalculateHRA(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);
            // The eligible HRA exemption in the field after CalculateHRA returns is subtracted
            // from annual income.
            TotalannualIncomeas -= EligibleHRAExemption;
            writelog("EligibleHRAExemption-" + EligibleHRAExemption.ToString());

            // When encashment applies, the month's exempted amounts are subtracted from annual
            // income, and amounts paid through FFS are added.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeLeaveEncashment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "# and " + (IsLeaveEncashmentApplicable == true ? 1 : 0).ToString() + "=1","") == 1)
            {
                decimal ExemptedAmount = 0;
                foreach (DataRow drEncash in SmartOfficePayroll_FillDataTable("select ExemptedAmount  from PRoll_EmployeeLeaveEncashment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#", "").Rows)
                {
                    ExemptedAmount += drEncash["ExemptedAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(drEncash["ExemptedAmount"]);
                }
                TotalannualIncomeas -= ExemptedAmount;
                writelog("LeaveEncashmentExemptedAmount-" + ExemptedAmount.ToString());

                decimal IncludInFFS= 0;
                foreach (DataRow drEncash in SmartOfficePayroll_FillDataTable("select EncashmentAmount  from PRoll_EmployeeLeaveEncashment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#  and PaymentMode='Include in FFS'", "").Rows)
                {
                    IncludInFFS += drEncash["EncashmentAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(drEncash["EncashmentAmount"]);
                }
                TotalannualIncomeas += IncludInFFS;
            }

            // Gratuity follows the same pattern as encashment: exempted amounts are subtracted and
            // FFS amounts added, but here there is no applicability flag.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeGratuityDisbrusment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#", "") == 1)
            {
                decimal ExemptedAmount = 0;
                foreach (DataRow drEncash in SmartOfficePayroll_FillDataTable("select ExemptedAmount  from PRoll_EmployeeGratuityDisbrusment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#", "").Rows)
                {
                    ExemptedAmount += drEncash["ExemptedAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(drEncash["ExemptedAmount"]);
                }
                TotalannualIncomeas -= ExemptedAmount;
                writelog("GratuityExemptedAmount-" + ExemptedAmount.ToString());

                decimal IncludInFFS = 0;
                foreach (DataRow drEncash in SmartOfficePayroll_FillDataTable("select GratuityAmount  from PRoll_EmployeeGratuityDisbrusment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#  and PaymentMode='Include in FFS'", "").Rows)
                {
                    IncludInFFS += drEncash["GratuityAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(drEncash["GratuityAmount"]);
                }
                TotalannualIncomeas += IncludInFFS;
            }
            

            writelog("TotalannualwithAfterEligibleHRAExemption-" + TotalannualIncomeas.ToString());

            // A snapshot of income after exemptions, taken before other income and PT are applied.
            // It feeds the derived totals further down.
            IncomeAfterExemptionDLessEPlusF = TotalannualIncomeas;

            // Other income is the sum of the two columns for this employee and year.
            OtherIncomeTotal = SmartOfficePayroll_ExecuteScalarDecimal("select OtherIncome1+OtherIncome2 from PRoll_EmployeeOtherIncome where FinancialYear=" + FinancialYear.ToString() + " and EmployeeId=" + EmployeeId,"");

            TotalannualIncomeas += OtherIncomeTotal;
            writelog("OtherIncomeTotal-" + OtherIncomeTotal.ToString());

            writelog("TotalannualwithOtherIncomeTotal-" + TotalannualIncomeas.ToString());
            sSql = "select    RawTax, EducationCess,  SurCharge,    ProvidentFund, ProfessionalTax,IncomeTax  from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString();
            SmartOfficePayroll_FillDataTable(sSql,"", objPreviousEmploymentDataTable,"");

            // The ProfessionalTax filled here is previous-employment PT, which is added to PT
            // deducted so far below. IncomeTax is the only column read with a null check.
            foreach (DataRow r in objPreviousEmploymentDataTable.Rows)
            {
                PreviousEmploymentRawTax = Convert.ToDecimal(r["RawTax"]);
                PreviousEmploymentEducationCess = Convert.ToDecimal(r["EducationCess"]);
                PreviousEmploymentSurCharge = Convert.ToDecimal(r["SurCharge"]);
                ProvidentFund = Convert.ToDecimal(r["ProvidentFund"]);
                ProfessionalTax = Convert.ToDecimal(r["ProfessionalTax"]);
                PreviousIncomeTax = r["IncomeTax"] == System.DBNull.Value ? 0 : Convert.ToDecimal(r["IncomeTax"]);
            }

            decimal PTAmountasofAmount = 0;
            decimal EstimatedPT = 0;

            // PT deducted so far comes from the stored rows up to and including this month's row,
            // and then the previous-employment PT is added.
            PTAmountasofAmount = SmartOfficePayroll_ExecuteScalarDecimal(" select SUM(PTAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions  where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId, "");
            writelog("PTDeductedAsof-" + PTAmountasofAmount.ToString());
            writelog("Current Month PT-" + ProfessionalTax.ToString());

            PTAmountasofAmount += ProfessionalTax;

            // No future PT is estimated in the relieving month. Otherwise the estimate is
            // TheoriticalPTAmount times RemainingMonth. The latest slab effective by this month,
            // for the PTGross and gender, supplies LastMonth and LastMonthAmount, and they adjust
            // the estimate only when DOR is after the salary month.
            if (Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM") != DOR.ToString("yyyy-MM"))
            {
                EstimatedPT = TheoriticalPTAmount * RemainingMonth;

                int LastMonth = 0;
                decimal LastMonthAmount = 0;
                LastMonth = SmartOfficePayroll_ExecuteScalarInt("select top 1 LastMonth from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross + " between MiniumSlab and MaxiumSlab and Gender='" + Gender.Replace("'", "''") + "' order by EffectiveFrom desc","");
                LastMonthAmount = SmartOfficePayroll_ExecuteScalarInt("select top 1 LastMonthAmount from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross + " between MiniumSlab and MaxiumSlab and Gender='" + Gender.Replace("'", "''") + "' order by EffectiveFrom desc","");
                if (LastMonth > 0)
                {
                    if (DOR.Date > Convert.ToDateTime(SalaryMonth).Date)
                    {
                        // CheckDate falls in FinancialYear, or in FinancialYear+1 for months 1 to
                        // 3. While the salary month is before it, one regular month is swapped for
                        // the last-month amount: 200 a month over 5 months with a last-month
                        // amount of 300 gives 1000 - 200 + 300 = 1100.
                        DateTime CheckDate = Convert.ToDateTime(FinancialYear.ToString() + "-" + LastMonth.ToString() + "-01");
                        if (LastMonth >= 1 && LastMonth <= 3)
                        {
                            CheckDate = Convert.ToDateTime(FinancialYear + 1 + "-" + LastMonth.ToString() + "-01");
                        }

                        if (Convert.ToDateTime(SalaryMonth).Date < CheckDate.Date)
                        {
                            EstimatedPT = (EstimatedPT - TheoriticalPTAmount) + LastMonthAmount;
                        }
                    }
                }
            }

            writelog("PTAmount-" + PTAmount.ToString());
            writelog("RemainingMonth-" + RemainingMonth.ToString());
            writelog("FuturePTDeduction-" + EstimatedPT.ToString());


            TotalPTDeduction = PTAmountasofAmount + EstimatedPT;


            // The employee's IsZeroPTDeduction flag zeroes the whole PT figure used for tax. It is
            // separate from the IsZeroPT column read earlier.
            sSql= "select top 1 IsZeroPTDeduction from Employees where EmployeeId=" + EmployeeId;
            if (SmartOfficePayroll_ExecuteScalarBool(sSql, ""))
            {
                TotalPTDeduction = 0;
            }

            writelog("TotalPTDeduction-" + TotalPTDeduction.ToString());

            TotalannualIncomeas -= TotalPTDeduction;

            writelog("TotalannualwithAfterPTDeduction-" + TotalannualIncomeas.ToString());

            // Example: a snapshot of 600000 with PT of 2400 and other income of 10000 gives 597600
            // and then 607600.
            IncomeAfterGLessH = IncomeAfterExemptionDLessEPlusF - TotalPTDeduction;
            IncomeAfterIPlusJ = IncomeAfterGLessH + OtherIncomeTotal;


            // For a TDS-applicable employee, taxable income, 80GG and income tax run in that
            // order. Otherwise all three are skipped, and the post-calculation below still runs.
            if (!IsTDSNotApplicable)
            {
                CalculateTaxableIncome(SalaryMonth, EmployeeId);

                Calculate80GG(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

                CalculateIncomeTax(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);
            }


            // Tax computation rows for this month, and any with no month, are cleared before the
            // post-tax step.
            sSql = "delete from PRoll_EmployeeTaxComputation where EmployeeId=" + EmployeeId + " and (PayrollMonth=#" + dtmSalaryMonth.ToString("yyyy-MM-dd") + "# or PayrollMonth is null)";
            SmartOfficePayroll_ExecuteNonQuery(sSql, "");


            CalculatePostITCalculation(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads);

            
            writelog("End------------------------------------------------------------------------------------------");

            // ReturnMessage is not set in this method, so the result is whatever the helpers or
            // earlier state left in it.
            return ReturnMessage;
        }
    }
}
