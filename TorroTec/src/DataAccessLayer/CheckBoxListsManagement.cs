/*
 * Manages checklist items in Proll_CheckBoxList and their per-month entries in
 * Proll_MonthCheckBoxList, which joins back to the master table on CheckBoxListID. Master rows are
 * added, edited, read and deleted by id, while month rows are read for one payroll month, a month
 * range or all pending entries, and have their IsCarryForward flag and PayrollMonth updated. Dates
 * are written as #yyyy-MM-dd# literals, the date syntax of Microsoft Access SQL. Most methods open
 * the connection and close it in finally; the integer overload of UpdateMonthCheckBoxLists does
 * neither.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public class CheckBoxListsManagement : DatabaseGlobal
    {
        public void AddCheckBoxLists(Models.CheckBoxLists objCheckBoxLists)
        {
            try
            {
                OpenConnection();
                // INSERT ... SELECT with a constant row adds one record; the booleans go through
                // bool.ToString, so the columns receive the quoted text 'True' or 'False' and
                // depend on the database converting it.
                string strSQL = "INSERT INTO Proll_CheckBoxList (CheckBoxListName, IsCarryForward,IsDone) SELECT '" + (objCheckBoxLists.CheckBoxListName ?? "").Replace("'", "''") + "', '" + objCheckBoxLists.IsCarryForward.ToString() + "','" + objCheckBoxLists.IsDone.ToString()  + "'";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        public void UpdateCheckBoxLists(Models.CheckBoxLists objCheckBoxLists)
        {
            try
            {
                OpenConnection();
                // Overwrites the name and both flags of the row with the given CheckBoxListID,
                // writing the flags as quoted 'True'/'False' text as the insert does.
                string strSQL = "UPDATE Proll_CheckBoxList SET CheckBoxListName ='" + (objCheckBoxLists.CheckBoxListName ?? "").Replace("'", "''") + "', IsCarryForward ='" + objCheckBoxLists.IsCarryForward.ToString() + "',IsDone='" + objCheckBoxLists.IsDone.ToString() + "'  WHERE  CheckBoxListID = " + objCheckBoxLists.CheckBoxListID.ToString() + "  ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        public Models.CheckBoxLists GetCheckBoxListsDetailsDataTable(int CheckBoxListID)
        {
            DataTable dt = new DataTable();
            // CheckBoxListID stays 0 when no row matches, which lets callers detect a missing
            // item.
            var objCheckBoxLists = new Models.CheckBoxLists { CheckBoxListID = 0 };
            try
            {
                OpenConnection();
                string strSQL = "SELECT CheckBoxListID, CheckBoxListName, IsCarryForward, IsDone FROM   Proll_CheckBoxList WHERE  (CheckBoxListID = " + CheckBoxListID.ToString() + ")  ";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                if (dt.Rows.Count > 0)
                {
                    objCheckBoxLists.CheckBoxListID = Convert.ToInt16(dt.Rows[0]["CheckBoxListID"]);
                    objCheckBoxLists.CheckBoxListName = Convert.ToString(dt.Rows[0]["CheckBoxListName"]);
                    // A null IsCarryForward reads as true but a null IsDone reads as false, so the
                    // two flags have opposite defaults.
                    objCheckBoxLists.IsCarryForward = dt.Rows[0]["IsCarryForward"] == DBNull.Value ? true : Convert.ToBoolean(dt.Rows[0]["IsCarryForward"]);
                    objCheckBoxLists.IsDone = dt.Rows[0]["IsDone"] == DBNull.Value ? false : Convert.ToBoolean(dt.Rows[0]["IsDone"]);
                }
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return objCheckBoxLists;
        }

        public DataTable GetCheckBoxListsDataTable()
        {
            DataTable dt = new DataTable();
            var objCheckBoxLists = new List<Models.CheckBoxLists>();
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM  Proll_CheckBoxList";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
            }
            finally
            {
                CloseConnection();
            }
            return dt;
        }

        public List<Models.CheckBoxLists> GetCheckBoxLists()
        {
            DataTable dt = new DataTable();
            List<Models.CheckBoxLists> objCheckBoxLists = new List<Models.CheckBoxLists>();
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM  Proll_CheckBoxList";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                objCheckBoxLists = CommonFunction.ConvertDataTable<Models.CheckBoxLists>(dt);
            }
            finally
            {
                CloseConnection();
            }
            return objCheckBoxLists;
        }

        public void DeleteCheckBoxList(int CheckBoxListID)
        {
            try
            {
                OpenConnection();
                string strSQL = "DELETE FROM  Proll_CheckBoxList WHERE CheckBoxListID = " + CheckBoxListID.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Applies carry-forward choices to several month entries at once: MonthCheckBoxListIds and
        /// IsCarryForwards are parallel comma-separated lists matched by position, and PayrollMonth
        /// is parsed with Convert.ToDateTime and written to every updated row.
        /// </summary>
        public void UpdateMonthCheckBoxLists(string MonthCheckBoxListIds, string IsCarryForwards, string PayrollMonth)
        {
            try
            {
                OpenConnection();
                int i = 0;
                foreach (string val in MonthCheckBoxListIds.Split(','))
                {
                    // The flag list is split again on each pass and indexed with the same counter,
                    // so it needs at least as many entries as the id list or the index goes out of
                    // range. Example: ids "4,9," and flags "0,1," set entry 4 to 0 and entry 9 to
                    // 1, and the trailing empty id is skipped.
                    string val1 = IsCarryForwards.Split(',')[i];
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        // Only the exact text "0" clears the flag; any other value, including an
                        // empty string, sets IsCarryForward to 1.
                        if (val1 == "0")
                        {
                            // Convert.ToInt32 on the id throws FormatException for non-numeric
                            // text before any SQL runs for that entry.
                            string strSQL1 = "UPDATE Proll_MonthCheckBoxList SET  IsCarryForward = 0 , PayrollMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "#   WHERE  MonthCheckBoxListId = " + Convert.ToInt32(val).ToString() + "  ";
                            SmartOfficePayroll_ExecuteNonQuery(strSQL1, "");
                        }
                        else
                        {
                            string strSQL1 = "UPDATE Proll_MonthCheckBoxList SET  IsCarryForward = 1  , PayrollMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# WHERE  MonthCheckBoxListId = " + Convert.ToInt32(val).ToString() + "  ";
                            SmartOfficePayroll_ExecuteNonQuery(strSQL1, "");
                        }
                    }
                    // The counter advances even for skipped blank ids so that later ids stay
                    // aligned with their flags.
                    i++;
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        public Models.CheckBoxLists GetMonthCheckBoxListsDetails(int MonthCheckBoxListId)
        {
            DataTable dt = new DataTable();
            // MonthCheckBoxListId stays 0 when no row matches; the name is read from
            // Proll_MonthCheckBoxList itself, not from the master table.
            var objCheckBoxLists = new Models.CheckBoxLists { MonthCheckBoxListId = 0 };
            try
            {
                OpenConnection();
                string strSQL = "SELECT CheckBoxListID, CheckBoxListName, IsCarryForward , MonthCheckBoxListId , PayrollMonth FROM   Proll_MonthCheckBoxList WHERE  (MonthCheckBoxListId = " + MonthCheckBoxListId.ToString() + ")  ";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                if (dt.Rows.Count > 0)
                {
                    objCheckBoxLists.CheckBoxListID = Convert.ToInt16(dt.Rows[0]["CheckBoxListID"]);
                    objCheckBoxLists.CheckBoxListName = Convert.ToString(dt.Rows[0]["CheckBoxListName"]);
                    objCheckBoxLists.MonthCheckBoxListId = Convert.ToInt16(dt.Rows[0]["MonthCheckBoxListId"]);
                    // PayrollMonth has no null default, unlike IsCarryForward below, which falls
                    // back to true.
                    objCheckBoxLists.PayrollMonth =  Convert.ToDateTime(dt.Rows[0]["PayrollMonth"]);
                    objCheckBoxLists.IsCarryForward = dt.Rows[0]["IsCarryForward"] == DBNull.Value ? true : Convert.ToBoolean(dt.Rows[0]["IsCarryForward"]);
                }
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return objCheckBoxLists;
        }

        public DataTable GetMonthCheckBoxListsDataTable( string payrollmonth)
        {
            DataTable dt = new DataTable();
            try
            {
                OpenConnection();
                // Returns only month entries whose PayrollMonth equals the parsed date exactly, so
                // the string must name the same day the entries were stored with; the inner join
                // drops month rows whose CheckBoxListID has no master row.
                string strSQL = "SELECT Proll_CheckBoxList.CheckBoxListName, Proll_MonthCheckBoxList.PayrollMonth, Proll_MonthCheckBoxList.IsCarryForward, Proll_MonthCheckBoxList.MonthCheckBoxListId, Proll_CheckBoxList.CheckBoxListID FROM Proll_CheckBoxList INNER JOIN Proll_MonthCheckBoxList ON Proll_CheckBoxList.CheckBoxListID = Proll_MonthCheckBoxList.CheckBoxListID where PayrollMonth= #" + Convert.ToDateTime(payrollmonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
            }
            finally
            {
                CloseConnection();
            }
            return dt;
        }

        public List<Models.CheckBoxLists> GetCheckBoxLists( DateTime payrollmonth)
        {
            DataTable dt = new DataTable();
            List<Models.CheckBoxLists> objCheckBoxLists = new List<Models.CheckBoxLists>();
            try
            {
                OpenConnection();
                // Same join and exact-date filter as GetMonthCheckBoxListsDataTable, but the rows
                // are mapped to CheckBoxLists objects.
                string strSQL = "SELECT Proll_CheckBoxList.CheckBoxListName, Proll_MonthCheckBoxList.PayrollMonth, Proll_MonthCheckBoxList.IsCarryForward, Proll_MonthCheckBoxList.MonthCheckBoxListId, Proll_CheckBoxList.CheckBoxListID FROM Proll_CheckBoxList INNER JOIN Proll_MonthCheckBoxList ON Proll_CheckBoxList.CheckBoxListID = Proll_MonthCheckBoxList.CheckBoxListID where PayrollMonth= #" + Convert.ToDateTime(payrollmonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                objCheckBoxLists = CommonFunction.ConvertDataTable<Models.CheckBoxLists>(dt);
            }
            finally
            {
                CloseConnection();
            }
            return objCheckBoxLists;
        }

        public List<Models.CheckBoxLists> GetCheckBoxListsCheckBox(int Filterexpression ,  DateTime PayrollFromMonth, DateTime PayrollToMonth)
        {
            DataTable dt = new DataTable();
            List<Models.CheckBoxLists> objCheckBoxLists = new List<Models.CheckBoxLists>();
            try
            {
                OpenConnection();
                // BETWEEN includes both end dates; Filterexpression is compared with
                // IsCarryForward, so 0 selects entries not carried forward and 1 those that are,
                // and only the item name and month entry id are selected.
                string strSQL = "SELECT Proll_CheckBoxList.CheckBoxListName, Proll_MonthCheckBoxList.MonthCheckBoxListId FROM  Proll_CheckBoxList INNER JOIN  Proll_MonthCheckBoxList ON Proll_CheckBoxList.CheckBoxListID = Proll_MonthCheckBoxList.CheckBoxListID where PayrollMonth between #" + PayrollFromMonth.ToString("yyyy-MM-dd") + "# and #" + PayrollToMonth.ToString("yyyy-MM-dd") + "#  and Proll_MonthCheckBoxList.IsCarryForward =" + Filterexpression.ToString(); 
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                objCheckBoxLists = CommonFunction.ConvertDataTable<Models.CheckBoxLists>(dt);
            }
            finally
            {
                CloseConnection();
            }
            return objCheckBoxLists;
        }
        public DataTable GetPendingMonthCheckBoxListsDataTable()
        {
            DataTable dt = new DataTable();
            try
            {
                OpenConnection();
                // Lists every month entry with IsCarryForward = 0 across all payroll months, with
                // the item name taken from the master table.
                string strSQL = "SELECT PayrollMonth,Proll_MonthCheckBoxList.IsCarryForward,CheckBoxListName from Proll_MonthCheckBoxList inner join Proll_CheckBoxList on Proll_MonthCheckBoxList.CheckBoxListID=Proll_CheckBoxList.CheckBoxListID where Proll_MonthCheckBoxList.IsCarryForward=0";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                }
            finally
            {
                CloseConnection();
            }
            return dt;
        }
        public void UpdateMonthCheckBoxLists(int IsCarryForward, int MonthCheckBoxListId)
        {
            // This overload changes only the flag of one month entry, leaves PayrollMonth as it
            // is, and does not call OpenConnection or CloseConnection itself.
            string strSQL = "UPDATE Proll_MonthCheckBoxList SET  IsCarryForward = " + IsCarryForward.ToString() + "   WHERE  MonthCheckBoxListId = " + MonthCheckBoxListId.ToString() + "  ";
            SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
        }
    }
}
