/*
 * Reads employee lists for payroll screens and reports. Nearly every method follows the same
 * sequence: OpenConnection, build a SQL string, fill a DataSet or DataTable through the
 * SmartOfficePayroll_* helpers, optionally map rows to model objects with
 * CommonFunction.ConvertDataTable, then CloseConnection in a finally block. Most lookups come in
 * pairs that run the same query, one returning a typed List and one returning the raw DataTable.
 * The ESI-applicability methods share a private helper that turns payroll rates, salary-structure
 * heads and per-employee fixed earnings into a comma-separated id list, which the public methods
 * then use to filter employees in memory. Only GetEmployees passes its filter through
 * GetEmployeeAccessWiseFilterExpression, which narrows the result to the signed-in user's
 * companies, departments and locations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DocumentFormat.OpenXml.Spreadsheet;
using TorroTec.Models;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        #region "Employee List Functions"
        /// <summary>
        /// Returns active employees (RecordStatus=1) joined to category, company, department,
        /// location and salary structure names, ordered by NumericCode then StringCode.
        /// SortExpression is accepted but the ordering is fixed in the SQL.
        /// </summary>
        public List<Employee> GetEmployees(string FilterExpression, string SortExpression)
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                // Adds the current user's company, department and location restrictions to the
                // caller's filter before the query is built. For administrators, or outside a web
                // request, the filter comes back unchanged.
                FilterExpression = GetEmployeeAccessWiseFilterExpression(FilterExpression);
                string SelectSql = @"SELECT     PANNo,Employees.EmployeeId,Employees.Email,LWD, Employees.EmployeeCode,Employees.Grade,Employees.Team,Employees.ISPFNo,Employees.ISESINo,Employees.Designation, Employees.SalaryStructureId, Employees.EmployeeName,LocationCode, Employees.Status, Categories.CategorySName, Departments.DepartmentSName,Companies.CompanyId, Companies.CompanySName,ISNULL(PRoll_SalaryStructure.SalaryStructureName,'') as SalaryStructureName FROM   ((((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) LEFT JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId) INNER JOIN Locations ON Employees.Location = Locations.LocationId where Employees.RecordStatus=1  order by NumericCode,StringCode";
                // An empty or whitespace filter keeps the base query. Otherwise the filter text is
                // spliced in after "RecordStatus=1 and", so it must be a valid SQL boolean
                // expression over the joined tables.
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    SelectSql = "SELECT     PANNo,Employees.EmployeeId, Employees.Email,LWD, Employees.EmployeeCode,Employees.Grade,Employees.Team,Employees.ISPFNo,Employees.ISESINo,Employees.Designation, Employees.SalaryStructureId, Employees.EmployeeName,LocationCode, Employees.Status, Categories.CategorySName, Departments.DepartmentSName,Companies.CompanyId, Companies.CompanySName,ISNULL(PRoll_SalaryStructure.SalaryStructureName,'') as SalaryStructureName FROM    ((((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) LEFT JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId) INNER JOIN Locations ON Employees.Location = Locations.LocationId where Employees.RecordStatus=1 and " + FilterExpression + " order by NumericCode,StringCode";
                }

                // Fills the DataSet from the built SQL. The result is read from its first table.
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
                // Maps each row to an Employee by column name.
                retItems = CommonFunction.ConvertDataTable<Employee>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return retItems;

        }
        /// <summary>
        /// Runs the same query as GetEmployees, but with no access-based restriction, so every
        /// active employee matching FilterExpression is returned whoever the current user is.
        /// </summary>
        public List<Employee> GetAllEmployees(string FilterExpression)
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                string SelectSql = @"SELECT     PANNo,Employees.EmployeeId,Employees.Email,LWD, Employees.EmployeeCode,Employees.Grade,Employees.Team,Employees.ISPFNo,Employees.ISESINo,Employees.Designation, Employees.SalaryStructureId, Employees.EmployeeName,LocationCode, Employees.Status, Categories.CategorySName, Departments.DepartmentSName,Companies.CompanyId, Companies.CompanySName,ISNULL(PRoll_SalaryStructure.SalaryStructureName,'') as SalaryStructureName FROM   ((((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) LEFT JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId) INNER JOIN Locations ON Employees.Location = Locations.LocationId where Employees.RecordStatus=1  order by NumericCode,StringCode";
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    SelectSql = "SELECT     PANNo,Employees.EmployeeId, Employees.Email,LWD, Employees.EmployeeCode,Employees.Grade,Employees.Team,Employees.ISPFNo,Employees.ISESINo,Employees.Designation, Employees.SalaryStructureId, Employees.EmployeeName,LocationCode, Employees.Status, Categories.CategorySName, Departments.DepartmentSName,Companies.CompanyId, Companies.CompanySName,ISNULL(PRoll_SalaryStructure.SalaryStructureName,'') as SalaryStructureName FROM    ((((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) LEFT JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId) INNER JOIN Locations ON Employees.Location = Locations.LocationId where Employees.RecordStatus=1 and " + FilterExpression + " order by NumericCode,StringCode";
                }

                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
                retItems = CommonFunction.ConvertDataTable<Employee>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return retItems;

        }
        /// <summary>
        /// Builds the access restriction from the session's SystemUser and merges it into
        /// FilterExpression. The company, department and location clauses are each inserted before
        /// any " order by" found in the filter, or appended with " and ". Example: CompanyIds {3,5}
        /// with filter "Status='Working' order by EmployeeName" gives "Status='Working' and
        /// Employees.CompanyId in (3,5,0) order by EmployeeName". The local filterexpression and
        /// AccountName do not affect the returned value.
        /// </summary>
        public string GetEmployeeAccessWiseFilterExpression(string FilterExpression = "", string AccountName="")
        {
            string filterexpression = "";

            // Restrictions apply only in the web application and only when a SystemUser is stored
            // in session under "objSystemUser". Otherwise the input is returned as is.
            if (IsWebApplication)
            {
                if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null && System.Web.HttpContext.Current.Session["objSystemUser"] != null)
                {
                    var objSystemUser = System.Web.HttpContext.Current.Session["objSystemUser"] as pelteLin_Library.ClassObj.SystemUser;
                    // Administrators get no restriction.
                    if (!Convert.ToBoolean(objSystemUser.IsAdmin))
                    {
                        // A user with no company ids gets no restriction at all, including
                        // department and location, because those clauses sit inside this branch.
                        if (objSystemUser.CompanyIds.Count > 0)
                        {
                            filterexpression = "Employees.CompanyId in (";
                            foreach (var s in objSystemUser.CompanyIds)
                            {
                                filterexpression = filterexpression + s.ToString() + ",";
                            }
                            // The trailing "0)" closes the list after the last comma. {3,5}
                            // becomes "in (3,5,0)", and 0 does not match a real company id.
                            filterexpression += "0)";

                            string _cateExp = "";
                            foreach (var s in objSystemUser.CompanyIds)
                            {
                                _cateExp = _cateExp + s.ToString() + ",";
                            }
                            if (!string.IsNullOrWhiteSpace(_cateExp)) _cateExp = "Employees.CompanyId in (" + _cateExp + "0)";
                            // The search for " order by" is case-insensitive because it runs on
                            // the lowered string. The insert position comes from the lowered copy,
                            // which has the same length, so it indexes the original correctly.
                            if (FilterExpression.ToLower().IndexOf(" order by") >= 0 && !string.IsNullOrWhiteSpace(_cateExp))
                            {
                                int arr;
                                arr = FilterExpression.ToLower().IndexOf(" order by");
                                FilterExpression = FilterExpression.Insert(arr, " and " + _cateExp);
                            }
                            else
                            {
                                // An empty caller filter becomes just the company clause, so
                                // FilterExpression is never empty when the department and location
                                // steps run.
                                if (FilterExpression != "" && !string.IsNullOrWhiteSpace(_cateExp))
                                {
                                    FilterExpression = FilterExpression + " and " + _cateExp;
                                }
                                else if (FilterExpression == "" && !string.IsNullOrWhiteSpace(_cateExp))
                                {
                                    FilterExpression = _cateExp;
                                }
                            }
                            // DepartmentIds is a comma-separated string. It is rebuilt into an "in
                            // (...,0)" clause in the same way as companies.
                            if (!string.IsNullOrWhiteSpace(objSystemUser.DepartmentIds))
                            {
                                string _deptExp = "";
                                string arr;
                                arr = objSystemUser.DepartmentIds;
                                foreach (string arr1 in arr.Split(','))
                                {
                                    // Empty entries are dropped, so "2,,7," becomes
                                    // "Employees.DepartmentId in (2,7,0)".
                                    if (!string.IsNullOrWhiteSpace(arr1))
                                    {
                                        _deptExp = _deptExp + arr1 + ",";
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(_deptExp)) _deptExp = "Employees.DepartmentId in (" + _deptExp + "0)";
                                if (FilterExpression.ToLower().IndexOf(" order by") >= 0 && !string.IsNullOrWhiteSpace(_deptExp))
                                {
                                    int Pos;
                                    Pos = FilterExpression.ToLower().IndexOf(" order by");
                                    FilterExpression = FilterExpression.Insert(Pos, " and " + _deptExp);
                                }
                                else
                                {
                                    // Appends only to a non-empty filter. By this point the
                                    // company clause has already filled it.
                                    if (FilterExpression != "" && !string.IsNullOrWhiteSpace(_deptExp))
                                    {
                                        FilterExpression = FilterExpression + " and " + _deptExp;
                                    }
                                }

                            }
                            // LocationIds is copied verbatim inside "in (...)" with no trailing 0,
                            // so it must already be a valid comma-separated id list.
                            if (!string.IsNullOrWhiteSpace(objSystemUser.LocationIds))
                            {
                                string _locExp, arr;
                                arr = objSystemUser.LocationIds;
                                _locExp = arr;
                                if (!string.IsNullOrWhiteSpace(_locExp)) _locExp = "Employees.Location in (" + _locExp + ")";
                                if (FilterExpression.ToLower().IndexOf(" order by") >= 0 && !string.IsNullOrWhiteSpace(_locExp))
                                {
                                    int Pos = FilterExpression.ToLower().IndexOf(" order by");
                                    FilterExpression = FilterExpression.Insert(Pos, " and " + _locExp);
                                }
                                else
                                {
                                    if (FilterExpression != "" && !string.IsNullOrWhiteSpace(_locExp))
                                    {
                                        FilterExpression = FilterExpression + " and " + _locExp;
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // Returns the caller's filter with all applicable restriction clauses merged in.
            return FilterExpression;
        }
        /// <summary>
        /// Returns the raw table of all Employees columns plus category, company, department and
        /// salary structure names, limited to Status 'Working' and RecordStatus=1. Unlike
        /// GetEmployees, it neither joins Locations nor applies the access filter, and
        /// SortExpression is not used.
        /// </summary>
        public DataTable GetEmployeesDataTable(string FilterExpression, string SortExpression)
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                string SelectSql = "SELECT Employees.*, Categories.CategorySName, Departments.DepartmentSName, Companies.CompanySName,isnull(SalaryStructureName,'') as SalaryStructureName FROM         (((Employees INNER JOIN  Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN  Companies ON Employees.CompanyId = Companies.CompanyId)  INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId)   LEFT JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId where Status = 'Working'  and Employees.RecordStatus=1  order by NumericCode,StringCode";
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    SelectSql = "SELECT Employees.*, Categories.CategorySName, Departments.DepartmentSName, Companies.CompanySName,isnull(SalaryStructureName,'') as SalaryStructureName FROM         (((Employees INNER JOIN  Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN  Companies ON Employees.CompanyId = Companies.CompanyId)  INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId)   LEFT JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId where Status = 'Working'  and Employees.RecordStatus=1 and " + FilterExpression + "  order by NumericCode,StringCode";
                }
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
                
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            // Returns the first table of the filled DataSet.
            return ds.Tables[0];
        }

        #endregion



        #region "Employee ESI Applicability"

        /// <summary>
        /// Loads every ESI applicability row stored for one employee, mapped to
        /// EmployeeESIApplicability objects.
        /// </summary>
        public List<EmployeeESIApplicability> GetEmployeeESIApplicabilityDetails(int EmployeeId)
        {
            DataSet ds = new DataSet();
            List<EmployeeESIApplicability> retItems = new List<EmployeeESIApplicability>();
            try
            {
                OpenConnection();
                // EmployeeId is an int, so its text form is only digits and an optional minus
                // sign.
                string SelectSql = "select * from PRoll_EmployeeESIApplicability where EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
                retItems = CommonFunction.ConvertDataTable<EmployeeESIApplicability>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return retItems;
        }
        /// <summary>
        /// Runs the same query as GetEmployeeESIApplicabilityDetails and returns the unmapped
        /// table.
        /// </summary>
        public DataTable GetEmployeeESIApplicabilityDetailsDataTable(int EmployeeId)
        {
            DataSet ds = new DataSet();
            List<EmployeeESIApplicability> retItems = new List<EmployeeESIApplicability>();
            try
            {
                OpenConnection();
                string SelectSql = "select * from PRoll_EmployeeESIApplicability where EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Finds employees whose ESI-relevant gross for a month crosses the ESIC cutoff. It returns
        /// their ids as "id,id,...,0", or just "0" when none match. SalaryMonthYear is expected as
        /// yyyy-MM-dd and is placed both in #...# database date literals and in quoted DataTable
        /// filter text. It opens no connection itself, and the public callers open one before
        /// calling it.
        /// </summary>
        string GetEmployeeIdsESIApplicabilityChange(string SalaryMonthYear, bool IsLessThan)
        {
            string EmployeeIds = "";
            // Reads the cutoff from the latest rate row whose EffectiveFrom is on or before the
            // month. The variable is named PFCutOff but holds ESIC_CutOff.
            string SelectSql = "select top 1 ESIC_CutOff   from PRoll_PF_ESICRates where #" + SalaryMonthYear + "#>=EffectiveFrom order by EffectiveFrom desc";
            decimal PFCutOff = SmartOfficePayroll_ExecuteScalarDecimal(SelectSql, "");
            SelectSql = "select *  from PRoll_SalaryStructureHeads";
            DataTable dt=new DataTable();
            // Loads every head of every salary structure once. Structures are then processed from
            // this in-memory table.
            SmartOfficePayroll_FillDataTable(SelectSql, "", dt, "");

            // Each pass takes row 0, handles its whole salary structure, deletes all of that
            // structure's rows and steps i back. Row 0 is therefore always the next unprocessed
            // structure, and the loop ends when the table is empty.
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                System.Data.DataRow r = dt.Rows[i];
                int SalaryStructureId = Convert.ToInt16(r["SalaryStructureId"]);

                // Keeps only this structure's heads valid for the month (ValidFrom ≤ month ≤
                // ValidTo) and flagged IsESICDependOn. These are the heads that count toward ESI
                // gross.
                string SelectExpression = "'" + SalaryMonthYear + "' >=  ValidFrom and '" + SalaryMonthYear + "' <=ValidTo and SalaryStructureId=" + SalaryStructureId.ToString() + " and IsESICDependOn=1";
                System.Data.DataRow[] existingdrs = dt.Select(SelectExpression);
                // Employees on this structure whose DOR is on or after the month, regardless of
                // RecordStatus.
                SelectSql = "select * from Employees where SalaryStructureId=" + SalaryStructureId.ToString() + " and DOR>=#" + SalaryMonthYear + "#";
                DataTable dtemployees=new DataTable();
                SmartOfficePayroll_FillDataTable(SelectSql, "", dtemployees, "");

                foreach (System.Data.DataRow rx in dtemployees.Rows)
                {
                    // A null ISESINo counts as false.
                    bool IsESINoEntered = rx["ISESINo"] != DBNull.Value && Convert.ToBoolean(rx["ISESINo"]);
                    //get employees fixed earning head rate details
                    SelectSql = @"SELECT     *  FROM    PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails   where EmployeeId=" + rx["EmployeeId"].ToString() + " and SalaryMonthYear=#" + SalaryMonthYear + "#";
                    DataTable dt1 = new DataTable();
                    SmartOfficePayroll_FillDataTable(SelectSql, "", dt1, "");

                    decimal GrossIncome;
                    GrossIncome = 0;
                    // Sums each ESI-dependent head's fixed amount weighted by its ESICPercentage.
                    // Example: heads of 10000 at 100% and 5000 at 50% give 10000 + 2500 = 12500.
                    // Heads without a rate row for the employee add nothing.
                    foreach (System.Data.DataRow dr in existingdrs)
                    {
                        decimal ESICPercentage = Convert.ToDecimal(dr["ESICPercentage"]);
                        System.Data.DataRow objRow1 = dt1.Select("SalaryHeadId=" + dr["SalaryHeadId"].ToString()).FirstOrDefault();
                        if (objRow1 != null)
                        {
                            decimal ESICalculationValue=(ESICPercentage / 100) * Convert.ToDecimal( objRow1["SalaryHeadAmount"]);
                            GrossIncome = GrossIncome + ESICalculationValue;
                           
                        }
                    }
                    // With IsLessThan, an employee is listed when 0 < gross ≤ cutoff and no ESI
                    // number is flagged. Without it, an employee is listed when gross ≥ cutoff and
                    // an ESI number is flagged. A gross of exactly the cutoff qualifies in either
                    // mode, and a gross of zero never qualifies.
                    if (GrossIncome > 0 && GrossIncome <= PFCutOff && IsLessThan && !IsESINoEntered)
                    {
                        EmployeeIds = EmployeeIds + rx["EmployeeId"]?.ToString() + ",";
                    }
                    else if (GrossIncome > 0 && GrossIncome >= PFCutOff && !IsLessThan && IsESINoEntered)
                    {
                        // Ids accumulate with a trailing comma, which the final "0" closes.
                        EmployeeIds = EmployeeIds + rx["EmployeeId"]?.ToString() + ",";
                    }

                }
                 // Removes every head row of the structure just processed. AcceptChanges then
                 // drops the deleted rows, so row 0 moves to the next structure.
                 dt.AsEnumerable().Where(objRow => objRow["SalaryStructureId"].ToString() == SalaryStructureId.ToString()).ToList().ForEach(row => row.Delete());
                dt.AcceptChanges();
                // Counteracts the loop's i++ so the next pass reads index 0 again.
                i--;

            }

            // The "0" makes the list valid for an "in (...)" filter even when no employee matched.
            EmployeeIds = EmployeeIds + "0";
            return EmployeeIds;
        }
        /// <summary>
        /// Returns employees at or above the ESIC cutoff who have an ESI number flagged (IsLessThan
        /// = false), drawn from active employees with DOR on or after the month.
        /// </summary>
        public List<Employee> GetEmployeesESIapplicabilityTochange(DateTime SalaryMonthYear)
        {
            DataTable dt = new DataTable();
             List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                string EmployeeIds =  GetEmployeeIdsESIApplicabilityChange(SalaryMonthYear.ToString("yyyy-MM-dd"), false);
                string SelectSql = "Select * from Employees where RecordStatus=1  and DOR>=#"+SalaryMonthYear.ToString("yyyy-MM-dd")+"#";
                DataTable dt1 = new DataTable();
                SmartOfficePayroll_FillDataTable(SelectSql, "", dt1, "");
                // Filters the loaded employees in memory using the id list. The trailing 0 keeps
                // the list non-empty.
                var x = dt1.Select("EmployeeId in (" + EmployeeIds + ")");
                // CopyToDataTable throws on an empty row set, so with no matches dt stays an empty
                // table and the method returns an empty list.
                if (x.Length > 0)
                {
                    dt = x.CopyToDataTable();
                }
                retItems = CommonFunction.ConvertDataTable<Employee>(dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();

            }
            return retItems;

        }
        /// <summary>
        /// Same selection as GetEmployeesESIapplicabilityTochange, returned as a DataTable. With no
        /// matches, it is a table with no columns.
        /// </summary>
        public DataTable GetEmployeesESIapplicabilityTochangeDataTable(DateTime SalaryMonthYear)
        {
            DataTable dt = new DataTable();
            try
            {
                OpenConnection();
                string EmployeeIds = GetEmployeeIdsESIApplicabilityChange(SalaryMonthYear.ToString("yyyy-MM-dd"), false);
                string SelectSql = "Select * from Employees where RecordStatus=1  and DOR>=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                DataTable dt1 = new DataTable();
                SmartOfficePayroll_FillDataTable(SelectSql, "", dt1, "");
                var x = dt1.Select("EmployeeId in (" + EmployeeIds + ")");
                if (x.Length > 0)
                {
                    dt = x.CopyToDataTable();
                }
            }
            finally
            {
                dt.Dispose();
                CloseConnection();

            }
            return dt;

        }
        /// <summary>
        /// Returns employees whose ESI gross is above zero and at or below the cutoff and who have
        /// no ESI number flagged (IsLessThan = true).
        /// </summary>
        public List<Employee> GetEmployeesESIapplicabilityTochangeGrossLess(DateTime SalaryMonthYear)
        {
            DataTable dt = new DataTable();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                string EmployeeIds = GetEmployeeIdsESIApplicabilityChange(SalaryMonthYear.ToString("yyyy-MM-dd"), true);
                string SelectSql = "Select * from Employees where RecordStatus=1  and DOR>=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                DataTable dt1 = new DataTable();
                SmartOfficePayroll_FillDataTable(SelectSql, "", dt1, "");
                var x = dt1.Select("EmployeeId in (" + EmployeeIds + ")");
                if (x.Length > 0)
                {
                    dt = x.CopyToDataTable();
                }
                retItems = CommonFunction.ConvertDataTable<Employee>(dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();

            }
            return retItems;

        }
        /// <summary>
        /// Same selection as GetEmployeesESIapplicabilityTochangeGrossLess, returned as a
        /// DataTable.
        /// </summary>
        public DataTable GetEmployeesESIapplicabilityTochangeGrossLessDataTable(DateTime SalaryMonthYear)
        {
            DataTable dt = new DataTable();
            try
            {
                OpenConnection();
                string EmployeeIds = GetEmployeeIdsESIApplicabilityChange(SalaryMonthYear.ToString("yyyy-MM-dd"), true);
                string SelectSql = "Select * from Employees where RecordStatus=1  and DOR>=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                DataTable dt1 = new DataTable();
                SmartOfficePayroll_FillDataTable(SelectSql, "", dt1, "");
                var x = dt1.Select("EmployeeId in (" + EmployeeIds + ")");
                if (x.Length > 0)
                {
                    dt = x.CopyToDataTable();
                }
            }
            finally
            {
                CloseConnection();
            }
            return dt;
        }
        #endregion

        #region "Employee PAN Updation"
        /// <summary>
        /// Lists working, active employees whose PANNo is null or empty, with department and
        /// company short names.
        /// </summary>
        public List<Employee> GetEmployeesWithoutPANNo()
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                // Employees without a matching department or company row are excluded by the inner
                // joins.
                string SelectSql = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId) inner join Companies on  Employees.CompanyId=Companies.CompanyId where (PANNo is null or  PANNo='') and Status='working' and Employees.RecordStatus=1";
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
                retItems = CommonFunction.ConvertDataTable<Employee>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return retItems;

        }
        /// <summary>
        /// Same query as GetEmployeesWithoutPANNo, returned unmapped.
        /// </summary>
        public DataTable GetEmployeesWithoutPANNoDataTable()
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                string SelectSql = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId) inner join Companies on  Employees.CompanyId=Companies.CompanyId where (PANNo is null or  PANNo='') and Status='working' and Employees.RecordStatus=1";
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
            }
            finally
            {
                
                CloseConnection();

            }
            return ds.Tables[0];
        }
        #endregion


        #region "Employee Without Salary Structure"

        /// <summary>
        /// Lists working, active employees with no salary structure (null or 0) whose DOR is on or
        /// after the given month. SalaryMonthYear must parse with Convert.ToDateTime, or the call
        /// throws before any query runs.
        /// </summary>
        public List<Employee> GetEmployeesWithoutSalaryStructure(string SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                // The parsed month is reformatted as yyyy-MM-dd inside # delimiters for the date
                // comparison.
                string SelectSql = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId) inner join Companies on  Employees.CompanyId=Companies.CompanyId where (SalaryStructureId is null or  SalaryStructureId=0) and Status='working' and Employees.RecordStatus=1  and DOR>=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
                retItems = CommonFunction.ConvertDataTable<Employee>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return retItems;

        }
        /// <summary>
        /// Same query as GetEmployeesWithoutSalaryStructure, returned as the raw table.
        /// </summary>
        public DataTable GetEmployeesWithoutSalaryStructureDataTable(string SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                string SelectSql = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId) inner join Companies on  Employees.CompanyId=Companies.CompanyId where (SalaryStructureId is null or  SalaryStructureId=0) and Status='working' and Employees.RecordStatus=1  and DOR>=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return ds.Tables[0];

        }

        #endregion

        #region "Employee Without Gross Sal Details"

        /// <summary>
        /// Builds one row per working, active employee on the given salary structure. Each row
        /// compares the recorded CTC and gross salary with the Total of that employee's positive
        /// fixed earning head amounts in the last created payroll month. The output schema is fixed
        /// by the columns added below, whatever the query returns.
        /// </summary>
        public DataTable GetEmployeeswithGrossIncomeDataTable(int SalaryStructureId)
        {
            DataTable retdt = new DataTable();
            // Declaring the columns up front gives a stable shape even when no rows are added.
            retdt.Columns.Add("EmployeeId", typeof(int));
            retdt.Columns.Add("CompanyId", typeof(int));
            retdt.Columns.Add("EmployeeCode", typeof(string));
            retdt.Columns.Add("EmployeeName", typeof(string));
            retdt.Columns.Add("CompanySName", typeof(string));
            retdt.Columns.Add("CategorySName", typeof(string));
            retdt.Columns.Add("DepartmentSName", typeof(string));
            retdt.Columns.Add("Designation", typeof(string));
            retdt.Columns.Add("Status", typeof(string));
            retdt.Columns.Add("CTC", typeof(decimal));
            retdt.Columns.Add("GrossSalary", typeof(decimal));
            retdt.Columns.Add("Total", typeof(decimal));
            DataTable dt = new DataTable();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                // The left join to EmployeesGrossCTC can return several rows per employee, one per
                // CTC record, or a single row with null CTC values when none exist.
                string sql = " select Employees.EmployeeId,Employees.CompanyId,SalaryStructureId,EmployeeCode,EmployeeName,Designation,CategorySName,DepartmentSName,CompanySName,Status,EmployeesGrossCTC.CTC,EmployeesGrossCTC.GrossSalary,EmployeesGrossCTC.EffectiveFrom,Employees.CompanyId from  (((Employees inner join Companies on Employees.CompanyId= Companies.CompanyId) inner join Departments on Employees.DepartmentId= Departments.DepartmentId) inner join Categories on Employees.CategoryId= Categories.CategoryId)  left join EmployeesGrossCTC on Employees.EmployeeId=EmployeesGrossCTC.EmployeeId where Employees.RecordStatus = 1 and Employees.Status= 'Working' and SalaryStructureId=" + SalaryStructureId.ToString();
                SmartOfficePayroll_FillDataTable(sql, "", dt, "");
                DataTable dt1 = new DataTable();

                PRoll_MonthManagement objMonthManagement = new PRoll_MonthManagement();
                // The month whose theoretical fixed earnings are summed is the last payroll month
                // already created, not a parameter.
                DateTime SalaryMonthYear = objMonthManagement.GetLastMonthOfCreatedPayrollMonth();
                // Loads only heads with a positive amount, across all employees. Each employee's
                // share is picked out in memory below.
                sql = "Select * from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and SalaryHeadAmount>0";
                SmartOfficePayroll_FillDataTable(sql, "", dt1, "");
                // DefaultView.ToTable(true, "EmployeeId") gives distinct employee ids, so each
                // employee is emitted at most once.
                foreach (System.Data.DataRow dr in dt.DefaultView.ToTable(true, "EmployeeId").Rows)
                {
                    // Sorting by EffectiveFrom descending and taking the first row picks the
                    // latest CTC record. Rows with a null EffectiveFrom come from employees with
                    // no CTC record.
                    System.Data.DataRow _row = dt.Select("EmployeeId = " + dr["EmployeeId"].ToString(), "EffectiveFrom desc").FirstOrDefault();
                    System.Data.DataRow[] _rows = dt1.Select("EmployeeId = " + dr["EmployeeId"].ToString());
                    decimal _TotalGross;
                    _TotalGross = 0;
                    // Example: heads of 8000 and 2000 for the month give a Total of 10000. An
                    // employee with no head rows gets 0.
                    foreach (System.Data.DataRow r in _rows)
                    {
                        _TotalGross = _TotalGross + Convert.ToDecimal(r["SalaryHeadAmount"]);
                    }
                    if (_row != null)
                    {
                        // Null CTC or GrossSalary becomes 0. The id values are passed as strings
                        // and converted by the DataTable to the int columns.
                        retdt.Rows.Add(_row["EmployeeId"].ToString(), _row["CompanyId"].ToString(), _row["EmployeeCode"].ToString(), _row["EmployeeName"].ToString(), _row["CompanySName"].ToString(), _row["CategorySName"].ToString(), _row["DepartmentSName"].ToString(), _row["Designation"].ToString(), _row["Status"].ToString(), (_row["CTC"] == DBNull.Value ? 0 : Convert.ToDecimal(_row["CTC"])), (_row["GrossSalary"] == DBNull.Value ? 0 : Convert.ToDecimal(_row["GrossSalary"])), _TotalGross);
                    }

                }
            }
            finally
            {
                CloseConnection();

            }
            return retdt;

        }
        /// <summary>
        /// Maps the int overload's output to Employee objects by column name. Only columns with
        /// matching property names carry over.
        /// </summary>
        public List<Employee> GetEmployeeswithGrossIncome(int SalaryStructureId)
        {
            return CommonFunction.ConvertDataTable<Employee>(GetEmployeeswithGrossIncomeDataTable(SalaryStructureId));
        }
        /// <summary>
        /// Lists employees with DOR on or after the month, joined to CTC records. Unlike the int
        /// overload, it does not filter on RecordStatus, Status or salary structure, and employees
        /// with several CTC records appear once per record.
        /// </summary>
        public DataTable GetEmployeeswithGrossIncomeDataTable(string SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                string SelectSql = " select Employees.EmployeeId,SalaryStructureId,EmployeeCode,EmployeeName,Designation,CategorySName,DepartmentSName,CompanySName,Status,EmployeesGrossCTC.CTC,Employees.CompanyId from  (((Employees inner join Companies on Employees.CompanyId= Companies.CompanyId) inner join Departments on Employees.DepartmentId= Departments.DepartmentId) inner join Categories on Employees.CategoryId= Categories.CategoryId)  left join EmployeesGrossCTC on Employees.EmployeeId=EmployeesGrossCTC.EmployeeId  where DOR>=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return ds.Tables[0];

        }

        #endregion


        #region "Salary Structure Dependency"
        /// <summary>
        /// Same query as GetEmployeesWithoutSalaryStructure, but without the DOR condition, so it
        /// is not tied to a month.
        /// </summary>
        public List<Employee> EmployeeListHavingNoSalaryStrcuture()
        {
            DataSet ds = new DataSet();
            List<Employee> retItems = new List<Employee>();
            try
            {
                OpenConnection();
                string SelectSql = "select Employees.*,DepartmentSName,CompanySName from (Employees inner join Departments on  Employees.DepartmentId=Departments.DepartmentId)  inner join Companies on  Employees.CompanyId=Companies.CompanyId where (SalaryStructureId is null or  SalaryStructureId=0) and Status='working' and Employees.RecordStatus=1";
                SmartOfficePayroll_FillDataset(SelectSql, "", ds, "");
                retItems = CommonFunction.ConvertDataTable<Employee>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();

            }
            return retItems;
        }
        #endregion




        #region "Employee List Having Zero Pay Days Details"

        /// <summary>
        /// Counts the rows returned by EmployeeListHavingZeroPayDaysDataTable for the given payroll
        /// month.
        /// </summary>
        public int EmployeeListHavingZeroPayDaysCount(string PayrollMonth)
        {

            return EmployeeListHavingZeroPayDaysDataTable(PayrollMonth).Rows.Count;

        }
        #endregion
        #region "Update Employees ESI Zero Pay Days Reason Code"
        /// <summary>
        /// Replaces the zero-pay-days ESI reason stored for one employee and month. Deleting first
        /// and then inserting leaves at most one reason per employee and month.
        /// </summary>
        public void UpdateESIZeroPayDaysReasonCode(string PayrollMonth, string EmployeeId,string ReasonCode)
        {
            int _employeeId, _reasonCode;
            // Non-numeric ids or reason codes make the method return without touching the table.
            // Only validated integers are written into the SQL.
            if (!int.TryParse(EmployeeId, out _employeeId) || !int.TryParse(ReasonCode, out _reasonCode))
            {
                return;
            }
            // PayrollMonth must parse with Convert.ToDateTime. The delete matches it as a
            // #yyyy-MM-dd# date literal.
            string SelectSql = "Delete from Proll_EmployeesZeroPayDaysESIReason where EmployeeId=" + _employeeId.ToString() + " and PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "#";
            SmartOfficePayroll_ExecuteNonQuery(SelectSql, "");
            // The insert writes the same month as a quoted yyyy-MM-dd string.
            SelectSql = "Insert into Proll_EmployeesZeroPayDaysESIReason(EmployeeId,PayrollMonth,ReasonCode) values("+_employeeId.ToString()+",'"+Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd")+"',"+_reasonCode.ToString()+")";
            SmartOfficePayroll_ExecuteNonQuery(SelectSql, "");
        }
        #endregion


    }
}
