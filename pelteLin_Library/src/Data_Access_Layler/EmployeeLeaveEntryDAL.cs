/*
 * Books, trims and deletes employee leave entries, and keeps per-year leave balances, credit
 * history and manual-entry rows in step with them, all through SQL text run by the DatabaseGlobal
 * helpers. The Assign methods loop over the entry's EmployeeIds, refresh attendance through
 * AttendanceLogDAL, test the attendance lock and the balance, then call CheckEmployeeLeaveEntry to
 * delete or cut overlapping entries before inserting and deducting. CreditEmployeeLeaveBalance and
 * the UpdateEmployeeLeaveBalanceByEmployeeId variants walk leave types against employees, credit
 * the periods that have come due through CreditEmployeeLeaveBalanceByEmployeeId, and move
 * LeaveTypes.LastLeaveCreditedOn as they go. One EmployeeLeaveEntry object carries state between
 * calls: its EmployeeId is overwritten for each employee and read by CheckEmployeeLeaveEntry and
 * GetEmployeeReplacedLeaveDays, so the balance lookup has to run before the overlap cleanup
 * changes the rows it sums.
 */
using System;
using TorroTec;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelteLin_Library.ClassObj;
using System.Data.OleDb;
using System.Windows.Forms;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Data access for leave entries and balances. Most statements are built by string
    /// concatenation with #-delimited date literals. Ids and dates go into the text as given, and
    /// free text goes through SqlText first.
    /// </summary>
    public class EmployeeLeaveEntryDAL : pelteLin.DatabaseGlobal
    {
        /// <summary>
        /// Writes an audit line after some inserts and balance changes. Not every change is logged:
        /// the plain assign, migration and delete paths write nothing here.
        /// </summary>
        private LoggingDAL objLoggingManagement = new LoggingDAL();

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal, for example
        /// O'Neil becomes O''Neil. A null input stays null, and C# concatenation turns it into
        /// empty text inside the quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Splits FromDate..ToDate into working spans that stop at the employee's weekly offs and
        /// mandatory holidays. It returns an ArrayList of "yyyy-MM-dd,yyyy-MM-dd" strings, one per
        /// span. Off days themselves are left out. The first pass marks the off days; the second
        /// pass cuts the range around them.
        /// </summary>
        public ArrayList SplitDateWithWOAndHO(string EmployeeId, DateTime FromDate, DateTime ToDate)
        {
            // Comma-joined lists of off dates in yyyy-MM-dd form. The second pass searches them
            // with string Contains, which works because every entry has the same fixed
            // ten-character format.
            string wodates = "";
            string HOdates = "";
            EmployeeDAL employeemanagement = new EmployeeDAL();
            // Gives the CompanyId and HolidayGroup that the holiday query below filters on.
            pelteLin_Library.ClassObj.Staff dsEmpDetails = employeemanagement.GetEmployeeDetails(Convert.ToInt32(EmployeeId));
            // Weekly-off settings of the employee. Only the first row is read, and it is read
            // again for every day of the loop.
            DataTable dtEmp = employeemanagement.WeeklyOff1AndWeeklyOff2Day(EmployeeId);

            // First pass: classifies each day of the range, inclusive of both ends, as weekly off,
            // holiday or working day.
            for (DateTime i = FromDate; i <= ToDate; i = i.AddDays(1))
            {

                // With no weekly-off row, no day is marked and no holiday is looked up, so the
                // second pass returns the whole range as a single span.
                if (dtEmp.Rows.Count > 0)
                {
                    DataRow DataRow = dtEmp.Rows[0];
                    // WO1 and WO2 are compared with DayOfWeek.ToString(), which gives English
                    // names such as "Sunday", so the stored values must use that spelling to
                    // match.
                    string WO1 = DataRow["WeeklyOff1Day"].ToString();
                    string WO2 = DataRow["WeeklyOff2Day"].ToString();
                    // Lists the weeks of the month in which the second weekly off applies. It is
                    // matched by substring against the week number from GetDateForWeekDay.
                    string WO2AltEvery = DataRow["WeeklyOff2days"].ToString();
                    // The first weekly off applies in every week whenever IsWeeklyOff1 is set and
                    // the weekday name matches.
                    if (Convert.ToBoolean(DataRow["IsWeeklyOff1"]) == true && i.DayOfWeek.ToString() == WO1)
                    {

                        // Example: WO1 "Sunday" over 2024-01-01..2024-01-07 adds "2024-01-07,"
                        // here.
                        wodates += i.ToString("yyyy-MM-dd") + ",";

                    }
                    else if (Convert.ToBoolean(DataRow["IsWeeklyOff2"]) == true && i.DayOfWeek.ToString() == WO2 && WO2AltEvery.Contains(GetDateForWeekDay(i)))
                    {
                        // The second weekly off also needs the week number to appear in
                        // WeeklyOff2days. Example: WO2 "Saturday" with "2,4" marks the 2nd
                        // Saturday (day 8 to 14) and the 4th (day 22 to 28), but not the 1st.
                        wodates += i.ToString("yyyy-MM-dd") + ",";

                    }
                    else
                    {

                        // Only days that are not weekly offs are checked for a holiday. The
                        // holiday must be 'Mandatory', belong to the employee's holiday group, and
                        // have either company 0 or the employee's own company.
                        string HOQuery = "Select HolidayId from Holidays where HolidayDate=#" + i.ToString("yyyy-MM-dd") + "# and HolidayType='Mandatory'  and (CompanyId=0 or CompanyId=" + dsEmpDetails.CompanyId + ") and HolidayGroupId=" + dsEmpDetails.HolidayGroup;
                        // A positive id means a matching holiday row was found for the date.
                        int HId = eTime_ExecuteScalarInt(HOQuery);
                        
                        if (HId > 0)
                        {

                            HOdates = HOdates + i.ToString("yyyy-MM-dd") + ",";
                        }

                    }

                }
            }


            // Second pass: fromdate holds the start of the open span as text, and FromDate walks
            // forward day by day.
            ArrayList dt = new ArrayList();
            string fromdate = FromDate.ToString("yyyy-MM-dd");

            // Worked example: 2024-01-01..2024-01-07 with Sunday the 7th off. Days 1 to 6 leave
            // fromdate at "2024-01-01". On the 7th the span "2024-01-01,2024-01-06" is added and
            // the start moves to the 8th. The 8th is past ToDate, so nothing more is added.
            while (FromDate <= ToDate)
            {
                // On an off day, the open span is closed at the previous day, unless the span
                // would start on this same day, as happens with two off days in a row or an off
                // first day.
                if (wodates.Contains(FromDate.ToString("yyyy-MM-dd")))
                {
                    if (fromdate != FromDate.ToString("yyyy-MM-dd"))
                        dt.Add(fromdate + "," + FromDate.AddDays(-1).ToString("yyyy-MM-dd"));
                    // The span start is parked on the off day. The check below then moves it to
                    // the next day, so the off day is never part of a span.
                    fromdate = FromDate.ToString("yyyy-MM-dd");
                }
                else if (HOdates.Contains(FromDate.ToString("yyyy-MM-dd")))
                {
                    if (fromdate != FromDate.ToString("yyyy-MM-dd"))
                        dt.Add(fromdate + "," + FromDate.AddDays(-1).ToString("yyyy-MM-dd"));
                    fromdate = FromDate.ToString("yyyy-MM-dd");
                }
                // True when the parked start is itself an off day. After the step forward, the
                // start jumps to the new current day.
                bool isadded = false;
                if (wodates.Contains(fromdate) || HOdates.Contains(fromdate))
                    isadded = true;
                FromDate = FromDate.AddDays(1);

                if (isadded)
                    fromdate = FromDate.ToString("yyyy-MM-dd");
            }
            // Adds the trailing span, unless the range ended on off days and left the start past
            // ToDate.
            if (Convert.ToDateTime(fromdate) <= ToDate)
                dt.Add(fromdate + "," + ToDate.ToString("yyyy-MM-dd"));

            return dt;

        }

        /// <summary>
        /// Gives the week-of-month number as text from the day of the month alone: days 1-7 give
        /// "1", 8-14 give "2", 15-21 give "3", 22-28 give "4", and 29-31 give "5". Example:
        /// 2024-03-23 gives "4".
        /// </summary>
        private string GetDateForWeekDay(DateTime dtSat)
        {
            if ((dtSat.Day >= 1 && dtSat.Day <= 7))
                return "1";
            else if ((dtSat.Day >= 8 && dtSat.Day <= 14))
                return "2";
            else if ((dtSat.Day >= 15 && dtSat.Day <= 21))
                return "3";
            else if ((dtSat.Day >= 22 && dtSat.Day <= 28))
                return "4";
            else
                return "5";
        }

        #region EmployeeLeaveEntry

        /// <summary>
        /// Books one leave for every id in EmployeeIds and checks the balance across the current
        /// and the previous calendar year when the attendance year has not yet turned. It returns
        /// one message line per employee, joined with new lines. Approved leave is deducted from
        /// the previous calendar year's balance first and then from the start year's balance.
        /// </summary>
        public string AssignEmployeeLeaveEntryForFinalcialYear(EmployeeLeaveEntry objEmployeeLeaveEntry, string FilterExpression)
        {
            string Query = "";
            string messages = "";
            bool IsAllowNegativeBalance = false;
            double leavebalance = 0;
            string year = "";
            // Leave types that allow a negative balance skip both the missing-balance check and
            // the sufficient-balance check further down.
            Query = "select IsAllowNegativeBalance from LeaveTypes where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString();
            IsAllowNegativeBalance = Convert.ToBoolean(eTime_ExecuteScalar(Query));
            // Index into EmployeeCodes, used to name the employee in each message. It is moved
            // forward in step with EmployeeIds on the balance paths.
            int leavecountepty = 0;

            // The calendar year of the leave start. The deduction below treats year - 1 as the
            // previous balance year.
            year = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).Year.ToString();

            double attendancestatus = Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus);

            DateTime effdate = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate);
            DateTime fromdate = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate);
            DateTime todate = Convert.ToDateTime(objEmployeeLeaveEntry.ToDate);

            SettingsDAL sm = new SettingsDAL();
            // AttendanceYearStartOn is parsed as a date, but only its month is used.
            string strYearStartOn = sm.GetSettingsScaler("MasterSettings", "AttendanceYearStartOn");
            DateTime dtYearStart = Convert.ToDateTime(strYearStartOn);

            int initialyear = DateTime.Now.Year;
            int nextyear = DateTime.Now.Year - 1;

            // Worked example: attendance year starts in April (4). In February, 4 >= 2, so
            // nextyear is last year and initialyear is this year, and balances of both are summed.
            // In June, 4 >= 6 is false, so both are this year and only one balance row is read.
            if (dtYearStart.Month >= DateTime.Now.Month)
            {
                nextyear = DateTime.Now.Year - 1;
                initialyear = DateTime.Now.Year;
            }
            else
            {
                nextyear = DateTime.Now.Year;
                initialyear = DateTime.Now.Year;
            }
            foreach (string EmployeeId in objEmployeeLeaveEntry.EmployeeIds)
            {
                // Weekly-off and holiday spans for this employee over the requested range.
                ArrayList arrdates = SplitDateWithWOAndHO(EmployeeId, Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate), Convert.ToDateTime(objEmployeeLeaveEntry.ToDate));

                AttendanceLogDAL objDBNew = new AttendanceLogDAL();
                // Attendance for the range is refreshed before the lock test and before any
                // booking.
                objDBNew.UpdateAttendanceEntryDateRange(EmployeeId, objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate);

                AttMonthDAL attmonth = new AttMonthDAL();
                // The lock test uses only the dates, not the employee, so a locked range gives the
                // same message for every id.
                bool islocked = attmonth.IsAttendanceLocked(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate);
                if (islocked)
                {
                    messages += "Attendance has been locked for the given date range." + Environment.NewLine;
                }
                else
                {
                    objEmployeeLeaveEntry.EmployeeId = Convert.ToInt32(EmployeeId);
                    // Counts balance rows in nextyear, plus those in initialyear when the two
                    // differ. Zero means the employee has no balance row in either year.
                    Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveTypeId = " + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and LeaveYear=" + nextyear;
                    int i1 = Convert.ToInt16(eTime_ExecuteScalar(Query));

                    if (nextyear != initialyear)
                    {
                        Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveTypeId = " + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and LeaveYear=" + initialyear;
                        i1 = i1 + Convert.ToInt16(eTime_ExecuteScalar(Query));
                    }

                    if (i1 == 0 && IsAllowNegativeBalance == false)
                    {
                        messages += "No Leave Balance for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                        leavecountepty++;
                    }
                    else
                    {
                        Query = "select LeaveBalance from EmployeesLeavesBalance where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + nextyear;
                        // The balance includes the days that CheckEmployeeLeaveEntry will give
                        // back when it removes or cuts approved leave of this type within the
                        // dates, so re-booking over existing leave is not refused for lack of
                        // balance.
                        leavebalance = Convert.ToDouble(eTime_ExecuteScalar(Query)) + GetEmployeeReplacedLeaveDays(objEmployeeLeaveEntry);

                        if (nextyear != initialyear)
                        {
                            Query = "select LeaveBalance from EmployeesLeavesBalance where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + initialyear;
                            leavebalance = leavebalance + Convert.ToDouble(eTime_ExecuteScalar(Query));
                        }

                        // Leave days for the range at the given LeaveStatus, for example a full or
                        // a half day. The same figure is used for the check and for the deduction.
                        double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, objEmployeeLeaveEntry.LeaveStatus);
                        // An unapproved entry is inserted without any balance test and without any
                        // deduction.
                        if (Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved) == false)
                        {

                            // Clears or cuts overlapping entries of the employee and settles their
                            // balances before the new row is written.
                            CheckEmployeeLeaveEntry(objEmployeeLeaveEntry);
                            // Insert for the unapproved path. LeaveSubCategory is left out here;
                            // the approved path below includes it.
                            Query = "Insert into EmployeeLeaveEntries(LeaveTypeId,LeaveStatus,LeaveDuration,EmployeeId,LeaveDate,ToDate,IsApproved,ApprovedBy,Remarks,LastModifiedBy,Reason,ContactNumber,ApplicableSession,LastModifiedDate,LeaveApplicationStatus,AppliedDate,ApprovedDeclinedDate,ManagerRemarks,IsAutoDeduct)values('" + objEmployeeLeaveEntry.LeaveTypeId + "','" + objEmployeeLeaveEntry.LeaveStatus + "','" + objEmployeeLeaveEntry.LeaveDuration + "','" + objEmployeeLeaveEntry.EmployeeId.ToString() + "','" + objEmployeeLeaveEntry.LeaveDate + "','" + objEmployeeLeaveEntry.ToDate + "','" + objEmployeeLeaveEntry.IsApproved + "','" + objEmployeeLeaveEntry.ApprovedBy + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','" + objEmployeeLeaveEntry.LastModifiedBy + "','" + SqlText(objEmployeeLeaveEntry.Reason) + "','" + SqlText(objEmployeeLeaveEntry.ContactNumber) + "','" + objEmployeeLeaveEntry.ApplicableSession + "','" + objEmployeeLeaveEntry.LastModifiedDate + "','" + objEmployeeLeaveEntry.LeaveApplicationStatus + "',#" + objEmployeeLeaveEntry.AppliedDate + "#,#" + objEmployeeLeaveEntry.ApprovedDeclinedDate + "#,'" + SqlText(objEmployeeLeaveEntry.ManagerRemarks) + "'," + objEmployeeLeaveEntry.IsAutoDeduct + ")";
                            eTime_ExecuteNonQuery(Query);
                            objLoggingManagement.InserLog(" Added New Record in  EmployeeLeaveEntries for EmployeeId" + objEmployeeLeaveEntry.EmployeeId.ToString() + "in LeaveType" + objEmployeeLeaveEntry.LeaveTypeId);
                            messages += "Leave Assigned Successfully for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;

                        }
                        else if ((leavebalance > 0 && leavebalance >= days) || IsAllowNegativeBalance == true)
                        {
                            CheckEmployeeLeaveEntry(objEmployeeLeaveEntry);
                            Query = "Insert into EmployeeLeaveEntries(LeaveTypeId,LeaveStatus,LeaveDuration,EmployeeId,LeaveDate,ToDate,IsApproved,ApprovedBy,Remarks,LastModifiedBy,Reason,ContactNumber,ApplicableSession,LastModifiedDate,LeaveApplicationStatus,AppliedDate,ApprovedDeclinedDate,ManagerRemarks,IsAutoDeduct,LeaveSubCategory)values('" + objEmployeeLeaveEntry.LeaveTypeId + "','" + objEmployeeLeaveEntry.LeaveStatus + "','" + objEmployeeLeaveEntry.LeaveDuration + "','" + objEmployeeLeaveEntry.EmployeeId.ToString() + "','" + objEmployeeLeaveEntry.LeaveDate + "','" + objEmployeeLeaveEntry.ToDate + "','" + objEmployeeLeaveEntry.IsApproved + "','" + objEmployeeLeaveEntry.ApprovedBy + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','" + objEmployeeLeaveEntry.LastModifiedBy + "','" + SqlText(objEmployeeLeaveEntry.Reason) + "','" + SqlText(objEmployeeLeaveEntry.ContactNumber) + "','" + objEmployeeLeaveEntry.ApplicableSession + "','" + objEmployeeLeaveEntry.LastModifiedDate + "','" + objEmployeeLeaveEntry.LeaveApplicationStatus + "',#" + objEmployeeLeaveEntry.AppliedDate + "#,#" + objEmployeeLeaveEntry.ApprovedDeclinedDate + "#,'" + SqlText(objEmployeeLeaveEntry.ManagerRemarks) + "'," + objEmployeeLeaveEntry.IsAutoDeduct + ",'" + SqlText(objEmployeeLeaveEntry.LeaveSubCategory) + "')";
                            eTime_ExecuteNonQuery(Query);
                            objLoggingManagement.InserLog(" Added New Record in  EmployeeLeaveEntries for EmployeeId" + objEmployeeLeaveEntry.EmployeeId.ToString() + "in LeaveType" + objEmployeeLeaveEntry.LeaveTypeId);
                            if (Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                            {
                                // Balance in the calendar year before the leave start, which is
                                // drawn down before the start year.
                                Query = "select   LeaveBalance from EmployeesLeavesBalance  where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() +
                                        " and EmployeeId=" + EmployeeId + " and LeaveYear=" + (Convert.ToInt16(year) - 1);
                                double previousYearBalance = Convert.ToDouble(eTime_ExecuteScalar(Query));

                                // Worked example with 5 days: a previous balance of 6 takes all 5
                                // from the previous year; a balance of 3 takes 3 from it and 2
                                // from the start year; a balance of 0 or less takes all 5 from the
                                // start year.
                                if (previousYearBalance >= days)
                                {
                                    Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + days + " where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + (Convert.ToInt16(year) - 1);
                                    eTime_ExecuteNonQuery(Query);
                                    objLoggingManagement.InserLog(" update EmployeesLeavesBalance for EmployeeId" + objEmployeeLeaveEntry.EmployeeId.ToString() + "in LeaveBalance" + days + "  LeaveYear=" + (Convert.ToInt16(year) - 1));
                                }
                                else if (previousYearBalance > 0)
                                {
                                    //update previous years leave.
                                    Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + previousYearBalance + " where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + (Convert.ToInt16(year) - 1);
                                    eTime_ExecuteNonQuery(Query);
                                    objLoggingManagement.InserLog(" update Employees previousYear  LeaveBalance for EmployeeId" + objEmployeeLeaveEntry.EmployeeId.ToString() + "in LeaveBalance" + previousYearBalance);
                                    // The part that the previous year could not cover.
                                    double currentyearbalance = days - previousYearBalance;
                                    Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + currentyearbalance + " where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + year;
                                    eTime_ExecuteNonQuery(Query);
                                    objLoggingManagement.InserLog(" update Employees previousYear  LeaveBalance for EmployeeId" + objEmployeeLeaveEntry.EmployeeId.ToString() + "in LeaveBalance" + currentyearbalance + " LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " LeaveYear=" + year);
                                }
                                else
                                {
                                    // No previous-year balance is left, so the start year carries
                                    // the full deduction.
                                    double leavebal = days;
                                    Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + leavebal + " where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + year;
                                    eTime_ExecuteNonQuery(Query);
                                    objLoggingManagement.InserLog(" update EmployeesLeavesBalance for EmployeeId" + objEmployeeLeaveEntry.EmployeeId.ToString() + "in LeaveBalance" + leavebal + " LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " LeaveYear=" + year);
                                }
                            }

                            messages += "Leave Assigned Successfully for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;

                        }
                        else
                        {
                            messages += "No more leaves are available for this leave type for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                        }

                        leavecountepty++;

                    }
                }
            }
            return messages;
        }


        /// <summary>
        /// Sets up and ticks the approval rows of a multi-level workflow for an already booked
        /// leave. For each employee, the workflow comes from the employee's location, and up to
        /// three role groups in it get a pending row. A group's row is set to approved when the
        /// employee belongs to that group and the entry is approved.
        /// </summary>
        public void AssignEmployeeLeaveEntryForMultiApproval(EmployeeLeaveEntry objEmployeeLeaveEntry)
        {
            EmployeeDAL EmpMgn = new EmployeeDAL();
            DefineWorkFlowManagement WorkFlow = new DefineWorkFlowManagement();
            RoleGroupManagement roleMgn = new RoleGroupManagement();
            foreach (string EmployeeId in objEmployeeLeaveEntry.EmployeeIds)
            {
                objEmployeeLeaveEntry.EmployeeId = Convert.ToInt32(EmployeeId);
                pelteLin_Library.ClassObj.Staff emp = EmpMgn.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

                // The text "0" means the location has no leave workflow, and the employee is
                // skipped.
                string DefinedWorkFlowId = EmpMgn.GetLeaveApprovalWorkFlowId(emp.Location);
                if (DefinedWorkFlowId != "0")
                {
                    ApprovalWorkFlow wf = WorkFlow.GetApprovalWorkFlowDetails(Convert.ToInt16(DefinedWorkFlowId));

                    int RoleGroup1Id = wf.RoleGroup1Id;
                    int RoleGroup2Id = wf.RoleGroup2Id;
                    int RoleGroup3Id = wf.RoleGroup3Id;

                    bool RoleGroup1EntryApprove = false;
                    bool RoleGroup2EntryApprove = false;
                    bool RoleGroup3EntryApprove = false;
                    //below code for Approve this Leave Entry.
                    string Query = "select count(*) from EmployeeLeaveEntries where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveTypeId = " + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and LeaveDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "#";
                    int i = Convert.ToInt16(eTime_ExecuteScalar(Query));

                    if (i != 0)
                    {
                        if (RoleGroup1Id > 0)
                        {
                            EmployeesRoleGroup rm1 = roleMgn.GetRoleGroupDetails(RoleGroup1Id);
                            // Role-group member lists are matched with ",id," so a stored list
                            // must carry leading and trailing commas. Example: ",12,45," matches
                            // id 45 but not id 4.
                            if (rm1.EmployeeIds.Contains("," + objEmployeeLeaveEntry.EmployeeId + ","))
                                RoleGroup1EntryApprove = true;
                        }
                        if (RoleGroup2Id > 0)
                        {
                            EmployeesRoleGroup rm2 = roleMgn.GetRoleGroupDetails(RoleGroup2Id);
                            if (rm2.EmployeeIds.Contains("," + objEmployeeLeaveEntry.EmployeeId + ","))
                                RoleGroup2EntryApprove = true;
                        }
                        if (RoleGroup3Id > 0)
                        {
                            EmployeesRoleGroup rm3 = roleMgn.GetRoleGroupDetails(RoleGroup3Id);
                            if (rm3.EmployeeIds.Contains("," + objEmployeeLeaveEntry.EmployeeId + ","))
                                RoleGroup3EntryApprove = true;
                        }

                        // Approval rows are keyed by type, employee and exact from and to dates.
                        // If any row exists for that key, no new rows are created.
                        Query = "select * from EmployeeLeaveEntryApprovals where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "#";
                        DataTable dt = new DataTable();
                        eTime_FillDataTable(Query, "", dt);
                        if (dt.Rows.Count == 0)
                        {
                            if (RoleGroup1Id != 0)
                            {
                                // One pending row (IsApproved 0) for each configured role group. A
                                // group id of 0 means that level is not used.
                                Query = "Insert into EmployeeLeaveEntryApprovals(LeaveTypeId,EmployeeId,LeaveFromDate,ToDate,RoleGroupId,IsApproved) values(" + objEmployeeLeaveEntry.LeaveTypeId + "," + EmployeeId + ",#" + objEmployeeLeaveEntry.LeaveDate + "#,#" + objEmployeeLeaveEntry.ToDate + "#," + RoleGroup1Id + ",0)";
                                // The insert is sent through eTime_FillDataTable. dt is rebuilt
                                // from a fresh select after the inserts.
                                eTime_FillDataTable(Query, "", dt);
                            }
                            if (RoleGroup2Id != 0)
                            {
                                Query = "Insert into EmployeeLeaveEntryApprovals(LeaveTypeId,EmployeeId,LeaveFromDate,ToDate,RoleGroupId,IsApproved) values(" + objEmployeeLeaveEntry.LeaveTypeId + "," + EmployeeId + ",#" + objEmployeeLeaveEntry.LeaveDate + "#,#" + objEmployeeLeaveEntry.ToDate + "#," + RoleGroup2Id + ",0)";
                                eTime_FillDataTable(Query, "", dt);
                            }
                            if (RoleGroup3Id != 0)
                            {
                                Query = "Insert into EmployeeLeaveEntryApprovals(LeaveTypeId,EmployeeId,LeaveFromDate,ToDate,RoleGroupId,IsApproved) values(" + objEmployeeLeaveEntry.LeaveTypeId + "," + EmployeeId + ",#" + objEmployeeLeaveEntry.LeaveDate + "#,#" + objEmployeeLeaveEntry.ToDate + "#," + RoleGroup3Id + ",0)";
                                eTime_FillDataTable(Query, "", dt);

                            }
                            Query = "select * from EmployeeLeaveEntryApprovals where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "#";
                            dt = new DataTable();
                            eTime_FillDataTable(Query, "", dt);
                        }
                        // The loop runs once per approval row and sends the same updates each
                        // time. The updates set a flag to 1, so a repeat leaves the same result.
                        foreach (DataRow r in dt.Rows)
                        {
                            if (RoleGroup1EntryApprove && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                            {
                                Query = "Update EmployeeLeaveEntryApprovals set IsApproved=1 where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "# and RoleGroupId=" + RoleGroup1Id;
                                eTime_ExecuteNonQuery(Query);
                            }
                            if (RoleGroup2EntryApprove && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                            {
                                Query = "Update EmployeeLeaveEntryApprovals set IsApproved=1 where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "# and RoleGroupId=" + RoleGroup2Id;
                                eTime_ExecuteNonQuery(Query);
                            }
                            if (RoleGroup3EntryApprove && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                            {
                                Query = "Update EmployeeLeaveEntryApprovals set IsApproved=1 where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "# and RoleGroupId=" + RoleGroup3Id;
                                eTime_ExecuteNonQuery(Query);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Re-syncs workflow approval rows after a leave entry is edited. It moves the employee's
        /// rows from the old dates to the new dates and then ticks the groups the employee belongs
        /// to when the entry is approved. No rows are created here.
        /// </summary>
        public void AssignEmployeeLeaveEntryForMultiApprovalUpdate(EmployeeLeaveEntry objEmployeeLeaveEntry)
        {
            EmployeeDAL EmpMgn = new EmployeeDAL();
            DefineWorkFlowManagement WorkFlow = new DefineWorkFlowManagement();
            RoleGroupManagement roleMgn = new RoleGroupManagement();
            foreach (string EmployeeId in objEmployeeLeaveEntry.EmployeeIds)
            {
                objEmployeeLeaveEntry.EmployeeId = Convert.ToInt32(EmployeeId);
                pelteLin_Library.ClassObj.Staff emp = EmpMgn.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

                string DefinedWorkFlowId = EmpMgn.GetLeaveApprovalWorkFlowId(emp.Location);
                // Dates are compared as text, so the same day written in two formats counts as a
                // change.
                if (objEmployeeLeaveEntry.LeaveDate != objEmployeeLeaveEntry.OlderFromDate || objEmployeeLeaveEntry.ToDate != objEmployeeLeaveEntry.OlderToDate)
                {
                    // This lookup and the move below match on employee and old dates only, without
                    // the leave type.
                    string Query = "select * from EmployeeLeaveEntryApprovals where  EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.OlderFromDate + "# and ToDate=#" + objEmployeeLeaveEntry.OlderToDate + "#";
                    DataTable dt1 = new DataTable();
                    eTime_FillDataTable(Query, "", dt1);
                    // A single update moves all matching rows at once; the loop repeats it once
                    // per row found.
                    foreach (DataRow r in dt1.Rows)
                    {
                        Query = "Update EmployeeLeaveEntryApprovals set LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "#,ToDate=#" + objEmployeeLeaveEntry.ToDate + "#  where  EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.OlderFromDate + "# and ToDate=#" + objEmployeeLeaveEntry.OlderToDate + "#";
                        eTime_ExecuteNonQuery(Query);

                    }
                }

                //below code for Approve this Leave Entry.
                ApprovalWorkFlow wf = WorkFlow.GetApprovalWorkFlowDetails(Convert.ToInt16(DefinedWorkFlowId));
                // The three role-group ids, with 0 meaning the level is not used, exactly as in
                // AssignEmployeeLeaveEntryForMultiApproval.
                int RoleGroup1Id = wf.RoleGroup1Id;
                int RoleGroup2Id = wf.RoleGroup2Id;
                int RoleGroup3Id = wf.RoleGroup3Id;

                bool RoleGroup1EntryApprove = false;
                bool RoleGroup2EntryApprove = false;
                bool RoleGroup3EntryApprove = false;
                // A role group marks its row approved only when the employee is listed in it.
                if (RoleGroup1Id > 0)
                {
                    EmployeesRoleGroup rm1 = roleMgn.GetRoleGroupDetails(RoleGroup1Id);
                    if (rm1.EmployeeIds.Contains("," + objEmployeeLeaveEntry.EmployeeId + ","))
                        RoleGroup1EntryApprove = true;
                }
                if (RoleGroup2Id > 0)
                {
                    EmployeesRoleGroup rm2 = roleMgn.GetRoleGroupDetails(RoleGroup2Id);
                    if (rm2.EmployeeIds.Contains("," + objEmployeeLeaveEntry.EmployeeId + ","))
                        RoleGroup2EntryApprove = true;
                }
                if (RoleGroup3Id > 0)
                {
                    EmployeesRoleGroup rm3 = roleMgn.GetRoleGroupDetails(RoleGroup3Id);
                    if (rm3.EmployeeIds.Contains("," + objEmployeeLeaveEntry.EmployeeId + ","))
                        RoleGroup3EntryApprove = true;
                }

                // Reads the rows under the new dates, so the updates below apply after any date
                // move above.
                string strcmd = "select * from EmployeeLeaveEntryApprovals where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "#";
                DataTable dt = new DataTable();
                eTime_FillDataTable(strcmd, "", dt);
                // The same three updates are sent once per approval row found, as in the create
                // method.
                foreach (DataRow r in dt.Rows)
                {
                    if (RoleGroup1EntryApprove && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                    {
                        strcmd = "Update EmployeeLeaveEntryApprovals set IsApproved=1 where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "# and RoleGroupId=" + RoleGroup1Id;
                        eTime_ExecuteNonQuery(strcmd);
                    }
                    if (RoleGroup2EntryApprove && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                    {
                        strcmd = "Update EmployeeLeaveEntryApprovals set IsApproved=1 where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "# and RoleGroupId=" + RoleGroup2Id;
                        eTime_ExecuteNonQuery(strcmd);
                    }

                    if (RoleGroup3EntryApprove && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                    {
                        strcmd = "Update EmployeeLeaveEntryApprovals set IsApproved=1 where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveFromDate=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate=#" + objEmployeeLeaveEntry.ToDate + "# and RoleGroupId=" + RoleGroup3Id;
                        eTime_ExecuteNonQuery(strcmd);
                    }
                }
            }
        }

        /// <summary>
        /// Books one leave per employee against the balance of the calendar year in which the leave
        /// starts. It refuses employees with no balance row unless negative balance is allowed, and
        /// refuses any that already have an auto-deducted leave starting inside the range. It
        /// returns the collected message lines.
        /// </summary>
        public string AssignEmployeeLeaveEntry(EmployeeLeaveEntry objEmployeeLeaveEntry, string FilterExpression)
        {
            string Query = "";
            string messages = "";
            bool IsAllowNegativeBalance = false;
            double leavebalance = 0;

            // The negative-balance setting of the leave type. It decides both whether a missing
            // balance row blocks the booking and whether a short balance blocks it.
            IsAllowNegativeBalance = Convert.ToBoolean(eTime_ExecuteScalar("select IsAllowNegativeBalance from LeaveTypes where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString()));

            // A leave that crosses a year end is checked and deducted against the start year only.
            string year = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).Year.ToString();

            double attendancestatus = Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus);

            int leavecountepty = 0;
            foreach (string EmployeeId in objEmployeeLeaveEntry.EmployeeIds)
            {
                AttendanceLogDAL objDBNew = new AttendanceLogDAL();
                // Attendance is refreshed before the lock check, the same as in the financial-year
                // variant.
                objDBNew.UpdateAttendanceEntryDateRange(EmployeeId, objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate);

                AttMonthDAL attmonth = new AttMonthDAL();
                bool islocked = attmonth.IsAttendanceLocked(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate);
                if (islocked)
                {
                    messages += "Attendance has been locked for the given date range." + Environment.NewLine;
                }
                else
                {
                    // EmployeeId on the shared object is what CheckEmployeeLeaveEntry and
                    // GetEmployeeReplacedLeaveDays read.
                    objEmployeeLeaveEntry.EmployeeId = Convert.ToInt32(EmployeeId);
                    // Counts balance rows for this employee, type and year. Zero with negative
                    // balance disallowed gives the "No Leave Balance" message.
                    Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveTypeId = " + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and LeaveYear=" + year;
                    int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
                    if (i == 0 && IsAllowNegativeBalance == false)
                    {
                        messages += "No Leave Balance for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                        leavecountepty++;
                    }
                    else
                    {
                        // Any auto-deducted entry starting between the dates blocks the booking
                        // for this employee, whatever its leave type.
                        Query = "select count(*) from EmployeeLeaveEntries where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveDate Between #" + objEmployeeLeaveEntry.LeaveDate + "# and #" + objEmployeeLeaveEntry.ToDate + "# and IsAutoDeduct=1";
                        i= Convert.ToInt16(eTime_ExecuteScalar(Query));
                        if (i > 0)
                        {
                            messages += "Auto Deduct Leaves are present between these dates for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString()+ Environment.NewLine;
                            leavecountepty++;
                        }


                        else
                        {
                        Query = "select LeaveBalance from EmployeesLeavesBalance where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + year;
                        // Example: balance 2 with an approved 3-day leave of this type already
                        // inside the dates gives 5. The booking of up to 5 days passes, because
                        // CheckEmployeeLeaveEntry puts the 3 back.
                        leavebalance = Convert.ToDouble(eTime_ExecuteScalar(Query)) + GetEmployeeReplacedLeaveDays(objEmployeeLeaveEntry);
                        double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, objEmployeeLeaveEntry.LeaveStatus);
                        // A zero or negative balance fails unless negative balance is allowed.
                        // With negative balance allowed, any size passes and the balance may go
                        // below zero.
                        if ((leavebalance > 0 && leavebalance >= days) || IsAllowNegativeBalance == true)
                        {
                            // Overlapping entries are cleaned up before the insert so the new row
                            // is not cut or deleted by its own cleanup.
                            CheckEmployeeLeaveEntry(objEmployeeLeaveEntry);
                            Query = "Insert into EmployeeLeaveEntries(LeaveTypeId,LeaveStatus,LeaveDuration,EmployeeId,LeaveDate,ToDate,IsApproved,ApprovedBy,Remarks,LastModifiedBy,Reason,ContactNumber,ApplicableSession,LastModifiedDate,LeaveApplicationStatus,AppliedDate,ApprovedDeclinedDate,ManagerRemarks,IsAutoDeduct,LeaveSubCategory)values('" + objEmployeeLeaveEntry.LeaveTypeId + "','" + objEmployeeLeaveEntry.LeaveStatus + "','" + objEmployeeLeaveEntry.LeaveDuration + "','" + objEmployeeLeaveEntry.EmployeeId.ToString() + "','" + objEmployeeLeaveEntry.LeaveDate + "','" + objEmployeeLeaveEntry.ToDate + "','" + objEmployeeLeaveEntry.IsApproved + "','" + objEmployeeLeaveEntry.ApprovedBy + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','" + objEmployeeLeaveEntry.LastModifiedBy + "','" + SqlText(objEmployeeLeaveEntry.Reason) + "','" + SqlText(objEmployeeLeaveEntry.ContactNumber) + "','" + objEmployeeLeaveEntry.ApplicableSession + "','" + objEmployeeLeaveEntry.LastModifiedDate + "','" + objEmployeeLeaveEntry.LeaveApplicationStatus + "',#" + objEmployeeLeaveEntry.AppliedDate + "#,#" + objEmployeeLeaveEntry.ApprovedDeclinedDate + "#,'" + SqlText(objEmployeeLeaveEntry.ManagerRemarks) + "'," + objEmployeeLeaveEntry.IsAutoDeduct + ",'" + SqlText(objEmployeeLeaveEntry.LeaveSubCategory) + "')";
                            eTime_ExecuteNonQuery(Query);

                            // Only approved entries reduce the balance; an unapproved one waits
                            // for a later approval step.
                            if (Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                            {
                                Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + days + " where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + year;
                                eTime_ExecuteNonQuery(Query);
                            }

                            messages += "Leave Assigned Successfully for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;

                        }
                        else
                        {
                            messages += "No more leaves are available for this leave type for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                        }

                        // Moves the message index past this employee on both the success and the
                        // refusal path.
                        leavecountepty++;

                        }
                    }
                }
            }
            return messages;
        }

        /// <summary>
        /// Same flow as AssignEmployeeLeaveEntry, with two differences: a missing balance row
        /// refuses the booking even when negative balance is allowed, and the balance is not
        /// deducted even for an approved entry.
        /// </summary>
        public string AssignEmployeeLeaveEntryUploadOnly(EmployeeLeaveEntry objEmployeeLeaveEntry, string FilterExpression)
        {
            string Query = "";
            string messages = "";
            bool IsAllowNegativeBalance = false;
            double leavebalance = 0;

            IsAllowNegativeBalance = Convert.ToBoolean(eTime_ExecuteScalar("select IsAllowNegativeBalance from LeaveTypes where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString()));

            string year = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).Year.ToString();

            double attendancestatus = Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus);

            int leavecountepty = 0;
            // The balance is read here but nothing is subtracted from it after the insert.
            foreach (string EmployeeId in objEmployeeLeaveEntry.EmployeeIds)
            {
                AttendanceLogDAL objDBNew = new AttendanceLogDAL();
                objDBNew.UpdateAttendanceEntryDateRange(EmployeeId, objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate);

                AttMonthDAL attmonth = new AttMonthDAL();
                bool islocked = attmonth.IsAttendanceLocked(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate);
                if (islocked)
                {
                    messages += "Attendance has been locked for the given date range." + Environment.NewLine;
                }
                else
                {
                    objEmployeeLeaveEntry.EmployeeId = Convert.ToInt32(EmployeeId);
                    Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveTypeId = " + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and LeaveYear=" + year;
                    int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
                    // Unlike AssignEmployeeLeaveEntry, this test does not consult
                    // IsAllowNegativeBalance.
                    if (i == 0)
                    {
                        messages += "No Leave Balance for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                        leavecountepty++;
                    }
                    else
                    {
                        Query = "select count(*) from EmployeeLeaveEntries where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveDate Between #" + objEmployeeLeaveEntry.LeaveDate + "# and #" + objEmployeeLeaveEntry.ToDate + "# and IsAutoDeduct=1";
                        i = Convert.ToInt16(eTime_ExecuteScalar(Query));
                        // Any auto-deducted entry starting inside the range blocks the upload for
                        // this employee.
                        if (i>0)
                        {
                            messages += "Auto Deduct Leaves are present between these dates for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                            leavecountepty++;
                        }
                        else
                        { 
                        Query = "select LeaveBalance from EmployeesLeavesBalance where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + year;
                        // The balance plus replaced days is used only to decide between success
                        // and refusal here.
                        leavebalance = Convert.ToDouble(eTime_ExecuteScalar(Query)) + GetEmployeeReplacedLeaveDays(objEmployeeLeaveEntry);
                        double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, objEmployeeLeaveEntry.LeaveStatus);
                        if ((leavebalance > 0 && leavebalance >= days) || IsAllowNegativeBalance == true)
                        {
                            CheckEmployeeLeaveEntry(objEmployeeLeaveEntry);
                            // The row is written with the supplied IsApproved, but the balance is
                            // left as it was.
                            Query = "Insert into EmployeeLeaveEntries(LeaveTypeId,LeaveStatus,LeaveDuration,EmployeeId,LeaveDate,ToDate,IsApproved,ApprovedBy,Remarks,LastModifiedBy,Reason,ContactNumber,ApplicableSession,LastModifiedDate,LeaveApplicationStatus,AppliedDate,ApprovedDeclinedDate,ManagerRemarks,IsAutoDeduct,LeaveSubCategory)values('" + objEmployeeLeaveEntry.LeaveTypeId + "','" + objEmployeeLeaveEntry.LeaveStatus + "','" + objEmployeeLeaveEntry.LeaveDuration + "','" + objEmployeeLeaveEntry.EmployeeId.ToString() + "','" + objEmployeeLeaveEntry.LeaveDate + "','" + objEmployeeLeaveEntry.ToDate + "','" + objEmployeeLeaveEntry.IsApproved + "','" + objEmployeeLeaveEntry.ApprovedBy + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','" + objEmployeeLeaveEntry.LastModifiedBy + "','" + SqlText(objEmployeeLeaveEntry.Reason) + "','" + SqlText(objEmployeeLeaveEntry.ContactNumber) + "','" + objEmployeeLeaveEntry.ApplicableSession + "','" + objEmployeeLeaveEntry.LastModifiedDate + "','" + objEmployeeLeaveEntry.LeaveApplicationStatus + "',#" + objEmployeeLeaveEntry.AppliedDate + "#,#" + objEmployeeLeaveEntry.ApprovedDeclinedDate + "#,'" + SqlText(objEmployeeLeaveEntry.ManagerRemarks) + "'," + objEmployeeLeaveEntry.IsAutoDeduct + ",'" + SqlText(objEmployeeLeaveEntry.LeaveSubCategory) + "')";
                            eTime_ExecuteNonQuery(Query);

                            messages += "Leave Assigned Successfully for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;

                        }
                        else
                        {
                            messages += "No more leaves are available for this leave type for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                        }

                        leavecountepty++;

                        }
                    }
                }
            }
            return messages;
        }

        /// <summary>
        /// Loads leave entries during data migration. It skips the lock check and the auto-deduct
        /// check, and creates a missing balance row seeded from the leave type's YearlyLimit before
        /// testing the balance. It returns the message lines.
        /// </summary>
        public string AssignEmployeeLeaveEntryForMigration(EmployeeLeaveEntry objEmployeeLeaveEntry, string FilterExpression)
        {
            string Query = "";
            string messages = "";
            bool IsAllowNegativeBalance = false;
            double leavebalance = 0;

            IsAllowNegativeBalance = Convert.ToBoolean(eTime_ExecuteScalar("select IsAllowNegativeBalance from LeaveTypes where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString()));

            string year = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).Year.ToString();

            double attendancestatus = Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus);

            int leavecountepty = 0;
            foreach (string EmployeeId in objEmployeeLeaveEntry.EmployeeIds)
            {
                AttendanceLogDAL objDBNew = new AttendanceLogDAL();
                // Attendance is refreshed for every employee, including those whose booking is
                // refused later.
                objDBNew.UpdateAttendanceEntryDateRange(EmployeeId, objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate);

                objEmployeeLeaveEntry.EmployeeId = Convert.ToInt32(EmployeeId);
                Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + objEmployeeLeaveEntry.EmployeeId.ToString() + " and LeaveTypeId = " + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and LeaveYear=" + year;
                int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
                if (i == 0)
                {
                    // A missing balance row is created with YearlyLimit as its balance. The value
                    // is taken as text, so an empty result is written as empty text.
                    string AutoCredit = "";
                    Query = "select YearlyLimit from LeaveTypes where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString();
                    AutoCredit = Convert.ToString(eTime_ExecuteScalar(Query));

                    Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear)values('" + objEmployeeLeaveEntry.EmployeeId.ToString() + "','" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + "','" + AutoCredit + "'," + year + ")";
                    eTime_ExecuteNonQuery(Query);
                }
                Query = "select LeaveBalance from EmployeesLeavesBalance where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + year;
                // Read after the possible insert, so a freshly created row's YearlyLimit counts
                // toward the test.
                leavebalance = Convert.ToDouble(eTime_ExecuteScalar(Query)) + GetEmployeeReplacedLeaveDays(objEmployeeLeaveEntry);
                double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, objEmployeeLeaveEntry.LeaveStatus);
                if ((leavebalance > 0 && leavebalance >= days) || IsAllowNegativeBalance == true)
                {
                    CheckEmployeeLeaveEntry(objEmployeeLeaveEntry);
                    // This insert writes Remarks into both Remarks and Reason, and an empty
                    // ContactNumber.
                    Query = "Insert into EmployeeLeaveEntries(LeaveTypeId,LeaveStatus,LeaveDuration,EmployeeId,LeaveDate,ToDate,IsApproved,ApprovedBy,Remarks,LastModifiedBy,Reason,ContactNumber,ApplicableSession)values('" + objEmployeeLeaveEntry.LeaveTypeId + "','" + objEmployeeLeaveEntry.LeaveStatus + "','" + objEmployeeLeaveEntry.LeaveDuration + "','" + objEmployeeLeaveEntry.EmployeeId.ToString() + "','" + objEmployeeLeaveEntry.LeaveDate + "','" + objEmployeeLeaveEntry.ToDate + "','" + objEmployeeLeaveEntry.IsApproved + "','" + objEmployeeLeaveEntry.ApprovedBy + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','" + objEmployeeLeaveEntry.LastModifiedBy + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','','" + objEmployeeLeaveEntry.ApplicableSession + "')";
                    eTime_ExecuteNonQuery(Query);

                    if (Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                    {
                        // Approved migrated leave is deducted from the start year's balance.
                        Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + days + " where LeaveTypeId=" + objEmployeeLeaveEntry.LeaveTypeId.ToString() + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + year;
                        eTime_ExecuteNonQuery(Query);
                    }

                    messages += "Leave Assigned Successfully for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;

                }
                else
                {
                    messages += "No more leaves are available for this leave type for Employee-" + objEmployeeLeaveEntry.EmployeeCodes[leavecountepty].ToString() + Environment.NewLine;
                }

                // Moves forward for every employee, because this loop has no early-skip path.
                leavecountepty++;
            }
            return messages;
        }
        /// <summary>
        /// Makes room for the entry's range by changing the employee's other entries in four passes
        /// and fixing their balances. The passes run in order: delete entries lying wholly inside
        /// the range, cut the end of entries running into it, move the start of entries beginning
        /// inside it, and split entries that span the whole range. The entry's own id is excluded,
        /// so an edit does not remove itself.
        /// </summary>
        public void CheckEmployeeLeaveEntry(EmployeeLeaveEntry objEmployeeLeaveEntry)
        {
            // First pass: entries that lie wholly inside the new range. Approved ones give their
            // days back to the balance of their own start year before the row is deleted.
            String strSearchFilter = "select * from EmployeeLeaveEntries where LeaveDate>=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate<=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            // The reader stays open while the delete and update commands run on each row.
            OleDbDataReader dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {

                bool isapproved = Convert.ToBoolean(dr["IsApproved"]);
                if (isapproved)
                {
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }

                // Removing these rows first means the later passes cannot match them again.
                strSearchFilter = "Delete From EmployeeLeaveEntries Where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                eTime_ExecuteNonQuery(strSearchFilter);
            }
            dr.Close();
            // Second pass: entries that start on or before the new start and end inside the range.
            // Example: an existing 1-5 Mar with a new 3-8 Mar becomes 1-2 Mar.
            strSearchFilter = "select * from EmployeeLeaveEntries where ToDate>=#" + objEmployeeLeaveEntry.LeaveDate + "# and LeaveDate<=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate<=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {
                // The cut row also takes the new entry's IsApproved value. The balance branches
                // below account for that change.
                strSearchFilter = "Update EmployeeLeaveEntries set ToDate='" + Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).AddDays(-1).ToString("yyyy-MM-dd") + "' , IsApproved=" + objEmployeeLeaveEntry.IsApproved + " Where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                eTime_ExecuteNonQuery(strSearchFilter);
                // Unapproved becomes approved: the days from the old start to the new start are
                // now charged.
                if (!Convert.ToBoolean(dr["IsApproved"]) && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), objEmployeeLeaveEntry.LeaveDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
                else if (Convert.ToBoolean(dr["IsApproved"]) && !Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    // Approved becomes unapproved: the same span of days is given back.
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), objEmployeeLeaveEntry.LeaveDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
                else if (Convert.ToBoolean(dr["IsApproved"]) && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    // Both approved: the overlap from the new start to the old end is given back,
                    // since the new entry will charge those days.
                    double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
            }
            dr.Close();
            // Third pass: entries that start inside the range and run past it. Their start moves
            // to the day after the new end. Example: 7-12 Mar against a new 3-8 Mar becomes 9-12
            // Mar.
            strSearchFilter = "select * from EmployeeLeaveEntries where LeaveDate>=#" + objEmployeeLeaveEntry.LeaveDate + "# and LeaveDate<=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {
                strSearchFilter = "Update EmployeeLeaveEntries set LeaveDate='" + Convert.ToDateTime(objEmployeeLeaveEntry.ToDate).AddDays(1).ToString("yyyy-MM-dd") + "' Where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                eTime_ExecuteNonQuery(strSearchFilter);
                if (Convert.ToBoolean(dr["IsApproved"]))
                {
                    // Approved ones give back the days from their old start to the new end, which
                    // the new entry now covers.
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), objEmployeeLeaveEntry.ToDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
            }
            dr.Close();
            // Fourth pass: entries that start on or before the new start and end on or after the
            // new end, so they cover the whole range.
            strSearchFilter = "select * from EmployeeLeaveEntries where LeaveDate<=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate>=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {
                // End of the old entry, kept for the tail copy below.
                string todt = Convert.ToDateTime(dr["ToDate"]).ToString("yyyy-MM-dd");
                string isapproved = Convert.ToBoolean(dr["IsApproved"]) ? "1" : "0";
                
                // A null LeaveSubCategory is copied as empty text.
                string LeaveSubCatgory=dr["LeaveSubCategory"] == DBNull.Value ? "" : SqlText(Convert.ToString(dr["LeaveSubCategory"]));
                // Inserts the tail from the day after the new end to the old end, keeping the old
                // entry's type, status, approval and application status. Example: 1-10 Mar split
                // by a new 4-6 Mar gives a tail of 7-10 Mar.
                strSearchFilter = "Insert into EmployeeLeaveEntries(LeaveTypeId,LeaveStatus,LeaveDuration,EmployeeId,LeaveDate,ToDate,IsApproved,ApprovedBy,Remarks,LastModifiedBy,ApplicableSession,LeaveApplicationStatus,LeaveSubCategory)values('" + dr["LeaveTypeId"] + "','" + dr["LeaveStatus"] + "','" + dr["LeaveDuration"] + "','" + objEmployeeLeaveEntry.EmployeeId + "',#" + Convert.ToDateTime(objEmployeeLeaveEntry.ToDate).AddDays(1).ToString("yyyy-MM-dd") + "#,#" + todt + "#,'" + isapproved + "','" + dr["ApprovedBy"] + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','" + objEmployeeLeaveEntry.LastModifiedBy + "','" + objEmployeeLeaveEntry.ApplicableSession + "','" + dr["LeaveApplicationStatus"].ToString() + "','" + LeaveSubCatgory + "')";
                
                eTime_ExecuteNonQuery(strSearchFilter);
               
                
                // Prepared here and run at the end of the loop body: the head ends the day before
                // the new start, 1-3 Mar in the example.
                strSearchFilter = "Update EmployeeLeaveEntries set ToDate='" + Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).AddDays(-1).ToString("yyyy-MM-dd") + "' where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                if (Convert.ToBoolean(dr["IsApproved"]) && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    // An approved old entry gives back the new range's days, counted at the old
                    // entry's LeaveStatus. Both branches do the same refund.
                    double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
                else if (Convert.ToBoolean(dr["IsApproved"]) && !Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
                // Runs the head trim prepared above, after any balance refund.
                eTime_ExecuteNonQuery(strSearchFilter);
            }
            dr.Close();
        }


        /// <summary>
        /// The days CheckEmployeeLeaveEntry gives back to this leave type's balance for the new
        /// leave: the part within its dates of each approved leave of the type that it deletes or
        /// cuts.
        /// </summary>
        private double GetEmployeeReplacedLeaveDays(EmployeeLeaveEntry objEmployeeLeaveEntry)
        {
            double days = 0;
            DateTime FromDate = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate);
            DateTime ToDate = Convert.ToDateTime(objEmployeeLeaveEntry.ToDate);
            // Approved rows of this employee and type that overlap the range. The overlap test is
            // start <= new end and end >= new start, and the values are passed as parameters.
            foreach (DataRow dr in eTime_FillDataTable("select LeaveDate,ToDate,LeaveStatus from EmployeeLeaveEntries where EmployeeId=? and LeaveTypeId=? and IsApproved<>0 and LeaveDate<=? and ToDate>=?", objEmployeeLeaveEntry.EmployeeId, objEmployeeLeaveEntry.LeaveTypeId, ToDate, FromDate).Rows)
            {
                // Clips each row to the new range before counting. Example: a row 1-10 Mar against
                // a new 5-12 Mar counts 5-10 Mar.
                DateTime LeaveDate = Convert.ToDateTime(dr["LeaveDate"]) > FromDate ? Convert.ToDateTime(dr["LeaveDate"]) : FromDate;
                DateTime LeaveToDate = Convert.ToDateTime(dr["ToDate"]) < ToDate ? Convert.ToDateTime(dr["ToDate"]) : ToDate;
                days += CommonFunction.GetLeaveDays(LeaveDate.ToString("yyyy-MM-dd"), LeaveToDate.ToString("yyyy-MM-dd"), dr["LeaveStatus"].ToString());
            }
            return days;
        }

        /// <summary>
        /// Same four passes as CheckEmployeeLeaveEntry, used for the multi-approval flow. The one
        /// difference is in the cutting pass: when both the old and the new entry are approved, no
        /// refund is made for the overlap.
        /// </summary>
        public void CheckEmployeeLeaveEntryMultiAproval(EmployeeLeaveEntry objEmployeeLeaveEntry)
        {
            // First pass: entries wholly inside the range are deleted, and approved ones are
            // refunded to their start year.
            String strSearchFilter = "select * from EmployeeLeaveEntries where LeaveDate>=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate<=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            OleDbDataReader dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {

                bool isapproved = Convert.ToBoolean(dr["IsApproved"]);
                if (isapproved)
                {
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }

                strSearchFilter = "Delete From EmployeeLeaveEntries Where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                eTime_ExecuteNonQuery(strSearchFilter);
            }
            dr.Close();
            // Second pass: entries running into the range from before are cut to end the day
            // before the new start, and take the new approval flag.
            strSearchFilter = "select * from EmployeeLeaveEntries where ToDate>=#" + objEmployeeLeaveEntry.LeaveDate + "# and LeaveDate<=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate<=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {
                strSearchFilter = "Update EmployeeLeaveEntries set ToDate='" + Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).AddDays(-1).ToString("yyyy-MM-dd") + "' , IsApproved=" + objEmployeeLeaveEntry.IsApproved + " Where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                eTime_ExecuteNonQuery(strSearchFilter);
                // Balance moves only when the approval state changes: charged when it becomes
                // approved, refunded when it stops being approved.
                if (!Convert.ToBoolean(dr["IsApproved"]) && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), objEmployeeLeaveEntry.LeaveDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
                else if (Convert.ToBoolean(dr["IsApproved"]) && !Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), objEmployeeLeaveEntry.LeaveDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
            }
            dr.Close();
            // Third pass: entries starting inside the range are moved to begin the day after the
            // new end.
            strSearchFilter = "select * from EmployeeLeaveEntries where LeaveDate>=#" + objEmployeeLeaveEntry.LeaveDate + "# and LeaveDate<=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {
                strSearchFilter = "Update EmployeeLeaveEntries set LeaveDate='" + Convert.ToDateTime(objEmployeeLeaveEntry.ToDate).AddDays(1).ToString("yyyy-MM-dd") + "' Where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                eTime_ExecuteNonQuery(strSearchFilter);
                if (Convert.ToBoolean(dr["IsApproved"]))
                {
                    // Approved ones get back the days from their old start to the new end.
                    double days = CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), objEmployeeLeaveEntry.ToDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
            }
            dr.Close();
            // Fourth pass: covering entries are split into a head and a tail copy around the new
            // range.
            strSearchFilter = "select * from EmployeeLeaveEntries where LeaveDate<=#" + objEmployeeLeaveEntry.LeaveDate + "# and ToDate>=#" + objEmployeeLeaveEntry.ToDate + "# and EmployeeId=" + objEmployeeLeaveEntry.EmployeeId + " and EmployeeLeaveEntryId<>" + objEmployeeLeaveEntry.EmployeeLeaveEntryId;
            dr = eTime_ExecuteReader(strSearchFilter);
            while (dr.Read())
            {
                string todt = Convert.ToDateTime(dr["ToDate"]).ToString("yyyy-MM-dd");
                string isapproved = Convert.ToBoolean(dr["IsApproved"]) ? "1" : "0";
                string LeaveSubCatgory = dr["LeaveSubCategory"] == DBNull.Value ? "" : SqlText(Convert.ToString(dr["LeaveSubCategory"]));
                // Tail copy from the day after the new end to the old end, with the old entry's
                // type, status and approval.
                strSearchFilter = "Insert into EmployeeLeaveEntries(LeaveTypeId,LeaveStatus,LeaveDuration,EmployeeId,LeaveDate,ToDate,IsApproved,ApprovedBy,Remarks,LastModifiedBy,ApplicableSession,LeaveApplicationStatus,LeaveSubCategory)values('" + dr["LeaveTypeId"] + "','" + dr["LeaveStatus"] + "','" + dr["LeaveDuration"] + "','" + objEmployeeLeaveEntry.EmployeeId + "',#" + Convert.ToDateTime(objEmployeeLeaveEntry.ToDate).AddDays(1).ToString("yyyy-MM-dd") + "#,#" + todt + "#,'" + isapproved + "','" + dr["ApprovedBy"] + "','" + SqlText(objEmployeeLeaveEntry.Remarks) + "','" + objEmployeeLeaveEntry.LastModifiedBy + "','" + objEmployeeLeaveEntry.ApplicableSession + "','" + dr["LeaveApplicationStatus"].ToString() + "','" + LeaveSubCatgory + "')";
                eTime_ExecuteNonQuery(strSearchFilter);
                strSearchFilter = "Update EmployeeLeaveEntries set ToDate='" + Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate).AddDays(-1).ToString("yyyy-MM-dd") + "' where EmployeeLeaveEntryId=" + dr["EmployeeLeaveEntryId"];
                if (Convert.ToBoolean(dr["IsApproved"]) && Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    // An approved old entry gives back the new range's days, at its own
                    // LeaveStatus.
                    double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
                else if (Convert.ToBoolean(dr["IsApproved"]) && !Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved))
                {
                    double days = CommonFunction.GetLeaveDays(objEmployeeLeaveEntry.LeaveDate, objEmployeeLeaveEntry.ToDate, dr["LeaveStatus"].ToString());
                    string strQuery = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + days + " where LeaveTypeId=" + dr["LeaveTypeId"].ToString() + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year;
                    eTime_ExecuteNonQuery(strQuery);
                }
                // Head trim to the day before the new start, run after the refund.
                eTime_ExecuteNonQuery(strSearchFilter);
            }
            dr.Close();
        }
        #endregion
        /// <summary>
        /// Records or replaces a comp-off request and keeps the balance in step with its approval.
        /// The hashtable carries the request's column values plus LeaveStatus, LeaveDuration and
        /// LeaveTypeId. A previously approved request for the same employee and date is first taken
        /// back out of the balance, then the new one is added when approved, then the row is
        /// replaced. It returns empty text.
        /// </summary>
        public string AssignEmployeeCompOffRequest(Hashtable objHashtable, string FilterExpression)
        {
            string Query = "";

            // Both the balance year and the request key come from WOP_HPDate.
            string year = Convert.ToDateTime(objHashtable["WOP_HPDate"]).Year.ToString();

            double attendancestatus = 0;
            // The credit amount. It is used both to reverse the old request and to add the new
            // one.
            attendancestatus = Convert.ToDouble(objHashtable["LeaveStatus"]);

            AttendanceLogDAL objAttLogMgn = new AttendanceLogDAL();
            // Attendance for the comp-off date is refreshed first.
            objAttLogMgn.UpdateAttendanceEntryByDate(objHashtable["EmployeeId"].ToString(), objHashtable["WOP_HPDate"].ToString());

            Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + objHashtable["EmployeeId"].ToString() + " and LeaveTypeId = " + objHashtable["LeaveTypeId"].ToString() + " and LeaveYear=" + year;
            int i = Convert.ToInt16(eTime_ExecuteScalar(Query));

            // A missing balance row is created with the leave type's YearlyLimit as its starting
            // balance.
            if (i == 0)
            {
                string AutoCredit = "";
                Query = "select YearlyLimit from LeaveTypes where LeaveTypeId=" + objHashtable["LeaveTypeId"].ToString();
                AutoCredit = Convert.ToString(eTime_ExecuteScalar(Query));

                Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear)values('" + objHashtable["EmployeeId"].ToString() + "','" + objHashtable["LeaveTypeId"].ToString() + "','" + AutoCredit + "'," + year + ")";
                eTime_ExecuteNonQuery(Query);
            }

            Query = "Select IsApproved from EmployeeCompOffRequest where WOP_HPDate=#" + objHashtable["WOP_HPDate"].ToString() + "# and EmployeeId=" + objHashtable["EmployeeId"].ToString();
            // Approval state of the request stored before this call. With no stored row, the
            // converted value decides.
            bool isapproved = Convert.ToBoolean(eTime_ExecuteScalar(Query));

            if (isapproved)
            {
                // Reverses the old credit using the incoming LeaveStatus. Example: re-saving an
                // approved 1-day request subtracts 1 here and adds 1 below, a net change of 0.
                Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + attendancestatus + " where LeaveTypeId=" + objHashtable["LeaveTypeId"].ToString() + " and EmployeeId=" + objHashtable["EmployeeId"].ToString() + " and LeaveYear=" + year;
                eTime_ExecuteNonQuery(Query);
            }

            if (Convert.ToBoolean(objHashtable["IsApproved"]))
            {
                Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + attendancestatus + " where LeaveTypeId=" + objHashtable["LeaveTypeId"].ToString() + " and EmployeeId=" + objHashtable["EmployeeId"].ToString() + " and LeaveYear=" + year;
                eTime_ExecuteNonQuery(Query);
            }

            // The old row is removed so the insert below becomes the single request for that
            // employee and date.
            Query = "Delete from EmployeeCompOffRequest where WOP_HPDate=#" + objHashtable["WOP_HPDate"].ToString() + "# and EmployeeId=" + objHashtable["EmployeeId"].ToString();
            eTime_ExecuteNonQuery(Query);

            // These keys are removed so that generateInsertCommand, which builds the insert from
            // the remaining keys, writes only request columns.
            objHashtable.Remove("LeaveStatus");
            objHashtable.Remove("LeaveDuration");
            objHashtable.Remove("LeaveTypeId");

            Query = generateInsertCommand("EmployeeCompOffRequest", objHashtable);
            eTime_ExecuteNonQuery(Query);

            return "";


        }


        /// <summary>
        /// Stores one broker row per employee and date: any existing row is removed before the
        /// insert, after the attendance for that date is refreshed.
        /// </summary>
        public void InsertEmployeeCompOffBroker(string EmployeeId, string CompOffDate)
        {
            AttendanceLogDAL objDBNew = new AttendanceLogDAL();
            objDBNew.UpdateAttendanceEntryByDate(EmployeeId, CompOffDate);

            string Query = "";
            Query = "Delete * from EmployeeCompOffBroker where EmployeeId=" + EmployeeId + " and CompOffDate=#" + CompOffDate + "#";
            eTime_ExecuteNonQuery(Query);
            Query = "Insert Into EmployeeCompOffBroker(EmployeeId,CompOffDate) values(" + EmployeeId + ",#" + CompOffDate + "#)";
            eTime_ExecuteNonQuery(Query);

        }

        #region Utility

        /// <summary>
        /// Returns the Remarks of one entry. Any exception while querying or converting, including
        /// a null scalar, leaves the result empty.
        /// </summary>
        public string getEmployeeRemarksByEmployeeLeaveEntryId(string EmployeeLeaveEntryId)
        {
            string Remarks = "";
            try
            {
                string sql = "SELECT Remarks FROM EmployeeLeaveEntries where EmployeeLeaveEntryId=" + EmployeeLeaveEntryId;
                Remarks = eTime_ExecuteScalar(sql).ToString();
            }
            catch (Exception)
            { }
            return Remarks;
        }

        /// <summary>
        /// Deletes one leave entry and, when it was approved, gives its days back to the balance of
        /// its start year. A missing balance row is created holding just the refund. Attendance for
        /// the entry's range is refreshed before the balance is changed. It returns empty text.
        /// </summary>
        public string DeleteEmployeeLeaveEntry(long LeaveEntryId)
        {
            string Query = "";
            Query = "select * from EmployeeLeaveEntries where EmployeeLeaveEntryId=" + LeaveEntryId.ToString();
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            if (dr.Read())
            {
                bool isapproved = Convert.ToBoolean(dr["IsApproved"]);
                double LeaveSataus = Convert.ToDouble(dr["LeaveStatus"]);
                string LeaveTypeId = dr["LeaveTypeId"].ToString();
                string Fromdate = dr["LeaveDate"].ToString();
                string Todate = dr["ToDate"].ToString();
                // Days to refund, counted over the entry's full range at its status.
                double NoOfDays = CommonFunction.GetLeaveDays(Fromdate, Todate, LeaveSataus.ToString());

                AttendanceLogDAL objDBNew = new AttendanceLogDAL();
                objDBNew.UpdateAttendanceEntryDateRange(dr["EmployeeId"].ToString(), Fromdate, Todate);

                if (isapproved)
                {   
                    Query = "select count(*) from  EmployeesLeavesBalance  where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year.ToString();
                    object count = eTime_ExecuteScalar(Query);
                    // A null count is treated as zero, so the insert path is taken.
                    if (count == null) count = 0;
                    if (Convert.ToInt16(count) == 0)
                    {
                        // Example: a deleted approved 2-day leave with no balance row for its year
                        // creates a row with balance 2.
                        Query = "Insert into EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values('" + dr["EmployeeId"].ToString() + "','" + LeaveTypeId + "','" + NoOfDays + "','" + Convert.ToDateTime(dr["LeaveDate"]).Year.ToString() + "')";
                    }
                    else
                    {
                        Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + NoOfDays + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + dr["EmployeeId"].ToString() + " and LeaveYear=" + Convert.ToDateTime(dr["LeaveDate"]).Year.ToString();
                    }
                    eTime_ExecuteNonQuery(Query);
                }
            }

            // The delete runs whether or not the entry was found or approved, and before the
            // reader is closed.
            Query = "Delete from EmployeeLeaveEntries where EmployeeLeaveEntryId=" + LeaveEntryId.ToString();
            eTime_ExecuteNonQuery(Query);

            dr.Close();
            return "";


        }


        /// <summary>
        /// Removes the approved auto-deducted leave that starts on the date and gives its days back
        /// to the balance of that date's year. An unapproved one is left in place, and only the
        /// first match is handled. The reader is closed in finally.
        /// </summary>
        public void DeleteEmployeeLeaveEntryofAutoDeduction(string EmployeeId, string LeaveDate)
        {
            string Query = "";
            
            Query = "select * from EmployeeLeaveEntries where EmployeeId=" + EmployeeId + " and LeaveDate=#" + LeaveDate + "# and IsAutoDeduct=1";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            try
            {
                if (dr.Read())
                {
                    bool isapproved = Convert.ToBoolean(dr["IsApproved"]);
                    double LeaveSataus = Convert.ToDouble(dr["LeaveStatus"]);
                    
                    string ToDate=dr["ToDate"].ToString(); 
                    string LeaveTypeId = dr["LeaveTypeId"].ToString();

                    // Day count from the given LeaveDate to the stored end.
                    double NoOfDays = CommonFunction.GetLeaveDays(LeaveDate, ToDate, LeaveSataus.ToString());

                    AttendanceLogDAL objDBNew = new AttendanceLogDAL();
                    objDBNew.UpdateAttendanceEntryDateRange(EmployeeId, LeaveDate, ToDate);

                    if (isapproved)
                    {
                        // The delete matches on employee and start date only.
                        Query = "Delete from EmployeeLeaveEntries where EmployeeId=" + EmployeeId + " and LeaveDate=#" + LeaveDate + "#";
                        eTime_ExecuteNonQuery(Query);
                        Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + NoOfDays + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Convert.ToDateTime(LeaveDate).Year.ToString();
                        eTime_ExecuteNonQuery(Query);
                    }
                }
            }
            finally
            {
                dr.Close();
            }
        }
        /// <summary>
        /// Same work as DeleteEmployeeLeaveEntryofAutoDeduction over a range and several employees.
        /// Every approved auto-deducted entry that overlaps the dates is removed and refunded.
        /// EmployeeIds is a comma-separated id list placed inside IN(...).
        /// </summary>
        public void DeleteEmployeeLeaveEntryofAutoDeductionBetweenDates(string EmployeeIds, string LeaveDate2, string ToDate2)
        {
            string Query = "";

            // Overlap test on LeaveDate and ToDate from
            // DatewiseFilterExpressionwithFromDateAndTodate.
            String strDateWise = DatewiseFilterExpressionwithFromDateAndTodate("LeaveDate", LeaveDate2, ToDate2);
            Query = "select * from EmployeeLeaveEntries where EmployeeId IN("+ EmployeeIds+" ) and " + strDateWise + " and IsAutoDeduct=1";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            try
            {
                while (dr.Read())
                {
                    bool isapproved = Convert.ToBoolean(dr["IsApproved"]);
                    double LeaveSataus = Convert.ToDouble(dr["LeaveStatus"]);

                    // Dates are reformatted to yyyy-MM-dd before they are used in the follow-up
                    // statements.
                    string LeaveDate = Convert.ToDateTime(dr["LeaveDate"]).ToString("yyyy-MM-dd");
                    string ToDate = Convert.ToDateTime(dr["ToDate"]).ToString("yyyy-MM-dd");
                    string LeaveTypeId = dr["LeaveTypeId"].ToString();
                    string EmployeeId= dr["EmployeeId"].ToString();

                    double NoOfDays = CommonFunction.GetLeaveDays(LeaveDate, ToDate, LeaveSataus.ToString());

                    AttendanceLogDAL objDBNew = new AttendanceLogDAL();
                    // Attendance is refreshed for each entry found, approved or not.
                    objDBNew.UpdateAttendanceEntryDateRange(EmployeeId, LeaveDate, ToDate);

                    if (isapproved)
                    {
                        Query = "Delete from EmployeeLeaveEntries where EmployeeId=" + EmployeeId + " and LeaveDate=#" + LeaveDate + "#";
                        eTime_ExecuteNonQuery(Query);
                        Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + NoOfDays + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId+ " and LeaveYear=" + Convert.ToDateTime(LeaveDate).Year.ToString();
                        eTime_ExecuteNonQuery(Query);
                    }
                }
            }
            finally
            {
                dr.Close();
            }
        }

        /// <summary>
        /// Builds a WHERE fragment that is true when a row's range overlaps FromDate..ToDate. It
        /// covers three cases: the row starts inside the range, ends inside it, or covers it.
        /// Example with 5-8 Mar: rows 4-6, 7-10 and 1-20 Mar match; 1-3 Mar does not. The end
        /// column is always named ToDate; only the start column comes from FromDateName.
        /// </summary>
        public string DatewiseFilterExpressionwithFromDateAndTodate(string FromDateName, string FromDate, string ToDate)
        {
            string strDateWiseFilter = "";
            strDateWiseFilter = "  ((" + FromDateName + " >= #" + FromDate + "# and ";
            strDateWiseFilter = strDateWiseFilter + FromDateName + " <= #" + ToDate + "#) or ";
            strDateWiseFilter = strDateWiseFilter + " (ToDate >= #" + FromDate + "# and ";
            strDateWiseFilter = strDateWiseFilter + " ToDate <= #" + ToDate + "# ) or ";
            strDateWiseFilter = strDateWiseFilter + " (" + FromDateName + " <= #" + FromDate + "# and ";
            strDateWiseFilter = strDateWiseFilter + " ToDate >= #" + ToDate + "# ))";

            return strDateWiseFilter;

        }

        /// <summary>
        /// Sums the days of approved entries of one type that start or end in the given year. Each
        /// entry is counted whole, so an entry crossing the year boundary is counted in full for
        /// both years.
        /// </summary>
        public double GetEmployeeLeaveEntryCountByYear(string EmployeeId, string LeaveTypeId, string year)
        {
            string Query = "";
            double count = 0;

            Query = "SELECT LeaveDate,ToDate,LeaveStatus FROM EmployeeLeaveEntries WHERE ((LeaveDate between #" + year + "-01-01# and #" + year + "-12-30#) or (ToDate between #" + year + "-01-01# and #" + year + "-12-30#) ) and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and IsApproved=true";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }
        /// <summary>
        /// Sums the days of all entries of the type starting in the year, approved or not.
        /// </summary>
        public double GetEmployeeAppliedLeaveCountByYear(string EmployeeId, string LeaveTypeId, string year)
        {
            string Query = "";
            double count = 0;

            Query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveDate between #" + year + "-01-01# and #" + year + "-12-30# and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId;
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }

        /// <summary>
        /// Sums approved days of entries starting from 1 January of the year up to today's month
        /// and day applied to that year. Example: called on 15 June for year 2023, it covers
        /// 2023-1-1 to 2023-6-15.
        /// </summary>
        public double GetEmployeeAvailedLeaveCountByYear(string EmployeeId, string LeaveTypeId, string year)
        {
            string Query = "";
            double count = 0;

            Query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveDate between #" + year + "-01-01# and #" + year + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "# and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and IsApproved=true";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }
        /// <summary>
        /// Sums the days of entries starting in the range whose application status is Approved,
        /// Applied or empty.
        /// </summary>
        public double GetEmployeeLeaveCountByDate(string EmployeeId, string LeaveTypeId, string FromDate, string ToDate)
        {
            string Query = "";
            double count = 0;
            Query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveDate between #" + FromDate + "# and #" + ToDate + "# and EmployeeId=" + EmployeeId + " and LeaveTypeId="+LeaveTypeId+" and LeaveApplicationStatus in('Approved','Applied','')";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }
        /// <summary>
        /// Sums the days of approved entries of the type starting on or after LeaveDate. The credit
        /// routines deduct this amount after a first credit.
        /// </summary>
        public double GetEmployeeAvailedLeaveCountFromDate(string EmployeeId, string LeaveTypeId, string LeaveDate)
        {
            string Query = "";
            double count = 0;

            Query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveDate >=#" + LeaveDate + "# and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and IsApproved=true";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }
        /// <summary>
        /// Total credited in the range from credit history plus manual entries. A SUM over no rows
        /// comes back as DBNull and counts as zero.
        /// </summary>
        public double GetEmployeeYearlyCredited(string EmployeeId, string LeaveTypeId, string FromDate, string ToDate)
        {
            double yc = 0;
            String Query = "SELECT  sum(Credited) from EmployeeLeaveCreditHistory where  EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and CreditedCycle between #" + FromDate + "# and #" + ToDate + "#";
            object result = eTime_ExecuteScalar(Query);
            if (result != DBNull.Value)
                yc = Convert.ToDouble(result);

            Query = "SELECT  sum(Credited) from EmployeeLeaveManualEntry where  EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and CreditedCycle between #" + FromDate + "# and #" + ToDate + "#";
            object result1 = eTime_ExecuteScalar(Query);
            if (result1 != DBNull.Value)
                yc += Convert.ToDouble(result1);
            return yc;

        }

        /// <summary>
        /// Counts approved days in the current attendance year window instead of a calendar year.
        /// The window starts on day 1 of the AttendanceYearStartOn month, in last year or this
        /// year, and runs for one year.
        /// </summary>
        public double GetEmployeeLeaveEntryCountByFinancialYear(string EmployeeId, string LeaveTypeId, string year)
        {
            string Query = "";
            double count = 0;
            SettingsDAL sm = new SettingsDAL();
            DateTime dtYearStart = Convert.ToDateTime(sm.GetSettingsScaler("MasterSettings", "AttendanceYearStartOn"));
            string strCalendarYearStartDt = "";
            string strCalendarYearEndDt = "";
            // Example with an April start: in March, 3 <= 4 gives last year's 1 April to this
            // year's 1 April. In April itself, 4 <= 4 also gives the window that began last year.
            // From May on, the window is this year's 1 April to next year's.
            if (DateTime.Now.Month <= dtYearStart.Month)
            {
                strCalendarYearStartDt = (DateTime.Now.Year - 1) + "-" + dtYearStart.ToString("MM") + "-1";
                DateTime dtCalendarYearStartDt = Convert.ToDateTime(strCalendarYearStartDt);
                DateTime dtCalendarYearEndDt = dtCalendarYearStartDt.AddYears(1);
                strCalendarYearEndDt = dtCalendarYearEndDt.ToString("yyyy-MM-dd");
            }
            else
            {
                strCalendarYearStartDt = (DateTime.Now.Year) + "-" + dtYearStart.ToString("MM") + "-1";
                DateTime dtCalendarYearStartDt = Convert.ToDateTime(strCalendarYearStartDt);
                DateTime dtCalendarYearEndDt = dtCalendarYearStartDt.AddYears(1);
                strCalendarYearEndDt = dtCalendarYearEndDt.ToString("yyyy-MM-dd");
            }

            // Entries starting or ending inside the window are counted whole.
            Query = "SELECT LeaveDate,ToDate,LeaveStatus FROM EmployeeLeaveEntries WHERE ((LeaveDate between #" + strCalendarYearStartDt + "# and #" + strCalendarYearEndDt + "#) or (ToDate between #" + strCalendarYearStartDt + "# and #" + strCalendarYearEndDt + "#)) and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and IsApproved=true";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }
        /// <summary>
        /// Returns the stored balance for FromDate's year. Any exception, such as a null scalar
        /// failing conversion, leaves 0.
        /// </summary>
        public double GetEmployeeYearlyCreditedForCurrent(string EmployeeId, string LeaveTypeId, string FromDate, string ToDate)
        {
            double count = 0;
            string Query = "SELECT  LeaveBalance from EmployeesLeavesBalance where  EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and LeaveYear=" + Convert.ToDateTime(FromDate).Year.ToString();
            try
            {
                count = Convert.ToDouble(eTime_ExecuteScalar(Query));
            }
            catch (Exception)
            { }
            return count;

        }
        /// <summary>
        /// Same window as GetEmployeeLeaveEntryCountByFinancialYear. It sums all entries of the
        /// type that start inside it, approved or not.
        /// </summary>
        public double GetEmployeeAppliedLeaveCountByFinancialYear(string EmployeeId, string LeaveTypeId, string year)
        {
            string Query = "";
            double count = 0;
            SettingsDAL sm = new SettingsDAL();
            DateTime dtYearStart = Convert.ToDateTime(sm.GetSettingsScaler("MasterSettings", "AttendanceYearStartOn"));
            string strCalendarYearStartDt = "";
            string strCalendarYearEndDt = "";
            if (DateTime.Now.Month <= dtYearStart.Month)
            {
                // The month is written without padding, for example 2023-4-1, and is parsed back
                // with Convert.ToDateTime.
                strCalendarYearStartDt = (DateTime.Now.Year - 1) + "-" + dtYearStart.Month + "-1";
                DateTime dtCalendarYearStartDt = Convert.ToDateTime(strCalendarYearStartDt);
                DateTime dtCalendarYearEndDt = dtCalendarYearStartDt.AddYears(1);
                strCalendarYearEndDt = dtCalendarYearEndDt.ToString("yyyy-MM-dd");
            }
            else
            {
                strCalendarYearStartDt = (DateTime.Now.Year) + "-" + dtYearStart.Month + "-1";
                DateTime dtCalendarYearStartDt = Convert.ToDateTime(strCalendarYearStartDt);
                DateTime dtCalendarYearEndDt = dtCalendarYearStartDt.AddYears(1);
                strCalendarYearEndDt = dtCalendarYearEndDt.ToString("yyyy-MM-dd");
            }
            Query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveDate between #" + strCalendarYearStartDt + "# and #" + strCalendarYearEndDt + "# and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId;
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }
        /// <summary>
        /// Same window again, counting only approved entries that start inside it.
        /// </summary>
        public double GetEmployeeAvailedLeaveCountByFinancialYear(string EmployeeId, string LeaveTypeId, string year)
        {
            string Query = "";
            double count = 0;
            SettingsDAL sm = new SettingsDAL();
            DateTime dtYearStart = Convert.ToDateTime(sm.GetSettingsScaler("MasterSettings", "AttendanceYearStartOn"));
            string strCalendarYearStartDt = "";
            string strCalendarYearEndDt = "";
            if (DateTime.Now.Month <= dtYearStart.Month)
            {
                strCalendarYearStartDt = (DateTime.Now.Year - 1) + "-" + dtYearStart.Month + "-1";
                DateTime dtCalendarYearStartDt = Convert.ToDateTime(strCalendarYearStartDt);
                DateTime dtCalendarYearEndDt = dtCalendarYearStartDt.AddYears(1);
                strCalendarYearEndDt = dtCalendarYearEndDt.ToString("yyyy-MM-dd");
            }
            else
            {
                strCalendarYearStartDt = (DateTime.Now.Year) + "-" + dtYearStart.Month + "-1";
                DateTime dtCalendarYearStartDt = Convert.ToDateTime(strCalendarYearStartDt);
                DateTime dtCalendarYearEndDt = dtCalendarYearStartDt.AddYears(1);
                strCalendarYearEndDt = dtCalendarYearEndDt.ToString("yyyy-MM-dd");
            }
            Query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveDate between #" + strCalendarYearStartDt + "# and #" + strCalendarYearEndDt + "# and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and IsApproved=true";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }

        /// <summary>
        /// Sums the credits recorded from 1 January of the year up to today's month and day in that
        /// year.
        /// </summary>
        public double GetEmployeeLeaveCreditedByYear(string EmployeeId, string LeaveTypeId, string year)
        {
            string Query = "";
            double count = 0;
            Query = "SELECT Credited FROM EmployeeLeaveCreditHistory WHERE CreditedDate between #" + year + "-01-01# and #" + year + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "# and EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId;
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += Convert.ToDouble(dr["Credited"]);
            }
            dr.Close();
            return count;
        }





        /// <summary>
        /// Loads one entry with the employee's name and code from Employees. Nullable text columns
        /// become empty, and LeaveStatus is rewritten into a fixed text form.
        /// </summary>
        public EmployeeLeaveEntry GetEmployeeLeaveEntryDetails(long EmployeeLeaveEntryId)
        {
            EmployeeLeaveEntry objEmployeeLeaveEntry = new EmployeeLeaveEntry();
            string strSearchFilter = "select EmployeeLeaveEntries.*,EmployeeName, EmployeeCode from EmployeeLeaveEntries INNER JOIN Employees ON EmployeeLeaveEntries.EmployeeId = Employees.EmployeeId where EmployeeLeaveEntryId=" + EmployeeLeaveEntryId.ToString();
            OleDbDataReader dr = eTime_ExecuteReader(strSearchFilter);
            // Only the first row of the join is read.
            dr.Read();
            if (dr != null)
            {
                objEmployeeLeaveEntry.ApprovedBy = dr["ApprovedBy"].ToString();
                objEmployeeLeaveEntry.EmployeeId = Convert.ToInt32(dr["EmployeeId"].ToString());
                objEmployeeLeaveEntry.LeaveTypeId = Convert.ToInt16(dr["LeaveTypeId"].ToString());
                objEmployeeLeaveEntry.IsApproved = Convert.ToInt16(dr["IsApproved"]);
                objEmployeeLeaveEntry.LastModifiedBy = dr["LastModifiedBy"].ToString();
                objEmployeeLeaveEntry.LeaveDate = dr["LeaveDate"].ToString();
                objEmployeeLeaveEntry.ToDate = dr["ToDate"].ToString();
                objEmployeeLeaveEntry.LeaveStatus = dr["LeaveStatus"].ToString();
                objEmployeeLeaveEntry.LeaveTypeId = Convert.ToInt16(dr["LeaveTypeId"].ToString());
                objEmployeeLeaveEntry.Remarks = dr["Remarks"].ToString();
                objEmployeeLeaveEntry.Reason = dr["Reason"] == System.DBNull.Value ? "" : dr["Reason"].ToString();
                objEmployeeLeaveEntry.ContactNumber = dr["ContactNumber"] == System.DBNull.Value ? "" : dr["ContactNumber"].ToString();
                objEmployeeLeaveEntry.EmployeeCode = dr["EmployeeCode"].ToString();
                objEmployeeLeaveEntry.EmployeeName = dr["EmployeeName"].ToString();
                objEmployeeLeaveEntry.ApplicableSession = dr["ApplicableSession"].ToString();
                objEmployeeLeaveEntry.ManagerRemarks = dr["ManagerRemarks"] == System.DBNull.Value ? "" : dr["ManagerRemarks"].ToString();
                // A null IsAutoDeduct becomes 0.
                objEmployeeLeaveEntry.IsAutoDeduct = dr["IsAutoDeduct"] == System.DBNull.Value ? 0 : Convert.ToInt16(dr["IsAutoDeduct"]); 
            }
            dr.Close();

            // Normalizes the status text: 1 becomes "1.00", 0.75 becomes ".75", 0.5 becomes ".50"
            // and 0.25 becomes ".25". Example: a stored "0.5" comes back as ".50". Other values
            // keep the text read from the row.
            if (Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus) == 1)
            {
                objEmployeeLeaveEntry.LeaveStatus = "1.00";
            }
            else if (Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus) == 0.75)
            {
                objEmployeeLeaveEntry.LeaveStatus = ".75";
            }
            else if (Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus) == 0.5)
            {
                objEmployeeLeaveEntry.LeaveStatus = ".50";
            }
            else if (Convert.ToDouble(objEmployeeLeaveEntry.LeaveStatus) == 0.25)
            {
                objEmployeeLeaveEntry.LeaveStatus = ".25";
            }
            
            return objEmployeeLeaveEntry;
        }
        /// <summary>
        /// Balance text for an employee found by code, for one type and year. It stays "0" when no
        /// row matches the RecordStatus=1 filter.
        /// </summary>
        public string getemployeeLeaveBalanceByLeaveTypeId(string EmployeeCode, string LeaveTypeId, string Year)
        {
            string LeaveBalance = "0";
            String strSearchFilter = "SELECT LeaveTypeId, LeaveBalance, EmployeeLeaveBalanceId, Employees.EmployeeId, EmployeeCode, EmployeeName FROM EmployeesLeavesBalance INNER JOIN Employees ON EmployeesLeavesBalance.EmployeeId = Employees.EmployeeId where LeaveTypeId=" + LeaveTypeId + " and EmployeeCode='" + SqlText(EmployeeCode) + "' and LeaveYear=" + Year + " and RecordStatus=1 ";
            OleDbDataReader dr = eTime_ExecuteReader(strSearchFilter);
            if (dr.Read())
            {
                LeaveBalance = Convert.ToString(dr["LeaveBalance"]);
            }
            dr.Close();
            return LeaveBalance;
        }

        /// <summary>
        /// Numeric balance for an employee id, type and year. A null or DBNull scalar gives 0.
        /// </summary>
        public double getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(string EmployeeId, string LeaveTypeId, string Year)
        {
            double LeaveBalance = 0;
            String strSearchFilter = "SELECT LeaveBalance FROM EmployeesLeavesBalance where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
            object LeaveBal = eTime_ExecuteScalar(strSearchFilter);
            if (LeaveBal == null || LeaveBal == DBNull.Value)
                return 0;
            else
            {
                LeaveBalance = Convert.ToDouble(LeaveBal);
                return LeaveBalance;
            }
        }
        /// <summary>
        /// Number of balance rows for the employee, type and year. The credit and import code uses
        /// 0 to mean that a row still has to be inserted.
        /// </summary>
        public double getemployeeLeaveCountByLeaveTypeIdEmployeeId(string EmployeeId, string LeaveTypeId, string Year)
        {
            double count = 0;
            String strSearchFilter = "SELECT count(*) FROM EmployeesLeavesBalance where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
            object count1 = eTime_ExecuteScalar(strSearchFilter);
            if (count1 == null || count1 == DBNull.Value)
                return 0;
            else
            {
                count = Convert.ToDouble(count1);
                return count;
            }
        }

        /// <summary>
        /// Counts the 'Applied' leave applications of the listed employees that start on or before
        /// today. A non-empty FilterExpression is appended with and.
        /// </summary>
        public long GetReportingEmployeesAppliedLeaveCount(string EmployeeIds,string FilterExpression)
        {
            long count = 0;
            String strSearchFilter = "SELECT count(*) from EmployeeLeaveEntries where EmployeeId in(" + EmployeeIds + ") and LeaveDate<=#" + DateTime.Now.ToString("yyyy-MM-dd") + "# and LeaveApplicationStatus='Applied'";
            if (FilterExpression != "") strSearchFilter += " and " + FilterExpression;
            object count1 = 0;
            count1 = (eTime_ExecuteScalar(strSearchFilter));
            if (count1 == null || count1 == DBNull.Value)
                return 0;
            else
            {
                count = Convert.ToInt64(count1);
                return count;
            }
        }
        /// <summary>
        /// Counts 'Applied' special entries of the listed employees dated on or before today.
        /// </summary>
        public long GetReportingEmployeesAppliedODCount(string EmployeeIds)
        {
            long count = 0;
            String strSearchFilter = "SELECT count(*) from EmployeeSpecialEntries where EmployeeId in(" + EmployeeIds + ") and SpecialEntryDate<=#" + DateTime.Now.ToString("yyyy-MM-dd") + "# and ODApplicationStatus='Applied'";
            object count1 = 0;
            count1 = (eTime_ExecuteScalar(strSearchFilter));
            if (count1 == null || count1 == DBNull.Value)
                return 0;
            else
            {
                count = Convert.ToInt64(count1);
                return count;
            }
        }

        /// <summary>
        /// LeaveLapse text for an employee found by code, for one type and year. A null value or no
        /// row gives "0".
        /// </summary>
        public string getemployeeLeaveLapseByLeaveTypeId(string EmployeeCode, string LeaveTypeId, string Year)
        {
            string LeaveLapse = "0";
            string strSearchFilter = "SELECT LeaveTypeId, LeaveLapse, EmployeeLeaveBalanceId, Employees.EmployeeId, EmployeeCode, EmployeeName FROM EmployeesLeavesBalance INNER JOIN Employees ON EmployeesLeavesBalance.EmployeeId = Employees.EmployeeId where LeaveTypeId=" + LeaveTypeId + " and EmployeeCode='" + SqlText(EmployeeCode) + "' and LeaveYear=" + Year + " and RecordStatus=1 ";
            OleDbDataReader dr = eTime_ExecuteReader(strSearchFilter);
            if (dr.Read())
            {
                LeaveLapse = dr["LeaveLapse"] == System.DBNull.Value ? "0" : Convert.ToString(dr["LeaveLapse"]);
            }
            dr.Close();
            return LeaveLapse;
        }

        /// <summary>
        /// Loads an imported balance for an active employee found by code. A new row is inserted;
        /// an existing row is overwritten when IsOverride is set, otherwise the value is added to
        /// it. Credit history and a single 'Imported From Excel' manual entry for cycle 1 January
        /// of the year record the value. An unknown code changes nothing.
        /// </summary>
        public void ImportEmployeeLeaveBalance(string EmployeeCode, string LeaveTypeId, double LeaveBalance, string Year, bool IsOverride = false)
        {
            string EmployeeId = "";
            string Query = "SELECT EmployeeId from Employees where EmployeeCode='" + SqlText(EmployeeCode) + "'  and RecordStatus=1";
            object obj = eTime_ExecuteScalar(Query);

            Query = "SELECT LeaveTypeEffFrom from LeaveTypes where LeaveTypeId=" + LeaveTypeId + "  and RecordStatus=1";
            // Read before the employee check. It is used to reset the leave type's credit date in
            // override mode.
            DateTime LeaveTypeEffFrom = Convert.ToDateTime(eTime_ExecuteScalar(Query));

            if (obj != null)
            {
                EmployeeId = obj.ToString();
                Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and LeaveYear=" + Year;
                int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
                if (i == 0)
                {
                    // A new balance row starts with zero lapse, and its credit history uses the
                    // fixed cycle 1900-01-01.
                    Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear,LeaveLapse)values('" + EmployeeId + "','" + LeaveTypeId + "','" + LeaveBalance + "'," + Year + ",0)";
                    eTime_ExecuteNonQuery(Query);
                    Query = "Insert into   EmployeeLeaveCreditHistory (EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#1900-01-01#," + LeaveBalance.ToString() + ")";
                    eTime_ExecuteNonQuery(Query);
                }
                else
                {
                    if (IsOverride)
                    {
                        // Override sets the balance outright and clears that year's credit history
                        // and the employee's auto-allot history for the type. This makes the next
                        // credit run rebuild the schedule from scratch.
                        Query = "Update EmployeesLeavesBalance set LeaveBalance=" + LeaveBalance + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
                        eTime_ExecuteNonQuery(Query);
                        Query = "Delete from EmployeeLeaveCreditHistory where LeaveTypeId=" + LeaveTypeId + " and CreditedDate>=#" + Year.ToString() + "-01-01# and EmployeeId=" + EmployeeId;
                        eTime_ExecuteNonQuery(Query);
                        Query = "Delete from EmpAutoLeaveAllotHistory where LeaveTypeId=" + LeaveTypeId+ " and EmployeeId="+EmployeeId;
                        eTime_ExecuteNonQuery(Query);
                        // The reset applies to the leave type as a whole, so the next credit run
                        // starts from LeaveTypeEffFrom for every employee of this type.
                        Query = "Update LeaveTypes set LastLeaveCreditedOn=#"+ LeaveTypeEffFrom.ToString("yyyy-MM-dd") + "# where LeaveTypeId="+LeaveTypeId;
                        eTime_ExecuteNonQuery(Query);
                    }
                    else
                    {
                        Query = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + LeaveBalance + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
                    }
                    // Runs whatever Query holds at this point: the add in the non-override case,
                    // and in the override case a second run of the LeaveTypes reset, which leaves
                    // the same value.
                    eTime_ExecuteNonQuery(Query);
                    Query = "Insert into   EmployeeLeaveCreditHistory (EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#1900-01-01#," + LeaveBalance.ToString() + ")";
                    eTime_ExecuteNonQuery(Query);
                }
                // Any earlier manual entry for the year's 1 January cycle is replaced, so the
                // manual table keeps one import row per employee, type and year.
                Query = "Delete from   EmployeeLeaveManualEntry  where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and CreditedCycle=#"+Year+"-01-01#";
                eTime_ExecuteNonQuery(Query);
                Query = "Insert into   EmployeeLeaveManualEntry(EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited,Remarks)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd") + "#,#" + Year + "-01-01#," + LeaveBalance.ToString() + ",'Imported From Excel')";
                eTime_ExecuteNonQuery(Query);
                
            }
        }




        /// <summary>
        /// Writes a carried-forward closing balance for an active employee found by code. It
        /// inserts a new row, or overwrites or adds to an existing one according to IsOverride. One
        /// manual entry is kept per CreditedCycle, remarked 'Previous Year Closing Balance'. No
        /// credit history row is written here.
        /// </summary>
        public void CarryForwardEmployeeLeaveBalance(string EmployeeCode, string LeaveTypeId, double LeaveBalance, string Year,string CreditedCycle,bool IsOverride)
        {
            string EmployeeId = "";
            string Query = "SELECT EmployeeId from Employees where EmployeeCode='" + SqlText(EmployeeCode) + "'  and RecordStatus=1";
            object obj = eTime_ExecuteScalar(Query);

            Query = "SELECT LeaveTypeEffFrom from LeaveTypes where LeaveTypeId=" + LeaveTypeId + "  and RecordStatus=1";
            // Read here, but the carry-forward statements below do not use it.
            DateTime LeaveTypeEffFrom = Convert.ToDateTime(eTime_ExecuteScalar(Query));

            if (obj != null)
            {
                EmployeeId = obj.ToString();
                Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and LeaveYear=" + Year;
                int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
                if (i == 0)
                {
                    Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear,LeaveLapse)values('" + EmployeeId + "','" + LeaveTypeId + "','" + LeaveBalance + "'," + Year + ",0)";
                    eTime_ExecuteNonQuery(Query);
                }
                else
                {
                    if (IsOverride)
                    {
                        Query = "Update EmployeesLeavesBalance set LeaveBalance=" + LeaveBalance + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
                    }
                    else
                    {
                        Query = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + LeaveBalance + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
                    }
                    eTime_ExecuteNonQuery(Query);
                }
                // Replaces any earlier manual entry for the same employee, type and cycle.
                Query = "Delete from   EmployeeLeaveManualEntry  where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and CreditedCycle=#" + CreditedCycle + "#";
                eTime_ExecuteNonQuery(Query);
                Query = "Insert into   EmployeeLeaveManualEntry(EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited,Remarks)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd") + "#,#" + CreditedCycle + "#," + LeaveBalance.ToString() + ",'Previous Year Closing Balance')";
                eTime_ExecuteNonQuery(Query);

            }
        }


        /// <summary>
        /// Credits one period's amount to an employee and records it. A stored override for the
        /// same cycle replaces the amount, the balance row of CreditedCycle's year is created or
        /// increased, a credit history row is written, and the employee's auto-allot date for the
        /// type is upserted. The balance year comes from CreditedCycle.
        /// </summary>
        public void CreditEmployeeLeaveBalanceByEmployeeId(string EmployeeId, string LeaveTypeId, double LeaveBalance, string Year1, string AutoAllotedOn, string CreditedCycle)
        {
            string Query;

            // CreditedCycle is compared as quoted text, so it must be written the same way as the
            // stored override row's cycle.
            Query = "select LeaveBalance from OveEmpLeavesBalance where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and CreditedCycle='"+ CreditedCycle + "'";
            object overridebalance = eTime_ExecuteScalar(Query);
            if (overridebalance != null)
            {
                // Example: a scheduled credit of 1.5 with an override of 2 for the cycle credits
                // 2, both to the balance and in the history.
                LeaveBalance = Convert.ToDouble(overridebalance);
            }

            Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and LeaveYear=" + Convert.ToDateTime(CreditedCycle).Year;
            int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
            if (i == 0)
            {
                Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear,LeaveLapse)values('" + EmployeeId + "','" + LeaveTypeId + "','" + LeaveBalance + "'," + Convert.ToDateTime(CreditedCycle).Year + ",0)";
                eTime_ExecuteNonQuery(Query);
            }
            else
            {
                Query = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + LeaveBalance + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Convert.ToDateTime(CreditedCycle).Year;
                eTime_ExecuteNonQuery(Query);
            }
            // History keeps the credit time and the cycle. overrideEmployeeLeaveBalance later
            // reads the Credited value back by cycle.
            Query = "Insert into   EmployeeLeaveCreditHistory (EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#" + CreditedCycle + "#," + LeaveBalance.ToString() + ")";
            eTime_ExecuteNonQuery(Query);

            // At most one auto-allot row per employee and type. The credit routines read its
            // AutoAllotedOn as the employee's last credit date.
            Query = "select count(*) from EmpAutoLeaveAllotHistory where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId;
            i = Convert.ToInt16(eTime_ExecuteScalar(Query));
            if (i == 0)
            {
                Query = "Insert into   EmpAutoLeaveAllotHistory (EmployeeId,LeaveTypeId,AutoAllotedOn)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + AutoAllotedOn + "#)";
                eTime_ExecuteNonQuery(Query);
            }
            else
            {
                Query = "Update  EmpAutoLeaveAllotHistory set AutoAllotedOn=#"+ AutoAllotedOn + "# where EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId;
                eTime_ExecuteNonQuery(Query);
            }


        }
        /// <summary>
        /// Sets a balance outright for the employee found by code, type and year. Nothing changes
        /// when no balance row matches.
        /// </summary>
        public void UpdateEmployeeLeaveBalance(string EmployeeCode, string LeaveTypeId, double LeaveBalance, string Year)
        {
            string EmployeeId = "";
            string Query = "SELECT EmployeeId from Employees where EmployeeCode='" + SqlText(EmployeeCode) + "'";
            EmployeeId = eTime_ExecuteScalar(Query).ToString();

            Query = "Update EmployeesLeavesBalance set LeaveBalance=" + LeaveBalance + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
            eTime_ExecuteNonQuery(Query);
        }

        /// <summary>
        /// Sets the same balance for every employee of the type and year and clears their
        /// carried-forward flag.
        /// </summary>
        public void UpdateLeaveBalanceByLeaveTypeId(string LeaveTypeId, double LeaveBalance, string Year)
        {
            string Query = "Update EmployeesLeavesBalance set LeaveBalance=" + LeaveBalance + ",IsLeaveCarryForwarded=0 where LeaveTypeId=" + LeaveTypeId +  " and LeaveYear=" + Year;
            eTime_ExecuteNonQuery(Query);
        }
        /// <summary>
        /// Sets the balance for each id in the comma list, inserting a row where none exists. Each
        /// employee also gets a credit history row and a manual entry 'Edit Leave Balance' for
        /// cycle 1 January of the year.
        /// </summary>
        public void UpdateEmployeeLeaveBalanceByEmployeeIds(string EmployeeIds, string LeaveTypeId, double LeaveBalance, string Year)
        {
            string Query = "";

            foreach (string EmployeeId in EmployeeIds.Split(','))
            {
                Query = "Select Count(*) From EmployeesLeavesBalance where LeaveTypeId=" + LeaveTypeId + " and EmployeeId="+EmployeeId+" and LeaveYear=" + Year;
                int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
                if (i > 0)
                {
                    // EmployeeId here is a single id from the split, so the IN lists hold one
                    // value each.
                    Query = "Update EmployeesLeavesBalance set LeaveBalance=" + LeaveBalance + " where LeaveTypeId in (" + LeaveTypeId + ") and EmployeeId in (" + EmployeeId + ") and LeaveYear=" + Year;
                    eTime_ExecuteNonQuery(Query);
                }
                else
                {
                    Query = "Insert Into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(" + EmployeeId+","+LeaveTypeId+","+LeaveBalance+","+Year+")";
                    eTime_ExecuteNonQuery(Query);
                }
                
                Query = "Insert into   EmployeeLeaveCreditHistory (EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd") + "#,#" + Year + "-01-01#," + LeaveBalance.ToString() + ")";
                eTime_ExecuteNonQuery(Query);

                Query = "Insert into   EmployeeLeaveManualEntry(EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited,Remarks)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd") + "#,#" + Year + "-01-01#," + LeaveBalance.ToString() + ",'Edit Leave Balance')";
                eTime_ExecuteNonQuery(Query);
                
            }
        }
        /// <summary>
        /// Applies a lapse to the employee's balance for the year. Example: balance 10 with lapse 4
        /// becomes 6, with LeaveLapse 4 and IsLeaveCarryForwarded 1. With no row, a new row holding
        /// LeaveBalance is inserted instead and no lapse is applied.
        /// </summary>
        public void DeductEmployeeLeaveBalance(string EmployeeCode, string LeaveTypeId, string LeaveBalance, double LeaveLapse, string Year)
        {
            string EmployeeId = "";
            string Query = "SELECT EmployeeId from Employees where EmployeeCode='" + SqlText(EmployeeCode) + "'";
            EmployeeId = eTime_ExecuteScalar(Query).ToString();

            Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and LeaveYear=" + Year;
            int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
            if (i == 0)
            {
                Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear,LeaveLapse)values('" + EmployeeId + "','" + LeaveTypeId + "','" + LeaveBalance + "'," + Year + ",0)";
                eTime_ExecuteNonQuery(Query);
                return;
            }
            Query = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + LeaveLapse + ",LeaveLapse=" + LeaveLapse + ",IsLeaveCarryForwarded=1 where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
            eTime_ExecuteNonQuery(Query);
        }
        /// <summary>
        /// Sets the balance to zero and writes a 0 credit history row stamped with the current time
        /// as both date and cycle.
        /// </summary>
        public void ZeroEmployeeLeaveBalance(string EmployeeId, string LeaveTypeId,  string Year)
        {
            string Query = "";
             Query = "Update EmployeesLeavesBalance set LeaveBalance=0 where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
            eTime_ExecuteNonQuery(Query);
            Query = "Insert into   EmployeeLeaveCreditHistory (EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,0)";
            eTime_ExecuteNonQuery(Query);
        }


        /// <summary>
        /// Like DeductEmployeeLeaveBalance by code, but with no insert path: when no balance row
        /// exists nothing is updated. A 0 credit history row is written in either case.
        /// </summary>
        public void DeductEmployeeLeaveBalanceForFinancialYear(string EmployeeCode, string LeaveTypeId, string LeaveBalance, double LeaveLapse, string Year)
        {
            string EmployeeId = "";
            string Query = "SELECT EmployeeId from Employees where EmployeeCode='" + SqlText(EmployeeCode) + "'";
            EmployeeId = eTime_ExecuteScalar(Query).ToString();
            Query = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + LeaveLapse + ",LeaveLapse=" + LeaveLapse + ",IsLeaveCarryForwarded=1 where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
            eTime_ExecuteNonQuery(Query);
            Query = "Insert into   EmployeeLeaveCreditHistory (EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,0)";
            eTime_ExecuteNonQuery(Query);
        }



        /// <summary>
        /// Subtracts an amount from an employee's balance for the year, creating the row at minus
        /// that amount when missing, for example "-2.5". It records a negative credit in history.
        /// The credit routines use it to take back leave already taken.
        /// </summary>
        public void DeductEmployeeLeaveBalance(string EmployeeId, string LeaveTypeId, string LeaveBalance, string Year)
        {
            string Query = "select count(*) from EmployeesLeavesBalance where EmployeeId = " + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and LeaveYear=" + Year;
            int i = Convert.ToInt16(eTime_ExecuteScalar(Query));
            if (i == 0)
            {
                Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear,LeaveLapse)values('" + EmployeeId + "','" + LeaveTypeId + "','-" + LeaveBalance + "'," + Year + ",0)";
                eTime_ExecuteNonQuery(Query);
            }
            else
            {
                Query = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + LeaveBalance + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
                eTime_ExecuteNonQuery(Query);
            }
            Query = "Insert into   EmployeeLeaveCreditHistory (EmployeeId,LeaveTypeId,CreditedDate,CreditedCycle,Credited)values('" + EmployeeId + "','" + LeaveTypeId + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,-" + LeaveBalance.ToString() + ")";
            eTime_ExecuteNonQuery(Query);

        }
        /// <summary>
        /// Runs the periodic leave credit for all active leave types, or for one type when
        /// MainLeaveTypeId is set. For each type and allotment employee it finds the last credit
        /// date, skips the employee when the next period is not yet due or gender does not match,
        /// then credits every missed period up to today. The MasterSettings flag is 1 while it runs
        /// and is put back to 0 at the end.
        /// </summary>
        public void CreditEmployeeLeaveBalance(int MainLeaveTypeId=0)
        {
            string Query = "Update MasterSettings set IsBackgroundLeaveRunning=1";
            eTime_ExecuteNonQuery(Query);

            Query = "Select * from LeaveTypes where RecordStatus=1";
            if(MainLeaveTypeId>0)
            Query = "Select * from LeaveTypes where RecordStatus=1 and LeaveTypeId=" +MainLeaveTypeId;
            DataTable dtLeaveTypes = new DataTable();
            // Leave types, employees, the employees' auto-allot history and per-category
            // allotments are loaded once into tables and searched in memory with Select.
            eTime_FillDataTable(Query, "", dtLeaveTypes);

            DataTable dtLeaveAllotmentEmployees = new DataTable();
            eTime_FillDataTable(vw_LeaveAllotmentEmployees, "", dtLeaveAllotmentEmployees);

            DataTable dtEmpAutoLeaveAllotHistory = new DataTable();
            eTime_FillDataTable(vw_EmpAutoLeaveAllotHistory, "", dtEmpAutoLeaveAllotHistory);

            DataTable dtLeaveAllotmentByCategory = new DataTable();
            eTime_FillDataTable(vw_LeaveAllotmentByCategory, "", dtLeaveAllotmentByCategory);

            for (int l = 0; l < dtLeaveTypes.Rows.Count; l++)
            {
                DataRow LeaveTypeRow = dtLeaveTypes.Rows[l];
                int LeaveTypeId = Convert.ToInt16(LeaveTypeRow["LeaveTypeId"]);
                string AllotFrom = LeaveTypeRow["AllotFrom"].ToString();
                string LeaveType = LeaveTypeRow["LeaveTypeName"].ToString();
                string EffTo = "";
                if (LeaveTypeRow["LeaveTypeEffFrom"] != DBNull.Value)
                {
                    DateTime LeaveTypeEffFrom = Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]);
                    EffTo = LeaveTypeEffFrom.ToString("yyyy-MM-dd");
                }

                bool isprorated = LeaveTypeRow["IsProrated"] != DBNull.Value ? Convert.ToBoolean(LeaveTypeRow["IsProrated"]) : false;

                foreach (DataRow EmployeeRow in dtLeaveAllotmentEmployees.Rows)
                {
                    double availedAfterCreditedLeaveCount = 0;
                    bool isAnyLeaveAvailed = false;
                    string CategoryId = EmployeeRow["CategoryId"].ToString();
                    // Category-specific allotment for this type. When found, its YearlyLimit,
                    // EmploymentCompleted and IncreaseLeaveBy are used instead of the leave type's
                    // own.
                    DataRow dr = dtLeaveAllotmentByCategory.Select("CategoryId=" + CategoryId + " and LeaveTypeId=" + LeaveTypeId).FirstOrDefault();
                    // A missing type-level date becomes 3000-01-01, far after today, so any due
                    // test on it fails unless a later step replaces it.
                    DateTime LastLeaveCreditedOn = LeaveTypeRow["LastLeaveCreditedOn"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(LeaveTypeRow["LastLeaveCreditedOn"]);
                    // The employee's newest auto-allot date for this type, if any, ordered by
                    // AutoAllotedOn descending.
                    DataRow drAutoLeaveAllotHistory = dtEmpAutoLeaveAllotHistory.Select("EmployeeId=" + EmployeeRow["EmployeeId"].ToString() + " and LeaveTypeId=" + LeaveTypeRow["LeaveTypeId"].ToString(), "AutoAllotedOn desc").FirstOrDefault();

                    DateTime ReportingDt = DateTime.MinValue;
                    // The date the allotment counts from, chosen by AllotFrom. Any other AllotFrom
                    // value leaves DateTime.MinValue.
                    if (LeaveTypeRow["AllotFrom"].ToString() == "LeaveDate")
                    {
                        ReportingDt = EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"]);
                    }
                    else if (LeaveTypeRow["AllotFrom"].ToString() == "JoiningDate")
                    {
                        ReportingDt = Convert.ToDateTime(EmployeeRow["DOJ"]);
                    }
                    else if (LeaveTypeRow["AllotFrom"].ToString() == "ConfirmationDate")
                    {
                        ReportingDt = Convert.ToDateTime(EmployeeRow["DOC"]);
                    }

                    DateTime AutoAllotedOn = DateTime.MinValue;                      
                    if (drAutoLeaveAllotHistory != null)
                    {
                        LastLeaveCreditedOn = Convert.ToDateTime(drAutoLeaveAllotHistory["AutoAllotedOn"]);
                        // A history date after year 2990 is replaced by ReportingDt.
                        if (LastLeaveCreditedOn.Year > 2990)
                            LastLeaveCreditedOn = ReportingDt;
                        AutoAllotedOn = LastLeaveCreditedOn;
                    }
                    else
                    {
                        // First credit for this employee and type: approved leave already taken
                        // since the type-level credit date is counted, to be deducted after the
                        // credits.
                        availedAfterCreditedLeaveCount = GetEmployeeAvailedLeaveCountFromDate(EmployeeRow["EmployeeId"].ToString(), LeaveTypeId.ToString(), LastLeaveCreditedOn.ToString("yyyy-MM-dd"));
                        if (availedAfterCreditedLeaveCount > 0)
                        {
                            isAnyLeaveAvailed = true;
                        }

                        // A reporting date before 1 January of the type's last credit year is
                        // moved up to that credit date. Example: DOJ 2015-03-10 with the type last
                        // credited 2024-05-01 gives 2024-05-01.
                        if (Convert.ToDateTime(ReportingDt) < Convert.ToDateTime(LastLeaveCreditedOn.Year.ToString() + "-01-01"))
                        {
                            ReportingDt = LastLeaveCreditedOn;
                        }
                        // One year before the reporting date, so the yearly branch's test that
                        // AutoAllotedOn is in an earlier year than now passes when the reporting
                        // date falls in the current year.
                        AutoAllotedOn = ReportingDt.AddYears(-1);

                        if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                        {
                            // Steps back one period so that the step forward below lands on
                            // ReportingDt for the first credit.
                            LastLeaveCreditedOn = ReportingDt.AddMonths(-1);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly")
                        {
                            LastLeaveCreditedOn = ReportingDt.AddMonths(-3);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            // For yearly types the start is the type's effective date minus twelve
                            // months; the step forward brings it back to that date.
                            DateTime dtContextually = Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]);
                            LastLeaveCreditedOn = dtContextually.AddMonths(-12);
                        }
                    }

                    // Dates before 1901, such as DateTime.MinValue, fall back to the leave type's
                    // own last credit date.
                    if (LastLeaveCreditedOn < Convert.ToDateTime("1901-01-01"))
                    {
                        LastLeaveCreditedOn = Convert.ToDateTime(LeaveTypeRow["LastLeaveCreditedOn"]);
                    }
                    if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                    {
                        // Not due when a full period has not passed since the last credit.
                        // Example: monthly, last credit 2024-05-10, today 2024-06-05 gives 06-10 >
                        // 06-05, so the employee is skipped.
                        if (LastLeaveCreditedOn.Date.AddMonths(1) > DateTime.Now.Date)
                            continue;
                    }
                    if (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly")
                    {
                        if (LastLeaveCreditedOn.Date.AddMonths(3) > DateTime.Now.Date)
                            continue;
                    }
                    if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                    {
                        if (LastLeaveCreditedOn.Date.AddMonths(12) > DateTime.Now.Date)
                            continue;
                    }

                    DateTime DOJ = Convert.ToDateTime(EmployeeRow["DOJ"]);
                    // The leave type applies when its Gender matches the employee's or is "All".
                    if (EmployeeRow["Gender"].ToString() == LeaveTypeRow["Gender"].ToString() || LeaveTypeRow["Gender"].ToString() == "All")
                    {
                        if (LeaveTypeRow["AllotFrom"].ToString() == "LeaveDate")
                        {
                            // With AllotFrom "LeaveDate", the credit start date replaces DOJ in
                            // the month checks, and an employee whose start date is empty or in
                            // the future is skipped.
                            DOJ = EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"]);
                            if (Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? "3000-01-01" : EmployeeRow["LeaveCreditFromDate"]).Date > DateTime.Now.Date) continue;
                        }
                        else if (AllotFrom == "ConfirmationDate")
                        {
                            DOJ = Convert.ToDateTime(EmployeeRow["DOC"]);
                            if (Convert.ToDateTime(EmployeeRow["DOC"]).Date > DateTime.Now.Date) continue;
                        }
                        // Moves forward one period; ToMonth is the first period to credit.
                        if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(1);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(3);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(12);
                        }
                        DateTime ToMonth = LastLeaveCreditedOn;
                        double LeaveBalance = 0;

                        if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            // A yearly credit is made once the reporting date is reached and the
                            // last auto-allot is from an earlier year.
                            if (DateTime.Now.Date >= ReportingDt.Date && AutoAllotedOn.Year < DateTime.Now.Year)
                            {
                                if (dr == null)
                                {
                                    LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                    double LeavesPerDay = LeaveBalance / 365;
                                    // Days from DOJ to 31 December of the current year.
                                    int noOfDays = CommonFunction.DateDiff_int(DateInterval.Day, Convert.ToDateTime(EmployeeRow["DOJ"]).ToString("yyyy-MM-dd"), DateTime.Now.Year + "-12-31");
                                    if (noOfDays < 360)
                                    {
                                        // Proration applies only to prorated types for employees
                                        // who joined in the current year and have fewer than 360
                                        // days left. Example: YearlyLimit 12 and 183 days gives 12
                                        // / 365 * 183 = 6.02 after rounding to 2 places.
                                        if (Convert.ToDateTime(EmployeeRow["DOJ"]).Year == DateTime.Now.Date.Year)
                                        {
                                            if (isprorated)
                                            {
                                                LeaveBalance = Math.Round((LeavesPerDay * noOfDays), 2);
                                            }
                                        }
                                    }
                                    // Service bonus: IncreaseLeaveBy is added once DOJ plus
                                    // EmploymentCompleted months is on or before ToMonth. Example:
                                    // DOJ 2020-01-15 with 24 months qualifies from 2022-01-15.
                                    if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                    {
                                        LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                    }
                                }
                                else
                                {
                                    LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                    double LeavesPerDay = LeaveBalance / 365;
                                    int noOfDays = CommonFunction.DateDiff_int(DateInterval.Day, Convert.ToDateTime(EmployeeRow["DOJ"]).ToString("yyyy-MM-dd"), DateTime.Now.Year + "-12-31");
                                    if (noOfDays < 360)
                                    {
                                        if (Convert.ToDateTime(EmployeeRow["DOJ"]).Year == DateTime.Now.Date.Year)
                                        {
                                            if (isprorated)
                                            {
                                                LeaveBalance = Math.Round((LeavesPerDay * noOfDays), 2);
                                            }
                                        }
                                    }
                                    if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                    {
                                        LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                    }                                                
                                }
                                string EmployeeId = EmployeeRow["EmployeeId"].ToString();
                                string LeaveId = LeaveTypeId.ToString();
                                double LeaveCredit = Math.Round(Convert.ToDouble(LeaveBalance), 2);
                                string LeaveYear = DateTime.Now.Year.ToString();
                                // AutoAllotedOn is the current year with ToMonth's month and day,
                                // and CreditedCycle is ToMonth itself, which becomes the history
                                // cycle and the override key.
                                CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, LeaveId, LeaveCredit, LeaveYear, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"), ToMonth.ToString("yyyy-MM-dd"));
                                // The type-level date is rewritten after each credit, so it ends
                                // at the value written for the last credit made in the run.
                                Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                                eTime_ExecuteNonQuery(Query);
                            }
                        }

                        // Credits each missed month up to today. Example: ToMonth 2024-03-01 and
                        // today 2024-05-10 gives credits for March, April and May. Each credit is
                        // the full YearlyLimit, plus any service bonus.
                        while (LeaveTypeRow["AllotmentType"].ToString() == "Monthly" && DateTime.Now.Date >= ToMonth)
                        {
                            // Months before the start date or before the leave type's effective
                            // date are passed over without a credit.
                            if (DOJ > ToMonth || Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).Date > ToMonth)
                            {
                                ToMonth = ToMonth.AddMonths(1);
                                continue;
                            }
                            if (dr == null)
                            {
                                LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                }
                            }
                            else
                            {
                                LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                }
                            }
                            string EmployeeId = EmployeeRow["EmployeeId"].ToString();
                            string LeaveId = LeaveTypeId.ToString();
                            double LeaveCredit = Math.Round(Convert.ToDouble(LeaveBalance), 2);
                            string LeaveYear = DateTime.Now.Year.ToString();
                            CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, LeaveId, LeaveCredit, LeaveYear, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"), ToMonth.ToString("yyyy-MM-dd"));
                            Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                            eTime_ExecuteNonQuery(Query);
                            ToMonth = ToMonth.AddMonths(1);
                        }

                        // Same catch-up in three-month steps, for quarterly types.
                        while (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly" && DateTime.Now.Date >= ToMonth)
                        {
                            string EmployeeId = EmployeeRow["EmployeeId"].ToString();
                            // DOJ text for the service bonus test. The skip test above uses DOJ,
                            // which may have been replaced by the confirmation or credit start
                            // date.
                            string EmployeeDOJ = Convert.ToDateTime(EmployeeRow["DOJ"]).ToString("yyyy-MM-dd");
                            if (DOJ > ToMonth || Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).Date > ToMonth)
                            {
                                ToMonth = ToMonth.AddMonths(3);
                                continue;
                            }
                            if (dr == null)
                            {
                                LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeDOJ).AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                }
                            }
                            else
                            {
                                LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeDOJ).AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                }
                            }
                            string LeaveId = LeaveTypeId.ToString();
                            double LeaveCredit = Math.Round(Convert.ToDouble(LeaveBalance), 2);
                            string LeaveYear = DateTime.Now.Year.ToString();
                            // For quarterly credits, both AutoAllotedOn and CreditedCycle are the
                            // current year with ToMonth's month and day.
                            string CreditedCycle = DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd");
                            CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, LeaveId, LeaveCredit, LeaveYear, CreditedCycle, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"));
                            Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                            eTime_ExecuteNonQuery(Query);
                            ToMonth = ToMonth.AddMonths(3);
                        }

                        // Takes back the approved leave counted before the first credit, through
                        // DeductEmployeeLeaveBalance for the current year.
                        if (isAnyLeaveAvailed)
                        {
                            string EmployeeId = EmployeeRow["EmployeeId"].ToString();
                            string LeaveId = LeaveTypeId.ToString();
                            string LeaveCredit = availedAfterCreditedLeaveCount.ToString();
                            string LeaveYear = DateTime.Now.Year.ToString();
                            DeductEmployeeLeaveBalance(EmployeeId, LeaveId, LeaveCredit, LeaveYear.ToString());
                        }
                    }
                }
            }

            dtLeaveTypes.Dispose();
            dtLeaveAllotmentEmployees.Dispose();
            dtEmpAutoLeaveAllotHistory.Dispose();

            // Cleared after all types are processed.
            Query = "Update MasterSettings set IsBackgroundLeaveRunning=0";
            eTime_ExecuteNonQuery(Query);
        }

        /// <summary>
        /// Sums approved leave days of all types for entries starting in the range.
        /// </summary>
        public double GetEmployeeAvailedLeaveCountByDate(string EmployeeId,  string FromDate, string ToDate)
        {
            string Query = "";
            double count = 0;

            Query = "SELECT * FROM EmployeeLeaveEntries WHERE LeaveDate between #" + FromDate + "# and #" + ToDate + "# and EmployeeId=" + EmployeeId +  " and IsApproved=true";
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            while (dr.Read())
            {
                count += CommonFunction.GetLeaveDays(dr["LeaveDate"].ToString(), dr["ToDate"].ToString(), dr["LeaveStatus"].ToString());
            }
            dr.Close();
            return count;
        }

        /// <summary>
        /// True when any entry of the employee has a range covering the date. The date is written
        /// as quoted text in the comparison.
        /// </summary>
        public bool IsEmployeeLeaveExistsBetweenDate(string EmployeeId, string LeaveDate)
        {
            string Query = "";

            Query = "SELECT * FROM EmployeeLeaveEntries WHERE '"+LeaveDate+"' between LeaveDate and ToDate and EmployeeId=" + EmployeeId;
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            bool exists = dr.HasRows;
            dr.Close();
            return exists;
        }


        /// <summary>
        /// Runs the periodic credit for one employee across all active leave types, with the same
        /// steps as CreditEmployeeLeaveBalance. The differences: no null checks on LeaveTypeEffFrom
        /// and LastLeaveCreditedOn, no quarterly due test, and proration counted from DOJ to today
        /// for any join year. It returns at once when the employee is not in the allotment view.
        /// </summary>
        public void UpdateEmployeeLeaveBalanceByEmployeeId(string EmployeeId, DateTime DOJ, DateTime DOC, string Gender)
        {
            string Query = "Select * from LeaveTypes where RecordStatus=1";
            DataTable dtLeaveTypes = new DataTable();
            eTime_FillDataTable(Query, "", dtLeaveTypes);

            DataTable dtLeaveAllotmentEmployees = new DataTable();
            eTime_FillDataTable(vw_LeaveAllotmentEmployees, "", dtLeaveAllotmentEmployees);
            // The employee table is cut down to this employee's rows, and the category comes from
            // the first of them.
            if (dtLeaveAllotmentEmployees.Select("EmployeeId=" + EmployeeId).Length == 0) return;
            dtLeaveAllotmentEmployees = dtLeaveAllotmentEmployees.Select("EmployeeId=" + EmployeeId).CopyToDataTable();

            string empCatId= dtLeaveAllotmentEmployees.Select("EmployeeId=" + EmployeeId)[0]["CategoryId"].ToString();

            DataTable dtEmpAutoLeaveAllotHistory = new DataTable();
            eTime_FillDataTable(vw_EmpAutoLeaveAllotHistory, "", dtEmpAutoLeaveAllotHistory);

            DataTable dtLeaveAllotmentByCategory = new DataTable();
            eTime_FillDataTable(vw_LeaveAllotmentByCategory, "", dtLeaveAllotmentByCategory);

            for (int l = 0; l < dtLeaveTypes.Rows.Count; l++)
            {
                DataRow LeaveTypeRow = dtLeaveTypes.Rows[l];
                int LeaveTypeId = Convert.ToInt16(LeaveTypeRow["LeaveTypeId"]);
                string AllotFrom = LeaveTypeRow["AllotFrom"].ToString();
                string EffTo = Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).ToString("yyyy-MM-dd");
                bool isprorated = LeaveTypeRow["IsProrated"] != DBNull.Value ? Convert.ToBoolean(LeaveTypeRow["IsProrated"]) : false;

                foreach (DataRow EmployeeRow in dtLeaveAllotmentEmployees.Rows)
                {
                    double availedAfterCreditedLeaveCount = 0;
                    bool isAnyLeaveAvailed = false;
                    // Category allotment from empCatId, taken from the single employee's first
                    // row.
                    DataRow dr = dtLeaveAllotmentByCategory.Select("CategoryId=" + empCatId + " and LeaveTypeId=" + LeaveTypeId).FirstOrDefault();
                    DateTime LastLeaveCreditedOn = Convert.ToDateTime(LeaveTypeRow["LastLeaveCreditedOn"]);
                    DataRow drAutoLeaveAllotHistory = dtEmpAutoLeaveAllotHistory.Select("EmployeeId=" + EmployeeRow["EmployeeId"].ToString() + " and LeaveTypeId=" + LeaveTypeRow["LeaveTypeId"].ToString(), "AutoAllotedOn desc").FirstOrDefault();

                    DateTime ReportingDt = DateTime.MinValue;
                    if (LeaveTypeRow["AllotFrom"].ToString() == "LeaveDate")
                    {
                        ReportingDt = EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"]);
                    }
                    else if (LeaveTypeRow["AllotFrom"].ToString() == "JoiningDate")
                    {
                        ReportingDt = Convert.ToDateTime(EmployeeRow["DOJ"]);
                    }
                    else if (LeaveTypeRow["AllotFrom"].ToString() == "ConfirmationDate")
                    {
                        ReportingDt = Convert.ToDateTime(EmployeeRow["DOC"]);
                    }

                    DateTime AutoAllotedOn = DateTime.MinValue;
                    if (drAutoLeaveAllotHistory != null)
                    {
                        // With history, the last auto-allot date is used as it is, without the
                        // year-2990 replacement.
                        LastLeaveCreditedOn = Convert.ToDateTime(drAutoLeaveAllotHistory["AutoAllotedOn"]);
                        AutoAllotedOn = LastLeaveCreditedOn;
                    }
                    else
                    {
                        availedAfterCreditedLeaveCount = GetEmployeeAvailedLeaveCountFromDate(EmployeeRow["EmployeeId"].ToString(), LeaveTypeId.ToString(), LastLeaveCreditedOn.ToString("yyyy-MM-dd"));
                        if (availedAfterCreditedLeaveCount > 0)
                        {
                            isAnyLeaveAvailed = true;
                        }

                        if (Convert.ToDateTime(ReportingDt) < Convert.ToDateTime(LastLeaveCreditedOn.Year.ToString() + "-01-01"))
                        {
                            ReportingDt = LastLeaveCreditedOn;
                        }

                        // Without history, AutoAllotedOn is the reporting date itself, so a yearly
                        // credit needs that date to fall in an earlier year than now.
                        AutoAllotedOn = ReportingDt;

                        if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                        {
                            LastLeaveCreditedOn = ReportingDt.AddMonths(-1);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly")
                        {
                            LastLeaveCreditedOn = ReportingDt.AddMonths(-3);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            DateTime dtContextually = Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]);
                            LastLeaveCreditedOn = dtContextually.AddMonths(-12);
                        }
                    }

                    if (LastLeaveCreditedOn < Convert.ToDateTime("1901-01-01"))
                    {
                        LastLeaveCreditedOn = Convert.ToDateTime(LeaveTypeRow["LastLeaveCreditedOn"]);
                    }

                    // Due tests cover monthly and yearly types only; quarterly catch-up is
                    // governed by the loop condition.
                    if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                    {
                        if (LastLeaveCreditedOn.Date.AddMonths(1) > DateTime.Now.Date)
                            continue;
                    }
                    if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                    {
                        if (LastLeaveCreditedOn.Date.AddMonths(12) > DateTime.Now.Date)
                            continue;
                    }

                    DateTime EmployeeDOJ = Convert.ToDateTime(EmployeeRow["DOJ"]);
                    if (EmployeeRow["Gender"].ToString() == LeaveTypeRow["Gender"].ToString() || LeaveTypeRow["Gender"].ToString() == "All")
                    {
                        if (AllotFrom == "ConfirmationDate")
                        {
                            EmployeeDOJ = Convert.ToDateTime(EmployeeRow["DOC"]);
                            if (Convert.ToDateTime(EmployeeRow["DOC"]).Date > DateTime.Now.Date) continue;
                        }
                        else if (AllotFrom == "LeaveDate")
                        {
                            EmployeeDOJ = EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"]);
                            if (Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? "3000-01-01" : EmployeeRow["LeaveCreditFromDate"]).Date > DateTime.Now.Date) continue;
                        }
                        if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(1);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(3);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(12);
                        }
                        DateTime ToMonth = LastLeaveCreditedOn;
                        double LeaveBalance = 0;

                        if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            if (DateTime.Now.Date >= ReportingDt.Date && AutoAllotedOn.Year < DateTime.Now.Year)
                            {
                                if (dr == null)
                                {
                                    LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                    double LeavesPerDay = LeaveBalance / 365;
                                    // Proration counts days from DOJ to today, not to year end.
                                    // Example: YearlyLimit 12, joined 100 days ago: 12 / 365 * 100
                                    // = 3.29 after the rounding below.
                                    int noOfDays = CommonFunction.DateDiff_int(DateInterval.Day, Convert.ToDateTime(EmployeeRow["DOJ"]).ToString("yyyy-MM-dd"), DateTime.Now.Date.ToString("yyyy-MM-dd"));
                                    if (noOfDays < 360)
                                    {
                                        if (isprorated)
                                        {
                                            LeaveBalance = LeavesPerDay * noOfDays;
                                        }
                                    }
                                    if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                    {
                                        LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                    }
                                }
                                else
                                {
                                    LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                    double LeavesPerDay = LeaveBalance / 365;
                                    int noOfDays = CommonFunction.DateDiff_int(DateInterval.Day, Convert.ToDateTime(EmployeeRow["DOJ"]).ToString("yyyy-MM-dd"), DateTime.Now.Date.ToString("yyyy-MM-dd"));
                                    if (noOfDays < 360)
                                    {
                                        if (isprorated)
                                        {
                                            LeaveBalance = LeavesPerDay * noOfDays;
                                        }
                                    }
                                    if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                    {
                                        LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                    }
                                }
                                string EmpId = EmployeeRow["EmployeeId"].ToString();
                                string LeaveId = LeaveTypeId.ToString();
                                // The credit is rounded to two places here, after proration.
                                double LeaveCredit = Math.Round(Convert.ToDouble(LeaveBalance), 2);
                                string LeaveYear = DateTime.Now.Year.ToString();
                                CreditEmployeeLeaveBalanceByEmployeeId(EmpId, LeaveId, LeaveCredit, LeaveYear, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"), ToMonth.ToString("yyyy-MM-dd"));
                                Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                                eTime_ExecuteNonQuery(Query);
                            }
                        }

                        while (LeaveTypeRow["AllotmentType"].ToString() == "Monthly" && DateTime.Now.Date >= ToMonth)
                        {
                            // Months before EmployeeDOJ, which may be the confirmation or credit
                            // start date, or before the effective date are skipped.
                            if (EmployeeDOJ > ToMonth || Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).Date > ToMonth)
                            {
                                ToMonth = ToMonth.AddMonths(1);
                                continue;
                            }
                            if (dr == null)
                            {
                                LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                }
                            }
                            else
                            {
                                LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                }
                            }
                            string EmpId = EmployeeRow["EmployeeId"].ToString();
                            string LeaveId = LeaveTypeId.ToString();
                            double LeaveCredit = Math.Round(Convert.ToDouble(LeaveBalance), 2);
                            string LeaveYear = DateTime.Now.Year.ToString();
                            CreditEmployeeLeaveBalanceByEmployeeId(EmpId, LeaveId, LeaveCredit, LeaveYear, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"), ToMonth.ToString("yyyy-MM-dd"));
                            Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                            eTime_ExecuteNonQuery(Query);
                            ToMonth = ToMonth.AddMonths(1);
                        }

                        while (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly" && DateTime.Now.Date >= ToMonth)
                        {
                            if (EmployeeDOJ > ToMonth || Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).Date > ToMonth)
                            {
                                ToMonth = ToMonth.AddMonths(3);
                                continue;
                            }
                            if (dr == null)
                            {
                                LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                // The quarterly bonus test uses the DOJ argument of the method,
                                // and the credit below is made for the EmployeeId argument.
                                if (DOJ.AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                }
                            }
                            else
                            {
                                LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                if (DOJ.AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                }
                            }
                            string LeaveId = LeaveTypeId.ToString();
                            double LeaveCredit = Math.Round(Convert.ToDouble(LeaveBalance), 2);
                            string LeaveYear = DateTime.Now.Year.ToString();
                            string CreditedCycle = DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd");
                            CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, LeaveId, LeaveCredit, LeaveYear, CreditedCycle, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"));
                            Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                            eTime_ExecuteNonQuery(Query);
                            ToMonth = ToMonth.AddMonths(3);
                        }

                        // Deducts approved leave counted from the type-level credit date, for
                        // first-time credits only.
                        if (isAnyLeaveAvailed)
                        {
                            string EmpId = EmployeeRow["EmployeeId"].ToString();
                            string LeaveId = LeaveTypeId.ToString();
                            string LeaveCredit = availedAfterCreditedLeaveCount.ToString();
                            string LeaveYear = DateTime.Now.Year.ToString();
                            DeductEmployeeLeaveBalance(EmpId, LeaveId, LeaveCredit, LeaveYear.ToString());
                        }
                    }
                }
            }

            dtLeaveTypes.Dispose();
            dtLeaveAllotmentEmployees.Dispose();
            dtEmpAutoLeaveAllotHistory.Dispose();
        }
        /// <summary>
        /// Same credit run as UpdateEmployeeLeaveBalanceByEmployeeId, for one leave type. With
        /// history, it also counts approved leave of the type taken since 1 January of the current
        /// year and deducts it after crediting. Without history, nothing is derived: the type-level
        /// last credit date is used as it is. Credits are not rounded.
        /// </summary>
        public void UpdateEmployeeLeaveBalanceByEmployeeIdLeaveTypeId(string EmployeeId, DateTime DOJ, DateTime DOC, string Gender,int LeaveTypeId)
        {
            string Query = "Select * from LeaveTypes where RecordStatus=1 and LeaveTypeId="+ LeaveTypeId;
            DataTable dtLeaveTypes = new DataTable();
            eTime_FillDataTable(Query, "", dtLeaveTypes);

            DataTable dtLeaveAllotmentEmployees = new DataTable();
            eTime_FillDataTable(vw_LeaveAllotmentEmployees, "", dtLeaveAllotmentEmployees);
            if (dtLeaveAllotmentEmployees.Select("EmployeeId=" + EmployeeId).Length == 0) return;
            dtLeaveAllotmentEmployees = dtLeaveAllotmentEmployees.Select("EmployeeId=" + EmployeeId).CopyToDataTable();

            string empCatId = dtLeaveAllotmentEmployees.Select("EmployeeId=" + EmployeeId)[0]["CategoryId"].ToString();

            DataTable dtEmpAutoLeaveAllotHistory = new DataTable();
            eTime_FillDataTable(vw_EmpAutoLeaveAllotHistory, "", dtEmpAutoLeaveAllotHistory);

            DataTable dtLeaveAllotmentByCategory = new DataTable();
            eTime_FillDataTable(vw_LeaveAllotmentByCategory, "", dtLeaveAllotmentByCategory);

            foreach (DataRow LeaveTypeRow in dtLeaveTypes.Rows)
            {
                string AllotFrom = LeaveTypeRow["AllotFrom"].ToString();
                string EffTo = Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).ToString("yyyy-MM-dd");
                bool isprorated = LeaveTypeRow["IsProrated"] != DBNull.Value ? Convert.ToBoolean(LeaveTypeRow["IsProrated"]) : false;

                foreach (DataRow EmployeeRow in dtLeaveAllotmentEmployees.Rows)
                {
                    double availedAfterCreditedLeaveCount = 0;
                    bool isAnyLeaveAvailed = false;
                    DataRow dr = dtLeaveAllotmentByCategory.Select("CategoryId=" + empCatId + " and LeaveTypeId=" + LeaveTypeId).FirstOrDefault();
                    // The type-level date, read without a null check.
                    DateTime LastLeaveCreditedOn = Convert.ToDateTime(LeaveTypeRow["LastLeaveCreditedOn"]);
                    DataRow drAutoLeaveAllotHistory = dtEmpAutoLeaveAllotHistory.Select("EmployeeId=" + EmployeeRow["EmployeeId"].ToString() + " and LeaveTypeId=" + LeaveTypeRow["LeaveTypeId"].ToString(), "AutoAllotedOn desc").FirstOrDefault();

                    DateTime ReportingDt = DateTime.MinValue;
                    if (LeaveTypeRow["AllotFrom"].ToString() == "JoiningDate")
                    {
                        ReportingDt = Convert.ToDateTime(EmployeeRow["DOJ"]);
                    }
                    else if (LeaveTypeRow["AllotFrom"].ToString() == "LeaveDate")
                    {
                        ReportingDt = EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"]);
                    }
                    else if (LeaveTypeRow["AllotFrom"].ToString() == "ConfirmationDate")
                    {
                        ReportingDt = Convert.ToDateTime(EmployeeRow["DOC"]);
                    }

                    // With no history, AutoAllotedOn stays DateTime.MinValue, so the yearly test
                    // on an earlier year passes.
                    DateTime AutoAllotedOn = DateTime.MinValue;
                    if (drAutoLeaveAllotHistory != null)
                    {
                        LastLeaveCreditedOn = Convert.ToDateTime(drAutoLeaveAllotHistory["AutoAllotedOn"]);
                        AutoAllotedOn = LastLeaveCreditedOn;

                        // Counted for employees who already have history, from 1 January of the
                        // current year.
                        availedAfterCreditedLeaveCount = GetEmployeeAvailedLeaveCountFromDate(EmployeeRow["EmployeeId"].ToString(), LeaveTypeId.ToString(), string.Concat(DateTime.Now.Year, @"-01-01"));
                        if (availedAfterCreditedLeaveCount > 0)
                        {
                            isAnyLeaveAvailed = true;
                        }
                    }

                    if (LastLeaveCreditedOn < Convert.ToDateTime("1901-01-01"))
                    {
                        LastLeaveCreditedOn = Convert.ToDateTime(LeaveTypeRow["LastLeaveCreditedOn"]);
                    }

                    if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                    {
                        if (LastLeaveCreditedOn.Date.AddMonths(1) > DateTime.Now.Date)
                            continue;
                    }
                    if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                    {
                        if (LastLeaveCreditedOn.Date.AddMonths(12) > DateTime.Now.Date)
                            continue;
                    }

                    DateTime EmployeeDOJ = Convert.ToDateTime(EmployeeRow["DOJ"]);
                    if (EmployeeRow["Gender"].ToString() == LeaveTypeRow["Gender"].ToString() || LeaveTypeRow["Gender"].ToString() == "All")
                    {
                        if (AllotFrom == "LeaveDate")
                        {
                            EmployeeDOJ = EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"]);
                            if (Convert.ToDateTime(EmployeeRow["LeaveCreditFromDate"] == DBNull.Value ? "3000-01-01" : EmployeeRow["LeaveCreditFromDate"]).Date > DateTime.Now.Date) continue;
                        }
                        else if (AllotFrom == "ConfirmationDate")
                        {
                            EmployeeDOJ = Convert.ToDateTime(EmployeeRow["DOC"]);
                            if (Convert.ToDateTime(EmployeeRow["DOC"]).Date > DateTime.Now.Date) continue;
                        }
                        if (LeaveTypeRow["AllotmentType"].ToString() == "Monthly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(1);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(3);
                        }
                        else if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            LastLeaveCreditedOn = LastLeaveCreditedOn.AddMonths(12);
                        }
                        DateTime ToMonth = LastLeaveCreditedOn;
                        double LeaveBalance = 0;

                        if (LeaveTypeRow["AllotmentType"].ToString() == "Yearly")
                        {
                            if (DateTime.Now.Date >= ReportingDt.Date && AutoAllotedOn.Year < DateTime.Now.Year)
                            {
                                if (dr == null)
                                {
                                    LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                    double LeavesPerDay = LeaveBalance / 365;
                                    int noOfDays = CommonFunction.DateDiff_int(DateInterval.Day, Convert.ToDateTime(EmployeeRow["DOJ"]).ToString("yyyy-MM-dd"), DateTime.Now.Date.ToString("yyyy-MM-dd"));
                                    if (noOfDays < 360)
                                    {
                                        if (isprorated)
                                        {
                                            // Prorated value kept unrounded and passed on as it
                                            // is.
                                            LeaveBalance = (LeavesPerDay * noOfDays);
                                        }
                                    }
                                    if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                    {
                                        LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                    }
                                }
                                else
                                {
                                    LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                    double LeavesPerDay = LeaveBalance / 365;
                                    int noOfDays = CommonFunction.DateDiff_int(DateInterval.Day, Convert.ToDateTime(EmployeeRow["DOJ"]).ToString("yyyy-MM-dd"), DateTime.Now.Date.ToString("yyyy-MM-dd"));
                                    if (noOfDays < 360)
                                    {
                                        if (isprorated)
                                        {
                                            LeaveBalance = (LeavesPerDay * noOfDays);
                                        }
                                    }
                                    if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                    {
                                        LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                    }
                                }
                                string EmployeeId5 = EmployeeRow["EmployeeId"].ToString();
                                string LeaveId = LeaveTypeId.ToString();
                                double LeaveCredit = Convert.ToDouble(LeaveBalance);
                                string LeaveYear = DateTime.Now.Year.ToString();
                                CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId5, LeaveId, LeaveCredit, LeaveYear, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"), ToMonth.ToString("yyyy-MM-dd"));
                                Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                                eTime_ExecuteNonQuery(Query);
                            }
                        }

                        while (LeaveTypeRow["AllotmentType"].ToString() == "Monthly" && DateTime.Now.Date >= ToMonth)
                        {
                            // Months before the credit start date or the effective date are
                            // skipped without a credit.
                            if (EmployeeDOJ > ToMonth || Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).Date > ToMonth)
                            {
                                ToMonth = ToMonth.AddMonths(1);
                                continue;
                            }
                            if(dr==null)
                            {
                                LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                }
                            }
                            else
                            {
                                LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                if (Convert.ToDateTime(EmployeeRow["DOJ"]).AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                }
                            }
                            string EmployeeId5 = EmployeeRow["EmployeeId"].ToString();
                            string LeaveId = LeaveTypeId.ToString();
                            double LeaveCredit = Convert.ToDouble(LeaveBalance);
                            string LeaveYear = DateTime.Now.Year.ToString();
                            CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId5, LeaveId, LeaveCredit, LeaveYear, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"), ToMonth.ToString("yyyy-MM-dd"));
                            Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                            eTime_ExecuteNonQuery(Query);
                            ToMonth = ToMonth.AddMonths(1);
                        }

                        while (LeaveTypeRow["AllotmentType"].ToString() == "Quarterly" && DateTime.Now.Date >= ToMonth)
                        {
                            if (EmployeeDOJ > ToMonth || Convert.ToDateTime(LeaveTypeRow["LeaveTypeEffFrom"]).Date > ToMonth)
                            {
                                ToMonth = ToMonth.AddMonths(3);
                                continue;
                            }
                            if (dr == null)
                            {
                                LeaveBalance = Convert.ToDouble(LeaveTypeRow["YearlyLimit"]);
                                // The bonus test uses the DOJ argument, as in
                                // UpdateEmployeeLeaveBalanceByEmployeeId.
                                if (DOJ.AddMonths(Convert.ToInt16(LeaveTypeRow["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(LeaveTypeRow["IncreaseLeaveBy"]);
                                }
                            }
                            else
                            {
                                LeaveBalance = Convert.ToDouble(dr["YearlyLimit"]);
                                if (DOJ.AddMonths(Convert.ToInt16(dr["EmploymentCompleted"])).Date <= ToMonth)
                                {
                                    LeaveBalance += Convert.ToDouble(dr["IncreaseLeaveBy"]);
                                }
                            }
                            string LeaveId = LeaveTypeId.ToString();
                            double LeaveCredit = Convert.ToDouble(LeaveBalance);
                            string LeaveYear = DateTime.Now.Year.ToString();
                            string CreditedCycle = DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd");
                            CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, LeaveId, LeaveCredit, LeaveYear, CreditedCycle, DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd"));
                            Query = "Update LeaveTypes set LastLeaveCreditedOn=#" + DateTime.Now.Year + "-" + ToMonth.ToString("MM-dd") + "# where LeaveTypeId=" + LeaveTypeId;
                            eTime_ExecuteNonQuery(Query);
                            ToMonth = ToMonth.AddMonths(3);
                        }

                        if (isAnyLeaveAvailed)
                        {
                            string EmployeeId5 = EmployeeRow["EmployeeId"].ToString();
                            string LeaveId = LeaveTypeId.ToString();
                            string LeaveCredit = availedAfterCreditedLeaveCount.ToString();
                            string LeaveYear = DateTime.Now.Year.ToString();
                            // Takes back leave taken this year for employees with history.
                            DeductEmployeeLeaveBalance(EmployeeId5, LeaveId, LeaveCredit, LeaveYear.ToString());
                        }
                    }
                }
            }

            dtLeaveTypes.Dispose();
            dtLeaveAllotmentEmployees.Dispose();
            dtEmpAutoLeaveAllotHistory.Dispose();
        }
        /// <summary>
        /// Saves an override for one credit cycle and moves the balance by the difference from what
        /// was credited. Example: 1.5 credited for the cycle with an override of 2 adds 0.5. When
        /// the cycle's credit lookup gives null, the override value itself is subtracted and added,
        /// a net change of 0.
        /// </summary>
        public void overrideEmployeeLeaveBalance(string OveEmpLeavesBalanceId, string LeaveBalance, string CreditedCycle, string EmployeeId, string LeaveTypeId, string Remarks)
        {
            string Query = "";
            // "0" means a new override row; any other value updates that row.
            if (OveEmpLeavesBalanceId != "0")
            {
                Query = "Update OveEmpLeavesBalance set LeaveBalance='" + LeaveBalance + "',Remarks='" + SqlText(Remarks) + "' where OveEmpLeavesBalanceId=" + OveEmpLeavesBalanceId;
            }
            else
            {
                // CreditEmployeeLeaveBalanceByEmployeeId compares the stored CreditedCycle text
                // with its own cycle argument, so the format here decides whether later credits
                // pick the override up.
                Query = "insert into OveEmpLeavesBalance(CreditedCycle,EmployeeId,LeaveTypeId,LeaveBalance,Remarks) values('" + CreditedCycle + "','" + EmployeeId + "','" + LeaveTypeId + "','" + LeaveBalance + "','" + SqlText(Remarks) + "')";
            }
            eTime_ExecuteNonQuery(Query);
            

            Query = "select Credited from EmployeeLeaveCreditHistory where EmployeeId="+ EmployeeId + " and CreditedCycle=#"+CreditedCycle+ "# and LeaveTypeId="+LeaveTypeId;
           object EmployeeCreditedBalance= eTime_ExecuteScalar(Query);
            if (EmployeeCreditedBalance == null) EmployeeCreditedBalance = LeaveBalance;
            Query = "select count(*) from EmployeesLeavesBalance where EmployeeId=" + EmployeeId + " and LeaveYear=" + Convert.ToDateTime(CreditedCycle).Year+" and LeaveTypeId="+ LeaveTypeId;
            // No balance row for the cycle's year: one is created holding the override value, and
            // the method stops.
            int i = eTime_ExecuteScalarInt(Query);
            if (i == 0)
            {
                Query = "Insert into   EmployeesLeavesBalance (EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear,LeaveLapse)values('" + EmployeeId + "','" + LeaveTypeId + "','" + (LeaveBalance) + "'," + Convert.ToDateTime(CreditedCycle).Year + ",0)";
                eTime_ExecuteNonQuery(Query);
                return;
            }
            // The SQL evaluates LeaveBalance - credited + override in one statement.
            Query = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + (Convert.ToDouble( EmployeeCreditedBalance)) + "+" + LeaveBalance + "  where EmployeeId=" + EmployeeId + " and LeaveTypeId=" + LeaveTypeId + " and LeaveYear=" + Convert.ToDateTime(CreditedCycle).Year;
            eTime_ExecuteNonQuery(Query);


        }

        /// <summary>
        /// Deletes the override row only. Balances changed earlier by the override stay as they
        /// are.
        /// </summary>
        public void DeleteoverrideEmployeeLeaveBalance(string OveEmpLeavesBalanceId)
        {
            string Query = "";
            Query = "Delete from OveEmpLeavesBalance where OveEmpLeavesBalanceId=" + OveEmpLeavesBalanceId;
            eTime_ExecuteNonQuery(Query);
        }

        /// <summary>
        /// Loads one override. With no row, an empty object is returned.
        /// </summary>
        public OverrideEmpLeaveBalance GetoverrideEmployeeLeaveBalance(string OveEmpLeavesBalanceId)
        {
            string Query = "Select * from OveEmpLeavesBalance where OveEmpLeavesBalanceId=" + OveEmpLeavesBalanceId;
            OleDbDataReader dr = eTime_ExecuteReader(Query);
            OverrideEmpLeaveBalance objEmployeeLeaveEntry = new OverrideEmpLeaveBalance();
            if (dr.Read())
            {
                objEmployeeLeaveEntry.OveEmpLeavesBalanceId = Convert.ToInt16(dr["OveEmpLeavesBalanceId"]);
                objEmployeeLeaveEntry.LeaveBalance = dr["LeaveBalance"].ToString();
                objEmployeeLeaveEntry.CreditedCycle = dr["CreditedCycle"].ToString();
                objEmployeeLeaveEntry.EmployeeId = dr["EmployeeId"].ToString();
                objEmployeeLeaveEntry.LeaveTypeId = dr["LeaveTypeId"].ToString();
                objEmployeeLeaveEntry.Remarks = dr["Remarks"].ToString();
            }
            dr.Close();
            return objEmployeeLeaveEntry;
        }
        /// <summary>
        /// Deletes a manual entry and subtracts its Credited amount from the balance of the given
        /// year.
        /// </summary>
        public void DeleteEmployeeLeaveManualEntry(int EmployeeLeaveManualEntryId, int LeaveTypeId, int EmployeeId, double Credited, int Year)
        {
            string Query = string.Empty;
            Query = "DELETE FROM EmployeeLeaveManualEntry where EmployeeLeaveManualEntryId=" + EmployeeLeaveManualEntryId;
            eTime_ExecuteNonQuery(Query);
            Query = "update   EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + Credited + " where LeaveTypeId=" + LeaveTypeId + " and EmployeeId=" + EmployeeId + " and LeaveYear=" + Year;
            eTime_ExecuteNonQuery(Query);
        }

        /// <summary>
        /// Re-applies this year's manual credits as one import. It sums the Credited values with a
        /// cycle from 1 January to today and passes the total to ImportEmployeeLeaveBalance, which
        /// adds it and replaces the manual entries for that year's 1 January cycle. Example:
        /// entries of 2 and 3 add 5. A total of 0 or less changes nothing.
        /// </summary>
        public void UpdateManualEmployeeLeaveAssignment(string EmployeeId,string LeaveTypeId)
        {
            DateTime Sdt = DateTime.Now;
            string StrFdt = Sdt.Year + "-01-01";
            DateTime Tdt = DateTime.Now;
            string StrTdt = Tdt.ToString("yyyy-MM-dd");
            string query = "select * from EmployeeLeaveManualEntry where EmployeeId="+EmployeeId+" and LeaveTypeId="+LeaveTypeId+" and CreditedCycle between #" + StrFdt + "# and #" + StrTdt +"#";
            DataTable dt = new DataTable();
            eTime_FillDataTable(query, "", dt);
            double leavebalance = 0;
            string year = "";
            foreach(DataRow r in dt.Rows)
            {
                leavebalance+= Convert.ToDouble(r["Credited"]);
                // The year of the last row read is the one handed on.
                year = Convert.ToDateTime(r["CreditedCycle"]).Year.ToString();
            }
            if (leavebalance > 0)
            {
                EmployeeDAL employeemanagement = new EmployeeDAL();
                string EmpCode = employeemanagement.GetEmployeeCodeByEmployeeId(EmployeeId);
                ImportEmployeeLeaveBalance(EmpCode, LeaveTypeId, leavebalance, year);
            }
        }


        /// <summary>
        /// Books one leave entry for one employee through AssignEmployeeLeaveEntry and returns its
        /// message. When no employee code is given it is looked up for the message.
        /// </summary>
        public string AssignEmployeeLeaveEntryView(string EmployeeCode, int EmployeeLeaveEntryId, int EmployeeId, string LeaveTypeId, string LeaveDate, string ToDate, string LeaveStatus, string Remarks, string ApplicableSession, int IsApproved, string ApprovedBy, string LastModifiedDate, int IsAutoDeduct, string Reason, string ContactNumber)
        {
            EmployeeLeaveEntry objEmployeeLeaveEntry = new EmployeeLeaveEntry();
            // Single-element lists, so the message index in AssignEmployeeLeaveEntry stays at 0.
            objEmployeeLeaveEntry.EmployeeIds = new ArrayList { EmployeeId.ToString() };
            objEmployeeLeaveEntry.EmployeeCodes = new ArrayList { EmployeeCode != "" ? EmployeeCode : new EmployeeDAL().GetEmployeeCodeByEmployeeId(EmployeeId.ToString()) };
            objEmployeeLeaveEntry.LeaveTypeId = Convert.ToInt16(LeaveTypeId);
            objEmployeeLeaveEntry.LeaveDate = LeaveDate;
            objEmployeeLeaveEntry.ToDate = ToDate;
            objEmployeeLeaveEntry.LeaveStatus = LeaveStatus;
            objEmployeeLeaveEntry.Remarks = Remarks;
            objEmployeeLeaveEntry.Reason = Reason;
            objEmployeeLeaveEntry.ContactNumber = ContactNumber;
            objEmployeeLeaveEntry.ApplicableSession = ApplicableSession;
            objEmployeeLeaveEntry.IsApproved = IsApproved;
            objEmployeeLeaveEntry.ApprovedBy = ApprovedBy;
            objEmployeeLeaveEntry.LastModifiedBy = ApprovedBy;
            // The one date given is used for the modified, applied and approved-or-declined dates.
            objEmployeeLeaveEntry.LastModifiedDate = LastModifiedDate;
            objEmployeeLeaveEntry.AppliedDate = LastModifiedDate;
            objEmployeeLeaveEntry.ApprovedDeclinedDate = LastModifiedDate;
            // An IsApproved of 1 gives "Approved"; any other value gives "Pending".
            objEmployeeLeaveEntry.LeaveApplicationStatus = IsApproved == 1 ? "Approved" : "Pending";
            objEmployeeLeaveEntry.ManagerRemarks = "";
            objEmployeeLeaveEntry.LeaveSubCategory = "";
            objEmployeeLeaveEntry.IsAutoDeduct = IsAutoDeduct;
            return AssignEmployeeLeaveEntry(objEmployeeLeaveEntry, "");
        }

        /// <summary>
        /// The balance of the leave year that the date falls in.
        /// </summary>
        public double getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(string EmployeeId, string LeaveTypeId, DateTime LeaveDate, string AccountName)
        {
            return getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(EmployeeId, LeaveTypeId, LeaveDate.Year.ToString());
        }

        /// <summary>
        /// Remarks, leave status and leave type id of the employee's automatic deduction between
        /// the dates, joined by '$'; empty when there is none.
        /// </summary>
        public string GetAutoDeductionLeaveRemarks_LeaveStatus_LeaveTypeId_BetweenDates(string EmployeeId, string FromDate, string ToDate, string AccountName)
        {
            // Parameterized lookup over whole days: the time parts of both dates are dropped
            // before the between test.
            DataTable objDataTable = eTime_FillDataTable("select Remarks,LeaveStatus,LeaveTypeId from EmployeeLeaveEntries where EmployeeId=? and LeaveDate between ? and ? and IsAutoDeduct=1",
                Convert.ToInt32(EmployeeId), Convert.ToDateTime(FromDate).Date, Convert.ToDateTime(ToDate).Date);
            if (objDataTable.Rows.Count == 0)
            {
                return "";
            }
            // Reads the first matching row only. Example result: "Late$0.5$3".
            return objDataTable.Rows[0]["Remarks"] + "$" + objDataTable.Rows[0]["LeaveStatus"] + "$" + objDataTable.Rows[0]["LeaveTypeId"];
        }

        #endregion
    }
}
