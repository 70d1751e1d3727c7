/*
 * Recomputes one employee's payroll for one salary month and rewrites that month's stored results.
 * The method validates the id and loads the payroll month setup, the company settings and the
 * employee record. It stops early with a message for a missing, locked or unusable month, and it
 * purges the month's rows when the employee is outside their salary period. It then derives
 * calendar, absent and pay days from the attendance logs, prorates fixed earning and deduction
 * rates by pay days, handles flexible-benefit heads, and copies loan, advance, additional earning,
 * incentive and additional deduction entries for the month. Helper calls such as
 * CalculatePFAndVolPF, CalculateEmployeeArrear and CalculateIncomeTax run at fixed points between
 * steps that fill shared class fields and tables, and the run closes with a financial-year income
 * projection for tax.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MoreLinq;
using pelteLin_Library.Data_Access_Layler;
using System.Data.OleDb;

namespace TorroTec.DataAccessLayer
{
    public partial class TestManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns an empty string when the month was recomputed and also when the employee's rows
        /// were purged because they fall outside their salary period. Any other result is a message
        /// describing why the run stopped. SalaryMonth is any text Convert.ToDateTime accepts. Some
        /// queries match it by exact date and others by the range up to the month end, so the day
        /// part given by the caller matters.
        /// </summary>
        public string RecalculatePayroll(string EmployeeId, string SalaryMonth)
        {
            int tmpEmployeeIdValue;
            if (!int.TryParse(EmployeeId, out tmpEmployeeIdValue))
            {
                return ("Invalid Employee Id");
            }
            EmployeeId = tmpEmployeeIdValue.ToString();

            // Runs before any shared table is filled or any flag is read, so the steps below start
            // from the state it sets rather than from a previous employee's run.
            ResetAllDataTable();
            // SalaryMonth is reformatted to yyyy-MM-dd. SalaryMonthEndDay is built from the same
            // year and month plus DaysInMonth, so February 2024 gives "2024-02-29". DaysInMonth is
            // never below 28, so the day part is always two digits.
            SalaryMonthDateTime = Convert.ToDateTime(SalaryMonth);
            SalaryMonth = SalaryMonthDateTime.ToString("yyyy-MM-dd");
            SalaryMonthEndDay = SalaryMonthDateTime.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month);
            // With zero digits, Math.Round on the leave encashment amount further down yields
            // whole units.
            RoundLength = 0;

            string objStrSQL = "";



            // Dates are embedded as #-delimited literals, the date form this SQL dialect reads. At
            // most the first matching row is used.
            objStrSQL = "select PayrollMonth,IsAttendanceLocked,SalaryCalendayDays,PayrollBeginDate,PayrollEndDate from PRoll_Month where PayrollMonth=#" + SalaryMonth + "#";
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objPRoll_MonthDataTable, "");
            // When no PRoll_Month row exists, these fields are not assigned here. The
            // PayrollMonthFrom test against 1900-01-01 further down is the check that stops the
            // run for an unset month.
            if (objPRoll_MonthDataTable.Rows.Count > 0)
            {
                PayrollMonthFrom = Convert.ToDateTime(objPRoll_MonthDataTable.Rows[0]["PayrollMonth"]);
                IsAttendanceLocked = Convert.ToBoolean(objPRoll_MonthDataTable.Rows[0]["IsAttendanceLocked"]);
                SalaryCalendayDays = Convert.ToDecimal(objPRoll_MonthDataTable.Rows[0]["SalaryCalendayDays"]);

                // This begin and end window, not the calendar month, bounds the attendance query.
                // It also decides which monthly AttendanceLogs tables are read.
                FromDate = Convert.ToDateTime(objPRoll_MonthDataTable.Rows[0]["PayrollBeginDate"]).ToString("yyyy-MM-dd");
                ToDate = Convert.ToDateTime(objPRoll_MonthDataTable.Rows[0]["PayrollEndDate"]).ToString("yyyy-MM-dd");
            }

            //-----Tax calculation Month

            objStrSQL = "(select top 1 TaxCalculationMonth from PRoll_MasterCompany) ";
            // The tax-month setting is a comma-separated list of month numbers. It is tested below
            // against the salary month wrapped in commas.
            string tmpTaxCalculationMonth = SmartOfficePayroll_ExecuteScalar(objStrSQL, "").ToString();

            // Writes a default of 1 into the company settings whenever the HRA flag is null, so
            // the read that follows never sees null. This update runs on every call, before any of
            // the checks that can end the run.
            objStrSQL = "update PRoll_MasterCompany set IsCalculateHRAMonthly=1 where IsCalculateHRAMonthly is null";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");


            objStrSQL = "(select top 1 IsCalculateHRAMonthly from PRoll_MasterCompany) ";
            IsCalculateHRAMonthly = SmartOfficePayroll_ExecuteScalarBool(objStrSQL, "");

            string tmpSalaryMonthVarchar = "";
            // The month number is wrapped in commas, so month 1 becomes ",1,".
            tmpSalaryMonthVarchar = "," + SalaryMonthDateTime.Month.ToString() + ",";

            // The setting is expected to start with a comma, such as ",4,10,". Wrapping the month
            // in commas keeps month 1 from matching inside ",11,".
            if (tmpTaxCalculationMonth.IndexOf(tmpSalaryMonthVarchar) >= 0)
            {
                IsCalculateTax = true;
            }

            // A setting that is just a single comma also turns tax calculation on, whatever the
            // month.
            if (tmpTaxCalculationMonth == ",")
            {
                IsCalculateTax = true;
            }

            // Every day-count mode flag is cleared before the salary structure row is read. A
            // structure with no row, or with all flags false, then leaves SalaryCalendayDays at
            // the value from PRoll_Month.
            IsActualDaysPerMonth = false;
            IsOnlyWorkingDays = false;
            IsFixed30DaysInMonth = false;
            IsEditableDaysInMonth = false;
            IsMidOfMonth = false;
            SalaryCalendarDaysEditableDaysInMonth = 0;
            DaysInMonth = 0;
            // Actual number of days in the salary month, for example 29 for February 2024 and 30
            // for April. It is used when the structure counts actual days per month.
            DaysInMonth = DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month);

            RoundLength = 0;


            // Stops before any employee data is touched when the month's calendar days are not set
            // up. The company HRA update above has already run by this point.
            if (PayrollMonthFrom == Convert.ToDateTime("1900-01-01"))
            {

                return ("SalaryCalendayDays is not defined for this month.");

            }

            // A locked month ends the run before any delete or insert, so its stored results stay
            // as they are.
            if (IsAttendanceLocked == true)
            {
                return ("Attendance has been locked for this Month.");
            }


            // A single employee row is expected. Every later read uses Rows[0].
            objStrSQL = "select * from employees where EmployeeId=" + EmployeeId;
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objEmployeeDataTable, "");

            if (objEmployeeDataTable.Rows.Count > 0)
            {



                // Each setting comes from its own scalar query against the employee's company row.
                // These run only when the employee row was found.
                StateId = SmartOfficePayroll_ExecuteScalarInt("select top 1 StateId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"] + "", "");
                IsMetro = SmartOfficePayroll_ExecuteScalarInt("select top 1 IsMetro from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"] + "", "");

                ESIGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 ESIGroupId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"] + "", "");
                PFGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 PFGroupId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"] + "", "");
                PTGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupId from Companies where CompanyId=" + objEmployeeDataTable.Rows[0]["CompanyId"] + "", "");
                Gender = objEmployeeDataTable.Rows[0]["Gender"].ToString();

            }
            // Each nullable column gets a fallback: false for flags, 0 for ids, an empty string
            // for codes, and "Male" for a null Gender, which replaces the value set just above.
            if (objEmployeeDataTable.Rows.Count > 0)
            {
                SalaryStructureId = objEmployeeDataTable.Rows[0]["SalaryStructureId"] != System.DBNull.Value ? Convert.ToInt16(objEmployeeDataTable.Rows[0]["SalaryStructureId"]) : 0;
                IsEmployerPFRestrict = objEmployeeDataTable.Rows[0]["IsEmployerPFRestrict"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsEmployerPFRestrict"]) : false;
                IsZeroPension = objEmployeeDataTable.Rows[0]["IsZeroPension"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroPension"]) : false;
                IsZeroLWF = objEmployeeDataTable.Rows[0]["IsZeroLWF"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroLWF"]) : false;
                IsZeroPT = objEmployeeDataTable.Rows[0]["IsZeroPT"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsZeroPT"]) : false;
                EmployeeCode = objEmployeeDataTable.Rows[0]["EmployeeCode"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["EmployeeCode"]);
                PANNo = objEmployeeDataTable.Rows[0]["PANNo"] == System.DBNull.Value ? "" : Convert.ToString(objEmployeeDataTable.Rows[0]["PANNo"]);
                Gender = objEmployeeDataTable.Rows[0]["Gender"] == System.DBNull.Value ? "Male" : Convert.ToString(objEmployeeDataTable.Rows[0]["Gender"]);
                CategoryId = objEmployeeDataTable.Rows[0]["CategoryId"] != System.DBNull.Value ? Convert.ToInt16(objEmployeeDataTable.Rows[0]["CategoryId"]) : 0;

                // A null date becomes "3000-01-01", which ranks after any salary month. With that,
                // the comparisons below treat a missing resignation, hold or leaving date as "not
                // yet". A missing salary-calculate-from date becomes "1900-01-01", so salary is
                // counted from joining.
                ResignationSubmittedOn = objEmployeeDataTable.Rows[0]["ResignationSubmittedOn"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["ResignationSubmittedOn"]);
                FinalSettlementSalaryHoldFrom = objEmployeeDataTable.Rows[0]["FinalSettlementSalaryHoldFrom"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["FinalSettlementSalaryHoldFrom"]);
                IsFinalSettlementDone = objEmployeeDataTable.Rows[0]["IsFinalSettlementDone"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsFinalSettlementDone"]) : false;
                SalaryCalculateFrom = objEmployeeDataTable.Rows[0]["SalaryCalculateFrom"] == System.DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["SalaryCalculateFrom"]);
                DOR = objEmployeeDataTable.Rows[0]["DOR"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["DOR"]);
                TentativeLeavingDate = objEmployeeDataTable.Rows[0]["TentativeLeavingDate"] == System.DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["TentativeLeavingDate"]);
                SalaryCalculateTo = DOR;

                // A missing DOJ becomes 1900-01-01, so every later "DOJ after the month" test is
                // false and the employee counts as employed for the whole month. A missing DOB
                // becomes 1987-01-01.
                DOJ = objEmployeeDataTable.Rows[0]["DOJ"] == System.DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["DOJ"]);
                DOB = objEmployeeDataTable.Rows[0]["DOB"] == System.DBNull.Value ? Convert.ToDateTime("1987-01-01") : Convert.ToDateTime(objEmployeeDataTable.Rows[0]["DOB"]);

                // These two flags decide whether the supplementary PF and ESI amounts are zeroed
                // before they are written to the deduction row.
                IsPFNo = objEmployeeDataTable.Rows[0]["IsPFNo"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsPFNo"]) : false;
                IsESINo = objEmployeeDataTable.Rows[0]["IsESINo"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["IsESINo"]) : false;


                ISGratuity = objEmployeeDataTable.Rows[0]["ISGratuity"] != System.DBNull.Value ? Convert.ToBoolean(objEmployeeDataTable.Rows[0]["ISGratuity"]) : false;
                EmployeeCompanyId = objEmployeeDataTable.Rows[0]["CompanyId"] != System.DBNull.Value ? Convert.ToInt16(objEmployeeDataTable.Rows[0]["CompanyId"]) : 0;

            }



            // This branch covers an employee who left before the salary month begins, or whose
            // salary starts after that month's first day. An example of the first case is DOR
            // 2024-01-20 for month 2024-02-01. Any SalaryCalculateFrom later than the first, even
            // in mid-month, also takes this path. The month's computed rows are removed and the
            // method returns an empty string, as it does on success.
            if ((DOR < SalaryMonthDateTime) || (SalaryCalculateFrom > SalaryMonthDateTime))
            {
                objStrSQL = "delete from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear between  #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

                objStrSQL = "delete from PRoll_EmployeeNetEarnings where EmployeeId=" + EmployeeId + " and PayrollMonth between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

                objStrSQL = " delete from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

                objStrSQL = " delete from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

                objStrSQL = " delete from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");


                // This table is matched on the exact salary month date rather than on the range to
                // the month end.
                objStrSQL = "delete from Proll_TaxableFBP where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

                return ("");
            }
            if ((Status == "Resigned") && (SalaryMonthDateTime > DOR))
            {
                return ("Employee is Resigned");
            }

            // Years up to 1901 are treated like a missing birth date and get the same 1987-01-01
            // fallback, so the age step never sees such a year.
            if (DOB.Year <= 1901)
            {
                DOB = Convert.ToDateTime("1987-01-01");
            }

            // Reads how the employee's salary structure counts days in a month. A null
            // SalaryCalendarDays defaults to 30.
            objStrSQL = "select IsActualDaysPerMonth,IsOnlyWorkingDays,IsFixed30DaysInMonth,IsEditableDaysInMonth,IsMidOfMonth,SalaryCalendarDays from PRoll_SalaryStructure where SalaryStructureId=" + SalaryStructureId.ToString();
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objPRoll_SalaryStructureDataTable, "");
            if (objPRoll_SalaryStructureDataTable.Rows.Count > 0)
            {

                IsActualDaysPerMonth = objPRoll_SalaryStructureDataTable.Rows[0]["IsActualDaysPerMonth"] != System.DBNull.Value ? Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsActualDaysPerMonth"]) : false;
                IsOnlyWorkingDays = objPRoll_SalaryStructureDataTable.Rows[0]["IsOnlyWorkingDays"] != System.DBNull.Value ? Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsOnlyWorkingDays"]) : false;
                IsFixed30DaysInMonth = objPRoll_SalaryStructureDataTable.Rows[0]["IsFixed30DaysInMonth"] != System.DBNull.Value ? Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsFixed30DaysInMonth"]) : false;
                IsEditableDaysInMonth = objPRoll_SalaryStructureDataTable.Rows[0]["IsEditableDaysInMonth"] != System.DBNull.Value ? Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsEditableDaysInMonth"]) : false;
                IsMidOfMonth = objPRoll_SalaryStructureDataTable.Rows[0]["IsMidOfMonth"] != System.DBNull.Value ? Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsMidOfMonth"]) : false;
                SalaryCalendarDaysEditableDaysInMonth = objPRoll_SalaryStructureDataTable.Rows[0]["SalaryCalendarDays"] == System.DBNull.Value ? 30 : Convert.ToDecimal(objPRoll_SalaryStructureDataTable.Rows[0]["SalaryCalendarDays"]);

            }


            // The first true flag in this chain wins. For example, a structure with both
            // IsActualDaysPerMonth and IsFixed30DaysInMonth set uses the real month length.
            // IsOnlyWorkingDays is not one of the tested cases, so it falls through to the
            // PRoll_Month value.
            if (IsActualDaysPerMonth == true)
            {
                SalaryCalendayDays = DaysInMonth;
            }
            else if (IsFixed30DaysInMonth == true)
            {
                SalaryCalendayDays = 30;

            }
            else if (IsEditableDaysInMonth == true)
            {
                // Editable mode keeps the days loaded from the PRoll_Month row.
                SalaryCalendayDays = SalaryCalendayDays;

            }

            else if (IsMidOfMonth == true)
            {
                //for calculating Mid of the month

                int AttendanceLockOn = 1;

                // In mid-month mode, a lock day of 1 keeps the PRoll_Month value. Any other lock
                // day counts the days from that day in the previous month to the same day in the
                // salary month. Lock day 26 for March 2024 gives 26 Feb to 26 Mar, which is 29
                // days. A lock day that does not exist in the month, such as 31 in April, makes
                // the date conversion throw.
                AttendanceLockOn = SmartOfficePayroll_ExecuteScalarInt("select top 1 AttendanceLockOn from MasterSettings", "");

                if (AttendanceLockOn != 1)
                {
                    DateTime dd4 = Convert.ToDateTime(SalaryMonthDateTime.Year + "-" + SalaryMonthDateTime.Month + "-" + AttendanceLockOn);
                    DateTime dd5 = dd4.AddMonths(-1);

                    SalaryCalendayDays = CommonFunction.DateDiff_int(DateInterval.Day, dd5, dd4);
                }
            }


            // A joining date more than one month after the month start ends the run. For month
            // 2024-03-01, a DOJ of 2024-04-02 stops here, while a DOJ of 2024-03-20 goes on and is
            // handled as a mid-month joiner.
            if (DOJ > SalaryMonthDateTime.AddMonths(1))
            {
                return ("Employee DOJ is in further date for Employee - " + EmployeeCode);
            }

            // Requires at least one theoretical earning rate row stored for this exact month date.
            // A scalar result of 0 is treated as "no row".
            if ((SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + "  and #" + SalaryMonth + "#=SalaryMonthYear", "") == 0))
            {

                return ("Earning Heads is not defined for this month for Employee - " + EmployeeCode);

            }


            int intMonthOfYear;

            intMonthOfYear = 0;
            intMonthOfYear = SalaryMonthDateTime.Month;
            FinancialYear = 0;
            // The financial year runs April to March and is named by its starting year. January to
            // March 2024 belong to 2023, and May 2024 belongs to 2024.
            if (intMonthOfYear <= 3)
            {
                FinancialYear = SalaryMonthDateTime.Year - 1;
            }
            else
            {
                FinancialYear = SalaryMonthDateTime.Year;
            }

            CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonthDateTime, Convert.ToDateTime(FinancialYear + 1 + "-03-01"));



            // RemainingMonth is the number of future months used to project income for tax. In the
            // usual case it counts months from the salary month to March of the financial year's
            // end, so May 2024 gives 10. If both resignation and salary hold are on or before the
            // salary month, or if the tentative leaving date falls in this month, it counts to the
            // leaving date instead, which gives 0 for a leaving date in the same month.
            if ((ResignationSubmittedOn <= SalaryMonthDateTime) && (FinalSettlementSalaryHoldFrom <= SalaryMonthDateTime))
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonthDateTime, TentativeLeavingDate);
            }
            else if ((TentativeLeavingDate.Month == SalaryMonthDateTime.Month) && (TentativeLeavingDate.Year == SalaryMonthDateTime.Year))
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonthDateTime, TentativeLeavingDate);
            }
            else
            {
                RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonthDateTime, Convert.ToDateTime(FinancialYear + 1 + "-03-01"));
            }


            // Age is measured in completed years to the last day of the salary month, so
            // recomputing a past month uses the age in that month.
            EmployeeAge = CommonFunction.AgeAtMonthEnd(DOB, SalaryMonthDateTime);



            // A joiner after the month's first day has SalaryCalculateFrom moved to DOJ. The purge
            // test above has already used the earlier value.
            if (DOJ > SalaryMonthDateTime)
            {
                SalaryCalculateFrom = DOJ;
            }


            bool IsOverrideValue = false;
            DataGridDAL obj_DataGridDAL = new DataGridDAL();


            DateTime MonthFrom = Convert.ToDateTime(FromDate).Date;
            DateTime MonthTo = Convert.ToDateTime(ToDate).Date;
            int MonthFromINT = MonthFrom.Month;
            int YearFromINT = MonthFrom.Year;

            int MonthToINT = MonthTo.Month;
            int YearToINT = MonthTo.Year;
            // Per-month attendance tables are named by month and year without zero padding, such
            // as AttendanceLogs_3_2024. A window from 2024-02-26 to 2024-03-25 reads
            // AttendanceLogs_2_2024 and then AttendanceLogs_3_2024, each filtered to the window.
            string tableNameFrom = "AttendanceLogs_" + MonthFromINT.ToString() + "_" + YearFromINT.ToString();
            string tableNameTo = "AttendanceLogs_" + MonthToINT.ToString() + "_" + YearToINT.ToString();


            // A MasterSettings value of 0 selects the per-month tables. Any other value reads the
            // single AttendanceLogs table.
            if (SmartOfficePayroll_ExecuteScalarInt("select IsSingleAttTable from mastersettings ", "") == 0)
            {

                objStrSQL = "Select absent,present,OverTime1,OverTime2,DailyLateLOP,DailyEarlyLOP from " + tableNameFrom + " where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                obj_DataGridDAL.getDataGridRecordsWithSQL(objStrSQL, ref Local_AttendanceLogsDetails, "");

                if (tableNameFrom != tableNameTo)
                {
                    DataTable toDateTbl = new DataTable();
                    objStrSQL = "Select absent,present,OverTime1,OverTime2,DailyLateLOP,DailyEarlyLOP from " + tableNameTo + " where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                    obj_DataGridDAL.getDataGridRecordsWithSQL(objStrSQL, ref toDateTbl, "");

                    // Merge appends the second table's rows to the first, so the sums below cover
                    // both months of the window.
                    Local_AttendanceLogsDetails.Merge(toDateTbl);
                }

            }
            else
            {
                //--for single attendance
                objStrSQL = "Select absent,present,OverTime1,OverTime2,DailyLateLOP,DailyEarlyLOP from AttendanceLogs where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                obj_DataGridDAL.getDataGridRecordsWithSQL(objStrSQL, ref Local_AttendanceLogsDetails, "");
            }






            // With no attendance rows at all, every calendar day counts as absent, so PayDays
            // works out to 0 unless an override row exists.
            TotalAbsentCount = SalaryCalendayDays;
            if (Local_AttendanceLogsDetails.Rows.Count > 0)
            {
                // Each attendance row contributes its absent and present values, so fractional
                // entries such as half days add up as decimals.
                TotalAbsentCount = Convert.ToDecimal(Local_AttendanceLogsDetails.Compute("sum(absent)", ""));
                TotalPresentCount = Convert.ToDecimal(Local_AttendanceLogsDetails.Compute("sum(present)", ""));

                decimal diffFromATTDays = SalaryCalendayDays;

                // Despite its name, startDate holds the last day of the salary month, for example
                // 2024-03-31.
                DateTime startDate = Convert.ToDateTime(SalaryMonthDateTime.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month));


                if (Convert.ToDateTime(DOJ) > SalaryMonthDateTime)
                {
                    // For a mid-month joiner, the days from the month start to DOJ are taken off,
                    // leaving the days employed, for example 16 for a joiner on the 15th.
                    diffFromATTDays = diffFromATTDays - CommonFunction.DateDiff_int(DateInterval.Day, SalaryMonthDateTime, Convert.ToDateTime(DOJ));
                }

                // A leaving date before the month's last day lowers the count by the days after
                // it. With 30 calendar days and DOR 2024-03-20, the day difference to 2024-03-31
                // is -11, leaving 19 employed days, so 11 days go to the absent count. A null DOR
                // (3000-01-01) never takes this branch.
                if (Convert.ToDateTime(DOR) < startDate)
                {
                    diffFromATTDays = diffFromATTDays + CommonFunction.DateDiff_int(DateInterval.Day, startDate, Convert.ToDateTime(DOR));

                }



                // SalaryCalendayDays minus the adjusted count gives the days that fall outside
                // employment. When positive, they are added to the absent count. Example: 30
                // calendar days and a joiner on the 15th give 30 - 16 = 14 days added.
                decimal DaysNotLeaveResignJoin = SalaryCalendayDays - diffFromATTDays;


                if (DaysNotLeaveResignJoin > 0)
                {
                    TotalAbsentCount = TotalAbsentCount + DaysNotLeaveResignJoin;
                }

            }
            // Negative totals are raised to zero before pay days are derived.
            if (TotalAbsentCount < 0)
            {
                TotalAbsentCount = 0;
            }
            if (TotalPresentCount < 0)
            {
                TotalPresentCount = 0;
            }

            // Without an override row for this month, pay days are the calendar days minus absent
            // days minus LOP leave. For example, 30 - 4 - 1 gives 25.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeOverridePayDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "") == 0)
            {
                PayDays = SalaryCalendayDays - TotalAbsentCount - TotalLOPLeaveCount;
            }
            else
            {
                IsOverrideValue = true;
            }

            // When an override row exists, its stored PayDays replaces the computed value
            // entirely. It is still bounded by the range checks that follow.
            if (IsOverrideValue == true)
            {
                PayDays = SmartOfficePayroll_ExecuteScalarDecimal("select PayDays from PRoll_EmployeeOverridePayDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# ", "");

            }
            // PayDays is kept between 0 and SalaryCalendayDays. For example, an override of 32 in
            // a 30-day month is stored as 30.
            if (PayDays > SalaryCalendayDays)
            {
                PayDays = SalaryCalendayDays;
            }
            if (PayDays < 0)
            {
                PayDays = 0;
            }
            DBPayDays = PayDays;
            if (TotalPresentCount < 0)
            {
                TotalPresentCount = 0;
            }

            // Appends a readable line with the pay and absent days to the shared string builder.
            objStringBuilder.AppendLine("Pay Days - " + PayDays.ToString() + ", Absent Days - " + TotalAbsentCount.ToString());




            // Delete-then-insert keeps a single present-days row per employee and month, so reruns
            // replace the earlier result rather than adding to it.
            objStrSQL = "delete from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear between  #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            objStrSQL = "Insert into PRoll_EmployeeActualPresentDays(EmployeeId,SalaryMonthYear,SalaryPayDays,PresentDays,SalaryCalendarDays,AbsentDays,IsOverrideValue,TotalLOPLeaveCount)values(" + EmployeeId + ",#" + SalaryMonth + "#," + DBPayDays.ToString() + "," + TotalPresentCount.ToString() + "," + SalaryCalendayDays.ToString() + "," + TotalAbsentCount.ToString() + "," + IsOverrideValue.ToString() + "," + TotalLOPLeaveCount.ToString() + ")";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");



            EmployeeManagement em = new EmployeeManagement();
            // The structure's heads for this month drive the later joins, proration and
            // head-presence checks.
            DataTable tmpSalaryStructureHeads = em.GetSalaryStructureHeadsDataTable(SalaryStructureId, SalaryMonth, true);

            // The LTA head id is the first structure head whose TDSExemptionReferenceId is 15. It
            // is used further down when an LTA adjustment exists for the month.
            DataRow tmpHeadLTA = tmpSalaryStructureHeads.Select("TDSExemptionReferenceId=15").FirstOrDefault();
            if (tmpHeadLTA != null)
                LTAId = Convert.ToInt16(tmpHeadLTA["SalaryHeadId"]);


            // Each Select checks whether a head with that id is in the structure. Finding it turns
            // the matching flag on, and later steps read those flags. For example,
            // IsLeaveEncashmentApplicable gates the leave encashment query further down.
            if (tmpSalaryStructureHeads.Select("SalaryHeadId=15").FirstOrDefault() != null)
                IsArrearApplicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=11").FirstOrDefault() != null)
                IsGratuityApplicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=12").FirstOrDefault() != null)
                IsLOPReversal1Applicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=13").FirstOrDefault() != null)
                IsLOPReversal2Applicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=14").FirstOrDefault() != null)
                IsLeaveEncashmentApplicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=2").FirstOrDefault() != null)
                IsOTApplicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=20").FirstOrDefault() != null)
                IsLateApplicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=21").FirstOrDefault() != null)
                IsEarlyApplicable = true;

            if (tmpSalaryStructureHeads.Select("SalaryHeadId=22").FirstOrDefault() != null)
                IsFullPresentBonusApplicable = true;


            // Clears this month's earning heads and FBP rows before they are rebuilt. The earning
            // heads are deleted again just before the final insert.
            objStrSQL = " delete from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            objStrSQL = "delete from Proll_TaxableFBP where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            objStrSQL = " delete from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId=" + EmployeeId + " and  SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");


            objStrSQL = "SELECT     *  FROM         PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails    where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
            DataTable tmpdt = new DataTable();
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable, "");
            // tmpdt keeps a reference to the raw rate rows as loaded. The field is reassigned to a
            // new joined table a few lines down, so tmpdt still points to the unjoined rows used
            // when IsCalculateEarnedGross is set.
            tmpdt = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable;


            // The inner join keeps only rate rows whose head belongs to the salary structure, and
            // it adds each head's tax attributes. The positional Rows.Add calls further down pass
            // values in this property order, without IsFBP.
            var tempEmp =
                       (from table2 in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.AsEnumerable()
                        join table1 in tmpSalaryStructureHeads.AsEnumerable() on table2["SalaryHeadId"] equals table1["SalaryHeadId"]
                        select new
                        {
                            SalaryStructureHeadsId = 0,
                            EmployeeId = Convert.ToInt32(table2["EmployeeId"]),
                            SalaryMonthYear = Convert.ToDateTime(table2["SalaryMonthYear"]),
                            SalaryHeadId = Convert.ToInt32(table2["SalaryHeadId"]),
                            SalaryHeadAmount = Convert.ToDecimal(table2["SalaryHeadAmount"]),
                            CalcBasis = Convert.ToString(table1["CalcBasis"]),
                            ValidFrom = Convert.ToDateTime(table1["ValidFrom"]),
                            TDSExemptionReferenceId = Convert.ToInt16(table1["TDSExemptionReferenceId"]),
                            IsConsiderFutureTaxProjection = Convert.ToBoolean(table1["IsConsiderFutureTaxProjection"]),
                            NonTaxableUpperLimit = Convert.ToDecimal(table1["NonTaxableUpperLimit"]),
                            IsFullyExempted = Convert.ToBoolean(table1["IsFullyExempted"]),
                            NonTaxableUpperLimitYearly = Convert.ToBoolean(table1["NonTaxableUpperLimitYearly"]),
                            IsFBP = Convert.ToBoolean(table1["IsFBP"])
                        });

            if (tempEmp != null)
            {
                // The rate table is replaced by the joined result, which is what the later steps
                // read as the month's theoretical salary.
                objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable = tempEmp.ToDataTable();
            }


            // Heads with CalcBasis "PayDays" are prorated as amount divided by calendar days times
            // pay days. A 30000 head with 30 calendar days and 25 pay days gives 25000. Other
            // heads keep the full amount. A SalaryCalendayDays of 0 makes the decimal division
            // throw.
            var tmpActualEarningSalaryHeadsWithAllComponent =
               (from table2 in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.AsEnumerable()
                join table1 in tmpSalaryStructureHeads.AsEnumerable() on table2["SalaryHeadId"] equals table1["SalaryHeadId"]
                select new
                {
                    EmployeeId = Convert.ToInt32(table2["EmployeeId"]),
                    SalaryMonthYear = Convert.ToDateTime(table2["SalaryMonthYear"]),
                    SalaryHeadId = (table2["SalaryHeadId"]),
                    ActualEarningAmount = table1["CalcBasis"].ToString() == "PayDays" ? Convert.ToDecimal(table2["SalaryHeadAmount"]) / SalaryCalendayDays * PayDays : table2["SalaryHeadAmount"],
                    IsPayInSalaryPayslip = table1["IsPayInSalaryPayslip"] == System.DBNull.Value ? true : Convert.ToBoolean(table1["IsPayInSalaryPayslip"]),
                    IsShowInNetEarningOnly = table1["IsShowInNetEarningOnly"] != System.DBNull.Value ? Convert.ToBoolean(table1["IsShowInNetEarningOnly"]) : false,
                    IsFBP = table1["IsFBP"] != System.DBNull.Value ? Convert.ToBoolean(table1["IsFBP"]) : false
                });

            tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent = tmpActualEarningSalaryHeadsWithAllComponent.ToDataTable();


            objtmpPRoll_SalaryStructureHeadsForFBP = tmpSalaryStructureHeads;

            // By this point the present-days row has been rewritten and the month's earning and
            // FBP rows deleted, so returning here leaves the month without earning heads.
            if (objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Rows.Count == 0)
            {
                return "Theoritical Salary is not defined";
            }


            DataRow[] drW;
            // CopyToDataTable throws on an empty set of rows, hence the length check. When there
            // are no non-FBP rows, the target table is left as it was.
            drW = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Select("IsFBP=0");
            if (drW.Length > 0)
            { objtmpTheoriticalSalaryCurrentMonthWithoutFBP = drW.CopyToDataTable(); }

            // Dropping IsFBP leaves the column layout that the later Rows.Add calls on this table
            // fill by position.
            if (objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Rows.Count > 0)
            { objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Columns.Remove("IsFBP"); }



            // The same table object under a second name. It still includes the FBP heads and is
            // searched for their theoretical amounts below.
            objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable;


            DataRow[] drW2;
            drW2 = tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent.Select("IsFBP=0");
            if (drW2.Length > 0)
            { objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP = drW2.CopyToDataTable(); }

            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Count > 0)
            { objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Remove("IsFBP"); }








            // Walks every structure head, but only those marked IsFBP in PRoll_SalaryHeads are
            // processed. Each head costs one or more database queries.
            foreach (DataRow dr in objtmpPRoll_SalaryStructureHeadsForFBP.Rows)
            {
                int tmpSalaryHeadId = 0;

                string tmpCalcBasis = "";

                string tmpValidFrom = "";

                int tmpTDSExemptionReferenceId = 0;

                Boolean tmpIsConsiderFutureTaxProjection = false;

                decimal tmpNonTaxableUpperLimit = 0;

                Boolean tmpIsFullyExempted = false;

                Boolean tmpNonTaxableUpperLimitYearly = false;


                tmpSalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]);
                tmpCalcBasis = Convert.ToString(dr["CalcBasis"]);
                tmpValidFrom = Convert.ToString(dr["ValidFrom"]);
                tmpTDSExemptionReferenceId = Convert.ToInt16(dr["TDSExemptionReferenceId"]);
                tmpIsConsiderFutureTaxProjection = Convert.ToBoolean(dr["IsConsiderFutureTaxProjection"]);
                tmpNonTaxableUpperLimit = Convert.ToInt32(dr["NonTaxableUpperLimit"]);
                tmpIsFullyExempted = Convert.ToBoolean(dr["IsFullyExempted"]);




                // Flexible-benefit heads are handled here because the non-FBP tables above
                // excluded them.
                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_SalaryHeads where SalaryHeadId=" + tmpSalaryHeadId + " and IsFBP='true'", "") != 0)
                {

                    decimal tmpFBPAmount = 0;

                    Boolean tmpIsProfSubmissionRequired = false;

                    Boolean tmpIsPayRemainingAmountTaxableAtEnd = false;

                    objFBPSalaryHeadDataTable = new DataTable();
                    objStrSQL = "select IsProfSubmissionRequired,IsPayRemainingAmountTaxableAtEnd  from PRoll_SalaryHeads where SalaryHeadId=" + tmpSalaryHeadId;
                    SmartOfficePayroll_FillDataTable(objStrSQL, "", objFBPSalaryHeadDataTable, "");
                    if (objFBPSalaryHeadDataTable.Rows.Count > 0)
                    {
                        tmpIsProfSubmissionRequired = Convert.ToBoolean(objFBPSalaryHeadDataTable.Rows[0]["IsProfSubmissionRequired"]);

                        tmpIsPayRemainingAmountTaxableAtEnd = Convert.ToBoolean(objFBPSalaryHeadDataTable.Rows[0]["IsPayRemainingAmountTaxableAtEnd"]);
                    }

                    // Heads not paid at year end get a monthly earned amount that goes straight
                    // onto the payslip rows. The other heads record an earned amount for the
                    // year-end calculation instead.
                    if (tmpIsPayRemainingAmountTaxableAtEnd == false)
                    {
                        // The base is the month's planned FBP amount. When the head has a monthly
                        // non-taxable limit above 0, the theoretical head amount replaces it.
                        tmpFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select FBPAmount from PRoll_EmployeeFBPMonthWise where SalaryHeadId=" + tmpSalaryHeadId + " and EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");

                        decimal tmpEarnedFBPAmount2 = tmpFBPAmount;

                        decimal tmpSalaryHeadAmt = 0;

                        tmpSalaryHeadAmt = tmpFBPAmount;
                        if (tmpNonTaxableUpperLimitYearly == false)
                        {
                            if (tmpNonTaxableUpperLimit > 0)
                            {
                                DataRow tmpSalaryRow = objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP.Select("SalaryHeadId=" + tmpSalaryHeadId).FirstOrDefault();
                                if (tmpSalaryRow != null)
                                {
                                    tmpSalaryHeadAmt = Convert.ToDecimal(tmpSalaryRow["SalaryHeadAmount"]);
                                }
                                tmpEarnedFBPAmount2 = tmpSalaryHeadAmt;
                            }
                        }

                        // PayDays heads are prorated the same way as ordinary earnings. For
                        // example, a 1600 amount with 30 calendar days and 15 pay days gives 800.
                        if (tmpCalcBasis == "PayDays")
                        {
                            tmpEarnedFBPAmount2 = tmpEarnedFBPAmount2 / SalaryCalendayDays * PayDays;
                        }

                        // With IsCalculateEarnedGross set, the stored earned gross amount for the
                        // head replaces the computed one, including the proration.
                        if (IsCalculateEarnedGross == true)
                        {
                            objStrSQL = "Select SalaryHeadAmount from PRoll_EmployeeEarnedGrossTheoritical where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthDateTime.ToString("yyyy-MM-dd") + "# and SalaryHeadId=" + tmpSalaryHeadId + "";
                            tmpEarnedFBPAmount2 = SmartOfficePayroll_ExecuteScalarDecimal(objStrSQL, "");
                        }

                        // The earned amount is added to the payslip earnings with
                        // IsPayInSalaryPayslip true and IsShowInNetEarningOnly false. The
                        // unprorated amount goes into the theoretical table used for the tax
                        // projection.
                        objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, tmpSalaryHeadId, tmpEarnedFBPAmount2, true, false);

                        objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Rows.Add(0, EmployeeId, SalaryMonth, tmpSalaryHeadId, tmpSalaryHeadAmt, tmpCalcBasis, tmpValidFrom, tmpTDSExemptionReferenceId, tmpIsConsiderFutureTaxProjection, tmpNonTaxableUpperLimit, tmpIsFullyExempted, tmpNonTaxableUpperLimitYearly);
                    }
                    else
                    {

                        // For heads paid at year end, the month's earned amount, limited and
                        // prorated in the same way, is stored as a whole number. Convert.ToInt64
                        // rounds halves to even, so 2500.5 becomes 2500 and 2501.5 becomes 2502.
                        decimal tmptmpFBPAmount2 = SmartOfficePayroll_ExecuteScalarDecimal("select FBPAmount from PRoll_EmployeeFBPMonthWise where SalaryHeadId=" + tmpSalaryHeadId + " and EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");

                        if (tmpNonTaxableUpperLimit > 0)
                        {
                            DataRow tmpSalaryRow = objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP.Select("SalaryHeadId=" + tmpSalaryHeadId).FirstOrDefault();
                            if (tmpSalaryRow != null)
                            {
                                tmptmpFBPAmount2 = Convert.ToDecimal(tmpSalaryRow["SalaryHeadAmount"]);
                            }
                        }

                        if (tmpCalcBasis == "PayDays")
                        {
                            tmptmpFBPAmount2 = tmptmpFBPAmount2 / SalaryCalendayDays * PayDays;
                        }
                        objStrSQL = "Insert into PRoll_EmployeeEarnedFBPMonthWise(EmployeeId,SalaryHeadId,SalaryMonthYear,FBPAmount) select " + EmployeeId + "," + tmpSalaryHeadId + ",'" + SalaryMonth + "'," + Convert.ToInt64(tmptmpFBPAmount2) + "";
                        SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");
                    }


                    //--Yearly fbp 

                    if ((SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_SalaryHeads where SalaryHeadId=" + tmpSalaryHeadId + " and IsFBP='true' and FBPType='Yearly'", "")) == 1)
                    {
                        // For yearly FBP heads paid at year end, the remaining taxable amount is
                        // spread over the months left to 31 March. The total is the earned FBP to
                        // date, including this month's row inserted just above, plus this month's
                        // theoretical amount times the remaining months. The declared yearly
                        // amount and the amount already paid are then subtracted.
                        if (tmpIsPayRemainingAmountTaxableAtEnd == true)
                        {
                            decimal tmpTotalFBPAmount = 0;

                            decimal tmpYearlyTotalAmount = 0;

                            decimal tmpTotalFBPPaid = 0;

                            decimal tmpAmountTobeTaxable = 0;

                            decimal tmpBalanceMonth = 0;
                            objStrSQL = "select YearlyTotalAmount  from PRoll_EmployeeFBPYearly where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + tmpSalaryHeadId + " and FinancialYear=" + FinancialYear + "";
                            SmartOfficePayroll_FillDataTable(objStrSQL, "", objPRoll_EmployeeFBPYearlyDataTable, "");
                            if (objPRoll_EmployeeFBPYearlyDataTable.Rows.Count > 0)
                            {
                                tmpYearlyTotalAmount = Convert.ToDecimal(objPRoll_EmployeeFBPYearlyDataTable.Rows[0]["YearlyTotalAmount"]);

                            }

                            string FinalcialYearBeginMonth = FinancialYear + "-04-01";
                            string FinalcialYearEndMonth = (FinancialYear + 1) + "-03-31";

                            // Counts amounts paid in earlier months of the financial year. This
                            // month is excluded, and its rows were deleted above anyway.
                            tmpTotalFBPPaid = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount)   from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + tmpSalaryHeadId + " and SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonth + "# and SalaryMonthYear<>#" + SalaryMonth + "#", "");
                            decimal tmpProjectedFBPAmount = 0;

                            tmpProjectedFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(FBPAmount)   from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + tmpSalaryHeadId + " and SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonth + "#", "");

                            decimal tmpEarnedFBPAmount2 = 0;

                            tmpEarnedFBPAmount2 = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryHeadAmount   from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + tmpSalaryHeadId + " and SalaryMonthYear = #" + SalaryMonth + "#", "");

                            // The month count from the salary month to 31 March of the financial
                            // year's end, for example 3 for 2024-12-01.
                            tmpBalanceMonth = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonth, FinalcialYearEndMonth);

                            decimal tmpEarnedFBPAmountBalMonth = tmpBalanceMonth;

                            // When earned FBP already exists, this month is already counted in it,
                            // so one fewer month is projected. With 3 months left and a
                            // theoretical 1000, the projection is 2000.
                            if (tmpProjectedFBPAmount > 0)
                            {
                                tmpEarnedFBPAmountBalMonth = tmpEarnedFBPAmountBalMonth - 1;
                            }
                            if (tmpEarnedFBPAmountBalMonth > 0)
                            {
                                tmpEarnedFBPAmount2 = tmpEarnedFBPAmount2 * tmpEarnedFBPAmountBalMonth;
                            }

                            tmpTotalFBPAmount = tmpProjectedFBPAmount + tmpEarnedFBPAmount2;

                            // Example: 9000 earned to date plus 2000 projected, minus a declared
                            // 6000 and 0 paid, leaves 5000 taxable. Spread over 3 months, that is
                            // about 1666.67 for this month. A negative share becomes 0.
                            tmpAmountTobeTaxable = tmpTotalFBPAmount - tmpYearlyTotalAmount - tmpTotalFBPPaid;
                            decimal tmpEarnedFBPAmount2MonthWise = 0;

                            // In March the month count is 0, so no row is added and nothing
                            // reaches the annual income from this head.
                            if (tmpBalanceMonth > 0)
                            {
                                tmpEarnedFBPAmount2MonthWise = tmpAmountTobeTaxable / tmpBalanceMonth;

                                if (tmpEarnedFBPAmount2MonthWise < 0)
                                {
                                    tmpEarnedFBPAmount2MonthWise = 0;
                                }

                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, tmpSalaryHeadId, tmpEarnedFBPAmount2MonthWise, "true", "false");

                                // The annual income grows by the total minus the declared amount,
                                // 5000 in the example, rather than by the month's share.
                                decimal tmpIncome = tmpTotalFBPAmount - tmpYearlyTotalAmount;
                                TotalannualIncomeas = TotalannualIncomeas + tmpIncome;



                                objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Rows.Add(0, EmployeeId, SalaryMonth, tmpSalaryHeadId, tmpEarnedFBPAmount2, tmpCalcBasis, tmpValidFrom, tmpTDSExemptionReferenceId, tmpIsConsiderFutureTaxProjection, tmpNonTaxableUpperLimit, tmpIsFullyExempted, tmpNonTaxableUpperLimitYearly);

                            }
                        }
                    }

                }


            }


            // Fixed deduction rates are joined with the structure heads and prorated by pay days
            // in the same way as earnings.
            objStrSQL = "Select * from PRoll_EmployeeTheoriticalFixedDeductionRates where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objcte_PRoll_EmployeeTheoriticalFixedDeductionRates, "");

            var tmpTheoriticalFixedDeductionRates =
                        from table2 in objcte_PRoll_EmployeeTheoriticalFixedDeductionRates.AsEnumerable()
                        join table1 in tmpSalaryStructureHeads.AsEnumerable() on table2["SalaryHeadId"] equals table1["SalaryHeadId"]
                        select new
                        {
                            EmployeeId = Convert.ToInt32(table2["EmployeeId"]),
                            SalaryMonthYear = Convert.ToDateTime(table2["SalaryMonthYear"]),
                            SalaryHeadId = (table2["SalaryHeadId"]),
                            IsShowInTotalDeduction = (table1["IsShowInTotalDeduction"]),
                            ActualDeductionAmount = table1["CalcBasis"].ToString() == "PayDays" ? Convert.ToDecimal(table2["SalaryHeadAmount"]) / SalaryCalendayDays * PayDays : table2["SalaryHeadAmount"]
                        };

            objtmpPRoll_EmployeeActualDeductionSalaryHeads = tmpTheoriticalFixedDeductionRates.ToDataTable();

            // Rerunning the month first removes the recovery rows it wrote before, so each
            // scheduled installment for the month is copied afresh.
            objStrSQL = "delete from PRoll_ActualEmployeeLoanPaymentDetails where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            objStrSQL = "select EmployeeId,LoanId,LoanRecoverMontYear,LoanAmountToRecover from PRoll_EmployeeLoanPaymentDetails  where LoanRecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objPRoll_EmployeeLoanPaymentDetailsDataTable, "");

            if (objPRoll_EmployeeLoanPaymentDetailsDataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in objPRoll_EmployeeLoanPaymentDetailsDataTable.Rows)
                {
                    // Each scheduled installment for the month is recorded as recovered with
                    // today's date, and its schedule rows are flagged IsRecovered.
                    objStrSQL = "insert into PRoll_ActualEmployeeLoanPaymentDetails(EmployeeId,LoanId,RecoverMontYear,AmountRecovered,LastModifiedDate) values(" + EmployeeId + "," + dr["LoanId"] + ",#" + dr["LoanRecoverMontYear"] + "#," + dr["LoanAmountToRecover"] + ",#" + DateTime.Now.ToString("yyyy-MM-dd") + "#)";
                    SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");
                    objStrSQL = "update PRoll_EmployeeLoanPaymentDetails set IsRecovered='true' where LoanRecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
                    SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

                }
            }

            // Advances follow the same delete-then-copy pattern in one insert-select, and the
            // month's schedule rows are then marked recovered.
            objStrSQL = "delete from PRoll_ActualEmployeeAdvancePaymentDetails where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            objStrSQL = "insert into PRoll_ActualEmployeeAdvancePaymentDetails(EmployeeId,AdvanceId,RecoverMontYear,AmountRecovered,LastModifiedDate) " +
                        "  select EmployeeId,AdvanceId,RecoverMontYear,ROUND(AmountToRecover,@RoundLength),'" + DateTime.Now.ToString("yyyy-MM-dd") + "' from PRoll_EmployeeAdvancePaymentDetails where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            objStrSQL = "update PRoll_EmployeeAdvancePaymentDetails set IsRecovered='true'  where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            objStrSQL = "delete from PRoll_ActualEmployeeAdditionalEarning where SalaryMonthYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            // Additional earnings whose PayMonth is this month are copied as actual earnings after
            // their old copies are removed.
            objStrSQL = "insert into PRoll_ActualEmployeeAdditionalEarning(EmployeeId,AdditionalEarningId,SalaryMonthYear,Amount) select EmployeeId,AdditionalEarningId,PayMonth,ROUND(Amount,@RoundLength) from PRoll_EmployeeAdditionalEarnings where PayMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");



            objStrSQL = "delete from PRoll_ActualEmployeeIncentive where SalaryMonthYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            // Incentives are copied when the salary month falls within their PayFromMonth to
            // PayToMonth range, so a range incentive repeats each month.
            objStrSQL = "insert into PRoll_ActualEmployeeIncentive(EmployeeId,IncentiveId,SalaryMonthYear,Amount) select EmployeeId,IncentiveId,#" + SalaryMonth + "#,ROUND(Amount,@RoundLength) from PRoll_EmployeeIncentives where #" + SalaryMonth + "# between PayFromMonth and PayToMonth  and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");


            objStrSQL = "delete from PRoll_ActualEmployeeAdditionalDeduction where SalaryMonthYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            // Additional deductions flagged IsIncludeInFFS are left out of the monthly run.
            objStrSQL = "insert into PRoll_ActualEmployeeAdditionalDeduction(EmployeeId,AdditionalDeductionId,SalaryMonthYear,Amount) select EmployeeId,AdditionalDeductionId,PayMonth,ROUND(Amount,@RoundLength) from PRoll_EmployeeAdditionalDeductions where PayMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + " and IsIncludeInFFS='false'";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");




            // The statutory helpers run before the insert below, which reads the PF, ESI, PT,
            // gratuity and LWF amounts from class fields.
            CalculatePFAndVolPF(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);

            CalculateESI(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);

            CalculatePT(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);


            calculateLabourWelFareDetails(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);

            objStrSQL = "delete from PRoll_ActualEmployeePF_ESI_PT_Deductions where   EmployeeId=" + EmployeeId + " and  SalaryMonthYear=#" + SalaryMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");


            // Every amount passes through Convert.ToInt64 before it reaches the SQL, so it is
            // already a whole number, for example 1799.5 becomes 1800 and 1800.5 also becomes
            // 1800. The SQL ROUND wrappers therefore act on integers.
            objStrSQL = "insert into PRoll_ActualEmployeePF_ESI_PT_Deductions(EmployeeId, SalaryMonthYear, PFGrossAmount,EmployerPFGross, PF_EmployeePFAmount, VolPFGrossAmount,PF_EmployeeVolPFAmount,VolPFPercentage, PFEmployeerPensionFundAmount, PFEmployeerPFAmount,  EmployerAcc1PFGrossAmount, AccNo2Amount, AccNo21Amount,AccNo22Amount, ESIGrossAmount, EmployeeESIAmount, EmployerESIAmount, PTGrossAmount,PTGrossHalfYearly, PTAmount,GratuityGross,GratuityDeducted,LWFEmployeeContri,LWFEmployerContri,PTGroupRateId)values( " + EmployeeId + ",'" + SalaryMonth + "',ROUND(" + Convert.ToInt64(EmployeePFGross) + ",@RoundLength),ROUND(" + Convert.ToInt64(EmployerPFGross) + ",@RoundLength),ROUND(" + Convert.ToInt64(PF_EmployeePFAmount) + ",@RoundLength),ROUND(" + Convert.ToInt64(VolPFGross) + ",@RoundLength),ROUND(" + Convert.ToInt64(PF_EmployeeVolPFAmount) + ",@RoundLength), ROUND(" + Convert.ToInt64(VolPFPercentage) + ",@RoundLength),ROUND(" + Convert.ToInt64(PFEmployeerPensionFundAmount) + ",0), ROUND(" + Convert.ToInt64(PFEmployeerPFAmount) + ",0),ROUND(" + Convert.ToInt64(EmployerAcc1PFGrossAmount) + ",0),ROUND(" + Convert.ToInt64(AccNo2Amount) + ",0),ROUND(" + Convert.ToInt64(AccNo21Amount) + ",0),ROUND(" + Convert.ToInt64(AccNo22Amount) + ",@RoundLength),ROUND(" + Convert.ToInt64(ESIGross) + ",@RoundLength)," + Convert.ToInt64(EmployeeESIAmount) + "," + Convert.ToInt64(EmployerESIAmount) + ",  ROUND(" + Convert.ToInt64(PTGross) + ", @RoundLength),ROUND(" + Convert.ToInt64(PTGrossHalfYearly) + ",@RoundLength),ROUND(" + Convert.ToInt64(PTAmount) + ",@RoundLength),ROUND(" + Convert.ToInt64(GratuityGross) + ",@RoundLength),ROUND(" + Convert.ToInt64(GratuityDeducted) + ",@RoundLength)," + Convert.ToInt64(EmployeeContribution) + "," + Convert.ToInt64(EmployerContribution) + "," + PTGroupRateId + ")";

            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");



            decimal tmpLeaveEncashment = 0;

            // The applicability flag is written into the SQL as 1=1 or 0=1, so when the encashment
            // head is not in the structure the query finds nothing.
            objStrSQL = "select 1 from PRoll_EmployeeLeaveEncashment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "# and " + (IsLeaveEncashmentApplicable == true ? 1 : 0) + "=1";
            if (SmartOfficePayroll_ExecuteScalarInt(objStrSQL, "") == 1)
            {
                tmpLeaveEncashment = SmartOfficePayroll_ExecuteScalarDecimal("select EncashmentAmount  from PRoll_EmployeeLeaveEncashment where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth + "#", "");


                // Any existing row for head 14 in the month's earnings is removed first, so the
                // encashment amount replaces it rather than appearing twice.
                DataRow drLeaveEncash = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("EmployeeId=" + EmployeeId + " and SalaryHeadId=14 and SalaryMonthYear='" + SalaryMonth + "'").FirstOrDefault();

                if (drLeaveEncash != null)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Remove(drLeaveEncash);
                }

                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, 14, Math.Round(tmpLeaveEncashment, RoundLength), true, false);
            }

            // These helpers run after the statutory deduction row exists, because the update
            // further down writes their arrear and supplementary amounts into that row.
            CalculateEmployeeArrear(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);

            CalculateOverTime(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);

            CalculateLOPReversal(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);

            // Without a PF number, the supplementary PF amounts are zeroed before they are
            // written. The ESI amounts are zeroed in the same way without an ESI number.
            if (IsPFNo == false)
            {
                SupplementaryEmployeePF = 0;
                SupplementaryEmployerPF = 0;
                SupplementaryEmployerPensionFundPFAmount = 0;

            }
            if (IsESINo == false)
            {
                SupplementaryEmployeeESI = 0;
                SupplementaryEmployerESI = 0;
            }



            // Adds the arrear and supplementary amounts to the deduction row inserted above.
            // PTAmount is written again here with its value after the arrear, overtime and LOP
            // steps.
            objStrSQL = " update PRoll_ActualEmployeePF_ESI_PT_Deductions set ArrearPFGrossAmount=ROUND(" + TotalArrearPFGrossAmountForAllmonth + ",@RoundLength),ArrearESIGrossAmount=ROUND(" + TotalArrearESIGrossAmountForAllmonth + ",@RoundLength),SupplementaryEmployeePFAmount=ROUND(" + SupplementaryEmployeePF + ",@RoundLength),SupplementaryVOLPF=ROUND(" + SupplementaryVOLPF + ",@RoundLength),SupplementaryEmployerPensionFundPFAmount=ROUND(" + SupplementaryEmployerPensionFundPFAmount + ",@RoundLength),SupplementaryEmployerPFAmount=ROUND(" + SupplementaryEmployerPF + ",@RoundLength),SupplementaryEmployeeESIAmount=ROUND(" + SupplementaryEmployeeESI + ",@RoundLength),SupplementaryEmployerESIAmount=ROUND(" + SupplementaryEmployerESI + ",@RoundLength),PTAmount=" + PTAmount + "  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";

            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");


            // The in-memory earnings table, holding prorated heads, FBP rows, leave encashment and
            // whatever the helpers added, becomes the month's stored earnings. Each amount is
            // rounded to a whole number by Convert.ToInt64.
            objStrSQL = " delete from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + SalaryMonth + "# and #" + SalaryMonthEndDay + "#";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");



            foreach (DataRow dr2 in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
            {
                string objStrSQL2 = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) select " + dr2["EmployeeId"].ToString() + ",'" + Convert.ToDateTime(dr2["SalaryMonthYear"]).ToString("yyyy-MM-dd") + "'," + dr2["SalaryHeadId"].ToString() + "," + Convert.ToInt64(dr2["ActualEarningAmount"]) + "";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL2, "");
            }

            foreach (DataRow dr3 in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
            {
                string tempSalaryHeadId = dr3["SalaryHeadId"].ToString();

                // Heads that are FBP, paid in the reimbursement payslip and taxable at year end
                // get a marker row in Proll_TaxableFBP, one for each matching earnings row.
                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_SalaryHeads where IsFBP=1 and IsPayInReimbrusmentPayslip=1 and IsPayRemainingAmountTaxableAtEnd=1 and SalaryHeadId=" + tempSalaryHeadId, "") == 1)
                {
                    objStrSQL = "insert into Proll_TaxableFBP(SalaryHeadId,EmployeeId,SalaryMonthYear) select " + tempSalaryHeadId + "," + dr3["EmployeeId"].ToString() + ",'" + SalaryMonth + "'";

                    SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");
                }

            }



            // Deductions are replaced in the same delete-then-insert way and rounded in SQL.
            objStrSQL = "delete from PRoll_EmployeeActualDeductionSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");

            foreach (DataRow dr3 in objtmpPRoll_EmployeeActualDeductionSalaryHeads.Rows)
            {
                string objStrSQL2 = "insert into PRoll_EmployeeActualDeductionSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) select " + dr3["EmployeeId"].ToString() + ",'" + Convert.ToDateTime(dr3["SalaryMonthYear"]).ToString("yyyy-MM-dd") + "'," + dr3["SalaryHeadId"].ToString() + ",ROUND(" + dr3["ActualDeductionAmount"].ToString() + ",@RoundLength) ";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL2, "");
            }


            //--Tax Compuatation Session


            FBPCheckMonth = ",3,";
            // The setting read from the database replaces the ",3," default. It is compared with
            // the salary month wrapped in commas, like the tax-month check above.
            FBPCheckMonth = SmartOfficePayroll_ExecuteScalarString("select top 1 FBPCheckMonth from PRoll_MasterCompany", "");

            SalaryMonthVarchar = "," + SalaryMonthDateTime.Month + ",";
            // Collects the financial year's actual earnings up to and including this month, which
            // were just written. Each row carries its head's TDS reference, limited to heads in
            // the employee's structure.
            objStrSQL = "select PRoll_EmployeeActualEarningSalaryHeads.*,TDSExemptionReferenceId from    PRoll_EmployeeActualEarningSalaryHeads INNER JOIN    PRoll_SalaryStructureHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId where SalaryMonthYear>= #" + FinancialYear + "-04-01# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + " and SalaryStructureId=" + SalaryStructureId.ToString() + "";
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objtmpPRoll_EmployeeActualEarningSalaryAsOf, "");

            objStrSQL = "select PRoll_EmployeeArrearAmount.*,TDSExemptionReferenceId from    PRoll_EmployeeArrearAmount INNER JOIN   PRoll_SalaryStructureHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId  where ArrearEarnedMonth>=#" + FinancialYear + "-04-01# and  ArrearEarnedMonth<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + " and SalaryStructureId=" + SalaryStructureId.ToString() + "";
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objtmpPRoll_EmployeeArrearEarningSalaryAsOf, "");


            tmpPRoll_SalaryStructureHeads2 = tmpSalaryStructureHeads;

            CalculateOneTimeTaxbleAmount(SalaryMonth, EmployeeId, tmpPRoll_SalaryStructureHeads2);


            //--step 26--->Taxable Incomes


            FinalcialYearBeginMonth = FinancialYear + "-04-01";
            // This end bound is 1 March of the closing calendar year, for example 2025-03-01 for
            // financial year 2024, and it limits the one-time taxable sum further down.
            FinalcialYearEndMonth = (FinancialYear + 1) + "-03-01"; ;


            // An LTA adjustment for the month is written directly as an earning under the LTA head
            // and marked as taxable FBP. Its balance, read as an integer, is added to annual
            // income. The deletes at the start of a rerun remove this row again.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeLTAAdjustment where PayrollMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "") == 1)
            {
                decimal tmpBalance = 0;

                tmpBalance = SmartOfficePayroll_ExecuteScalarInt("select BalanceAmount from PRoll_EmployeeLTAAdjustment  where PayrollMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");

                objStrSQL = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) select " + EmployeeId + ",#" + SalaryMonth + "#," + LTAId + "," + tmpBalance + "";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, LTAId, tmpBalance, true, false);
                objStrSQL = "insert into Proll_TaxableFBP(SalaryHeadId,EmployeeId,SalaryMonthYear) select " + LTAId + "," + EmployeeId + ",'" + SalaryMonth + "'";
                SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");
                TotalannualIncomeas = TotalannualIncomeas + tmpBalance;
            }


            CalculateFBPAtEnd(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);

            objStrSQL = "select * from PRoll_SalaryHeads where IsFBP=1";
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objtmpPRoll_LTASalaryHeadsDataTable, "");




            //--Previous Employment Income


            TotalannualIncomeas = TotalannualIncomeas + SmartOfficePayroll_ExecuteScalarDecimal("select SUM(IncomeAfterExemption) from PRoll_PreviousEmploymentIncomes  where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + "", "");


            objStrSQL = "select IncomeAfterExemption,ProvidentFund,ProfessionalTax from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + "";
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objPRoll_PreviousEmploymentIncomes, "");
            // If there are several rows, all of them are added. The SUM just above is what
            // counts toward income.
            foreach (DataRow dr in objPRoll_PreviousEmploymentIncomes.Rows)
            {
                TotalIncomePreviousEmployment += Convert.ToDecimal(dr["IncomeAfterExemption"]);
                TotalPFPreviousEmployment += Convert.ToDecimal(dr["ProvidentFund"]);
                TotalPTPreviousEmployment += Convert.ToDecimal(dr["ProfessionalTax"]);

            }



            //============Calculating Annual Incomes =====================


            decimal tmpMonthlyPF = 0;
            decimal tmpGrossSalaryAndCAmount = 0;

            // Builds the monthly taxable amount to project forward. It sums heads that count for
            // future projection, are not fully exempted and have no yearly or monthly limit. The
            // rows come from the theoretical table without FBP, or from the raw rate rows when
            // IsCalculateEarnedGross is set.
            if (IsCalculateEarnedGross == false)
            {
                foreach (DataRow dr in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("IsConsiderFutureTaxProjection='true' and IsFullyExempted='false' and (NonTaxableUpperLimitYearly='false' or NonTaxableUpperLimitYearly is null) and NonTaxableUpperLimit=0"))
                {
                    tmpMonthlyPF = tmpMonthlyPF + Convert.ToDecimal(dr["SalaryHeadAmount"]);
                    string tmpSalaryHeadId = dr["SalaryHeadId"].ToString();

                    DataRow drtmpSalaryStructureHeads2 = tmpSalaryStructureHeads.Select("SalaryHeadId=" + tmpSalaryHeadId).FirstOrDefault();

                    if (drtmpSalaryStructureHeads2 != null)
                        drtmpSalaryStructureHeads2["SalaryHeadName"].ToString();
                }

            }
            else
            {

                foreach (DataRow dr in tmpdt.Select("IsConsiderFutureTaxProjection='true' and IsFullyExempted='false' and (NonTaxableUpperLimitYearly='false' or NonTaxableUpperLimitYearly is null) and NonTaxableUpperLimit=0"))
                {
                    tmpMonthlyPF = tmpMonthlyPF + Convert.ToDecimal(dr["SalaryHeadAmount"]);
                    string tmpSalaryHeadId = dr["SalaryHeadId"].ToString();

                    DataRow drtmpSalaryStructureHeads2 = tmpSalaryStructureHeads.Select("SalaryHeadId=" + tmpSalaryHeadId).FirstOrDefault();
                    if (drtmpSalaryStructureHeads2 != null)
                        drtmpSalaryStructureHeads2["SalaryHeadName"].ToString();
                }

            }




            // In the configured FBP check months, FBP head amounts whose declaration is not
            // accepted are added to the monthly projection. With ",3," that applies only to March.
            if (FBPCheckMonth.Contains(SalaryMonthVarchar))
            {
                decimal tmpSalaryHeadAmt;
                tmpSalaryHeadAmt = 0;

                tmpSalaryHeadAmt = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails inner join PRoll_SalaryHeads on PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId where IsFBP=1 and SalaryMonthYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + " and IsAcceptDeclaration=0", "");
                tmpMonthlyPF = tmpMonthlyPF + tmpSalaryHeadAmt;
            }


            // For non-FBP heads with a monthly non-taxable limit, only the part above the limit is
            // projected. An amount of 2000 with a limit of 1600 adds 400, and 1500 adds 0.
            foreach (DataRow dr2 in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("IsConsiderFutureTaxProjection='true' and IsFullyExempted='false' and (NonTaxableUpperLimitYearly='false' or NonTaxableUpperLimitYearly is null) and NonTaxableUpperLimit>0"))
            {
                decimal tmpSalaryHeadAmount = Convert.ToDecimal(dr2["SalaryHeadAmount"]);
                int tmpSalaryHeadId2 = Convert.ToInt16(dr2["SalaryHeadId"]);
                SalaryHeadManagement shm = new SalaryHeadManagement();
                shm.GetSalaryHeadNameBySalaryHeadId(tmpSalaryHeadId2);
                if (shm.IsSalaryHeadFBP(tmpSalaryHeadId2.ToString()) != true)
                {
                    decimal tmpNonTaxableLimit = Convert.ToDecimal(dr2["NonTaxableUpperLimit"]);

                    decimal tmpTaxableAmount = tmpSalaryHeadAmount > tmpNonTaxableLimit ? tmpSalaryHeadAmount - tmpNonTaxableLimit : 0;
                    tmpMonthlyPF = tmpMonthlyPF + tmpTaxableAmount;
                }
            }


            // Gross salary for the projection is the sum of every head in the theoretical table
            // without FBP, whatever its tax attributes.
            tmpGrossSalaryAndCAmount = Convert.ToDecimal(objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Compute("sum(SalaryHeadAmount)", ""));


            decimal FutureMonthPF = 0;
            // The monthly taxable amount times the remaining months is added to annual income. For
            // example, 40000 times 10 gives 400000.
            FutureMonthPF = tmpMonthlyPF * RemainingMonth;


            TotalannualIncomeas = TotalannualIncomeas + FutureMonthPF;

            GrossSalaryAandC = GrossSalaryAandC + tmpGrossSalaryAndCAmount * RemainingMonth;



            decimal tmpTotalAdditionalEarningTaxableOther = 0;
            decimal tmpTotalAdditionalEarningTaxableOneTime = 0;




            // Taxable recurring additional earnings from 1 April to this month count toward annual
            // income. One-time taxable amounts for this month alone go to OneTimeTaxableAmount
            // together with the bonus.
            tmpTotalAdditionalEarningTaxableOther = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning inner join PRoll_AdditionalEarning " +
                            " on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId  where EmployeeId=" + EmployeeId + " and SalaryMonthYear>= #" + FinancialYear + "-04-01# and SalaryMonthYear<=#" + SalaryMonth + "#  and PRoll_AdditionalEarning.IsTaxable='true' and  PRoll_AdditionalEarning.IsOneTimeTaxable='false' ", "");

            TotalannualIncomeas = TotalannualIncomeas + tmpTotalAdditionalEarningTaxableOther;
            tmpTotalAdditionalEarningTaxableOneTime = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning inner join PRoll_AdditionalEarning on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#  and IsOneTimeTaxable='true' and  IsTaxable='false' ", "");

            OneTimeTaxableAmount = OneTimeTaxableAmount + tmpTotalAdditionalEarningTaxableOneTime;

            OneTimeTaxableAmount = OneTimeTaxableAmount + TotalBonusTaxableAmount;



            // PF deducted so far this year, including this month's row and previous employment.
            // The future voluntary PF is this month's amount times the remaining months.
            PFWithVOLPFAmountDeductedAsOf = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(PF_EmployeePFAmount)+SUM(PF_EmployeeVolPFAmount)+SUM(SupplementaryEmployeePFAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions where SalaryMonthYear>= #" + FinancialYear + "-04-01# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");

            VolPFGrossAmountForFuture = PF_EmployeeVolPFAmount * RemainingMonth;

            decimal tmpPFWithVOLPFAmountPreviousEmployment = 0;
            tmpPFWithVOLPFAmountPreviousEmployment = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(ProvidentFund) from PRoll_PreviousEmploymentIncomes   where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + "", "");

            PFWithVOLPFAmountDeductedAsOf = PFWithVOLPFAmountDeductedAsOf + tmpPFWithVOLPFAmountPreviousEmployment;


            //== Tax Exemptions


            objStrSQL = "select PRoll_EmployeeTDSExemption.*,ExemptionCategory  from PRoll_EmployeeTDSExemption  inner join PRoll_TDSExemption on PRoll_EmployeeTDSExemption.TDSExemptionId=PRoll_TDSExemption.TDSExemptionId  where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + "";
            // Loads the employee's declared exemptions for the year into the shared table that
            // later tax steps read.
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objtmpEmployeeTDSExemptionDataTable, "");


            //--HRAExemption      



            CalculateHRA(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);
            // The eligible HRA exemption set during the HRA step is taken off annual income.
            TotalannualIncomeas = TotalannualIncomeas - EligibleHRAExemption;




            //---F.(D less E+F) Sub-Total (step-24)

            IncomeAfterExemptionDLessEPlusF = TotalannualIncomeas;



            //--J.OneTime Taxable

            decimal tmpSumOneTimeTaxExemptionTotal = 0;
            tmpSumOneTimeTaxExemptionTotal = SmartOfficePayroll_ExecuteScalarDecimal("SELECT   sum(Amount) FROM PRoll_ActualEmployeeAdditionalEarning INNER JOIN PRoll_AdditionalEarning ON PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId where IsOneTimeTaxable=1 and EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + FinalcialYearEndMonth + "#", "");

            // The one-time taxable additional earnings for the year, up to 1 March, are added to
            // this sub-total, but not to TotalannualIncomeas.
            IncomeAfterExemptionDLessEPlusF = IncomeAfterExemptionDLessEPlusF + tmpSumOneTimeTaxExemptionTotal;



            //-----------H.Other Incomes


            OtherIncomeTotal = SmartOfficePayroll_ExecuteScalarDecimal("select OtherIncome1+OtherIncome2 from PRoll_EmployeeOtherIncome where FinancialYear=" + FinancialYear + " and EmployeeId=" + EmployeeId + "", "");

            // Other declared incomes are added to the running annual income, and further down to
            // the sub-total chain.
            TotalannualIncomeas = TotalannualIncomeas + OtherIncomeTotal;


            objStrSQL = "select    RawTax, EducationCess,  SurCharge,    ProvidentFund, ProfessionalTax,IncomeTax  from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + "";
            SmartOfficePayroll_FillDataTable(objStrSQL, "", objPreviousEmploymentDataTable, "");
            foreach (DataRow dr in objPreviousEmploymentDataTable.Rows)
            {
                PreviousEmploymentRawTax = Convert.ToDecimal(dr["RawTax"]);
                PreviousEmploymentEducationCess = Convert.ToDecimal(dr["EducationCess"]);
                PreviousEmploymentSurCharge = Convert.ToDecimal(dr["SurCharge"]);

                ProvidentFund = Convert.ToDecimal(dr["ProvidentFund"]);
                ProfessionalTax = Convert.ToDecimal(dr["ProfessionalTax"]);
                PreviousIncomeTax = dr["IncomeTax"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["IncomeTax"]);

            }



            decimal tmpTotalPTActualPaid = 0;

            decimal tmpFutureMonthPT = 0;
            tmpTotalPTActualPaid = SmartOfficePayroll_ExecuteScalarDecimal(" select SUM(PTAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions  where SalaryMonthYear>= #" + FinancialYear + "-04-01# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");
            // PT for the year is what has been paid to date plus the previous employer's PT plus
            // this month's PT times the remaining months. For example, 1000 paid, 0 previous and
            // 200 times 7 gives 2400.
            tmpTotalPTActualPaid = tmpTotalPTActualPaid + ProfessionalTax;

            tmpFutureMonthPT = PTAmount * RemainingMonth;

            TotalPTDeduction = tmpTotalPTActualPaid + tmpFutureMonthPT;


            TotalannualIncomeas = TotalannualIncomeas - TotalPTDeduction;

            // Each sub-total builds on the previous one: income after exemptions, less PT, plus
            // other incomes.
            IncomeAfterGLessH = IncomeAfterExemptionDLessEPlusF - TotalPTDeduction;

            IncomeAfterIPlusJ = IncomeAfterGLessH + OtherIncomeTotal;

            CalculateIncomeTax(SalaryMonth, EmployeeId, tmpSalaryStructureHeads);


            // The delete has no month filter, so it removes this employee's tax computation rows
            // for every month after the tax step has run.
            objStrSQL = "delete from PRoll_EmployeeTaxComputation where EmployeeId=" + EmployeeId + "";
            SmartOfficePayroll_ExecuteNonQuery(objStrSQL, "");


            return "";


        }




    }
}
