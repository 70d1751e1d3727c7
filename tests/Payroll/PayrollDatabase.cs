/*
 * Builds a new database for each payroll test. It makes the database file, logs in through the
 * attendance library and opens the payroll library's static connection on the same file. It then
 * sets the payroll login state to the current month and seeds one employee. New must be called
 * before any payroll screen or query, because the payroll DatabaseGlobal methods used here run on
 * that static connection. Exec, Insert and Rows pass values as positional ? parameters, in the
 * order the markers appear.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using Xunit;

namespace Tests.Payroll
{
    /// <summary>
    /// A fresh database for each test: the stand-in makes it from the base schema, the suite's own
    /// login climbs it, and TorroTec's connection is opened on the same file. Rows are written
    /// through TorroTec's DatabaseGlobal with parameters.
    /// </summary>
    class PayrollDatabase : global::TorroTec.DatabaseGlobal
    {
        /// <summary>The open payroll month: this month, so the screens' own defaults (the current financial year) find it.</summary>
        public static readonly DateTime Month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// Ids of the seeded rows, set by Seed so tests can link their own rows to them.
        /// </summary>
        public int CompanyId, DepartmentId, CategoryId, SalaryStructureId, EmployeeId;

        public static PayrollDatabase New()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "Payroll", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartOffice.sql"), Path.Combine(strFolder, "SmartOffice.sql"));
            pelteLin.DatabaseGlobal.objOleDbConnection = null;
            pelteLin.DatabaseGlobal.DatabaseType = "MS Access";
            pelteLin.DatabaseGlobal.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(strFolder, "SmartOffice.mdb");
            // UserLogin is given the password already encrypted with the payroll library's
            // Encrypt.
            SystemUser objSystemUser = new SystemUser { LoginName = "smart", LoginPassword = global::TorroTec.CommonFunction.Encrypt("smart") };
            MasterDetail objMasterDetail = new MasterDetail();
            Assert.Equal("", new LoginDAL().UserLogin(ref objSystemUser, ref objMasterDetail, false, false));
            // The field's type is read at run time. An instance is built with the connection
            // string, opened and stored in the static field, so payroll queries use the file the
            // login just prepared. GetField returns null if no public field has that name, and the
            // next line then throws.
            FieldInfo field = typeof(global::TorroTec.DatabaseGlobal).GetField("objOleDbConnection");
            object connection = Activator.CreateInstance(field.FieldType, pelteLin.DatabaseGlobal.ConnectionString);
            field.FieldType.GetMethod("Open").Invoke(connection, null);
            field.SetValue(null, connection);
            global::TorroTec.DatabaseGlobal.DatabaseType = "MS Access";
            // The month is set as MMM-yyyy text in the invariant culture, e.g. Mar-2025.
            SmartOfficePayroll.LoginModule.SelectedPayrollMonth = Month.ToString("MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            SmartOfficePayroll.LoginModule.IsAdmin = 1;
            SmartOfficePayroll.LoginModule.CompanyIds = "";
            return new PayrollDatabase().Seed();
        }

        /// <summary>One company, department, category and salary structure, one working employee, and the payroll month.</summary>
        private PayrollDatabase Seed()
        {
            // Order matters: the department needs CompanyId, and the employee needs all four ids
            // before it.
            CompanyId = Insert("insert into Companies(CompanyFName,CompanySName,RecordStatus) values(?,?,1)", "Company", "C1");
            DepartmentId = Insert("insert into Departments(DepartmentFName,DepartmentSName,CompanyId,RecordStatus) values(?,?,?,1)", "Department", "D1", CompanyId);
            CategoryId = Insert("insert into Categories(CategoryName,CategorySName,RecordStatus) values(?,?,1)", "Category", "CAT");
            SalaryStructureId = Insert("insert into PRoll_SalaryStructure(SalaryStructureName,SalaryCalendarDays,IsActualDaysPerMonth) values(?,30,1)", "Monthly");
            // The date of birth takes today's month and day.
            EmployeeId = Insert("insert into Employees(EmployeeCode,EmployeeName,StringCode,NumericCode,EmployeeCodeInDevice,CompanyId,DepartmentId,CategoryId,SalaryStructureId,Designation,EmployementType,Status,ShiftType,RecordStatus,DOJ,DOR,DOC,DOB,Email,ContactNo) values(?,?,?,?,?,?,?,?,?,?,?,?,'Single Shift in a Day',1,?,?,?,?,?,?)",
                "E101", "Asha", "E", 101, "101", CompanyId, DepartmentId, CategoryId, SalaryStructureId, "Clerk", "Permanent", "Working",
                new DateTime(2020, 1, 1), new DateTime(3000, 1, 1), new DateTime(2020, 7, 1), new DateTime(1992, DateTime.Today.Month, DateTime.Today.Day), "asha@example.com", "5550101");
            // The month runs from its first day to the day before the next month's first, e.g. 1
            // March to 31 March, and is left unlocked.
            Exec("insert into PRoll_Month(PayrollMonth,PayrollBeginDate,PayrollEndDate,SalaryCalendayDays,IsAttendanceLocked) values(?,?,?,30,0)",
                Month, Month, Month.AddMonths(1).AddDays(-1));
            return this;
        }

        public void Exec(string sql, params object[] values)
        {
            SmartOfficePayroll_ExecuteNonQueryWithParameters(sql, values);
        }

        /// <summary>Inserts a row and returns the id it got.</summary>
        public int Insert(string sql, params object[] values)
        {
            SmartOfficePayroll_ExecuteNonQueryWithParameters(sql, values);
            // @@IDENTITY gives the last autonumber made on this connection, so it must follow the
            // insert with no other insert in between.
            return Convert.ToInt32(SmartOfficePayroll_ExecuteScalar("select @@IDENTITY"));
        }

        public DataTable Rows(string sql, params object[] values)
        {
            return SmartOfficePayroll_ReturnDataTableWithParameters(sql, values);
        }
    }
}
