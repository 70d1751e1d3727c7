/*
 * Builds a DataView for a screen from an entity name by choosing that entity's query, filling a
 * new DataTable with it through the inherited eTime_FillDataTable helper, and handing back the
 * table's default view. Most entities use view query strings inherited from the base class, while
 * Company and Category use inline SQL that keeps only rows whose RecordStatus is 1.
 */
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;



namespace pelteLin_Library.Data_Access_Layler
{   
    class DataViewManagement : pelteLin.DatabaseGlobal
    {
        /// <summary>
        /// FilterExpression is passed unchanged to the fill helper together with the chosen query.
        /// The result is the DefaultView of a table created fresh on each call, so callers never
        /// share rows between calls.
        /// </summary>
        public DataView GetDataView(string EntityName , string FilterExpression)
        {
            DataTable objDataTable = new DataTable();
            string query = string.Empty;
            // The switch compares strings exactly and has no default branch, so a name that
            // matches no case, or differs only in letter case, reaches the fill call with the
            // empty query.
            switch (EntityName)
            {   
                    
                case "SystemUser":
                    query = vw_SystemUsers ;
                    break;
                case "Company":
                    query = "Select * from Companies where RecordStatus=1";
                    break;
                case "Category":
                    query = "select * from Categories where RecordStatus=1";
                    break;
                case "CompanyDepartment":
                    query = vw_Departments;
                    break;
                case "Employee":
                    query = vw_Employees;
                    break;
                case "Device":
                    query = vw_Devices;
                    break;
                case "DeviceLog":
                    query = vw_DeviceLogs;
                    break;
                case "CanteenItem":
                    query = vw_CanteenItem ;
                    break;
                case "CanteenTiming":
                    query = vw_CanteenTimings  ;
                    break;
                case "EmployeesBio":
                    query = vw_EmployeesBios ;
                    break;
                case "LeaveType":
                    query = vw_LeaveType;
                    break;
                case "Shift":
                    query = vw_Shift;
                    break;
                case "Holiday":
                    query =vw_Holidays;
                    break;
                case "CompanyDepartmentShift":
                    query =vw_DepartmentShift ;
                    break;
                case "EmployeeShift":
                    query =vw_EmployeeShift;
                    break;
                case "EmployeeLeaveEntry":
                    query =vw_EmployeeLeaveEntry;
                    break;
                case "EmployeeSpecialEntry":
                    query =vw_SpecialEntry ;
                    break;
                   

            }
            eTime_FillDataTable(query, FilterExpression, objDataTable);
            return objDataTable.DefaultView;
        }

    }
}
