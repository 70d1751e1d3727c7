/*
 * Two lookups on Departments: one copies a single row into a Department, and the other turns a
 * list of ids into short names with one query per id.
 */
using System;
using System.Data;
using System.Linq;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class DepartmentManagement : DatabaseGlobal
    {
        public Department GetDepartmentDetails(int DepartmentId)
        {
            Department objDepartment = new Department();
            DataTable objDataTable = eTime_FillDataTable("select DepartmentId,DepartmentFName,DepartmentSName,CompanyId from Departments where DepartmentId=?", DepartmentId);
            if (objDataTable.Rows.Count > 0)
            {
                objDepartment.DepartmentId = DepartmentId;
                objDepartment.DepartmentFName = objDataTable.Rows[0]["DepartmentFName"].ToString();
                objDepartment.DepartmentSName = objDataTable.Rows[0]["DepartmentSName"].ToString();
                // Fields are set only when the row exists; a null CompanyId becomes 0.
                objDepartment.CompanyId = objDataTable.Rows[0]["CompanyId"] == DBNull.Value ? 0 : Convert.ToInt32(objDataTable.Rows[0]["CompanyId"]);
            }
            return objDepartment;
        }

        /// <summary>
        /// The short names of the departments of a comma separated id list, comma separated.
        /// </summary>
        public string getDepartmentSNameByDepartmentId(string DepartmentIds)
        {
            // Blank entries are skipped, so "3,,5," runs two queries. An unknown id yields an
            // empty name that keeps its place, as in "Sales,", and a non-numeric id throws.
            return string.Join(",", DepartmentIds.Split(',').Where(Id => Id.Trim() != "").Select(Id => Convert.ToString(eTime_ExecuteScalar("select DepartmentSName from Departments where DepartmentId=?", Convert.ToInt32(Id)))));
        }
    }
}
