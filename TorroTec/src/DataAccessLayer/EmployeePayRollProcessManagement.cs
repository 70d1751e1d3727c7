/*
 * Drives the payroll run for a selection of employees, for either daily-wage or monthly salary
 * calculation. GetEmployeesIdsDepartmentIds builds a SQL filter from the request and gets back
 * comma-separated employee, department and company id lists. Those lists feed the optional
 * attendance recalculation and then a per-employee payroll recalculation. The daily path covers
 * one date range. The monthly path first refreshes salary heads when that feature is enabled, then
 * repeats the work for each month in the range and stops if a month is locked. Per-employee
 * failures are collected and raised together as one InvalidOperationException at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using pelteLin_Library.ClassObj;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library;
using TorroTec.Models;
using System.Web.Security;
using TorroTec;
using TorroTec.Database.DataAccessLayer;

/// <summary>
/// Summary description for EmployeePayRollProcessManagement
/// </summary>
namespace TorroTec.DataAccessLayer
{
    public class EmployeePayRollProcessManagement : DatabaseGlobal
    {
        // I have used this for getting System User from System User DAl.
        public pelteLin_Library.ClassObj.SystemUser objSystemUser;
        /// <summary>
        /// Read only by the one-argument GetEmployeesIdsDepartmentIds, so it must be assigned
        /// before that overload is called. The two-argument overload takes the request as a
        /// parameter instead. objSystemUser above must be set before the two-argument overload
        /// builds a filter, because that code reads its IsAdmin and strCompanyIds.
        /// </summary>
        public TorroTec.Models.EmployeePayRollProcess objEmployeePayRollProcess;

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal. A null input is
        /// returned as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks a comma-separated id list before it is placed inside an SQL in(...) clause. Each
        /// non-empty, trimmed part must parse as an invariant-culture integer, and the original
        /// text is returned unchanged rather than trimmed.
        /// </summary>
        private static string IdList(object value)
        {
            string text = Convert.ToString(value);
            if (!string.IsNullOrEmpty(text))
            {
                int id;
                foreach (string part in text.Split(','))
                {
                    string item = part.Trim();
                    // Blank parts are allowed, so "3, 7," passes. "3,x" throws FormatException,
                    // and a null value becomes an empty string through Convert.ToString.
                    if (item.Length > 0 && !int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    {
                        throw new FormatException("Invalid id list.");
                    }
                }
            }
            return text;
        }

        public List<EmployeePayRollProcess> GetEmployeePayRollProcess(DateTime PayMonth)
        {

            DataSet objDataset = new DataSet();

            List<EmployeePayRollProcess> objEmployeePayRollProcessList = new List<EmployeePayRollProcess>();

            try
            {
                OpenConnection();

                // Matches only rows whose PayrollMonth equals the exact day given, formatted as
                // yyyy-MM-dd. The GrossTotal column is returned under the name TotalEarning.
                string sqlString = @"select Employees.EmployeeCode, Employees.EmployeeName, 
                                PRoll_EmployeeNetEarnings.GrossTotal as TotalEarning,PRoll_EmployeeNetEarnings.PayrollMonth,PRoll_EmployeeNetEarnings.TotalDeduction as TotalDeduction,
                                PRoll_EmployeeNetEarnings.NetEarning as NetEarning from dbo.PRoll_EmployeeNetEarnings
                                inner join Employees on PRoll_EmployeeNetEarnings.EmployeeId= Employees.EmployeeId  
                              where PayrollMonth='" + PayMonth.ToString("yyyy-MM-dd") + "'";

                SmartOfficePayroll_FillDataset(sqlString, string.Empty, objDataset, String.Empty);

                // Only the first table of the dataset is converted into the returned list. If no
                // rows match, the list is empty.
                objEmployeePayRollProcessList = CommonFunction.ConvertDataTable<EmployeePayRollProcess>(objDataset.Tables[0]);

            }

            finally
            {
                // The dataset is disposed and the connection closed whether or not the query or
                // the conversion throws.
                objDataset.Dispose();
                CloseConnection();
            }
            return objEmployeePayRollProcessList;
        }

        /// <summary>
        /// Calculate the theoritical heads.
        /// </summary>
        private void CalculateTheoritical(EmployeePayRollProcess objEmployeePayRollProcess,string ScreenName)
        {
            // Does nothing unless the request has IsTheoriticalCalculated set. When it is set,
            // salary heads are re-allotted for every salary structure over the request's
            // SalaryFromMonth to SalaryToMonth range.
            if (objEmployeePayRollProcess.IsTheoriticalCalculated == true)
            {
                SalaryStructureManagement _SalaryStructureManagement = new SalaryStructureManagement();

                List<int> ListofSalaryStructureIds = _SalaryStructureManagement.GetSalaryStructureIds();

                foreach (int SalaryStructureId in ListofSalaryStructureIds)
                {
                    UpdateEmployeeSalaryHeads(SalaryStructureId, Convert.ToDateTime(objEmployeePayRollProcess.SalaryFromMonth), Convert.ToDateTime(objEmployeePayRollProcess.SalaryToMonth), ScreenName);
                }
            }
        }
        

        /// <summary>
        /// Recalculates attendance for the selected employees. The array must be in the layout that
        /// GetEmployeesIdsDepartmentIds returns: index 0 holds employee ids, index 1 department
        /// ids, and index 2 company ids.
        /// </summary>
        public void CalculateAttendance(string[] array_EmployeesIdsDepartmentIds, DateTime PayrollFromMonth, EmployeePayRollProcess objEmployeePayRollProcess)
        {
            string EmployeesIds = array_EmployeesIdsDepartmentIds[0];
            string DepartmentIds = array_EmployeesIdsDepartmentIds[1];

            AttMonthDAL objAttMonthDAL = new AttMonthDAL();
            // The month's configured payroll begin and end dates are the default range. Only
            // PayrollFromMonth is used to look up the month.
            AttMonth objAttMonth = objAttMonthDAL.GetAttMonthDetailsByMonth(PayrollFromMonth.ToString("yyyy-MM-dd"));
            string FromDate = objAttMonth.PayrollBeginDate;
            string ToDate = objAttMonth.PayrollEndDate;

            // For the Daily mode, the request's own SalaryFromMonth and SalaryToMonth replace the
            // month's configured range.
            if (objEmployeePayRollProcess.ModeOfCalculation == "Daily")
            {
                FromDate = objEmployeePayRollProcess.SalaryFromMonth.ToString("yyyy-MM-dd");
                ToDate = objEmployeePayRollProcess.SalaryToMonth.ToString("yyyy-MM-dd");
            }

            // The constructor receives the whole id lists and the screen label. Attendance is then
            // computed employee by employee over the same range.
            CalculateAttendance objAttendanceProcess = new CalculateAttendance(FromDate, ToDate, DepartmentIds, EmployeesIds, "EmployeePayrollProcess",array_EmployeesIdsDepartmentIds[2]);



            double count = 0;
            // Blank entries are skipped. Splitting an empty list yields one empty string, so no
            // employee is processed in that case.
            foreach (string employeeID in EmployeesIds.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(employeeID))
                {
                    objAttendanceProcess.CalculateEmployeeAttendance(FromDate, ToDate, employeeID, false);
                    count = count + 1;
                }
            }
        }

        /// <summary>
        /// Builds a filter limited to the employee ids held in the objEmployeePayRollProcess field,
        /// combined with the given mode condition. It then returns the matching employee,
        /// department and company id lists with any trailing comma removed.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds(string ModeOfSalaryCalculation)
        {
            string[] EmployeesIds_DepartmentId_CompanyId = new string[3];

            string EmployeeFilter = "";
            string EmployeesIds = "";
            string DepartmentIds = "";
            string CompanyIds = "";

            // IdList throws FormatException before any query runs if the id text contains a part
            // that is not an integer.
            EmployeeFilter = "EmployeeId in(" + IdList(objEmployeePayRollProcess.EmployeeID) + ")";

            if (!string.IsNullOrWhiteSpace(EmployeeFilter))
            {
                EmployeeFilter = EmployeeFilter + " and " + ModeOfSalaryCalculation;
            }
            else
            {
                EmployeeFilter = ModeOfSalaryCalculation;
            }

            // The DAL fills the three lists through ref parameters.
            new EmployeeDAL().GetEmployeeIdsDepartmentIds_ForAll(EmployeeFilter, ref EmployeesIds, ref DepartmentIds, ref CompanyIds);

            // A list such as "4,9," becomes "4,9". Only one trailing comma is removed.
            if (DepartmentIds != "" && DepartmentIds.EndsWith(","))
            {
                DepartmentIds = DepartmentIds.Remove(DepartmentIds.LastIndexOf(","));
            }
            if (EmployeesIds != "" && EmployeesIds.EndsWith(","))
            {
                EmployeesIds = EmployeesIds.Remove(EmployeesIds.LastIndexOf(","));
            }

            EmployeesIds_DepartmentId_CompanyId[0] = EmployeesIds;
            EmployeesIds_DepartmentId_CompanyId[1] = DepartmentIds;
            EmployeesIds_DepartmentId_CompanyId[2] = CompanyIds;            
            return EmployeesIds_DepartmentId_CompanyId;
        }

        public void ProcessDailyPayroll(EmployeePayRollProcess objEmployeePayRollProcess, pelteLin_Library.ClassObj.SystemUser objSessionSystemUser)
        {

            // Formatting and reparsing the date drops the time of day from Fromdatepicker.
            DateTime dtPayrollFrom = Convert.ToDateTime(objEmployeePayRollProcess.Fromdatepicker.ToString("yyyy-MM-dd"));

            string paySlipMonthDate = objEmployeePayRollProcess.Todatepicker.ToString("yyyy-MM") ;

            string gh = "-";
            // Always ends on the last day of Todatepicker's month. For a February in a leap year,
            // the text becomes yyyy-02-29 before it is parsed.
            DateTime ToDate = Convert.ToDateTime(paySlipMonthDate + gh + DateTime.DaysInMonth(objEmployeePayRollProcess.Todatepicker.Year, objEmployeePayRollProcess.Todatepicker.Month));

            string ErrorMessage = "";

            // Only employees whose ModeOfSalaryCalculation is Daily or DailyHour are selected. The
            // parentheses keep the or together when the condition is appended after " and ".
            string[] EmployeesIds_DepartmentId_CompanyId = GetEmployeesIdsDepartmentIds("(ModeOfSalaryCalculation='Daily' or ModeOfSalaryCalculation='DailyHour')");

            string EmployeesIds = EmployeesIds_DepartmentId_CompanyId[0];

            // Attendance is recomputed only on request. The month value passed in is the first day
            // of dtPayrollFrom's month, because a yyyy-MM string parses to day 1.
            if (objEmployeePayRollProcess.IsRecalculated)
            {
                CalculateAttendance(EmployeesIds_DepartmentId_CompanyId, Convert.ToDateTime(dtPayrollFrom.ToString("yyyy-MM")), objEmployeePayRollProcess);
            }

            string ErrorMsg_Employee = "";

            double Count = 0;
            foreach (string EmpId in EmployeesIds.Split(','))
            {
                if (EmpId != "")
                {
                    RecalculateDailyWagesPayrollManagement objPayroll = new RecalculateDailyWagesPayrollManagement();
                    // Each employee gets a fresh RecalculateDailyWagesPayrollManagement instance.
                    // A non-empty return value is treated as that employee's error message, and
                    // the loop continues with the next employee.
                    ErrorMsg_Employee = objPayroll.RecalculatePayroll(EmpId, dtPayrollFrom.ToString("yyyy-MM-dd"), ToDate.ToString("yyyy-MM-dd"), 0);

                    if (ErrorMsg_Employee != "")
                    {
                        // The employee code is looked up only for failures, so the final message
                        // lists codes rather than ids.
                        string EmployeeCode = new EmployeeDAL().GetEmployeeCodeByEmployeeId(EmpId);
                        ErrorMessage = ErrorMessage + "For EmployeeCode " + EmployeeCode + "-" + ErrorMsg_Employee + Environment.NewLine;
                    }
                }
                Count = Count + 1;
            }
            // Raised only after every employee has been tried. The message holds one line per
            // failing employee.
            if (ErrorMessage != "")
            {
                throw new InvalidOperationException(ErrorMessage);
            }
        }

        public void ProcessMonthlyPayroll(EmployeePayRollProcess objEmployeePayRollProcess, pelteLin_Library.ClassObj.SystemUser objSessionSystemUser,string ScreenName)
        {
            string ErrorMsg_Employee = "";

            // SalaryFromMonth keeps its day of month here, so that day is carried into every month
            // of the loop below.
            DateTime dtPayrollFrom = Convert.ToDateTime(objEmployeePayRollProcess.SalaryFromMonth.ToString("yyyy-MM-dd"));

            string paySlipMonthDate = objEmployeePayRollProcess.SalaryToMonth.ToString("yyyy-MM");

            string gh = "-";
            // Sets the end of the range to the last day of SalaryToMonth's month.
            DateTime ToDate = Convert.ToDateTime(paySlipMonthDate + gh + DateTime.DaysInMonth(objEmployeePayRollProcess.SalaryToMonth.Year, objEmployeePayRollProcess.SalaryToMonth.Month));

            // Runs once, before any month is processed.
            CalculateTheoritical(objEmployeePayRollProcess, ScreenName);
            // Above Code Runs Only When Feature is Enabled else it is Skipped.

            string ErrorMessage = "";

            // Steps one month at a time. From the first of a January to the end of the following
            // March, the loop runs three times.
            for (DateTime PRoll_MonthBegin = dtPayrollFrom; PRoll_MonthBegin <= ToDate; PRoll_MonthBegin = PRoll_MonthBegin.AddMonths(1))
            {

                PRoll_MonthManagement _PRoll_MonthManagement = new PRoll_MonthManagement();

                // A new PRoll_MonthManagement is created for each month, and the lock is checked
                // before any work for that month.
                bool IsAttendanceLocked = _PRoll_MonthManagement.IsAttendanceLocked(PRoll_MonthBegin.ToString("yyyy-MM-dd"));

                // A locked month ends the whole method at once. Months already processed keep
                // their results, later months are skipped, and any collected error messages are
                // neither thrown nor returned.
                if (IsAttendanceLocked == true)
                {
                    MessageBox("Selected month is locked. Please unlok it to process the payroll");
                    return;
                }

                // The employee list is fetched again for every month. A null
                // ModeOfSalaryCalculation counts as monthly.
                string[] EmployeesIds_DepartmentId_CompanyId = GetEmployeesIdsDepartmentIds("(ModeOfSalaryCalculation='Monthly' or ModeOfSalaryCalculation='MonthlyHour' or ModeOfSalaryCalculation is null)", objEmployeePayRollProcess);

                string EmployeesIds = EmployeesIds_DepartmentId_CompanyId[0];

                if (objEmployeePayRollProcess.IsRecalculated)
                {
                    CalculateAttendance(EmployeesIds_DepartmentId_CompanyId, PRoll_MonthBegin, objEmployeePayRollProcess);
                }

                foreach (string EmpId in EmployeesIds.Split(','))
                {
                    if (EmpId != "")
                    {
                        RecalculatePayrollManagement objPayroll = new RecalculatePayrollManagement();
                        // Each employee's payroll is recalculated for the current month's start
                        // date. Errors from all months are added to the same message, so one
                        // employee can appear once per month.
                        ErrorMsg_Employee = objPayroll.RecalculatePayroll(EmpId, PRoll_MonthBegin.ToString("yyyy-MM-dd"), 0);

                        if (ErrorMsg_Employee != "")
                        {
                            string EmployeeCode = new EmployeeDAL().GetEmployeeCodeByEmployeeId(EmpId);
                            ErrorMessage = ErrorMessage + "For EmployeeCode " + EmployeeCode + "-" + ErrorMsg_Employee + Environment.NewLine;
                        }
                    }
                }
            }
            // Raised only after the month loop finishes without hitting a locked month.
            if (ErrorMessage != "")
            {
                throw new InvalidOperationException(ErrorMessage);
            }
        }


        /// <summary>
        /// Re-allots the amounts of every employee salary head under one salary structure for the
        /// given effective range.
        /// </summary>
        private void UpdateEmployeeSalaryHeads(int SalaryStructureId, DateTime EffectiveFrom, DateTime EffectiveTo,string ScreenName)
        {
            EmployeeManagement _EmployeeManagement = new EmployeeManagement();
            _EmployeeManagement.AllotAmountToSalaryHeadsBySalaryStructureId(SalaryStructureId, EffectiveFrom, EffectiveTo, ScreenName,0,false,"");
        }


        /// <summary>
        /// Hands back the text unchanged and displays nothing. The caller in ProcessMonthlyPayroll
        /// ignores the result.
        /// </summary>
        public string MessageBox(string str)
        {
            return str;
        }

        /// <summary>
        /// Builds the employee filter from the request and asks EmployeeDAL for the matching
        /// employee, department and company id lists. When the request carries employee ids, only
        /// those ids are used. Otherwise the filter comes from the screen's search fields, the
        /// user's company access and the salary structure.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds(string ModeOfSalaryCalculation, EmployeePayRollProcess objEmployeePayRollProcess)
        {
            string[] EmployeesIds_DepartmentId_CompanyId = new string[3];

            string EmployeeFilter = "";

            string employeeid = System.Convert.ToString(objEmployeePayRollProcess.EmployeeID);

            // EmployeesIds starts out as the request's id text and is passed by ref to the DAL
            // call below.
            string EmployeesIds = employeeid;

            string DepartmentIds = "";
            string CompanyIds = "";

            // The search-field path runs only when no employee id text is present.
            if (employeeid == null)
            {
                if (objEmployeePayRollProcess.IsFilterEmployee)
                {
                    // Every condition is appended with a trailing " and ". The extra one at the
                    // end is trimmed further down.
                    EmployeeFilter = "(";
                    if (objEmployeePayRollProcess.EmployeeCode.Trim() != "")
                    {
                        // IsExact selects an equality match on the code; otherwise the code is
                        // matched as a substring with like '%...%'.
                        if (objEmployeePayRollProcess.IsExact)
                        {
                            EmployeeFilter = EmployeeFilter + " EmployeeCode='" + SqlEscape(objEmployeePayRollProcess.EmployeeCode.Trim()) + "' and ";
                        }
                        else
                        {
                            EmployeeFilter = EmployeeFilter + " EmployeeCode like '%" + SqlEscape(objEmployeePayRollProcess.EmployeeCode.Trim()) + "%' and ";
                        }
                    }
                    if (objEmployeePayRollProcess.EmployeeName.Trim() != "")
                    {
                        EmployeeFilter = EmployeeFilter + " EmployeeName like '%" + SqlEscape(objEmployeePayRollProcess.EmployeeName.Trim()) + "%' and ";
                    }
                    // A category id of 0 means no category condition. The literals "All", "0" and
                    // "None" below play the same role for designation, location and employment
                    // type.
                    if (Convert.ToInt16(objEmployeePayRollProcess.EmployeeCategoryID) != 0)
                    {
                        EmployeeFilter = EmployeeFilter + " CategoryId=" + objEmployeePayRollProcess.EmployeeCategoryID.ToString() + " and ";
                    }                    
                    if (objEmployeePayRollProcess.EmployeeDesignation != "All")
                    {
                        EmployeeFilter = EmployeeFilter + " Designation='" + SqlEscape(objEmployeePayRollProcess.EmployeeDesignation) + "' and ";
                    }
                    if (objEmployeePayRollProcess.Location != "0")
                    {
                        EmployeeFilter = EmployeeFilter + " Location='" + SqlEscape(objEmployeePayRollProcess.Location) + "' and ";
                    }
                    if (objEmployeePayRollProcess.EmploymentType != "None")
                    {
                        EmployeeFilter = EmployeeFilter + " EmployementType='" + SqlEscape(objEmployeePayRollProcess.EmploymentType) + "' and ";
                    }                      
                    // EmployeeId>0 closes the parenthesised group with a condition that always has
                    // an operand. The group is valid even when no search field was filled in.
                    EmployeeFilter = EmployeeFilter + " EmployeeId>0) and ";
                    // The appended 0 closes the id list. For example, the department text "3,5,"
                    // becomes in (3,5,0), and empty text becomes in (0).
                    EmployeeFilter = EmployeeFilter + "DepartmentId in (";
                    EmployeeFilter = EmployeeFilter + IdList(objEmployeePayRollProcess.DepartmentId.ToString());
                    EmployeeFilter = EmployeeFilter + "0) and ";
                    EmployeeFilter = EmployeeFilter + "CompanyId in (";
                    EmployeeFilter = EmployeeFilter + IdList(objEmployeePayRollProcess.CompanyId.ToString());
                    EmployeeFilter = EmployeeFilter + "0) and ";
                }

                // A user who is not an admin and has company ids listed is limited to those
                // companies. The company list is inserted without going through IdList.
                if (!Convert.ToBoolean(objSystemUser.IsAdmin) && objSystemUser.strCompanyIds != "")
                {
                    EmployeeFilter = EmployeeFilter + " (CompanyId in (" + objSystemUser.strCompanyIds + ")) and ";
                }
                // A salary structure condition is added whenever the id is non-zero, even when
                // IsFilterEmployee is false.
                if (Convert.ToInt16(objEmployeePayRollProcess.SalaryStructureId) != 0)
                {
                    EmployeeFilter = EmployeeFilter + " SalaryStructureId=" + objEmployeePayRollProcess.SalaryStructureId.ToString() + " and ";
                }
                // The last "and" is cut off. "(... EmployeeId>0) and " becomes "(... EmployeeId>0)
                // " with a trailing space.
                if (EmployeeFilter != "" && EmployeeFilter.EndsWith("and "))
                {
                    EmployeeFilter = EmployeeFilter.Remove(EmployeeFilter.LastIndexOf("and"));
                }
            }
            else
            {
                // Explicit ids override every search field, the company restriction and the salary
                // structure condition.
                EmployeeFilter = "EmployeeId in(" + IdList(objEmployeePayRollProcess.EmployeeID.ToString()) + ")";
            }


            // With no other conditions, the mode condition alone becomes the filter.
            if (!string.IsNullOrWhiteSpace(EmployeeFilter))
            {
                EmployeeFilter = EmployeeFilter + " and " + ModeOfSalaryCalculation;
            }
            else
            {
                EmployeeFilter = ModeOfSalaryCalculation;
            }

            new EmployeeDAL().GetEmployeeIdsDepartmentIds_ForAll(EmployeeFilter, ref EmployeesIds, ref DepartmentIds, ref CompanyIds);

            if (DepartmentIds != "" && DepartmentIds.EndsWith(","))
            {
                DepartmentIds = DepartmentIds.Remove(DepartmentIds.LastIndexOf(","));
            }
            // Trims one trailing comma from the id list the DAL returned.
            if (EmployeesIds != "" && EmployeesIds.EndsWith(","))
            {
                EmployeesIds = EmployeesIds.Remove(EmployeesIds.LastIndexOf(","));
            }

            EmployeesIds_DepartmentId_CompanyId[0] = EmployeesIds;
            EmployeesIds_DepartmentId_CompanyId[1] = DepartmentIds;
            EmployeesIds_DepartmentId_CompanyId[2] = CompanyIds;
            return EmployeesIds_DepartmentId_CompanyId;
        }

    }

}
