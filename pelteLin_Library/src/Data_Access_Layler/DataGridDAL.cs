/*
 * Maps an entity name to SQL text and fills a DataTable with the rows. Each getDataGridRecords
 * variant runs a switch that picks a view string inherited from DatabaseGlobal or an inline query.
 * For a signed-in web user who is not an admin, it can narrow the caller's filter to that user's
 * companies, then passes query and filter to eTime_FillDataTable. Given a date range, the punch
 * and attendance entities are also read from one table per month, named like DeviceLogs_3_2024,
 * and those rows are added to the result. AttendanceLogs results then keep one row per employee
 * and day, and the WithSQL methods run caller SQL with no filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Web;
namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Declares no fields, so each call works only in its own locals and calls do not depend on one
    /// another. The vw_ strings, IsWebApplication, DatabaseType and the eTime_ fill methods used
    /// below are all members of the DatabaseGlobal base class.
    /// </summary>
    public class DataGridDAL : pelteLin.DatabaseGlobal
    {
        #region DataGridDAL Methods
        //To Get the List of Records in DataGridview 
        public DataTable getDataGridRecords(string EntityName, string FilterExpression, string FromDate = "", string ToDate = "", string AccountName = "")
        {

            // getDataGridRecords works in three stages. The switch sets strSQL and may extend
            // FilterExpression, then one read fills the base table. If FromDate is not empty, each
            // month from FromDate to ToDate is read from its own table and added. ToDate must
            // parse whenever FromDate is given, since both go through Convert.ToDateTime outside
            // any try, so a bad or empty ToDate throws to the caller. isSingleAttTableMonth
            // matters only for AttendanceLogs, where it picks the filter of the base read and
            // whether the same-year loop renames tables for it.
            bool isSingleAttTableMonth = false;
            // Returned to the caller. When EntityName is AttendanceLogs and rows were found, the
            // grouping at the end swaps this table for a new one built from the rows it keeps.
            DataTable tblRecords = new DataTable();
            // Stays empty when EntityName matches no case, and the empty text is still handed to
            // eTime_FillDataTable below.
            string strSQL = string.Empty;
            // Case labels are compared with EntityName exactly, letter case included, so
            // "employee" matches nothing. Several labels reach the same SQL, such as Company and
            // AttCalculation_Companies, but only some of them add company scoping. Choose a label
            // for the scoping it applies as well as for the data it reads.
            switch (EntityName)
            {
                case ("SystemUser"):
                strSQL = vw_SystemUsers;
                break;

                case ("PreserveEmployeeAttendance"):
                strSQL = vw_PreserveEmployeeAttendance;
                break;

                case ("PRoll_Month"):
                strSQL = vw_PRoll_Months;
                break;

                case ("Permission"):
                strSQL = vw_Permissions;
                break;

                // Employees reads vw_EmployeesDetails and is never narrowed to the user's
                // companies, unlike the Employee label further down.
                case ("Employees"):
                strSQL = vw_EmployeesDetails;
                break;

                case ("VisibleInvisibleOpESS"):
                strSQL = vw_VisibleInvisibleOpESS;
                break;

                case ("MultiShiftGroup"):
                strSQL = vw_MultiShiftGroups;
                break;

                case ("Company"):
                // Stays empty unless the scoping below applies. The same pattern, each time with
                // its own variable and column prefix, is repeated in every scoped case of the
                // three switches in this class.
                string strCompanies = "";
                // Scoping needs all three conditions: IsWebApplication set, a session present, and
                // a value stored under objSystemUser. A desktop run, where IsWebApplication is
                // false, never narrows anything. The && order keeps the Session index from being
                // read when Session is null.
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    // The session value is cast directly, so anything other than a SystemUser
                    // stored under that key throws InvalidCastException here.
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    // Admins see every company, and so does a non-admin whose CompanyIds list is
                    // empty, because the clause is built only when the list has at least one item.
                    // Convert.ToBoolean turns a null IsAdmin into false, so such a user is treated
                    // as a non-admin.
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        // Uses a bare CompanyId because the Companies query below reads that one
                        // table. Other cases prefix the column with a table that their own query
                        // names.
                        strCompanies = "CompanyId in (";
                        // Each id is followed by a comma, so CompanyIds {4, 9} gives "CompanyId in
                        // (4,9," before the list is closed below.
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCompanies = strCompanies + item.ToString() + ",";
                        }
                        // The trailing 0 ends the list after the last comma, so {4, 9} gives
                        // "CompanyId in (4,9,0)". The 0 is also one of the listed values, so rows
                        // whose CompanyId is 0 pass the test as well.
                        strCompanies = strCompanies + "0)";
                        // A filter may end in an order by clause, and a condition added after it
                        // would land inside the ordering, so the clause goes just before it. The
                        // search runs on a lower-cased copy, so "Order By" is found too, but it
                        // needs a space in front of "order by".
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            // Insert applies the index found in the lower-cased copy to the
                            // original text. "Status=1 Order By CompanyFName" becomes "Status=1
                            // and CompanyId in (4,9,0) Order By CompanyFName".
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCompanies);
                        }
                        else if (FilterExpression != "")
                        {
                            // With a filter but no ordering, the clause is joined with and, as in
                            // "RecordStatus=1 and CompanyId in (4,9,0)".
                            FilterExpression = FilterExpression + " and " + strCompanies;
                        }
                        else
                        {
                            // An empty filter becomes the clause alone, with no leading and.
                            FilterExpression = strCompanies;
                        }
                    }

                }
                // Reads only companies with RecordStatus=1. The scoping above narrows the filter
                // and leaves this text unchanged.
                strSQL = "Select * from Companies where RecordStatus=1";
                break;

                // Categories are not company scoped in any of the three switches, whoever is
                // signed in.
                case ("Category"):
                strSQL = "select * from Categories where RecordStatus=1";
                break;

                case ("CompanyDepartment"):
                // CompanyDepartment and the Department label of getDataGridRecordsWithMaxRecords
                // both read vw_Departments, unscoped.
                strSQL = vw_Departments;
                break;

                case ("Employee"):
                // Scoped on Companies.CompanyId, so the clause only resolves if vw_Employees names
                // a Companies table. With CompanyIds {2} and filter "Status='Active'", the filter
                // becomes "Status='Active' and Companies.CompanyId in (2,0)".
                string strComp = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp = strComp + item.ToString() + ",";
                        }
                        strComp = strComp + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strComp);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp;
                        }
                        else
                        {
                            FilterExpression = strComp;
                        }
                    }

                }
                strSQL = vw_Employees;
                break;
                case ("PayslipEmployee"):
                // PayslipEmployee gets the same Companies.CompanyId clause as Employee, added to
                // the filter that vw_PayslipEmployee is read with.
                string strPayComp = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strPayComp = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strPayComp = strPayComp + item.ToString() + ",";
                        }
                        strPayComp = strPayComp + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strPayComp);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strPayComp;
                        }
                        else
                        {
                            FilterExpression = strPayComp;
                        }
                    }

                }
                strSQL = vw_PayslipEmployee;
                break;

                // MultiShiftEmployees is read unscoped in this switch and in
                // getDataGridRecordsWithMaxRecords.
                case ("MultiShiftEmployees"):
                strSQL = vw_MultiShiftEmployees;
                break;
                case ("Employees_Report"):
                // Employees_Report is scoped here and in the ref overload.
                // getDataGridRecordsWithMaxRecords has no case for it, so there it leaves strSQL
                // empty.
                string strComp1 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp1 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp1 = strComp1 + item.ToString() + ",";
                        }
                        strComp1 = strComp1 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strComp1);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp1;
                        }
                        else
                        {
                            FilterExpression = strComp1;
                        }
                    }

                }
                strSQL = vw_Employees_Report;
                break;

                // Devices are unscoped here. getDataGridRecordsWithMaxRecords narrows the same
                // view by Devices.CompanyId.
                case ("Device"):
                strSQL = vw_Devices;
                break;

                case ("EmployeesTimeSheet"):
                strSQL = vw_EmployeesTimeSheet;
                break;

                case ("DeleteEmployeesPushDeviceBio"):
                strSQL = vw_DeleteEmployeesPushDeviceBios;
                break;

                case ("TimeSheetHours"):
                strSQL = vw_TimeSheetHours;
                break;

                // vw_DeviceLogs first runs against the DeviceLogs table it names. With a date
                // range, the month loop reuses this text with DeviceLogs renamed to each month's
                // table.
                case ("DeviceLog"):
                strSQL = vw_DeviceLogs;
                break;

                case ("DailyLOPSettings"):
                strSQL = vw_DailyLOPSettings;
                break;

                case ("WebDeviceLog"):
                strSQL = vw_WebDeviceLog;
                break;

                // AttCalculation_WebDeviceLog is not one of the labels the month loop renames.
                // With a date range, each month pass therefore runs this query and filter again
                // and merges what it returns.
                case ("AttCalculation_WebDeviceLog"):
                strSQL = vw_AttCalculation_WebDeviceLog;
                break;

                case ("CheckDeviceLogs"):
                strSQL = vw_CheckDeviceLogs;
                break;

                case ("ShiftRoster"):
                strSQL = vw_ShiftRoster;
                break;

                case ("DeviceCommand"):
                strSQL = vw_DeviceCommand;
                break;

                // ExportDeviceLogs is renamed per month here. getDataGridRecordsWithMaxRecords has
                // no case for it.
                case ("ExportDeviceLogs"):
                strSQL = vw_ExportDeviceLogs;
                break;

                case ("CanteenItem"):
                strSQL = vw_CanteenItem;
                break;

                case ("CanteenTiming"):
                strSQL = vw_CanteenTimings;
                break;

                case ("EmployeesBio"):
                // EmployeesBio is scoped only in this switch. The same label in the other two
                // switches reads vw_EmployeesBios for every company.
                string strCom1 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom1 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom1 = strCom1 + item.ToString() + ",";
                        }
                        strCom1 = strCom1 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom1);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom1;
                        }
                        else
                        {
                            FilterExpression = strCom1;
                        }
                    }

                }
                strSQL = vw_EmployeesBios;
                break;

                case ("EmployeesBiosWithcompanyDepartment"):
                string strCom2 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        // The clause names Employees.CompanyId, so it tests the company column of
                        // the employee row itself. With CompanyIds {6} and an empty filter, the
                        // whole filter becomes "Employees.CompanyId in (6,0)".
                        strCom2 = "Employees.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom2 = strCom2 + item.ToString() + ",";
                        }
                        strCom2 = strCom2 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom2);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom2;
                        }
                        else
                        {
                            FilterExpression = strCom2;
                        }
                    }

                }
                strSQL = vw_EmployeesBiosWithcompanyDepartment;
                break;

                case ("UserInDevice"):
                strSQL = vw_UserInDevice;
                break;

                case ("BackupWebDeviceLog"):
                strSQL = vw_BackupWebDeviceLog;
                break;

                case ("EmployeesPushDeviceBio"):
                // EmployeesPushDeviceBio is also scoped on Employees.CompanyId here. The ref
                // overload reads the same view without scoping.
                string strCom3 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom3 = "Employees.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom3 = strCom3 + item.ToString() + ",";
                        }
                        strCom3 = strCom3 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom3);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom3;
                        }
                        else
                        {
                            FilterExpression = strCom3;
                        }
                    }

                }
                strSQL = vw_EmployeesPushDeviceBios;
                break;

                case ("EmployeesPushUsersFP"):
                strSQL = vw_EmployeesPushUsersFP;
                break;

                // LeaveType through DepartmentMultiShift map one label to one view each, with no
                // scoping and no change to the filter.
                case ("LeaveType"):
                strSQL = vw_LeaveType;
                break;

                case ("ESS_EmployeeLeaveSummary"):
                strSQL = vw_ESS_EmployeeLeaveSummary;
                break;

                case ("LeaveTypeFullFinalSettlement"):
                strSQL = vw_LeaveTypeFullFinalSettlement;
                break;

                case ("Shift"):
                strSQL = vw_Shift;
                break;

                case ("Holiday"):
                strSQL = vw_Holidays;
                break;

                case ("EmployeeCompOffBrokerDetails"):
                strSQL = vw_EmployeeCompOffBrokerDetails;
                break;

                case ("DepartmentShift"):
                strSQL = vw_DepartmentShift;
                break;

                case ("DepartmentMultiShift"):
                strSQL = vw_DepartmentMultiShift;
                break;

                case ("EmployeeShift"):
                // EmployeeShift is scoped here and in getDataGridRecordsWithMaxRecords. The ref
                // overload reads vw_EmployeeShift unscoped.
                string strCom4 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom4 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom4 = strCom4 + item.ToString() + ",";
                        }
                        strCom4 = strCom4 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom4);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom4;
                        }
                        else
                        {
                            FilterExpression = strCom4;
                        }
                    }

                }
                strSQL = vw_EmployeeShift;
                break;

                case ("EmployeeLeaveEntry"):
                // EmployeeLeaveEntry follows the same rule as EmployeeShift: scoped here and with
                // a row cap, but unscoped in the ref overload.
                string strCom5 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom5 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom5 = strCom5 + item.ToString() + ",";
                        }
                        strCom5 = strCom5 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom5);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom5;
                        }
                        else
                        {
                            FilterExpression = strCom5;
                        }
                    }

                }
                strSQL = vw_EmployeeLeaveEntry;
                break;
                // The EmployeeSpecialEntry label reads vw_SpecialEntry and is scoped on
                // Companies.CompanyId.
                case ("EmployeeSpecialEntry"):
                string strCom6 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom6 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom6 = strCom6 + item.ToString() + ",";
                        }
                        strCom6 = strCom6 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom6);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom6;
                        }
                        else
                        {
                            FilterExpression = strCom6;
                        }
                    }

                }
                strSQL = vw_SpecialEntry;
                break;

                case ("AttendanceLogs"):
                // Scoping for AttendanceLogs happens before the base read and before
                // DefaultFilterExpression is saved, so every month read keeps the user's company
                // clause. Renaming AttendanceLogs does not touch the Companies prefix.
                string strComp2 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp2 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp2 = strComp2 + item.ToString() + ",";
                        }
                        strComp2 = strComp2 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strComp2);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp2;
                        }
                        else
                        {
                            FilterExpression = strComp2;
                        }
                    }

                }
                // Inner joins keep an attendance row only when its employee, category, company,
                // department, in device, out device and shift rows all exist. Devices is joined
                // twice, the second time as Devices_1, so the in and out devices each get their
                // own id, name and location columns. Status and Remarks of the attendance table
                // are aliased AttStatus and AttRemarks, while Employees.Status keeps its own name.
                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId";
                break;

                // AttendanceLogsAttendanceRegister is scoped, but the month loop never renames it,
                // so a date range reruns vw_AttCalculation_AttendanceRegister as is.
                case ("AttendanceLogsAttendanceRegister"):
                string strCom12 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom12 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom12 = strCom12 + item.ToString() + ",";
                        }
                        strCom12 = strCom12 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom12);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom12;
                        }
                        else
                        {
                            FilterExpression = strCom12;
                        }
                    }

                }
                strSQL = vw_AttCalculation_AttendanceRegister;
                break;
                // MultiShiftAttendanceLogs1 through 9 each read the view of the same number,
                // unscoped. None of them is renamed per month.
                case ("MultiShiftAttendanceLogs1"):
                strSQL = vw_MultiShiftAttendanceLogs1;
                break;

                case ("MultiShiftAttendanceLogs2"):
                strSQL = vw_MultiShiftAttendanceLogs2;
                break;

                case ("MultiShiftAttendanceLogs3"):
                strSQL = vw_MultiShiftAttendanceLogs3;
                break;

                case ("MultiShiftAttendanceLogs4"):
                strSQL = vw_MultiShiftAttendanceLogs4;
                break;

                case ("ShiftGroup"):
                strSQL = vw_ShiftGroup;
                break;

                case ("MultiShiftAttendanceLogs5"):
                strSQL = vw_MultiShiftAttendanceLogs5;
                break;

                case ("MultiShiftAttendanceLogs6"):
                strSQL = vw_MultiShiftAttendanceLogs6;
                break;

                case ("MultiShiftAttendanceLogs7"):
                strSQL = vw_MultiShiftAttendanceLogs7;
                break;

                case ("MultiShiftAttendanceLogs8"):
                strSQL = vw_MultiShiftAttendanceLogs8;
                break;

                case ("MultiShiftAttendanceLogs9"):
                strSQL = vw_MultiShiftAttendanceLogs9;
                break;
                case ("MultiShiftAttendanceLogs_AttClaculation"):
                strSQL = vw_MultiShiftAttendanceLogs_AttCalculation;
                break;
                case ("MultiShift"):
                // Reads only active multi shifts whose MultiShiftId is greater than 3.
                // MultiShift_AttCalculation and the MultiShift cases of the other switches run
                // this same text.
                strSQL = @"SELECT * FROM MultiShifts where  RecordStatus=1 and MultiShiftId>3";
                break;

                // Each AttCalculation_ label reads its own view and skips company scoping, even
                // for a signed-in web user.
                case ("AttCalculation_EmployeeDetails"):
                strSQL = vw_AttCalculation_EmployeeDetails;
                break;

                case ("AttCalculation_EmployeeAuditDetails"):
                strSQL = vw_AttCalculation_EmployeeAuditDetails;
                break;

                case ("AttCalculation_DepartmentShiftDetails"):
                strSQL = vw_AttCalculation_DepartmentShiftDetails;
                break;

                case ("AttCalculation_ShiftRotationMasterShiftDetails"):
                strSQL = vw_AttCalculation_ShiftRotationMasterShiftDetails;
                break;

                case ("AttCalculation_DeviceLogsDetails"):
                strSQL = vw_AttCalculation_DeviceLogsDetails;
                break;

                case ("AttCalculation_EmployeeLeaveEntry"):
                strSQL = vw_AttCalculation_EmployeeLeaveEntry;
                break;

                case ("AttCalculation_DeviceDetails"):
                strSQL = vw_AttCalculation_DeviceDetails;
                break;

                case ("AttCalculation_HolidayDetails"):
                strSQL = vw_AttCalculation_HolidayDetails;
                break;

                case ("AttCalculation_LeaveTypeDetails"):
                strSQL = vw_AttCalculation_LeaveTypeDetails;
                break;

                case ("AttCalculation_MasterSettingsDetails"):
                strSQL = vw_AttCalculation_MasterSettingsDetails;
                break;

                case ("AttCalculation_ShiftDetails"):
                strSQL = vw_AttCalculation_ShiftDetails;
                break;

                case ("AttCalculation_ShiftGroup"):
                strSQL = vw_AttCalculation_ShiftGroup;
                break;

                case ("AttCalculation_FlexibleShiftDetails"):
                strSQL = vw_AttCalculation_FlexibleShiftDetails;
                break;

                case ("AttCalculation_Companies"):
                // Same text as the Company case, but never narrowed to the user's companies.
                strSQL = "Select * from Companies where RecordStatus=1";
                break;

                case ("AttCalculation_Departments"):
                strSQL = vw_AttCalculation_Departments;
                break;

                case ("AttCalculation_Categories"):
                strSQL = "select * from Categories where RecordStatus=1";
                break;

                case ("AttCalculation_EmployeeShift"):
                strSQL = vw_AttCalculation_EmployeeShift;
                break;

                case ("MultiShift_AttCalculation"):
                strSQL = @"SELECT * FROM MultiShifts where  RecordStatus=1 and MultiShiftId>3";
                break;

                case ("EmploymentStatus"):
                strSQL = vw_EmploymentStatus;
                break;

                case ("MultiShiftEmployeeShift"):
                strSQL = vw_MultiShiftEmployeeShift;
                break;

                case ("MessageLogs"):
                strSQL = vw_MessageLogs;
                break;

                case ("EmployeeLeaveCreditHistory"):
                strSQL = vw_EmployeeLeaveCreditHistory;
                break;

                case ("EmployeeNoPunchSMSDetails"):
                strSQL = vw_EmployeeNoPunchSMSDetails;
                break;

                case ("EmployeeHistory"):
                strSQL = vw_EmployeeHistory;
                break;

                case ("LeaveTypeHistory"):
                strSQL = vw_LeaveTypeHistory;
                break;
            }
            // Every entity except AttendanceLogs is read once here with the filter as the switch
            // left it. AttendanceLogs first asks the settings which table layout is in use.
            if (EntityName != "AttendanceLogs")
            {
                eTime_FillDataTable(strSQL, FilterExpression, tblRecords);
            }
            else
            {
                SettingsDAL settingQueryPro = new SettingsDAL();
                try
                {
                    string IsSinglePrCal = "";
                    // IsSingleAttTable in MasterSettings is compared with the string "1". Any
                    // other value, or a read that throws and is caught below, leaves
                    // isSingleAttTableMonth false and month tables in use.
                    IsSinglePrCal = settingQueryPro.GetSettingsScaler("MasterSettings", "IsSingleAttTable");
                    if (IsSinglePrCal == "1")
                    {
                        isSingleAttTableMonth = true;
                    }
                }
                catch (Exception ex) { }
                if (isSingleAttTableMonth == false)
                {
                    // With attendance stored by month, the base read uses AttendanceLogId=0
                    // instead of the caller's filter. CheckExistenceOfTable in AttendanceLogDAL
                    // uses the same filter when it copies the columns of AttendanceLogs. The
                    // caller's filter is applied only in the month reads below.
                    eTime_FillDataTable(strSQL, "AttendanceLogId=0", tblRecords);
                }
                else
                {
                    // With a single attendance table, the caller's filter, company clause
                    // included, is applied to AttendanceLogs itself.
                    eTime_FillDataTable(strSQL, FilterExpression, tblRecords);
                }
            }
            // An empty FromDate skips all month reads, so the result is just the base read, and
            // ToDate is not looked at.
            if (FromDate != "")
            {
                // Both dates are parsed with Convert.ToDateTime and the current culture. A string
                // that does not parse throws FormatException here, outside the per-month try.
                DateTime FromDate1 = Convert.ToDateTime(FromDate);
                DateTime ToDate1 = Convert.ToDateTime(ToDate);
                // Each month renames names in this saved copy, not in the previous month's result,
                // so names never stack. Renaming "DeviceLogs_3_2024" again for April would give
                // "DeviceLogs_4_2024_3_2024".
                string DefaultFilterExpression = FilterExpression;
                // Ranges within one year and ranges across years use different loop tests. A
                // ToDate in an earlier year than FromDate matches neither branch and adds no month
                // reads.
                if (FromDate1.Year == ToDate1.Year)
                {
                    // Only months are compared; the day of FromDate is kept while AddMonths moves
                    // it on. For 10 Feb 2024 to 5 May 2024, the loop reads February, March, April
                    // and May. The year test stops the loop after December, because AddMonths then
                    // gives January of the next year, and month 1 would otherwise pass month <= 12
                    // again.
                    for (; FromDate1.Month <= ToDate1.Month && FromDate1.Year == ToDate1.Year; FromDate1 = FromDate1.AddMonths(1))
                    {
                        // Each month has its own try, so a month whose read throws adds nothing
                        // and the loop goes on with the next month.
                        try
                        {
                            // A fresh table for each month, so one month's rows are added to
                            // tblRecords only once.
                            DataTable tblRecords1 = new DataTable();
                            if (EntityName == "DeviceLog")
                            {
                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                // The month is not zero-padded: March 2024 gives
                                // "DeviceLogs_3_2024" and November 2023 gives
                                // "DeviceLogs_11_2023".
                                string DevicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                // String Replace changes every occurrence of the text "DeviceLogs"
                                // in the view. Table names, column prefixes and any longer name
                                // containing that text all change alike.
                                strSQL = vw_DeviceLogs.Replace("DeviceLogs", DevicelogRecord);
                                // The filter is renamed the same way, so a condition qualified
                                // with DeviceLogs points at the month table.
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", DevicelogRecord);
                            }
                            else if (EntityName == "WebDeviceLog")
                            {

                                // The web and backup device log views are renamed to the same
                                // DeviceLogs_month_year tables as DeviceLog, so all three read the
                                // same month tables through different views.
                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                string WebdevicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                strSQL = vw_WebDeviceLog.Replace("DeviceLogs", WebdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", WebdevicelogRecord);

                            }
                            else if (EntityName == "BackupWebDeviceLog")
                            {
                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                string WebBackupdevicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                strSQL = vw_BackupWebDeviceLog.Replace("DeviceLogs", WebBackupdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", WebBackupdevicelogRecord);
                            }
                            else if (EntityName == "ExportDeviceLogs")
                            {
                                // ExportDeviceLogs is renamed per month in this loop and in the
                                // cross-year loop below.
                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                string ExprtdevicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                strSQL = vw_ExportDeviceLogs.Replace("DeviceLogs", ExprtdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", ExprtdevicelogRecord);
                            }
                            else if (EntityName == "AttendanceLogs" && isSingleAttTableMonth == false)
                            {
                                // Taken only when attendance is kept by month. With a single table
                                // no branch matches, so each month pass reruns the base query and
                                // filter, and the grouping at the end keeps one copy of each
                                // employee and day.
                                int aMonth = FromDate1.Month, ayear = FromDate1.Year;
                                string Attencdancelogs = "AttendanceLogs_" + aMonth.ToString() + "_" + ayear.ToString();
                                // Renames the inline attendance query rather than a vw_ string.
                                // "AttendanceLogs.ShiftDuration" becomes
                                // "AttendanceLogs_3_2024.ShiftDuration", while AttendanceLogId is
                                // left alone because its text does not contain "AttendanceLogs".
                                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId".Replace("AttendanceLogs", Attencdancelogs);
                                FilterExpression = DefaultFilterExpression.Replace("AttendanceLogs", Attencdancelogs);
                            }

                            // The month read applies the renamed filter, so any company clause and
                            // the caller's conditions hold for month rows too.
                            eTime_FillDataTable(strSQL, FilterExpression, tblRecords1);
                            if (tblRecords1.Rows.Count > 0)
                            {
                                // Only months that returned rows are merged. Merge brings them
                                // into tblRecords after the rows that are already there.
                                tblRecords.Merge(tblRecords1);
                            }

                        }
                        catch (Exception ex)
                        {
                            // The message is kept in a local and not passed on, so a caller cannot
                            // tell a failed month from a month with no rows.
                            string exception = ex.Message;
                        }

                    }
                }
                else if (ToDate1.Year > FromDate1.Year)
                {
                    // Across years, the loop runs while the current year is earlier than ToDate's
                    // year, then through ToDate's month. From 15 Nov 2023 to 10 Feb 2024 it reads
                    // 11_2023, 12_2023, 1_2024 and 2_2024.
                    for (; FromDate1.Year < ToDate1.Year || (FromDate1.Year == ToDate1.Year && FromDate1.Month <= ToDate1.Month); FromDate1 = FromDate1.AddMonths(1))
                    {
                        try
                        {
                            DataTable tblRecords1 = new DataTable();
                            if (EntityName == "DeviceLog")
                            {
                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                string devicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                strSQL = vw_DeviceLogs.Replace("DeviceLogs", devicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", devicelogRecord);
                            }
                            else if (EntityName == "WebDeviceLog")
                            {

                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                string webdevicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                strSQL = vw_WebDeviceLog.Replace("DeviceLogs", webdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", webdevicelogRecord);

                            }
                            else if (EntityName == "BackupWebDeviceLog")
                            {
                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                string WebBackupdevicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                strSQL = vw_BackupWebDeviceLog.Replace("DeviceLogs", WebBackupdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", WebBackupdevicelogRecord);
                            }
                            else if (EntityName == "ExportDeviceLogs")
                            {
                                int DMonth = FromDate1.Month, DYear = FromDate1.Year;
                                string ExprtdevicelogRecord = "DeviceLogs_" + DMonth.ToString() + "_" + DYear.ToString();
                                strSQL = vw_ExportDeviceLogs.Replace("DeviceLogs", ExprtdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", ExprtdevicelogRecord);
                            }
                            else if (EntityName == "AttendanceLogs")
                            {
                                // Renames AttendanceLogs in the inline query and in the saved
                                // filter to the current month's table, as the same-year loop does.
                                int aMonth = FromDate1.Month, ayear = FromDate1.Year;
                                string Attencdancelogs = "AttendanceLogs_" + aMonth.ToString() + "_" + ayear.ToString();
                                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId".Replace("AttendanceLogs", Attencdancelogs);
                                FilterExpression = DefaultFilterExpression.Replace("AttendanceLogs", Attencdancelogs);
                            }
                            eTime_FillDataTable(strSQL, FilterExpression, tblRecords1);
                            if (tblRecords1.Rows.Count > 0)
                            {
                                // As in the same-year loop, only months with rows are merged, in
                                // month order.
                                tblRecords.Merge(tblRecords1);
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                }
                // Reading attendance from more than one source can return the same employee and
                // day more than once, so rows are grouped by EmployeeId and AttendanceDate and the
                // first of each group is kept. Groups come in order of first appearance, so an
                // employee and date found in both the base read and a month table keep the
                // base-read row. The row-count check matters because CopyToDataTable throws on an
                // empty sequence.
                if (EntityName == "AttendanceLogs" && tblRecords.Rows.Count > 0)
                {
                    // DatabaseType is compared with "Oracle" exactly, and any other value takes
                    // the branch below.
                    if (DatabaseType == "Oracle")
                    {
                        // On Oracle, EmployeeId is read with Field<decimal>. A null EmployeeId, or
                        // a column holding another type, throws InvalidCastException, and nothing
                        // in this method catches it.
                        tblRecords = tblRecords.AsEnumerable()
                           .GroupBy(row => new
                           {
                               EmployeeId = row.Field<decimal>("EmployeeId"),
                               AttendanceDate = row.Field<DateTime>("AttendanceDate")
                           })
                           .Select(g => g.First())
                           .CopyToDataTable();
                    }
                    else
                    {
                        // Here the key holds the raw column values as objects. Anonymous types
                        // compare members with Equals, so two boxed ints 12 and 12 count as the
                        // same key, and DBNull.Value equals DBNull.Value, so this branch does not
                        // throw on a type.
                        tblRecords = tblRecords.AsEnumerable()
                           .GroupBy(row => new
                           {
                               EmployeeId = row["EmployeeId"],
                               AttendanceDate = row["AttendanceDate"]
                           })
                           .Select(g => g.First())
                           .CopyToDataTable();
                    }
                }
            }
            // The table returned is either the one filled above or, for AttendanceLogs, the
            // grouped copy.
            return tblRecords;
        }
        /// <summary>
        /// MaxRecords goes to eTime_FillDataTableWithMaxRecords for the base read only; the month
        /// reads use eTime_FillDataTable, so a date range can return more rows than MaxRecords.
        /// This switch knows labels the others lack, such as ApprovalWorkFlow, Customer and
        /// Training, and lacks some they have, such as Employees_Report. It reads no settings, so
        /// AttendanceLogs always gets the caller's filter on the base table.
        /// </summary>
        public DataTable getDataGridRecordsWithMaxRecords(string EntityName, string FilterExpression, int MaxRecords, string FromDate = "", string ToDate = "")
        {
            DataTable tblRecords = new DataTable();
            string strSQL = string.Empty;
            switch (EntityName)
            {
                case ("SystemUser"):
                strSQL = vw_SystemUsers;
                break;

                case ("ApprovalWorkFlow"):
                strSQL = vw_ApprovalWorkFlow;
                break;

                case ("EmployeeLeaveManualEntry"):
                strSQL = vw_EmployeeLeaveManualEntry;
                break;

                case ("RoleGroup"):
                strSQL = vw_RoleGroup;
                break;

                case ("OveEmpLeavesBalance"):
                strSQL = vw_OveEmpLeavesBalance;
                break;

                case ("PreserveEmployeeAttendance"):
                strSQL = vw_PreserveEmployeeAttendance;
                break;

                case ("EmployeeFinalSettlementDetails"):
                strSQL = vw_EmployeeFinalSettlementDetails;
                break;

                case ("Permission"):
                strSQL = vw_Permissions;
                break;

                case ("DeleteEmployeesPushDeviceBio"):
                strSQL = vw_DeleteEmployeesPushDeviceBios;
                break;

                case ("DailyLOPSettings"):
                strSQL = vw_DailyLOPSettings;
                break;

                case ("EmployeesBiosWithcompanyDepartment"):
                // Scoped on Employees.CompanyId as in getDataGridRecords, so both methods return
                // the same company subset for this label.
                string strCom2 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom2 = "Employees.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom2 = strCom2 + item.ToString() + ",";
                        }
                        strCom2 = strCom2 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom2);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom2;
                        }
                        else
                        {
                            FilterExpression = strCom2;
                        }
                    }

                }
                strSQL = vw_EmployeesBiosWithcompanyDepartment;
                break;

                case ("Company"):
                // The Company case has the same scoping and query as in getDataGridRecords: a bare
                // CompanyId inside a read of Companies alone.
                string strCompanies = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCompanies = "CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCompanies = strCompanies + item.ToString() + ",";
                        }
                        strCompanies = strCompanies + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCompanies);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCompanies;
                        }
                        else
                        {
                            FilterExpression = strCompanies;
                        }
                    }

                }
                strSQL = "Select * from Companies where RecordStatus=1";
                break;

                case ("Category"):
                strSQL = "select * from Categories where RecordStatus=1";
                break;

                case ("Designation"):
                strSQL = vw_Designation;
                break;

                case ("Location"):
                strSQL = vw_Location;
                break;

                // Department here reads vw_Departments, the view the other switches reach through
                // the CompanyDepartment label.
                case ("Department"):
                strSQL = vw_Departments;
                break;

                case ("PRoll_Month"):
                strSQL = vw_PRoll_Months;
                break;

                case ("HolidayGroup"):
                strSQL = vw_HolidayGroup;
                break;

                case ("EmploymentStatus"):
                strSQL = vw_EmploymentStatus;
                break;

                case ("LeaveAllotmentByCategory"):
                strSQL = vw_LeaveAllotmentByCategory;
                break;

                case ("MultiShiftGroup"):
                strSQL = vw_MultiShiftGroups;
                break;

                case ("ShiftGroup"):
                strSQL = vw_ShiftGroup;
                break;

                case ("AttCalculation_EmployeeAuditDetails"):
                strSQL = vw_AttCalculation_EmployeeAuditDetails;
                break;

                case ("Customer"):
                strSQL = vw_Customers;
                break;

                case ("Project"):
                strSQL = vw_Projects;
                break;

                case ("JobTitle"):
                strSQL = vw_JobTitle;
                break;

                case ("Vacancy"):
                strSQL = vw_Vacancy;
                break;

                case ("Candidate"):
                strSQL = vw_Candidate;
                break;

                case ("EmployeesTimeSheet"):
                strSQL = vw_EmployeesTimeSheet;
                break;

                case ("TimeSheetHours"):
                strSQL = vw_TimeSheetHours;
                break;

                case ("Training"):
                strSQL = vw_Training;
                break;

                case ("EmployeeDocuments"):
                strSQL = vw_EmployeeDocuments;
                break;

                case ("EmployeeTraining"):
                strSQL = vw_EmployeeTraining;
                break;

                case ("Employee"):
                // Employee here inserts the clause before any " order by". The ref overload
                // instead looks for one fixed ordering text.
                string strComp = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp = strComp + item.ToString() + ",";
                        }
                        strComp = strComp + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strComp);
                        }

                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp;
                        }
                        else
                        {
                            FilterExpression = strComp;
                        }
                    }
                }
                strSQL = vw_Employees;
                break;

                case ("EmployeeFamilyMember"):
                strSQL = vw_EmployeeFamilyMembers;
                break;

                case ("EmployeeAuditLogs"):
                strSQL = vw_AuditLogDetails;
                break;
                case ("Device"):
                // Only this switch scopes Device.
                string strCom = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        // The clause is qualified with Devices, so it tests the company recorded
                        // on the device row. With CompanyIds {1, 5} and an empty filter, the
                        // filter becomes "Devices.CompanyId in (1,5,0)".
                        strCom = "Devices.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom = strCom + item.ToString() + ",";
                        }
                        strCom = strCom + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom;
                        }
                        else
                        {
                            FilterExpression = strCom;
                        }
                    }

                }
                strSQL = vw_Devices;
                break;

                case ("SearchDeviceUser"):
                strSQL = vw_SearchDeviceUsers;
                break;

                case ("DeviceLog"):
                strSQL = vw_DeviceLogs;
                break;

                case ("WebDeviceLog"):
                strSQL = vw_WebDeviceLog;
                break;

                case ("BackupWebDeviceLog"):
                strSQL = vw_BackupWebDeviceLog;
                break;

                case ("DeviceCommand"):
                strSQL = vw_DeviceCommands;
                break;

                case ("CanteenItem"):
                strSQL = vw_CanteenItem;
                break;

                case ("CanteenTiming"):
                strSQL = vw_CanteenTimings;
                break;

                case ("EmployeesBio"):
                strSQL = vw_EmployeesBios;
                break;

                case ("LeaveType"):
                strSQL = vw_LeaveType;
                break;

                case ("Shift"):
                strSQL = vw_Shift;
                break;

                case ("MultiShift"):
                // Reads active multi shifts with MultiShiftId above 3, the same text as
                // MultiShift_AttCalculation just below.
                strSQL = @"SELECT * FROM MultiShifts where  RecordStatus=1 and MultiShiftId>3";
                break;

                case ("MultiShift_AttCalculation"):
                strSQL = @"SELECT * FROM MultiShifts where  RecordStatus=1 and MultiShiftId>3";
                break;

                case ("MultiShiftEmployeeShift"):
                strSQL = vw_MultiShiftEmployeeShift;
                break;

                case ("DepartmentMultiShift"):
                strSQL = vw_DepartmentMultiShift;
                break;

                case ("ShiftRoster"):
                strSQL = vw_ShiftRoster;
                break;


                case ("Holiday"):
                strSQL = vw_Holidays;
                break;

                case ("DepartmentShift"):
                strSQL = vw_DepartmentShift;
                break;

                case ("EmployeeShift"):
                // EmployeeShift is scoped on Companies.CompanyId, matching the same label in
                // getDataGridRecords.
                string strCom4 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom4 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom4 = strCom4 + item.ToString() + ",";
                        }
                        strCom4 = strCom4 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom4);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom4;
                        }
                        else
                        {
                            FilterExpression = strCom4;
                        }
                    }

                }
                strSQL = vw_EmployeeShift;
                break;

                case ("EmployeeLeaveEntry"):
                string strCom5 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom5 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom5 = strCom5 + item.ToString() + ",";
                        }
                        strCom5 = strCom5 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom5);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom5;
                        }
                        else
                        {
                            FilterExpression = strCom5;
                        }
                    }

                }
                strSQL = vw_EmployeeLeaveEntry;
                break;

                case ("EmployeeCompOffRequest"):
                strSQL = vw_EmployeeCompOffRequest;
                break;

                case ("EmployeeSpecialEntry"):
                string strCom6 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom6 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom6 = strCom6 + item.ToString() + ",";
                        }
                        strCom6 = strCom6 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom6);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom6;
                        }
                        else
                        {
                            FilterExpression = strCom6;
                        }
                    }

                }
                strSQL = vw_SpecialEntry;
                break;

                case ("AttendanceLogs"):
                // The company clause is built before the capped base read and before
                // DefaultFilterExpression is saved, so month reads keep it too.
                string strComp2 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp2 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp2 = strComp2 + item.ToString() + ",";
                        }
                        strComp2 = strComp2 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strComp2);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp2;
                        }
                        else
                        {
                            FilterExpression = strComp2;
                        }
                    }

                }
                // The same attendance query as in getDataGridRecords, always read from
                // AttendanceLogs with the caller's filter, whatever IsSingleAttTable holds.
                strSQL = "SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId";
                break;

                case ("AttendanceLogsGridDisplay"):
                // AttendanceLogsGridDisplay uses the same query text as AttendanceLogs but gets no
                // company scoping and no grouping at the end. It is still renamed per month in the
                // loops below.
                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId";
                break;

                case ("MessageLogs"):
                strSQL = vw_MessageLogs;
                break;

                case ("EmployeeLeaveCreditHistory"):
                strSQL = vw_EmployeeLeaveCreditHistory;
                break;

                case ("MultiShiftEmployees"):
                strSQL = vw_MultiShiftEmployees;
                break;

                case ("EmployeeHistory"):
                strSQL = vw_EmployeeHistory;
                break;

                case ("LeaveTypeHistory"):
                strSQL = vw_LeaveTypeHistory;
                break;
            }
            // The cap applies only to this first read.
            eTime_FillDataTableWithMaxRecords(strSQL, FilterExpression, tblRecords, MaxRecords);
            if (FromDate != "")
            {
                // Saved before the dates are parsed. Each month renames from this copy, so table
                // names never stack across months.
                string DefaultFilterExpression = FilterExpression;
                DateTime FromDate1 = Convert.ToDateTime(FromDate);
                DateTime ToDate1 = Convert.ToDateTime(ToDate);
                // With FromDate in a later year than ToDate, neither branch runs and only the
                // capped base read is returned.
                if (FromDate1.Year == ToDate1.Year)
                {
                    // Uses the same-year test as getDataGridRecords: month by month through
                    // ToDate's month, with the year check ending the loop after December.
                    for (; FromDate1.Month <= ToDate1.Month && FromDate1.Year == ToDate1.Year; FromDate1 = FromDate1.AddMonths(1))
                    {
                        try
                        {
                            DataTable tblRecords1 = new DataTable();
                            // Only DeviceLog, WebDeviceLog, BackupWebDeviceLog, AttendanceLogs and
                            // AttendanceLogsGridDisplay are renamed per month here. Any other
                            // label reruns the query and filter of the switch for each month.
                            if (EntityName == "DeviceLog")
                            {

                                int DMonth1 = FromDate1.Month, DYear = FromDate1.Year;
                                string DevicelogRecord = "DeviceLogs_" + DMonth1.ToString() + "_" + DYear.ToString();
                                strSQL = vw_DeviceLogs.Replace("DeviceLogs", DevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", DevicelogRecord);

                            }
                            else if (EntityName == "WebDeviceLog")
                            {
                                int DMonth1 = FromDate1.Month, DYear = FromDate1.Year;
                                string WebdevicelogRecord = "DeviceLogs_" + DMonth1.ToString() + "_" + DYear.ToString();
                                strSQL = vw_WebDeviceLog.Replace("DeviceLogs", WebdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", WebdevicelogRecord);
                            }
                            else if (EntityName == "BackupWebDeviceLog")
                            {
                                int DMonth1 = FromDate1.Month, DYear = FromDate1.Year;
                                string WebBackupdevicelogRecord = "DeviceLogs_" + DMonth1.ToString() + "_" + DYear.ToString();
                                strSQL = vw_BackupWebDeviceLog.Replace("DeviceLogs", WebBackupdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", WebBackupdevicelogRecord);
                            }
                            else if (EntityName == "AttendanceLogs")
                            {
                                // Renames the filter and then the query to the month table; the
                                // order of the two steps does not matter, since both start from
                                // unrenamed text. The filter already holds any company clause from
                                // the switch.
                                int aMonth1 = FromDate1.Month, ayear = FromDate1.Year;
                                string Attencdancelogs = "AttendanceLogs_" + aMonth1.ToString() + "_" + ayear.ToString();
                                FilterExpression = DefaultFilterExpression.Replace("AttendanceLogs", Attencdancelogs);
                                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId".Replace("AttendanceLogs", Attencdancelogs);
                            }
                            else if (EntityName == "AttendanceLogsGridDisplay")
                            {
                                // The grid display variant is renamed the same way, but since it
                                // was never scoped, its month reads are not scoped either.
                                int aMonth1 = FromDate1.Month, ayear = FromDate1.Year;
                                string Attencdancelogs = "AttendanceLogs_" + aMonth1.ToString() + "_" + ayear.ToString();
                                FilterExpression = DefaultFilterExpression.Replace("AttendanceLogs", Attencdancelogs);
                                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId".Replace("AttendanceLogs", Attencdancelogs);

                            }
                            // Month reads are not capped. With MaxRecords 100 and a three-month
                            // range, the result can hold 100 base rows plus every matching month
                            // row.
                            eTime_FillDataTable(strSQL, FilterExpression, tblRecords1);
                            foreach (DataRow row in tblRecords1.Rows)
                            {
                                // ImportRow copies each month row into tblRecords one at a time.
                                // Unlike Merge in getDataGridRecords, it does not add columns, so
                                // rows fit the columns of the capped base read.
                                tblRecords.ImportRow(row);
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                }
                else if (ToDate1.Year > FromDate1.Year)
                {
                    // Crosses years with the same test as getDataGridRecords, so 15 Nov 2023 to 10
                    // Feb 2024 reads four months.
                    for (; FromDate1.Year < ToDate1.Year || (FromDate1.Year == ToDate1.Year && FromDate1.Month <= ToDate1.Month); FromDate1 = FromDate1.AddMonths(1))
                    {
                        try
                        {
                            DataTable tblRecords1 = new DataTable();
                            if (EntityName == "DeviceLog")
                            {
                                int DMonth2 = FromDate1.Month, DYear = FromDate1.Year;
                                string devicelogRecord = "DeviceLogs_" + DMonth2.ToString() + "_" + DYear.ToString();
                                strSQL = vw_DeviceLogs.Replace("DeviceLogs", devicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", devicelogRecord);

                            }
                            else if (EntityName == "WebDeviceLog")
                            {
                                int DMonth2 = FromDate1.Month, DYear = FromDate1.Year;
                                string webdevicelogRecord = "DeviceLogs_" + DMonth2.ToString() + "_" + DYear.ToString();
                                strSQL = vw_WebDeviceLog.Replace("DeviceLogs", webdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", webdevicelogRecord);
                            }
                            else if (EntityName == "BackupWebDeviceLog")
                            {
                                int DMonth2 = FromDate1.Month, DYear = FromDate1.Year;
                                string WebBackupdevicelogRecord = "DeviceLogs_" + DMonth2.ToString() + "_" + DYear.ToString();
                                strSQL = vw_BackupWebDeviceLog.Replace("DeviceLogs", WebBackupdevicelogRecord);
                                FilterExpression = DefaultFilterExpression.Replace("DeviceLogs", WebBackupdevicelogRecord);
                            }
                            else if (EntityName == "AttendanceLogs")
                            {
                                int aMonth2 = FromDate1.Month, ayear = FromDate1.Year;
                                string Attencdancelogs = "AttendanceLogs_" + aMonth2.ToString() + "_" + ayear.ToString();
                                FilterExpression = DefaultFilterExpression.Replace("AttendanceLogs", Attencdancelogs);
                                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId".Replace("AttendanceLogs", Attencdancelogs);
                            }
                            else if (EntityName == "AttendanceLogsGridDisplay")
                            {
                                int aMonth2 = FromDate1.Month, ayear = FromDate1.Year;
                                string Attencdancelogs = "AttendanceLogs_" + aMonth2.ToString() + "_" + ayear.ToString();
                                FilterExpression = DefaultFilterExpression.Replace("AttendanceLogs", Attencdancelogs);
                                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId".Replace("AttendanceLogs", Attencdancelogs);
                            }
                            // Each month's rows are read into a fresh table and then copied row by
                            // row into tblRecords.
                            eTime_FillDataTable(strSQL, FilterExpression, tblRecords1);
                            foreach (DataRow row in tblRecords1.Rows)
                            {
                                tblRecords.ImportRow(row);
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                }
            }
            // The grouping sits in a try whose catch is empty. If a key cannot be read, tblRecords
            // is returned with all its rows, repeated employee days included.
            try
            {
                if (EntityName == "AttendanceLogs" && tblRecords.Rows.Count > 0)
                {
                    if (DatabaseType == "Oracle")
                    {
                        tblRecords = tblRecords.AsEnumerable()
                           .GroupBy(row => new
                           {
                               EmployeeId = row.Field<decimal>("EmployeeId"),
                               AttendanceDate = row.Field<DateTime>("AttendanceDate")
                           })
                           .Select(g => g.First())
                           .CopyToDataTable();
                    }
                    else
                    {
                        // Outside Oracle, this method reads EmployeeId with Field<int>. A null
                        // EmployeeId or a column of another type throws, and the catch below
                        // leaves the table ungrouped.
                        tblRecords = tblRecords.AsEnumerable()
                         .GroupBy(row => new
                         {
                             EmployeeId = row.Field<int>("EmployeeId"),
                             AttendanceDate = row.Field<DateTime>("AttendanceDate")
                         })
                         .Select(g => g.First())
                         .CopyToDataTable();
                    }
                }
            }
            catch (Exception ex) { }
            // Returns the grouped copy for AttendanceLogs when grouping succeeded, otherwise the
            // table as filled.
            return tblRecords;
        }

        /// <summary>
        /// Makes one read into the caller's table, with no date range and no month tables. The ref
        /// is never reassigned, so the caller's own DataTable object receives the rows. Scoping
        /// covers five labels here: Company, EmployeesBiosWithcompanyDepartment, Employee,
        /// Employees_Report and AttendanceLogs.
        /// </summary>
        public void getDataGridRecords(string EntityName, string FilterExpression, ref DataTable objDataTable)
        {
            string strSQL = string.Empty;
            switch (EntityName)
            {
                case ("SystemUser"):
                strSQL = vw_SystemUsers;
                break;

                case ("PRoll_Month"):
                strSQL = vw_PRoll_Months;
                break;

                case ("PreserveEmployeeAttendance"):
                strSQL = vw_PreserveEmployeeAttendance;
                break;

                case ("DeleteEmployeesPushDeviceBio"):
                strSQL = vw_DeleteEmployeesPushDeviceBios;
                break;

                case ("Permission"):
                strSQL = vw_Permissions;
                break;

                case ("DailyLOPSettings"):
                strSQL = vw_DailyLOPSettings;
                break;

                case ("Company"):
                string strCompanies = "";
                // The Company scoping here matches the other two switches: a bare CompanyId,
                // inserted before any " order by".
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCompanies = "CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCompanies = strCompanies + item.ToString() + ",";
                        }
                        strCompanies = strCompanies + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCompanies);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCompanies;
                        }
                        else
                        {
                            FilterExpression = strCompanies;
                        }
                    }

                }
                strSQL = "Select * from Companies where RecordStatus=1";
                break;

                case ("EmployeesBiosWithcompanyDepartment"):
                string strCom2 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strCom2 = "Employees.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strCom2 = strCom2 + item.ToString() + ",";
                        }
                        strCom2 = strCom2 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strCom2);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strCom2;
                        }
                        else
                        {
                            FilterExpression = strCom2;
                        }
                    }

                }
                strSQL = vw_EmployeesBiosWithcompanyDepartment;
                break;

                case ("Category"):
                strSQL = "select * from Categories where RecordStatus=1";
                break;

                case ("EmploymentStatus"):
                strSQL = vw_EmploymentStatus;
                break;

                case ("CompanyDepartment"):
                strSQL = vw_Departments;
                break;

                case ("MultiShiftGroup"):
                strSQL = vw_MultiShiftGroups;
                break;

                case ("Employee"):
                string strComp = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp = strComp + item.ToString() + ",";
                        }
                        strComp = strComp + "0)";
                        // The ordering is found by exact match on "order by StringCode asc,
                        // NumericCode asc", letter case and spacing included. Any other ordering
                        // goes to the append branch below.
                        if (FilterExpression.Contains("order by StringCode asc, NumericCode asc"))
                        {
                            // Replace puts the clause before the ordering. "Status=1 order by
                            // StringCode asc, NumericCode asc" becomes "Status=1  and
                            // Companies.CompanyId in (3,0) order by StringCode asc, NumericCode
                            // asc", with an extra space from the replacement text.
                            FilterExpression = FilterExpression.Replace("order by StringCode asc, NumericCode asc", " and " + strComp + " order by StringCode asc, NumericCode asc");
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp;
                        }
                        else
                        {
                            FilterExpression = strComp;
                        }
                    }

                }
                strSQL = vw_Employees;
                break;

                case ("AttCalculation_EmployeeAuditDetails"):
                strSQL = vw_AttCalculation_EmployeeAuditDetails;
                break;

                case ("EmployeeFamilyMember"):
                strSQL = vw_EmployeeFamilyMembers;
                break;
                case ("Employees_Report"):
                string strComp1 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp1 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp1 = strComp1 + item.ToString() + ",";
                        }
                        strComp1 = strComp1 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strComp1);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp1;
                        }
                        else
                        {
                            FilterExpression = strComp1;
                        }
                    }

                }
                strSQL = vw_Employees_Report;
                break;

                case ("Device"):
                strSQL = vw_Devices;
                break;

                case ("DeviceLog"):
                strSQL = vw_DeviceLogs;
                break;

                case ("DeviceCommand"):
                strSQL = vw_DeviceCommand;
                break;

                case ("MultiShift"):
                strSQL = @"SELECT * FROM MultiShifts where  RecordStatus=1 and MultiShiftId>3";
                break;

                case ("ExportDeviceLogs"):
                strSQL = vw_ExportDeviceLogs;
                break;

                case ("CanteenItem"):
                strSQL = vw_CanteenItem;
                break;

                case ("CanteenTiming"):
                strSQL = vw_CanteenTimings;
                break;

                case ("EmployeesBio"):
                strSQL = vw_EmployeesBios;
                break;

                case ("EmployeesPushDeviceBio"):
                strSQL = vw_EmployeesPushDeviceBios;
                break;

                case ("LeaveType"):
                strSQL = vw_LeaveType;
                break;

                case ("Shift"):
                strSQL = vw_Shift;
                break;

                case ("AttendanceLogShift"):
                // AttendanceLogShift appears only in this switch and reads vw_AttendanceLogShift.
                strSQL = vw_AttendanceLogShift;
                break;

                case ("Holiday"):
                strSQL = vw_Holidays;
                break;

                case ("DepartmentShift"):
                strSQL = vw_DepartmentShift;
                break;

                case ("EmployeeShift"):
                // EmployeeShift, EmployeeLeaveEntry and EmployeeSpecialEntry are not scoped in
                // this switch, even for a signed-in web user.
                strSQL = vw_EmployeeShift;
                break;

                case ("EmployeeLeaveEntry"):
                strSQL = vw_EmployeeLeaveEntry;
                break;

                case ("EmployeeSpecialEntry"):
                strSQL = vw_SpecialEntry;
                break;

                case ("AttendanceLogs"):
                // AttendanceLogs here is scoped and read once from AttendanceLogs, with no
                // settings read, no month tables and no grouping by employee and day.
                string strComp2 = "";
                if (IsWebApplication && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser objUser = (pelteLin_Library.ClassObj.SystemUser)(HttpContext.Current.Session["objSystemUser"]);
                    if (Convert.ToBoolean(objUser.IsAdmin) == false && objUser.CompanyIds.Count > 0) // if Employee
                    {
                        strComp2 = "Companies.CompanyId in (";
                        foreach (var item in objUser.CompanyIds)
                        {
                            strComp2 = strComp2 + item.ToString() + ",";
                        }
                        strComp2 = strComp2 + "0)";
                        if (FilterExpression.ToLower().IndexOf(" order by") >= 0)
                        {
                            int intPosition = FilterExpression.ToLower().IndexOf(" order by");
                            FilterExpression = FilterExpression.Insert(intPosition, " and " + strComp2);
                        }
                        else if (FilterExpression != "")
                        {
                            FilterExpression = FilterExpression + " and " + strComp2;
                        }
                        else
                        {
                            FilterExpression = strComp2;
                        }
                    }

                }
                strSQL = @"SELECT AttendanceLogId, AttendanceDate,Employees.EmployeeId,EmployeeName,CompanyAddress,BankAccountNumber,ESINo,PFNo,PANNo,Employees.Email,SalaryStructureId, EmployeeCode,StringCode,ReportTo,NumericCode,Designation,EmployementType,Location,Grade,Team,UIDNo,PANNo,UANNo,VoterIdNo,CategorySName,TotalDurationFormula,TotalDuration, InTime, OutTime,AttendanceLogs.ShiftDuration,IsPartialDay, Duration, LateBy, EarlyBy,Email, IsOnLeave,IsOnCompOff,IsOnRestrictedHoliday,LeaveTypeId, LeaveType, LeaveDuration, LeaveRemarks,LeaveStatus, IsonSpecialOff,IsOnRestrictedHoliday, SpecialOffType, SpecialOffRemark, WeeklyOff, Holiday,CompOff, PunchRecords,ReportPunchRecords,CompOff, PunchDirections,PunchDevicesName,Present, Absent,DailyLateLOP,DailyEarlyLOP, AttendanceLogs.Status as AttStatus, StatusCode,DetailedStatusCode,DetailedStatus, P1Status, P2Status, P3Status, OverTime, OverTimeE, MissedOutPunch, MissedInPunch,LateByAdjustment,LateComEarlygoingAdjustment,OverTime1,OverTime2,TotalDurationInHHMM,DeductedBreakDuration,LateGoingInHHMM,EarlyComingInHHMM,EarlyByAdjustment, AttendanceLogs.Remarks as AttRemarks,SMSFlag, Companies.CompanyId,CompanyFName, CompanySName, Departments.DepartmentId, DepartmentSName, Categories.CategoryId, CategorySName,IsDeductBreakHourFromD, Devices.DeviceId as InDeviceId, Devices.DeviceSName as InDeviceName,Devices.DeviceLocation as InDeviceLocation, Devices_1.DeviceId as OutDeviceId, Devices_1.DeviceSName as OutDeviceName,Devices_1.DeviceLocation as OutDeviceLocation, Shifts.ShiftId,ShiftName,FlexiShiftDuration, ShiftCode,Shifts.BeginTime,Shifts.EndTime,PartialDayBeginTime,PartialDayEndTime,Break1,Break2,Break1BeginTime,Break2BeginTime,Break1EndTime,Break2EndTime, Gender, Designation, DOJ, DOR, DOC, EmployeeCodeInDevice, EmployementType, Employees.Status, DOB, Employees.RecordStatus, Location, Grade, Team FROM ((((((AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Devices ON AttendanceLogs.InDeviceId = Devices.DeviceId) INNER JOIN Devices Devices_1 ON AttendanceLogs.OutDeviceId = Devices_1.DeviceId) INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId";
                break;

                case ("AttCalculation_EmployeeDetails"):
                strSQL = vw_AttCalculation_EmployeeDetails;
                break;

                case ("AttCalculation_DepartmentShiftDetails"):
                strSQL = vw_AttCalculation_DepartmentShiftDetails;
                break;

                case ("AttCalculation_ShiftRotationMasterShiftDetails"):
                strSQL = vw_AttCalculation_ShiftRotationMasterShiftDetails;
                break;

                case ("AttCalculation_DeviceLogsDetails"):
                strSQL = vw_AttCalculation_DeviceLogsDetails;
                break;

                case ("AttCalculation_EmployeeLeaveEntry"):
                strSQL = vw_AttCalculation_EmployeeLeaveEntry;
                break;

                case ("AttCalculation_DeviceDetails"):
                strSQL = vw_AttCalculation_DeviceDetails;
                break;

                case ("AttCalculation_HolidayDetails"):
                strSQL = vw_AttCalculation_HolidayDetails;
                break;

                case ("AttCalculation_LeaveTypeDetails"):
                strSQL = vw_AttCalculation_LeaveTypeDetails;
                break;

                case ("AttCalculation_MasterSettingsDetails"):
                strSQL = vw_AttCalculation_MasterSettingsDetails;
                break;

                case ("AttCalculation_ShiftDetails"):
                strSQL = vw_AttCalculation_ShiftDetails;
                break;

                case ("AttCalculation_Companies"):
                strSQL = "Select * from Companies where RecordStatus=1";
                break;

                case ("AttCalculation_Departments"):
                strSQL = vw_AttCalculation_Departments;
                break;

                case ("AttCalculation_Categories"):
                strSQL = "select * from Categories where RecordStatus=1";
                break;

                case ("AttCalculation_EmployeeShift"):
                strSQL = vw_AttCalculation_EmployeeShift;
                break;

                case ("EmployeeHistory"):
                strSQL = vw_EmployeeHistory;
                break;

                case ("LeaveTypeHistory"):
                strSQL = vw_LeaveTypeHistory;
                break;
            }
            // Runs even when no case matched, passing the empty strSQL on.
            eTime_FillDataTable(strSQL, FilterExpression, objDataTable);
        }

        /// <summary>
        /// Runs strSQL as given with an empty filter into the caller's table. No company scoping is
        /// added, so the caller's SQL must carry any restriction.
        /// </summary>
        public void getDataGridRecordsWithSQL(string strSQL, ref DataTable objDataTable, string AccountName = "")
        {
            eTime_FillDataTable(strSQL, "", objDataTable);
        }

        /// <summary>
        /// Same as the overload above, but fills a new table and returns it.
        /// </summary>
        public DataTable getDataGridRecordsWithSQL(string strSQL, string AccountName = "")
        {
            DataTable tblRecords = new DataTable();
            eTime_FillDataTable(strSQL, "", tblRecords);
            return tblRecords;
        }
        #endregion DataGridDAL Methods
    }
}
