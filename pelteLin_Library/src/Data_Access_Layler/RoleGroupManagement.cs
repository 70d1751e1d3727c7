/*
 * Builds an EmployeesRoleGroup whose EmployeeIds string lists every employee linked to one role
 * group, read from RoleGroupEmployees with the group id passed as a query parameter.
 */
using System.Data;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class RoleGroupManagement : DatabaseGlobal
    {
        /// <summary>
        /// EmployeeIds holds the group's employees as ",id,id," so a test for ",id," finds one.
        /// </summary>
        public EmployeesRoleGroup GetRoleGroupDetails(int RoleGroupId)
        {
            EmployeesRoleGroup objEmployeesRoleGroup = new EmployeesRoleGroup();
            // The leading comma means a group with no employees yields just ",", while employees 4
            // and 9 yield ",4,9,".
            objEmployeesRoleGroup.EmployeeIds = ",";
            foreach (DataRow objDataRow in eTime_FillDataTable("select EmployeeId from RoleGroupEmployees where RoleGroupId=?", RoleGroupId).Rows)
            {
                objEmployeesRoleGroup.EmployeeIds = objEmployeesRoleGroup.EmployeeIds + objDataRow["EmployeeId"].ToString() + ",";
            }
            return objEmployeesRoleGroup;
        }
    }
}
