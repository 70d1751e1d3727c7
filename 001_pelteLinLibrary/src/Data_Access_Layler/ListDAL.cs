using System.Data;
using System.Windows.Forms;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Fills the filter and pick lists of the screens. Each list is a Value and a Text column;
    /// "All" and "None" carry the value 0.
    /// </summary>
    public class ListDAL : DatabaseGlobal
    {
        private DataTable GetItems(string ListName, string FilterExpression, bool IsAddAll, bool IsAddNone)
        {
            string strSQL = "";
            switch (ListName)
            {
                case "Company":
                    strSQL = "select CompanyId as [Value], CompanySName as [Text] from Companies where RecordStatus=1";
                    break;
                case "Department":
                    strSQL = "select DepartmentId as [Value], DepartmentSName as [Text] from Departments where RecordStatus=1";
                    break;
                case "Category":
                    strSQL = "select CategoryId as [Value], CategorySName as [Text] from Categories where RecordStatus=1";
                    break;
                case "Designation":
                case "EmployeeDesignation":
                    strSQL = "select DesignationsName as [Value], DesignationsName as [Text] from Designations";
                    break;
                case "EmploymentType":
                    strSQL = "select EmploymentTypeName as [Value], EmploymentTypeName as [Text] from EmploymentType";
                    break;
                case "EmploymentStatus":
                    strSQL = "select Status as [Value], Status as [Text] from EmploymentStatus";
                    break;
                case "Location":
                case "EmpLocation":
                    strSQL = "select LocationId as [Value], LocationName as [Text] from Locations";
                    break;
                case "DeviceLocation":
                    strSQL = "select distinct DeviceLocation as [Value], DeviceLocation as [Text] from Devices where DeviceLocation<>''";
                    break;
                case "Device":
                    strSQL = "select DeviceId as [Value], DeviceSName as [Text] from Devices";
                    break;
                case "MultiShift":
                    strSQL = "select MultiShiftId as [Value], MultiShiftCode as [Text] from MultiShifts where RecordStatus=1";
                    break;
                case "ShiftWithWeeklyOff":
                    strSQL = "select ShiftId as [Value], ShiftCode as [Text] from Shifts where RecordStatus=1";
                    break;
                case "FlexibleShift":
                    strSQL = "select ShiftId as [Value], ShiftCode as [Text] from Shifts where RecordStatus=1 and ShiftType='Flexible'";
                    break;
                case "LeaveTypeWithRHAndCOFF":
                    strSQL = "select LeaveTypeId as [Value], LeaveTypeCode as [Text] from LeaveTypes where RecordStatus=1";
                    break;
                case "RestrcitedHoliday":
                    strSQL = "select HolidayId as [Value], HolidayName & ' (' & Format(HolidayDate,'yyyy-mm-dd') & ')' as [Text] from Holidays where HolidayType='Restricted'";
                    break;
            }
            DataTable objDataTable = new DataTable();
            objDataTable.Columns.Add("Value", typeof(string));
            objDataTable.Columns.Add("Text", typeof(string));
            if (IsAddAll)
            {
                objDataTable.Rows.Add("0", "All");
            }
            if (IsAddNone)
            {
                objDataTable.Rows.Add("0", "None");
            }
            DataTable objItemsDataTable = new DataTable();
            eTime_FillDataTable(strSQL, FilterExpression, objItemsDataTable);
            foreach (DataRow objDataRow in objItemsDataTable.Rows)
            {
                objDataTable.Rows.Add(objDataRow["Value"].ToString(), objDataRow["Text"].ToString());
            }
            return objDataTable;
        }

        public void GetItems_ComboBox(string ListName, ComboBox objComboBox, string FilterExpression, bool IsAddAll, bool IsAddNone = false, string SelectedValue = "", bool IsSorted = false)
        {
            DataTable objDataTable = GetItems(ListName, FilterExpression, IsAddAll, IsAddNone);
            if (IsSorted)
            {
                objDataTable.DefaultView.Sort = "Text";
            }
            objComboBox.DisplayMember = "Text";
            objComboBox.ValueMember = "Value";
            objComboBox.DataSource = objDataTable.DefaultView;
            if (SelectedValue != "")
            {
                objComboBox.SelectedValue = SelectedValue;
            }
        }

        public void GetItems_ListBox(string ListName, ListBox objListBox, bool IsAddAll, string FilterExpression)
        {
            objListBox.DisplayMember = "Text";
            objListBox.ValueMember = "Value";
            objListBox.DataSource = GetItems(ListName, FilterExpression, IsAddAll, false);
        }
    }
}
