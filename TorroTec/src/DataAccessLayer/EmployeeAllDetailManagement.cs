/*
 * Reads the code and name of one employee, selected by numeric id, through the table-returning
 * query helper inherited from DatabaseGlobal.
 */
using TorroTec.DataAccessLayer;
using System.Data;
using System.Linq;
using System.Web;


namespace TorroTec.DataAccessLayer
{
    public class EmployeeAllDetailManagement : DatabaseGlobal
    {
        public DataTable GetEmployee(int EmployeeId)
        {
            string sqlQry = "Select EmployeeCode,EmployeeName from Employees where EmployeeId='" + EmployeeId + "'";
            return SmartOfficePayroll_ReturnDataTable(sqlQry, "");
        }

    }
}
