/*
 * Builds pick lists of value and text pairs for the payroll screens. Optional "All" and "None"
 * entries go first. Then either the special name "FinancialYear" is turned into financial years
 * taken from PRoll_Month, or a select over the given table, filter and sort order is run. Every
 * value and text from that select passes through ListText, which turns dates into "MMM-yyyy". The
 * connection is opened for the query and closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Pick lists of the payroll screens: the value and text columns of a table as RecordList
    /// items. "All" and "None" carry the value 0. Month columns come back as "MMM-yyyy"; the list
    /// "FinancialYear" gives the starting years of the financial years (April to March) that
    /// have payroll months.
    /// </summary>
    public class ListManagement : DatabaseGlobal
    {
        /// <summary>
        /// ValueField and TextField go into the SQL as column expressions, aliased Value and Text.
        /// If IsAddAll and IsAddNone are both true, "All" comes before "None", and both carry the
        /// value 0.
        /// </summary>
        public List<RecordList> GetRecordListItems(string TableName, string ValueField = "", string TextField = "", string FilterExpression = "", bool IsAddAll = false, bool IsOrderByText = false, bool IsAddNone = false, string AccountName = "")
        {
            List<RecordList> objRecordList = new List<RecordList>();
            if (IsAddAll)
            {
                objRecordList.Add(new RecordList { value = "0", text = "All" });
            }
            if (IsAddNone)
            {
                objRecordList.Add(new RecordList { value = "0", text = "None" });
            }
            try
            {
                OpenConnection();
                // This name is not a table, so ValueField, TextField, FilterExpression and the
                // order flag are ignored for it.
                if (TableName == "FinancialYear")
                {
                    DataTable dtMonths = SmartOfficePayroll_ReturnDataTable("select PayrollMonth from PRoll_Month order by PayrollMonth", AccountName);
                    // January to March belong to the year before: Feb 2024 gives 2023 and May 2024
                    // gives 2024. The months are sorted, so the distinct years come out in
                    // ascending order.
                    foreach (int Year in dtMonths.AsEnumerable().Select(r => Convert.ToDateTime(r[0])).Select(m => m.Month <= 3 ? m.Year - 1 : m.Year).Distinct())
                    {
                        // For 2023 the value is "2023" and the text is "2023-2024".
                        objRecordList.Add(new RecordList { value = Year.ToString(), text = Year.ToString() + "-" + (Year + 1).ToString() });
                    }
                    return objRecordList;
                }
                // A blank filter adds no where clause. Rows are sorted by the text column when
                // IsOrderByText is true, and by the value column otherwise.
                string strSQL = "select " + ValueField + " as [Value], " + TextField + " as [Text] from " + TableName
                    + (string.IsNullOrWhiteSpace(FilterExpression) ? "" : " where " + FilterExpression)
                    + " order by " + (IsOrderByText ? TextField : ValueField);
                DataTable dt = SmartOfficePayroll_ReturnDataTable(strSQL, AccountName);
                foreach (DataRow dr in dt.Rows)
                {
                    objRecordList.Add(new RecordList { value = ListText(dr["Value"], ValueField), text = ListText(dr["Text"], TextField) });
                }
            }
            finally
            {
                CloseConnection();
            }
            return objRecordList;
        }

        /// <summary>
        /// A DateTime becomes "MMM-yyyy" in the invariant culture, so 1 Apr 2024 gives "Apr-2024".
        /// Text in a field whose name ends in "Month" (case-sensitive) is formatted the same way
        /// when it parses. Anything else is converted to a plain string, and DBNull gives "".
        /// </summary>
        private static string ListText(object Value, string Field)
        {
            DateTime Month;
            if (Value is DateTime)
            {
                return ((DateTime)Value).ToString("MMM-yyyy", CultureInfo.InvariantCulture);
            }
            if (Field.EndsWith("Month") && DateTime.TryParse(Convert.ToString(Value), CultureInfo.InvariantCulture, DateTimeStyles.None, out Month))
            {
                return Month.ToString("MMM-yyyy", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(Value);
        }
    }
}
