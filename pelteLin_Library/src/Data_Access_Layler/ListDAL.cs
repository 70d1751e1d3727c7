/*
 * GetItems chooses a query by list name, appends the caller's filter through AddFilterExpression,
 * and copies the rows into a fresh Id and Name table, with the All and None rows placed ahead of
 * the data. GetItems_ComboBox and GetItems_ListBox bind that table to a control. The combo box
 * binds through the table's DefaultView, so it can be sorted and given a selected value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Fills the filter and pick lists of the screens. Each list is an Id and a Name column;
    /// "All" and "None" carry the value 0.
    /// </summary>
    public class ListDAL : DatabaseGlobal
    {
        /// <summary>
        /// ListName must match one of the cases; any other name leaves the query text empty.
        /// </summary>
        private DataTable GetItems(string ListName, string FilterExpression, bool IsAddAll, bool IsAddNone)
        {
            string strSQL = "";
            switch (ListName)
            {
                case "Company":
                    strSQL = "select CompanyId as Id, CompanySName as Name from Companies where RecordStatus=1";
                    break;
                case "Department":
                    strSQL = "select DepartmentId as Id, DepartmentSName as Name from Departments where RecordStatus=1";
                    break;
                case "Category":
                    strSQL = "select CategoryId as Id, CategorySName as Name from Categories where RecordStatus=1";
                    break;
                case "Designation":
                case "EmployeeDesignation":
                    // These lists use the name itself as Id, so their Id column is text and the
                    // selected value is a name, not a number.
                    strSQL = "select DesignationsName as Id, DesignationsName as Name from Designations";
                    break;
                case "EmploymentType":
                    strSQL = "select EmploymentTypeName as Id, EmploymentTypeName as Name from EmploymentType";
                    break;
                case "EmploymentStatus":
                    strSQL = "select Status as Id, Status as Name from EmploymentStatus";
                    break;
                case "Location":
                case "EmpLocation":
                    strSQL = "select LocationId as Id, LocationName as Name from Locations";
                    break;
                case "DeviceLocation":
                    strSQL = "select distinct DeviceLocation as Id, DeviceLocation as Name from Devices where DeviceLocation<>''";
                    break;
                case "Device":
                    strSQL = "select DeviceId as Id, DeviceSName as Name from Devices";
                    break;
                case "MultiShift":
                    strSQL = "select MultiShiftId as Id, MultiShiftCode as Name from MultiShifts where RecordStatus=1";
                    break;
                case "ShiftWithWeeklyOff":
                    strSQL = "select ShiftId as Id, ShiftCode as Name from Shifts where RecordStatus=1";
                    break;
                case "FlexibleShift":
                    strSQL = "select ShiftId as Id, ShiftCode as Name from Shifts where RecordStatus=1 and ShiftType='Flexible'";
                    break;
                case "LeaveTypeWithRHAndCOFF":
                    strSQL = "select LeaveTypeId as Id, LeaveTypeCode as Name from LeaveTypes where RecordStatus=1";
                    break;
                case "RestrcitedHoliday":
                    // The Access & operator and Format build names of the form "HolidayName
                    // (yyyy-mm-dd)" for each restricted holiday.
                    strSQL = "select HolidayId as Id, HolidayName & ' (' & Format(HolidayDate,'yyyy-mm-dd') & ')' as Name from Holidays where HolidayType='Restricted'";
                    break;
            }
            DataTable objItemsDataTable = new DataTable();
            // The filter is added with " and " to queries that already contain where, and with "
            // where " to the rest.
            eTime_FillDataTable(strSQL, FilterExpression, objItemsDataTable);
            // The Id column keeps the type the query gives (a number for the id keys), so a
            // screen's SelectedValue of that type finds its item.
            DataTable objDataTable = new DataTable();
            objDataTable.Columns.Add("Id", objItemsDataTable.Columns["Id"].DataType);
            objDataTable.Columns.Add("Name", typeof(string));
            if (IsAddAll)
            {
                // Convert.ChangeType gives 0 for a numeric Id and "0" for a text Id. All and None
                // share that value, so a selected value of 0 cannot tell them apart.
                objDataTable.Rows.Add(Convert.ChangeType(0, objDataTable.Columns["Id"].DataType), "All");
            }
            if (IsAddNone)
            {
                objDataTable.Rows.Add(Convert.ChangeType(0, objDataTable.Columns["Id"].DataType), "None");
            }
            foreach (DataRow objDataRow in objItemsDataTable.Rows)
            {
                // Null names become empty strings.
                objDataTable.Rows.Add(objDataRow["Id"], objDataRow["Name"].ToString());
            }
            return objDataTable;
        }

        public void GetItems_ComboBox(string ListName, ComboBox objComboBox, string FilterExpression, bool IsAddAll, bool IsAddNone = false, string SelectedValue = "", bool IsSorted = false)
        {
            DataTable objDataTable = GetItems(ListName, FilterExpression, IsAddAll, IsAddNone);
            if (IsSorted)
            {
                // Sorting the view also moves All and None among the names by their text.
                objDataTable.DefaultView.Sort = "Name";
            }
            objComboBox.DisplayMember = "Name";
            objComboBox.ValueMember = "Id";
            objComboBox.DataSource = objDataTable.DefaultView;
            if (SelectedValue != "")
            {
                // The value is converted to the Id column's type, so "5" selects the numeric id 5;
                // text that does not parse as that type throws.
                objComboBox.SelectedValue = Convert.ChangeType(SelectedValue, objDataTable.Columns["Id"].DataType);
            }
        }

        public void GetItems_ListBox(string ListName, ListBox objListBox, bool IsAddAll, string FilterExpression)
        {
            objListBox.DisplayMember = "Name";
            objListBox.ValueMember = "Id";
            // Binds the table itself, unsorted, and never adds a None row.
            objListBox.DataSource = GetItems(ListName, FilterExpression, IsAddAll, false);
        }
    }
}
