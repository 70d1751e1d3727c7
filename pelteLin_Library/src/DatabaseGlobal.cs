/*
 * Base class of the data access classes. It reads DatabaseSettings.txt to build one cached OleDb
 * connection string for MS Access, SQL Server or Oracle, and keeps a single static connection that
 * every instance shares. Public helpers take finished SQL text and pass it through FilterCommand,
 * which rewrites boolean literals, '#' date delimiters, ALIKE and ISNULL to suit DatabaseType; the
 * protected params overloads bind '?' parameters in order and skip that rewriting.
 * generateInsertCommand and generateUpdateCommand turn a Hashtable of column values into literal
 * SQL, and the vw_ constants hold ready select statements for the fill helpers.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace pelteLin
{
    /// <summary>
    /// Abstract, so only derived classes are created; all of them share the static connection and
    /// settings below.
    /// </summary>
    public abstract class DatabaseGlobal
    {
        public const string SQLDataAbseTypecode1 = "158";

        public const string SQLDataAbseTypecode2 = "975";

        public const string MSAccessDataAbseTypecode1 = "269";

        public const string MSAccessDataAbseTypecode2 = "864";

        public const string OracleDataAbseTypecode1 = "178";

        public const string OracleDataAbseTypecode2 = "876";

        public const string SQLDatabaseEndCode = "8405";

        public const string OracleDatabaseEndCode = "6281";

        /// <summary>
        /// The one connection every command uses, static so all instances share it. ConnctToDB
        /// creates and opens it on first use, and again once it is closed or broken. Transactions
        /// passed to the helpers must belong to it.
        /// </summary>
        public static OleDbConnection objOleDbConnection;

        /// <summary>
        /// Entry 0 of DatabaseSettings.txt, stored each time ReadDatabaseSettings runs and null
        /// until set. FilterCommand evaluates it before its command connects, so the SQL Server
        /// rewrites apply only after the settings have been read once.
        /// </summary>
        public static string DatabaseType;

        public static bool IsWebApplication;

        /// <summary>
        /// Cache of the built connection string; empty means not built yet. GetConnectionstring
        /// fills it once and returns it unchanged afterwards, so edits to the settings file take
        /// effect only after this is set back to empty.
        /// </summary>
        public static string ConnectionString = "";

        public static bool IsLoginUserAdmin;

        public static string strLogedInUserCompanyIds = "";

        /// <summary>
        /// Columns that generateInsertCommand and generateUpdateCommand write as #date# literals
        /// for MS Access and Oracle. Array.IndexOf matches case-sensitively, which is why Shiftdate
        /// and ShiftDate are listed separately; any other date column is written as a quoted
        /// string.
        /// </summary>
        private string[] strDateTimeFields = { "LogDate", "HolidayDate", "DOJ", "DOR", "DOC", "DOB", "LastModifiedDate", "Shiftdate", "LeaveDate", "ToDate", "SpecialEntryDate", "BeginDay", "EndDay", "ShiftDate", "LastLogDownloadDate", "LogDate", "DownloadDate", "UploadedDate" };

        /// <summary>
        /// Each vw_ constant is a complete select statement for the fill helpers.
        /// AddFilterExpression appends a caller's filter with " and " when the text already
        /// contains where, as vw_Departments does, and with " where " otherwise.
        /// </summary>
        public const string vw_ApprovalWorkFlow = "SELECT * FROM ApprovalWorkFlow";

        /// <summary>
        /// Joins of more than two tables are nested in parentheses, the form MS Access requires.
        /// </summary>
        public const string vw_AttCalculation_AttendanceRegister = "SELECT AttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice, Companies.CompanyId, Companies.CompanySName, Employees.DepartmentId FROM (AttendanceLogs INNER JOIN Employees ON AttendanceLogs.EmployeeId = Employees.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId";

        public const string vw_AttCalculation_DepartmentShiftDetails = "SELECT DepartmentShifts.*, Shifts.ShiftCode FROM DepartmentShifts INNER JOIN Shifts ON DepartmentShifts.ShiftId = Shifts.ShiftId";

        public const string vw_AttCalculation_Departments = "SELECT * FROM Departments";

        public const string vw_AttCalculation_DeviceDetails = "SELECT * FROM Devices";

        public const string vw_AttCalculation_DeviceLogsDetails = "SELECT DeviceLogs.* FROM DeviceLogs";

        public const string vw_AttCalculation_EmployeeAuditDetails = "SELECT * FROM EmployeesAudit";

        public const string vw_AttCalculation_EmployeeDetails = "SELECT * FROM Employees";

        public const string vw_AttCalculation_EmployeeLeaveEntry = "SELECT EmployeeLeaveEntries.*, LeaveTypes.LeaveTypeCode FROM EmployeeLeaveEntries INNER JOIN LeaveTypes ON EmployeeLeaveEntries.LeaveTypeId = LeaveTypes.LeaveTypeId";

        public const string vw_AttCalculation_EmployeeShift = "SELECT EmployeeShift.*, Shifts.ShiftCode FROM EmployeeShift INNER JOIN Shifts ON EmployeeShift.ShiftId = Shifts.ShiftId";

        public const string vw_AttCalculation_FlexibleShiftDetails = "SELECT * FROM Shifts WHERE ShiftType='Flexible'";

        public const string vw_AttCalculation_HolidayDetails = "SELECT * FROM Holidays";

        public const string vw_AttCalculation_LeaveTypeDetails = "SELECT * FROM LeaveTypes";

        public const string vw_AttCalculation_MasterSettingsDetails = "SELECT * FROM MasterSettings";

        public const string vw_AttCalculation_ShiftDetails = "SELECT * FROM Shifts";

        public const string vw_AttCalculation_ShiftGroup = "SELECT * FROM ShiftGroups";

        public const string vw_AttCalculation_ShiftRotationMasterShiftDetails = "SELECT ShiftRosterShifts.*, Shifts.ShiftCode FROM ShiftRosterShifts INNER JOIN Shifts ON ShiftRosterShifts.ShiftId = Shifts.ShiftId";

        /// <summary>
        /// This device-log join recurs under several names. The left join keeps punches whose
        /// UserId matches no employee, with the employee columns null.
        /// </summary>
        public const string vw_AttCalculation_WebDeviceLog = "SELECT DeviceLogs.*, Devices.DeviceFName, Devices.DeviceSName, Devices.DeviceDirection, Devices.DeviceLocation, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, Employees.DepartmentId FROM (DeviceLogs INNER JOIN Devices ON DeviceLogs.DeviceId = Devices.DeviceId) LEFT JOIN Employees ON DeviceLogs.UserId = Employees.EmployeeCodeInDevice";

        public const string vw_AttendanceLogShift = "SELECT AttendanceLogs.*, Shifts.ShiftCode, Shifts.ShiftName FROM AttendanceLogs INNER JOIN Shifts ON AttendanceLogs.ShiftId = Shifts.ShiftId";

        public const string vw_AuditLogDetails = "SELECT * FROM AuditLogDetails";

        public const string vw_BackupWebDeviceLog = "SELECT DeviceLogs.*, Devices.DeviceFName, Devices.DeviceSName, Devices.DeviceDirection, Devices.DeviceLocation, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, Employees.DepartmentId FROM (DeviceLogs INNER JOIN Devices ON DeviceLogs.DeviceId = Devices.DeviceId) LEFT JOIN Employees ON DeviceLogs.UserId = Employees.EmployeeCodeInDevice";

        public const string vw_Candidate = "SELECT * FROM Candidates";

        public const string vw_CanteenItem = "SELECT * FROM CanteenItems";

        public const string vw_CanteenTimings = "SELECT * FROM CanteenTimings";

        public const string vw_CheckDeviceLogs = "SELECT DeviceLogs.*, Devices.DeviceFName, Devices.DeviceSName, Devices.DeviceDirection, Devices.DeviceLocation, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, Employees.DepartmentId FROM (DeviceLogs INNER JOIN Devices ON DeviceLogs.DeviceId = Devices.DeviceId) LEFT JOIN Employees ON DeviceLogs.UserId = Employees.EmployeeCodeInDevice";

        public const string vw_Customers = "SELECT * FROM Customers";

        public const string vw_DailyLOPSettings = "SELECT * FROM PRoll_DailyLOPSettings";

        /// <summary>
        /// Lists biometric records whose device code belongs to no employee or to an inactive one.
        /// </summary>
        public const string vw_DeleteEmployeesPushDeviceBios = "SELECT EmployeesBio.*, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName FROM EmployeesBio LEFT JOIN Employees ON EmployeesBio.EmployeeCodeInDevice = Employees.EmployeeCodeInDevice WHERE Employees.EmployeeId IS NULL OR Employees.RecordStatus=0";

        public const string vw_DepartmentMultiShift = "SELECT MultiShiftDepartmentShift.*, Departments.DepartmentSName FROM MultiShiftDepartmentShift INNER JOIN Departments ON MultiShiftDepartmentShift.DepartmentId = Departments.DepartmentId";

        public const string vw_DepartmentShift = "SELECT DepartmentShifts.*, Departments.DepartmentSName, Shifts.ShiftCode, Shifts.ShiftName FROM (DepartmentShifts INNER JOIN Departments ON DepartmentShifts.DepartmentId = Departments.DepartmentId) INNER JOIN Shifts ON DepartmentShifts.ShiftId = Shifts.ShiftId";

        public const string vw_Departments = "SELECT Departments.*, Companies.CompanyFName, Companies.CompanySName FROM Departments INNER JOIN Companies ON Departments.CompanyId = Companies.CompanyId WHERE Departments.RecordStatus=1";

        public const string vw_Designation = "SELECT * FROM Designations";

        public const string vw_DeviceCommand = "SELECT * FROM DeviceCommands";

        public const string vw_DeviceCommands = "SELECT * FROM DeviceCommands";

        public const string vw_DeviceLogs = "SELECT DeviceLogs.*, Devices.DeviceFName, Devices.DeviceSName, Devices.DeviceDirection, Devices.DeviceLocation, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, Employees.DepartmentId FROM (DeviceLogs INNER JOIN Devices ON DeviceLogs.DeviceId = Devices.DeviceId) LEFT JOIN Employees ON DeviceLogs.UserId = Employees.EmployeeCodeInDevice";

        public const string vw_Devices = "SELECT * FROM Devices";

        public const string vw_ESS_EmployeeLeaveSummary = "SELECT EmployeesLeavesBalance.*, LeaveTypes.LeaveTypeCode, LeaveTypes.LeaveTypeName FROM EmployeesLeavesBalance INNER JOIN LeaveTypes ON EmployeesLeavesBalance.LeaveTypeId = LeaveTypes.LeaveTypeId";

        public const string vw_EmpAutoLeaveAllotHistory = "SELECT * FROM EmpAutoLeaveAllotHistory";

        public const string vw_EmployeeCompOffBrokerDetails = "SELECT EmployeeCompOffBroker.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeCompOffBroker INNER JOIN Employees ON EmployeeCompOffBroker.EmployeeId = Employees.EmployeeId";

        public const string vw_EmployeeCompOffRequest = "SELECT EmployeeCompOffRequest.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeCompOffRequest INNER JOIN Employees ON EmployeeCompOffRequest.EmployeeId = Employees.EmployeeId";

        public const string vw_EmployeeDocuments = "SELECT EmployeeDocuments.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeDocuments INNER JOIN Employees ON EmployeeDocuments.EmployeeId = Employees.EmployeeId";

        public const string vw_EmployeeFamilyMembers = "SELECT EmployeeFamilyMember.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeFamilyMember INNER JOIN Employees ON EmployeeFamilyMember.EmployeeId = Employees.EmployeeId";

        /// <summary>
        /// Only employees whose Status is exactly Resigned.
        /// </summary>
        public const string vw_EmployeeFinalSettlementDetails = "SELECT Employees.*, Companies.CompanyFName, Companies.CompanySName, Departments.DepartmentFName, Departments.DepartmentSName, Categories.CategorySName FROM ((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId WHERE Employees.Status='Resigned'";

        public const string vw_EmployeeHistory = "SELECT EmployeeHistory.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeHistory INNER JOIN Employees ON EmployeeHistory.EmployeeId = Employees.EmployeeId";

        public const string vw_EmployeeLeaveCreditHistory = "SELECT EmployeeLeaveCreditHistory.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeLeaveCreditHistory INNER JOIN Employees ON EmployeeLeaveCreditHistory.EmployeeId = Employees.EmployeeId";

        public const string vw_EmployeeLeaveEntry = "SELECT EmployeeLeaveEntries.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice, Employees.CompanyId, Employees.DepartmentId, Employees.CategoryId, Employees.Designation, Employees.EmployementType, Employees.Status, LeaveTypes.LeaveTypeCode, LeaveTypes.LeaveTypeName, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName FROM ((((EmployeeLeaveEntries INNER JOIN Employees ON EmployeeLeaveEntries.EmployeeId = Employees.EmployeeId) INNER JOIN LeaveTypes ON EmployeeLeaveEntries.LeaveTypeId = LeaveTypes.LeaveTypeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId";

        public const string vw_EmployeeLeaveManualEntry = "SELECT EmployeeLeaveManualEntry.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeLeaveManualEntry INNER JOIN Employees ON EmployeeLeaveManualEntry.EmployeeId = Employees.EmployeeId";

        public const string vw_EmployeeNoPunchSMSDetails = "SELECT EmployeeNoPunchSMSDetails.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeNoPunchSMSDetails INNER JOIN Employees ON EmployeeNoPunchSMSDetails.EmployeeId = Employees.EmployeeId";

        public const string vw_EmployeeShift = "SELECT EmployeeShift.*, Employees.EmployeeCode, Employees.EmployeeName, Shifts.ShiftCode, Shifts.ShiftName FROM (EmployeeShift INNER JOIN Employees ON EmployeeShift.EmployeeId = Employees.EmployeeId) INNER JOIN Shifts ON EmployeeShift.ShiftId = Shifts.ShiftId";

        public const string vw_EmployeeTraining = "SELECT EmployeeTraining.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeeTraining INNER JOIN Employees ON EmployeeTraining.EmployeeId = Employees.EmployeeId";

        public const string vw_Employees = "SELECT Employees.*, Companies.CompanyFName, Companies.CompanySName, Departments.DepartmentFName, Departments.DepartmentSName, Categories.CategorySName FROM ((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId WHERE Employees.RecordStatus=1";

        public const string vw_EmployeesBios = "SELECT EmployeesBio.*, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName FROM EmployeesBio LEFT JOIN Employees ON EmployeesBio.EmployeeCodeInDevice = Employees.EmployeeCodeInDevice";

        public const string vw_EmployeesBiosWithcompanyDepartment = "SELECT EmployeesBio.*, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Companies.CompanySName, Departments.DepartmentSName FROM ((EmployeesBio INNER JOIN Employees ON EmployeesBio.EmployeeCodeInDevice = Employees.EmployeeCodeInDevice) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId";

        public const string vw_EmployeesDetails = "SELECT Employees.*, Companies.CompanyFName, Companies.CompanySName, Departments.DepartmentFName, Departments.DepartmentSName, Categories.CategorySName FROM ((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId";

        public const string vw_EmployeesPushDeviceBios = "SELECT EmployeesBio.*, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName FROM EmployeesBio LEFT JOIN Employees ON EmployeesBio.EmployeeCodeInDevice = Employees.EmployeeCodeInDevice WHERE Employees.RecordStatus=1";

        public const string vw_EmployeesPushUsersFP = "SELECT * FROM UsersFP";

        public const string vw_EmployeesTimeSheet = "SELECT EmployeesTimeSheet.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM EmployeesTimeSheet INNER JOIN Employees ON EmployeesTimeSheet.EmployeeId = Employees.EmployeeId";

        public const string vw_Employees_Report = "SELECT Employees.*, Companies.CompanyFName, Companies.CompanySName, Departments.DepartmentFName, Departments.DepartmentSName, Categories.CategorySName FROM ((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId WHERE Employees.RecordStatus=1";

        public const string vw_EmploymentStatus = "SELECT * FROM EmploymentStatus";

        public const string vw_ExportDeviceLogs = "SELECT DeviceLogs.*, Devices.DeviceFName, Devices.DeviceSName, Devices.DeviceDirection, Devices.DeviceLocation, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, Employees.DepartmentId FROM (DeviceLogs INNER JOIN Devices ON DeviceLogs.DeviceId = Devices.DeviceId) LEFT JOIN Employees ON DeviceLogs.UserId = Employees.EmployeeCodeInDevice";

        public const string vw_HolidayGroup = "SELECT * FROM HolidayGroups";

        /// <summary>
        /// The left join keeps holidays without a matching company, with CompanySName null.
        /// </summary>
        public const string vw_Holidays = "SELECT Holidays.*, Companies.CompanySName FROM Holidays LEFT JOIN Companies ON Holidays.CompanyId = Companies.CompanyId";

        public const string vw_JobTitle = "SELECT * FROM JobTitles";

        public const string vw_LeaveAllotmentByCategory = "SELECT LeaveAllotmentByCategoryId.*, LeaveTypes.LeaveTypeCode, LeaveTypes.LeaveTypeName, LeaveTypes.AllotFrom, LeaveTypes.AllotmentType, LeaveTypes.AllotOnMonthDay, LeaveTypes.Gender FROM LeaveAllotmentByCategoryId INNER JOIN LeaveTypes ON LeaveAllotmentByCategoryId.LeaveTypeId = LeaveTypes.LeaveTypeId WHERE LeaveTypes.RecordStatus=1";

        /// <summary>
        /// Only active employees whose Status is Working.
        /// </summary>
        public const string vw_LeaveAllotmentEmployees = "SELECT EmployeeId, EmployeeCode, CategoryId, Gender, DOJ, DOC, LeaveCreditFromDate FROM Employees WHERE RecordStatus=1 AND Status='Working'";

        public const string vw_LeaveType = "SELECT * FROM LeaveTypes WHERE RecordStatus=1";

        public const string vw_LeaveTypeFullFinalSettlement = "SELECT * FROM LeaveTypes WHERE RecordStatus=1 AND IsLeaveEncashment=1";

        public const string vw_LeaveTypeHistory = "SELECT * FROM LeaveTypeHistory";

        public const string vw_Location = "SELECT * FROM Locations";

        public const string vw_MessageLogs = "SELECT MessageLogs.*, Employees.EmployeeName FROM MessageLogs LEFT JOIN Employees ON MessageLogs.EmployeeCode = Employees.EmployeeCode";

        /// <summary>
        /// vw_MultiShiftAttendanceLogs1 to 9 differ only in which slot's MultiShiftId is joined,
        /// matching the MultiShiftId1 to MultiShiftId9 columns written by
        /// CalculateAttendance_MultiShift. MultiShiftCode is that slot's code, or null for an empty
        /// slot.
        /// </summary>
        public const string vw_MultiShiftAttendanceLogs1 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId1 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs2 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId2 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs3 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId3 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs4 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId4 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs5 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId5 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs6 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId6 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs7 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId7 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs8 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId8 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs9 = "SELECT MultiShiftAttendanceLogs.*, Employees.EmployeeCode, Employees.EmployeeName, MultiShifts.MultiShiftCode FROM (MultiShiftAttendanceLogs INNER JOIN Employees ON MultiShiftAttendanceLogs.EmployeeId = Employees.EmployeeId) LEFT JOIN MultiShifts ON MultiShiftAttendanceLogs.MultiShiftId9 = MultiShifts.MultiShiftId";

        public const string vw_MultiShiftAttendanceLogs_AttCalculation = "SELECT * FROM MultiShiftAttendanceLogs";

        public const string vw_MultiShiftEmployeeShift = "SELECT MultiShiftEmployeeShift.*, Employees.EmployeeCode, Employees.EmployeeName FROM MultiShiftEmployeeShift INNER JOIN Employees ON MultiShiftEmployeeShift.EmployeeId = Employees.EmployeeId";

        /// <summary>
        /// Employees are picked by the exact ShiftType text "Multiple Shifts in a Day".
        /// </summary>
        public const string vw_MultiShiftEmployees = "SELECT Employees.*, Companies.CompanyFName, Companies.CompanySName, Departments.DepartmentFName, Departments.DepartmentSName, Categories.CategorySName FROM ((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId WHERE Employees.RecordStatus=1 AND Employees.ShiftType='Multiple Shifts in a Day'";

        public const string vw_MultiShiftGroups = "SELECT * FROM MultiShiftGroups";

        public const string vw_OveEmpLeavesBalance = "SELECT OveEmpLeavesBalance.*, Employees.EmployeeCode, Employees.EmployeeName, LeaveTypes.LeaveTypeCode FROM (OveEmpLeavesBalance INNER JOIN Employees ON OveEmpLeavesBalance.EmployeeId = Employees.EmployeeId) INNER JOIN LeaveTypes ON OveEmpLeavesBalance.LeaveTypeId = LeaveTypes.LeaveTypeId";

        public const string vw_PRoll_Months = "SELECT * FROM PRoll_Month";

        public const string vw_PayslipEmployee = "SELECT Employees.*, Companies.CompanyFName, Companies.CompanySName, Departments.DepartmentFName, Departments.DepartmentSName, Categories.CategorySName FROM ((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId WHERE Employees.RecordStatus=1";

        public const string vw_Permissions = "SELECT * FROM Permissions";

        public const string vw_PreserveEmployeeAttendance = "SELECT PreserveEmployeeAttendance.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.EmployeeCodeInDevice FROM PreserveEmployeeAttendance INNER JOIN Employees ON PreserveEmployeeAttendance.EmployeeId = Employees.EmployeeId";

        public const string vw_Projects = "SELECT Projects.*, Customers.CustomerName FROM Projects LEFT JOIN Customers ON Projects.CustomerId = Customers.CustomerId";

        public const string vw_RoleGroup = "SELECT * FROM RoleGroup";

        public const string vw_SearchDeviceUsers = "SELECT EmployeesBio.*, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName FROM EmployeesBio LEFT JOIN Employees ON EmployeesBio.EmployeeCodeInDevice = Employees.EmployeeCodeInDevice";

        public const string vw_Shift = "SELECT * FROM Shifts WHERE RecordStatus=1";

        public const string vw_ShiftGroup = "SELECT * FROM ShiftGroups";

        public const string vw_ShiftRoster = "SELECT * FROM ShiftRoster";

        public const string vw_SpecialEntry = "SELECT EmployeeSpecialEntries.*, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, Employees.DepartmentId FROM EmployeeSpecialEntries INNER JOIN Employees ON EmployeeSpecialEntries.EmployeeId = Employees.EmployeeId";

        public const string vw_SystemUsers = "SELECT * FROM SystemUsers";

        public const string vw_TimeSheetHours = "SELECT * FROM TimeSheetHours";

        public const string vw_Training = "SELECT * FROM Training";

        public const string vw_UserInDevice = "SELECT EmployeesBio.*, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName AS NameInDB FROM EmployeesBio LEFT JOIN Employees ON EmployeesBio.EmployeeCodeInDevice = Employees.EmployeeCodeInDevice";

        public const string vw_Vacancy = "SELECT * FROM Vacancies";

        public const string vw_VisibleInvisibleOpESS = "SELECT * FROM VisibleInvisibleOpESS";

        public const string vw_WebDeviceLog = "SELECT DeviceLogs.*, Devices.DeviceFName, Devices.DeviceSName, Devices.DeviceDirection, Devices.DeviceLocation, Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, Employees.DepartmentId FROM (DeviceLogs INNER JOIN Devices ON DeviceLogs.DeviceId = Devices.DeviceId) LEFT JOIN Employees ON DeviceLogs.UserId = Employees.EmployeeCodeInDevice";

        /// <summary>
        /// Reads the settings file beside the program, which throws if the file is missing, and
        /// pads the array to ten entries so indexes 0 to 9 exist; padded entries are null. The
        /// entries are: 0 database type, 1 Access file, 2 server (host:port for Oracle), 3 catalog,
        /// 4 authentication, 5 user, 6 password, 7 Oracle service name, 8 Access password flag, 9
        /// Access password.
        /// </summary>
        private static string[] ReadDatabaseSettings()
        {
            string[] strSettings = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseSettings.txt"));
            Array.Resize(ref strSettings, Math.Max(strSettings.Length, 10));
            // Every read refreshes the static DatabaseType as a side effect.
            DatabaseType = strSettings[0];
            return strSettings;
        }

        /// <summary>
        /// The .mdb named on line 1 of DatabaseSettings.txt; a blank line means SmartOffice.mdb
        /// beside the program.
        /// </summary>
        public string GetMsAccessDBPath()
        {
            // The file is read again on each call, which also refreshes DatabaseType.
            string strMsAccessDBPath = ReadDatabaseSettings()[1];
            return string.IsNullOrEmpty(strMsAccessDBPath) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartOffice.mdb") : strMsAccessDBPath;
        }

        public string GetConnectionstring()
        {
            // Built once per process; later calls return the cached string without reading the
            // file.
            if (string.IsNullOrEmpty(ConnectionString))
            {
                string[] strSettings = ReadDatabaseSettings();
                string strMsAccessDBPath = GetMsAccessDBPath();
                // The type text must match exactly. Anything other than "MS Access" or "SQL
                // Server", including a blank entry, takes the Oracle branch.
                if (DatabaseType == "MS Access")
                {
                    ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strMsAccessDBPath;
                    // bool.TryParse accepts True or False in any letter case; any other text or a
                    // missing entry means no database password.
                    if (bool.TryParse(strSettings[8], out bool IsDatabasePassword) && IsDatabasePassword)
                    {
                        ConnectionString = ConnectionString + ";Jet OLEDB:Database Password=" + strSettings[9];
                    }
                }
                else if (DatabaseType == "SQL Server")
                {
                    // Only the exact text "Windows Authentication" selects integrated security;
                    // anything else logs in with entries 5 and 6.
                    if (strSettings[4] == "Windows Authentication")
                    {
                        // Integrated Security=SSPI logs in as the Windows account running the
                        // program.
                        ConnectionString = "Provider=SQLOLEDB;Data Source=" + strSettings[2] + ";Initial Catalog=" + strSettings[3] + ";Integrated Security=SSPI;Connect Timeout=0;";
                    }
                    else
                    {
                        ConnectionString = "Provider=SQLOLEDB;Data Source=" + strSettings[2] + ";Initial Catalog=" + strSettings[3] + ";User ID=" + strSettings[5] + ";Password=" + strSettings[6] + ";Connect Timeout=0;";
                    }
                }
                else
                {
                    // Entry 2 must be host:port, so "dbserver:1521" gives HOST = dbserver and PORT
                    // = 1521. Without a colon, the [1] index throws IndexOutOfRangeException.
                    ConnectionString = "Provider=OraOLEDB.Oracle;Data Source=(DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = " + strSettings[2].Split(':')[0] + ")(PORT = " + strSettings[2].Split(':')[1] + ")))(CONNECT_DATA = (SERVICE_NAME = " + strSettings[7] + "))); User Id =" + strSettings[5] + "; Password = " + strSettings[6] + ";";
                }
            }
            return ConnectionString;
        }

        /// <summary>
        /// Builds a SqlClient string from the same entries 2 to 6, without a provider. It reads the
        /// file on every call and leaves ConnectionString untouched.
        /// </summary>
        public string GetConnectionstringSQLClient()
        {
            string[] strSettings = ReadDatabaseSettings();
            if (strSettings[4] == "Windows Authentication")
            {
                return "Data Source=" + strSettings[2] + ";Initial Catalog=" + strSettings[3] + ";Integrated Security=True;";
            }
            return "Data Source=" + strSettings[2] + ";Initial Catalog=" + strSettings[3] + ";User ID=" + strSettings[5] + ";Password=" + strSettings[6] + ";";
        }

        public void ConnctToDB()
        {
            // An open or busy connection is reused; only a missing, closed or broken one is
            // replaced with a new one.
            if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
            {
                objOleDbConnection = new OleDbConnection(GetConnectionstring());
                // A failed Open throws to the caller and leaves the connection Closed, so the next
                // call builds a new one.
                objOleDbConnection.Open();
            }
        }

        /// <summary>
        /// Every helper gets its command here, so the connection is ensured first. CommandTimeout 0
        /// lets a command run with no time limit.
        /// </summary>
        private OleDbCommand CreateCommand(string cmdText, OleDbTransaction objOleDbTransaction = null)
        {
            ConnctToDB();
            // A null transaction runs the command outside any transaction.
            OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection, objOleDbTransaction);
            objOleDbCommand.CommandTimeout = 0;
            return objOleDbCommand;
        }

        /// <summary>
        /// Runs finished SQL text after FilterCommand. A call with the text alone resolves here
        /// rather than to the params overload, because C# prefers the overload without params
        /// expansion.
        /// </summary>
        public void eTime_ExecuteNonQuery(string cmdText)
        {
            using (OleDbCommand objOleDbCommand = CreateCommand(FilterCommand(cmdText)))
            {
                objOleDbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sends the text exactly as given, keeping '#', True and False, for statements that
        /// FilterCommand would change.
        /// </summary>
        public void eTime_ExecuteNonQueryWithOutFilter(string cmdText)
        {
            using (OleDbCommand objOleDbCommand = CreateCommand(cmdText))
            {
                objOleDbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The transaction must have been started on the shared connection.
        /// </summary>
        public void eTime_ExecuteNonQueryWithTransaction(string cmdText, OleDbTransaction objOleDbTransaction)
        {
            using (OleDbCommand objOleDbCommand = CreateCommand(FilterCommand(cmdText), objOleDbTransaction))
            {
                objOleDbCommand.ExecuteNonQuery();
            }
        }

        public object eTime_ExecuteScalar(string cmdText)
        {
            return eTime_ExecuteScalarWithTransaction(cmdText, null);
        }

        public object eTime_ExecuteScalarWithTransaction(string cmdText, OleDbTransaction objOleDbTransaction)
        {
            // ExecuteScalar returns null when no row comes back and DBNull when the first column
            // is null.
            using (OleDbCommand objOleDbCommand = CreateCommand(FilterCommand(cmdText), objOleDbTransaction))
            {
                return objOleDbCommand.ExecuteScalar();
            }
        }

        public int eTime_ExecuteScalarInt(string cmdText)
        {
            object obj = eTime_ExecuteScalar(cmdText);
            // Both null and DBNull give 0, so a missing row and a null value look alike.
            return obj == null || obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }

        public string eTime_ExecuteScalarStr(string cmdText)
        {
            object obj = eTime_ExecuteScalar(cmdText);
            // DBNull gives "", and so does null, since Convert.ToString of a null object returns
            // an empty string.
            return obj == DBNull.Value ? "" : Convert.ToString(obj);
        }

        public OleDbDataReader eTime_ExecuteReader(string cmdText)
        {
            // The command and reader are left open; the caller owns the reader and must close it.
            return CreateCommand(FilterCommand(cmdText)).ExecuteReader();
        }

        private string AddFilterExpression(string cmdText, string FilterExpression)
        {
            // There are four cases when a filter is given. Text with both where and order by gets
            // " and filter" before its order by; text with order by alone gets " where filter"
            // before it; text with where alone gets " and filter" at the end; and text with
            // neither gets " where filter". The tests are case-insensitive substring checks, so
            // where inside a name or a subquery also counts.
            if (FilterExpression != "" && cmdText.ToLower().Contains("where") && cmdText.ToLower().Contains("order by"))
            {
                string orderby = cmdText.Substring(cmdText.ToLower().IndexOf("order by"));
                cmdText = cmdText.Replace(orderby, "") + " and " + FilterExpression + " " + orderby;
            }
            else if (FilterExpression != "" && !cmdText.ToLower().Contains("where") && cmdText.ToLower().Contains("order by"))
            {
                // The order by text is cut off and put back after the filter: "select * from A
                // order by N" with "X=1" becomes "select * from A  where X=1 order by N".
                string orderby = cmdText.Substring(cmdText.ToLower().IndexOf("order by"));
                cmdText = cmdText.Replace(orderby, "") + " where " + FilterExpression + " " + orderby;
            }
            else if (FilterExpression != "" && cmdText.ToLower().Contains("where"))
            {
                cmdText = cmdText + " and " + FilterExpression;
            }
            else if (FilterExpression != "")
            {
                cmdText = cmdText + " where " + FilterExpression;
            }
            // The result always goes through FilterCommand, even when no filter was added.
            return FilterCommand(cmdText);
        }

        /// <summary>
        /// Fill adds rows to whatever the caller's table already holds.
        /// </summary>
        public void eTime_FillDataTable(string cmdText, string FilterExpression, DataTable objDataTable)
        {
            eTime_FillDataTableWithTransaction(cmdText, FilterExpression, objDataTable, null);
        }

        public void eTime_FillDataTableWithTransaction(string cmdText, string FilterExpression, DataTable objDataTable, OleDbTransaction objOleDbTransaction)
        {
            using (OleDbCommand objOleDbCommand = CreateCommand(AddFilterExpression(cmdText, FilterExpression), objOleDbTransaction))
            using (OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand))
            {
                objOleDbAdapter.Fill(objDataTable);
            }
        }

        public void eTime_FillDataTableWithMaxRecords(string cmdText, string FilterExpression, DataTable objDataTable, int MaxRecords)
        {
            using (OleDbCommand objOleDbCommand = CreateCommand(AddFilterExpression(cmdText, FilterExpression)))
            using (OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand))
            {
                objOleDbAdapter.Fill(objDataTable);
            }
            // All rows are fetched, then rows are removed from the end until MaxRecords remain,
            // counting any rows the table held before. For example, 250 rows with MaxRecords 100
            // lose the last 150; zero or a negative value keeps all rows.
            while (MaxRecords > 0 && objDataTable.Rows.Count > MaxRecords)
            {
                objDataTable.Rows.RemoveAt(objDataTable.Rows.Count - 1);
            }
        }

        /// <summary>
        /// Binds each value in order as a positional '?' parameter. The text is not passed through
        /// FilterCommand, so it must already suit the database, and the number of '?' must match
        /// the number of values.
        /// </summary>
        private OleDbCommand CreateCommand(string cmdText, object[] Parameters)
        {
            OleDbCommand objOleDbCommand = CreateCommand(cmdText);
            foreach (object objParameter in Parameters)
            {
                // OleDb ignores the "?" names and binds by order; null is sent as DBNull, and
                // AddWithValue infers each type from the value.
                objOleDbCommand.Parameters.AddWithValue("?", objParameter ?? DBNull.Value);
            }
            return objOleDbCommand;
        }

        /// <summary>
        /// Any call with at least one value after the text lands here; with the text alone it goes
        /// to the filtered public overload.
        /// </summary>
        protected void eTime_ExecuteNonQuery(string cmdText, params object[] Parameters)
        {
            using (OleDbCommand objOleDbCommand = CreateCommand(cmdText, Parameters))
            {
                objOleDbCommand.ExecuteNonQuery();
            }
        }

        protected object eTime_ExecuteScalar(string cmdText, params object[] Parameters)
        {
            using (OleDbCommand objOleDbCommand = CreateCommand(cmdText, Parameters))
            {
                // Returns null when the query yields no row, and Convert.ToString turns that into
                // the empty string the name lookups return for unknown names.
                return objOleDbCommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns a new table on each call. A call with only the text also lands here, with no
        /// parameters and no filtering.
        /// </summary>
        protected DataTable eTime_FillDataTable(string cmdText, params object[] Parameters)
        {
            DataTable objDataTable = new DataTable();
            using (OleDbCommand objOleDbCommand = CreateCommand(cmdText, Parameters))
            using (OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand))
            {
                objOleDbAdapter.Fill(objDataTable);
            }
            return objDataTable;
        }

        /// <summary>
        /// For each source row, builds and runs one literal insert through generateInsertCommand;
        /// the mapping's keys are source column names and its values are target columns. Rows are
        /// inserted one statement at a time with no transaction, so a failing row leaves the
        /// earlier rows written.
        /// </summary>
        public void eTime_BulkInsert(DataTable objDataTable, string TableName, Hashtable objMappingHashtable)
        {
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                Hashtable objHashtable = new Hashtable();
                foreach (DictionaryEntry objEntry in objMappingHashtable)
                {
                    // Each target column receives the source row's value unchanged; a source name
                    // missing from the table throws ArgumentException.
                    objHashtable.Add(objEntry.Value.ToString(), objDataRow[objEntry.Key.ToString()]);
                }
                eTime_ExecuteNonQuery(generateInsertCommand(TableName, objHashtable));
            }
        }

        /// <summary>
        /// Parameters are added in the order their '?' appear: first the Set values, then the
        /// filter values. Each Hashtable is walked once for both its text and its parameters, so
        /// names and values line up. The Where clause is always written, so the filter table must
        /// hold at least one entry.
        /// </summary>
        public void ExecuteUpdateParametrizeCommand(string TableName, Hashtable objHashtable, Hashtable objFilterHashtable)
        {
            string strColumnsToUpdate = "";
            string strFilter = "";
            using (OleDbCommand objOleDbCommand = CreateCommand(""))
            {
                foreach (DictionaryEntry objEntry in objHashtable)
                {
                    strColumnsToUpdate = strColumnsToUpdate + objEntry.Key.ToString() + "=?,";
                    objOleDbCommand.Parameters.AddWithValue(objEntry.Key.ToString(), objEntry.Value);
                }
                foreach (DictionaryEntry objEntry in objFilterHashtable)
                {
                    // Filter entries join with " and ", so {Id, Type} gives "Id=? and Type=?".
                    strFilter = strFilter + (strFilter == "" ? "" : " and ") + objEntry.Key.ToString() + "=?";
                    objOleDbCommand.Parameters.AddWithValue(objEntry.Key.ToString(), objEntry.Value);
                }
                // For example, Set {Name} with filter {Id} gives "Update T Set Name=? Where Id=?".
                // This text is not passed through FilterCommand.
                objOleDbCommand.CommandText = "Update " + TableName + " Set " + strColumnsToUpdate.TrimEnd(',') + " Where " + strFilter;
                objOleDbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes every value as a literal. With columns Name = O'Neil and Shiftdate, MS Access
        /// gives "Insert into T(Name,Shiftdate) Values('O''Neil',#value#)", while SQL Server quotes
        /// both values. Columns and values are appended in the same Hashtable pass, so they line up
        /// whatever order it yields.
        /// </summary>
        protected string generateInsertCommand(string TableName, Hashtable objHashtable)
        {
            string strColumnNames = string.Empty;
            string strColumnValues = string.Empty;
            string strSql = "";

            strSql = "Insert into " + TableName + "(";

            foreach (DictionaryEntry strItem in objHashtable)
            {
                strSql = strSql + strItem.Key.ToString() + ",";

                bool IsDateTimeCol = false;
                if (Array.IndexOf(strDateTimeFields, strItem.Key.ToString()) >= 0)
                {
                    IsDateTimeCol = true;
                }

                // Only MS Access and Oracle get #date# delimiters; on SQL Server a date is quoted
                // like any text.
                if ((DatabaseType == "MS Access" || DatabaseType == "Oracle") && IsDateTimeCol)
                {
                    strColumnValues = strColumnValues + "#" + ToDateLiteralText(strItem.Value) + "#,";
                }
                else
                {
                    // A bool becomes 'True' or 'False' here, and FilterCommand later rewrites many
                    // of those forms to 1 or 0.
                    strColumnValues = strColumnValues + "'" + ToStringLiteralText(strItem.Value) + "',";
                }
            }

            // Cuts the trailing comma from both lists. An empty Hashtable has no comma, so
            // Remove(-1) throws ArgumentOutOfRangeException.
            strSql = strSql.Remove(strSql.LastIndexOf(",")) + ") Values(";
            strColumnValues = strColumnValues.Remove(strColumnValues.LastIndexOf(",")) + ")";
            strSql = strSql + strColumnValues;
            return strSql;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal: O'Neil becomes
        /// O''Neil, and null becomes an empty string.
        /// </summary>
        protected static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private string ToStringLiteralText(object value)
        {
            // Calls ToString on the value, so a null value throws NullReferenceException while
            // DBNull becomes an empty string.
            string text = value.ToString().Replace("'", "''");
            if (DatabaseType != "MS Access" && DatabaseType != "Oracle")
            {
                // FilterCommand turns '#' into a quote for SQL Server, so it is doubled like a quote
                text = text.Replace("#", "##");
            }
            return text;
        }

        private string ToDateLiteralText(object value)
        {
            // Strips '#' so the value cannot end its #...# delimiter early; a DateTime is written
            // in the current culture's format.
            return value.ToString().Replace("#", "");
        }


        /// <summary>
        /// Runs textual replacements over the whole statement in a fixed order: first the boolean
        /// ones for every database, then either the SQL Server ones or, for other types, the ISNULL
        /// rewrites. Each Replace is exact and case-sensitive and reaches inside string literals
        /// and names, so a stored value 'True' followed by a comma also becomes 1.
        /// </summary>
        public string FilterCommand(string strSQL)
        {
            // For example, "values('A','True','x')" becomes "values('A',1,'x')" through the
            // "'True'," pattern.
            strSQL = strSQL.Replace("'False',", "0,");
            strSQL = strSQL.Replace("'false',", "0,");
            strSQL = strSQL.Replace("'True',", "1,");
            strSQL = strSQL.Replace("'true',", "1,");
            strSQL = strSQL.Replace("= 'False'", "= 0");

            strSQL = strSQL.Replace("= 'false'", "= 0");
            strSQL = strSQL.Replace("='false'", "=0");
            strSQL = strSQL.Replace("='False'", "=0");

            strSQL = strSQL.Replace("= 'True'", "= 1");
            strSQL = strSQL.Replace("='True'", "=1");

            strSQL = strSQL.Replace("= 'true'", "= 1");
            strSQL = strSQL.Replace("='true'", "=1");

            strSQL = strSQL.Replace("@RoundLength", "1");

            strSQL = strSQL.Replace("='True'", "='1'");
            strSQL = strSQL.Replace("= 'True'", "= '1'");
            strSQL = strSQL.Replace("= 'true'", "= '1'");
            strSQL = strSQL.Replace("='true'", "='1'");

            strSQL = strSQL.Replace("=False,", "=0,");
            strSQL = strSQL.Replace("=false,", "=0,");
            strSQL = strSQL.Replace("=True,", "=1,");
            strSQL = strSQL.Replace("=true,", "=1,");

            strSQL = strSQL.Replace("= False,", "= 0,");
            strSQL = strSQL.Replace("= True,", "= 1,");
            strSQL = strSQL.Replace("= true", "= 1");
            strSQL = strSQL.Replace("= False", "= 0");

            strSQL = strSQL.Replace(", False", ", 0");
            strSQL = strSQL.Replace(", True", ", 1");

            strSQL = strSQL.Replace(", false", ", 0");
            strSQL = strSQL.Replace(", true", ", 1");

            strSQL = strSQL.Replace(", 'False'", ", '0'");
            strSQL = strSQL.Replace(", 'True'", ", '1'");

            strSQL = strSQL.Replace(",'False'", ", '0'");
            strSQL = strSQL.Replace(",'True'", ", '1'");

            strSQL = strSQL.Replace(",False,", ",0,");

            strSQL = strSQL.Replace(",True,", ",1,");
            strSQL = strSQL.Replace(",false,", ",0,");

            strSQL = strSQL.Replace(",true,", ",1,");
            strSQL = strSQL.Replace(",False)", ",0)");

            strSQL = strSQL.Replace(",false)", ",0)");
            strSQL = strSQL.Replace(",True)", ",1)");

            strSQL = strSQL.Replace(",true)", ",1)");
            strSQL = strSQL.Replace(",True,", ",1,");

            strSQL = strSQL.Replace(",True,", ",1,");
            strSQL = strSQL.Replace("True,", "1,");

            // SQL Server only: '#' becomes a quote, turning the builders' #date# literals into
            // 'date' strings. Boolean forms left by the shared pass become 1 and 0, and the MS
            // Access ALIKE operator becomes LIKE.
            if (DatabaseType == "SQL Server")
            {
                strSQL = strSQL.Replace("#", "'");

                // Covers forms the shared pass leaves, such as =true followed by a space or a
                // bracket.
                strSQL = strSQL.Replace("=true", "=1");
                strSQL = strSQL.Replace("=false", "=0");

                // in(...) lists of bare booleans become numbers.
                strSQL = strSQL.Replace("in(true,false)", "in(1,0)");
                strSQL = strSQL.Replace("in(true)", "in(1)");
                strSQL = strSQL.Replace("in(false)", "in(0)");

                strSQL = strSQL.Replace("=True", "=1");
                strSQL = strSQL.Replace("=False", "=0");
                strSQL = strSQL.Replace(",True", ",1");
                strSQL = strSQL.Replace(",False", ",0");

                strSQL = strSQL.Replace(" ALIKE ", " LIKE ");

                strSQL = strSQL.Replace("@RoundLength", "0");
            }
            else
            {
                // For MS Access and Oracle, the SQL Server ISNULL(value,replacement) is rewritten
                // into IIF form. The SUM form is handled first and on its own; otherwise a
                // statement containing IIf( keeps its ISNULL calls unchanged.
                if (strSQL.Contains("ISNULL(SUM(ISNULL("))
                {
                    // The other two spellings are made uppercase so one search finds them all.
                    strSQL = strSQL.Replace("isnull(", "ISNULL(").Replace("IsNull(", "ISNULL(");
                    while (strSQL.Contains("ISNULL(SUM(ISNULL("))
                    {
                        strSQL = FilterSumIsNull(strSQL);
                    }
                }
                else if (strSQL.Contains("isnull(") || strSQL.Contains("ISNULL(") || strSQL.Contains("IsNull("))
                {
                    if (!strSQL.Contains("IIf("))
                    {
                        strSQL = strSQL.Replace("isnull(", "ISNULL(").Replace("IsNull(", "ISNULL(");
                        while (strSQL.Contains("ISNULL("))
                        {
                            strSQL = FilterIsNull(strSQL);
                        }
                    }
                }
            }
            return strSQL;
        }

        /// <summary>
        /// Rewrites the first ISNULL( call. Its text up to the first ')' is split on commas, so
        /// ISNULL(Amount,0) becomes IIF(IsNull(Amount),0,Amount) wherever that exact call appears.
        /// An argument holding a comma or a ')' of its own is cut at that point.
        /// </summary>
        private string FilterIsNull(string strSQL)
        {
            string ISNULLSUM1 = strSQL.Substring(strSQL.IndexOf("ISNULL("));
            string ISNULLSUM = ISNULLSUM1.Remove(ISNULLSUM1.IndexOf(")")).Replace("ISNULL(", "");
            string[] NullString = ISNULLSUM.Split(',');

            // The call is rebuilt from the split pieces, which keep their spaces, so ISNULL(x, 0)
            // is still found as written.
            string oldstr = "ISNULL(" + NullString[0] + "," + NullString[1] + ")";
            string newstr = "IIF(IsNull(" + NullString[0] + ")," + NullString[1] + "," + NullString[0] + ")";
            strSQL = strSQL.Replace(oldstr, newstr);
            return strSQL;
        }

        /// <summary>
        /// Handles the ISNULL(SUM(ISNULL(...)) form, trying three layouts in turn. For the example
        /// below, NullString holds NetSalary and 0, only the third layout matches, and the text
        /// becomes SUM(IIf(ISNULL(NetSalary),0,NetSalary)), which the caller's search no longer
        /// finds.
        /// </summary>
        private string FilterSumIsNull(string strSQL)
        {
            //ISNULL(SUM(ISNULL(NetSalary,0)),0)
            string ISNULLSUM1 = strSQL.Substring(strSQL.IndexOf("ISNULL(SUM(ISNULL("));
            string ISNULLSUM = ISNULLSUM1.Remove(ISNULLSUM1.IndexOf(")")).Replace("ISNULL(SUM(ISNULL(", "");
            string[] NullString = ISNULLSUM.Split(',');
            string thirdArg = NullString.Length > 2 ? NullString[2] : "";

            string oldstr = "ISNULL(SUM(ISNULL(" + NullString[0] + "," + NullString[1] + "," + thirdArg + ")";
            string newsign = "SUM(IIf(ISNULL(" + NullString[0] + "),0)";
            strSQL = strSQL.Replace(oldstr, newsign);

            // The layouts are tried in order: three inner arguments, then
            // ISNULL(SUM(ISNULL(x,y),y), then ISNULL(SUM(ISNULL(x,y)),y).
            oldstr = "ISNULL(SUM(ISNULL(" + NullString[0] + "," + NullString[1] + ")," + NullString[1] + ")";

            strSQL = strSQL.Replace(oldstr, newsign);

            oldstr = "ISNULL(SUM(ISNULL(" + NullString[0] + "," + NullString[1] + "))," + NullString[1] + ")";
            newsign = "SUM(IIf(ISNULL(" + NullString[0] + "),0," + NullString[0] + "))";

            strSQL = strSQL.Replace(oldstr, newsign);

            return strSQL;
        }

        /// <summary>
        /// Builds "Update T Set A='x',B='y' Where filter" with the same literal rules as
        /// generateInsertCommand, including #date# for MS Access and Oracle. The filter is appended
        /// unchanged, and an empty filter writes no Where, so every row of the table is updated.
        /// The text is rewritten by FilterCommand only when run through
        /// eTime_ExecuteNonQuery(string).
        /// </summary>
        protected string generateUpdateCommand(string TableName, Hashtable objHashtable, string FilterExpression)
        {
            string strColumnsToUpdate = string.Empty;

            foreach (DictionaryEntry strItem in objHashtable)
            {
                bool IsDateTimeCol = false;
                if (Array.IndexOf(strDateTimeFields, strItem.Key.ToString()) >= 0)
                {
                    IsDateTimeCol = true;
                }

                if ((DatabaseType == "MS Access" || DatabaseType == "Oracle") && IsDateTimeCol)
                {
                    strColumnsToUpdate = strColumnsToUpdate + strItem.Key.ToString() + "=#" + ToDateLiteralText(strItem.Value) + "#,";
                }
                else
                {
                    strColumnsToUpdate = strColumnsToUpdate + strItem.Key.ToString() + "='" + ToStringLiteralText(strItem.Value) + "',";
                }
            }

            string strSqlupdate = "Update " + TableName + " Set " + strColumnsToUpdate;
            // An empty Hashtable leaves no comma here, and Remove(-1) throws
            // ArgumentOutOfRangeException.
            strSqlupdate = strSqlupdate.Remove(strSqlupdate.LastIndexOf(","));
            if (FilterExpression != "")
            {
                strSqlupdate = strSqlupdate + " Where " + FilterExpression;
            }

            return strSqlupdate;
        }
    }
}
