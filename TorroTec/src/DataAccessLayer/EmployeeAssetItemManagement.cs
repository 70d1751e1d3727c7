/*
 * Tracks which asset items are issued to which employees in PRoll_EmployeeAssetItem and reports
 * stock per asset type. Free-text fields pass through EscapeSqlValue before being concatenated
 * into SQL; ids and yyyy-MM-dd dates go in directly. A return date on or before 1901-01-01 counts
 * as "not returned." Date checks on add and update, the 1900-01-01 allotted-count rule and the
 * blank ReturnDateStr all depend on that. Stock figures come from two grouped queries, total items
 * per type and items still out, combined in memory as available = total minus allotted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using TorroTec.Models;
using System.Net.Mail;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Relies on DatabaseGlobal for OpenConnection, CloseConnection and the SmartOfficePayroll_*
    /// query helpers.
    /// </summary>
    public class EmployeeAssetItemManagement : DatabaseGlobal
    {
        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so "O'Neil" becomes
        /// "O''Neil" inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one issue record after a date check. An IssueDate later than ReturnDate is
        /// rejected only when ReturnDate is past 1901-01-01. So an item issued with a 1900-01-01
        /// return date passes, while one returned before it was issued throws.
        /// </summary>
        public void AddEmployeeAssetItem(EmployeeAssetItem objEmployeeAssetItem)
        {

            try
            {
                OpenConnection();

                if (objEmployeeAssetItem.IssueDate.Date > objEmployeeAssetItem.ReturnDate.Date)
                {
                    if (objEmployeeAssetItem.ReturnDate.Date > Convert.ToDateTime("1901-01-01"))
                    {
                        throw new Exception("Item EntryDate should not be greater than IssueDate. 18, 0");
                    }
                }
                // The dates are always written, including a placeholder ReturnDate. Remarks and
                // image text are quoted and escaped.
                string query = "INSERT INTO PRoll_EmployeeAssetItem " +
                                        "(EmployeeId, AssetItemId, IssueDate, ReturnDate, IssueRemarks, ReturnRemarks,EmployeeAssetImage) " +
                                    " Values " +
                                        "(" + objEmployeeAssetItem.EmployeeId.ToString() +
                                        ", " + objEmployeeAssetItem.AssetItemId.ToString() + ", '" +
                                        objEmployeeAssetItem.IssueDate.ToString("yyyy-MM-dd") + "', '" +
                                        objEmployeeAssetItem.ReturnDate.ToString("yyyy-MM-dd") + "', '" +
                                        EscapeSqlValue(objEmployeeAssetItem.IssueRemarks) + "', '" +
                                        EscapeSqlValue(objEmployeeAssetItem.ReturnRemarks) + "','" +
                                        EscapeSqlValue(objEmployeeAssetItem.EmployeeAssetImage) +
                                        "' ) ";
                SmartOfficePayroll_ExecuteNonQuery(query);
            }
            finally
            {
                CloseConnection();
            }

        }

        /// <summary>
        /// Rewrites an issue record after two checks, both skipped when ReturnDate is on or before
        /// 1901-01-01. The first check is IssueDate against ReturnDate. The second is the item's
        /// EntryDate in PRoll_AssetItem against IssueDate. Example: an item entered on the 10th and
        /// issued on the 5th throws only if a real return date is set.
        /// </summary>
        public void UpdateEmployeeAssetItem(EmployeeAssetItem objEmployeeAssetItem)
        {
            try
            {
                OpenConnection();

                if (objEmployeeAssetItem.IssueDate.Date > objEmployeeAssetItem.ReturnDate.Date)
                {
                    if (objEmployeeAssetItem.ReturnDate.Date > Convert.ToDateTime("1901-01-01"))
                    {
                        throw new Exception("IssueDate should not be greater than ReturnDate.', 18, 0");
                    }
                }

                // Starts at DateTime.MinValue; the scalar query below overwrites it.
                DateTime ItemIssueDate = DateTime.MinValue;
              
             

                string query1 = "select  EntryDate from PRoll_AssetItem where AssetItemId=" + objEmployeeAssetItem.AssetItemId.ToString();
                ItemIssueDate = SmartOfficePayroll_ExecuteScalarDateTime(query1);

                if (ItemIssueDate.Date > objEmployeeAssetItem.IssueDate.Date)
                {
                    if (objEmployeeAssetItem.ReturnDate.Date > Convert.ToDateTime("1901-01-01"))
                    {
                        throw new Exception("Item EntryDate should not be greater than IssueDate.', 18, 0");
                    }
                }


                // Every column, including EmployeeId and AssetItemId, is overwritten for the row
                // matched by EmployeeAssetItemId.
                string query = "UPDATE  PRoll_EmployeeAssetItem " +
                               "SET  EmployeeId = " + objEmployeeAssetItem.EmployeeId.ToString() +
                               ", AssetItemId=" + objEmployeeAssetItem.AssetItemId.ToString() +
                               " , IssueDate='" + objEmployeeAssetItem.IssueDate.ToString("yyyy-MM-dd") + "', ReturnDate=  '" +
                                        objEmployeeAssetItem.ReturnDate.ToString("yyyy-MM-dd") + "', IssueRemarks= '" +
                                        EscapeSqlValue(objEmployeeAssetItem.IssueRemarks) + "', ReturnRemarks = '" + EscapeSqlValue(objEmployeeAssetItem.ReturnRemarks) + "',EmployeeAssetImage='" +
                                        EscapeSqlValue(objEmployeeAssetItem.EmployeeAssetImage) + "' " +
                               " WHERE  EmployeeAssetItemId = " + objEmployeeAssetItem.EmployeeAssetItemId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(query);
            }
            finally
            {

                CloseConnection();
            }
        }
        
        /// <summary>
        /// Loads one issue record and builds display strings for it. When no row matches, a new
        /// object with EmployeeAssetItemId 0 is returned.
        /// </summary>
        public EmployeeAssetItem GetEmployeeAssetItemDetails(int EmployeeAssetItemId)
        {
            DataSet dsEmployeeAssetItem = new DataSet();
             EmployeeAssetItem objEmployeeAssetItem = new EmployeeAssetItem();
            objEmployeeAssetItem.EmployeeAssetItemId = 0;
            try
            {
                OpenConnection();
                string query = " SELECT * FROM  PRoll_EmployeeAssetItem WHERE  EmployeeAssetItemId = " + EmployeeAssetItemId.ToString() + " ";
                SmartOfficePayroll_FillDataset(query, "", dsEmployeeAssetItem, "");
                CloseConnection();
                // Assumes the fill always produced a first table; only the row count is checked.
                if (dsEmployeeAssetItem.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException once EmployeeAssetItemId exceeds
                    // 32767.
                    objEmployeeAssetItem.EmployeeAssetItemId=  Convert.ToInt16(dsEmployeeAssetItem.Tables[0].Rows[0]["EmployeeAssetItemId"]);
                    objEmployeeAssetItem.EmployeeId=  Convert.ToInt32(dsEmployeeAssetItem.Tables[0].Rows[0]["EmployeeId"]);
                      objEmployeeAssetItem.AssetItemId=  Convert.ToInt32(dsEmployeeAssetItem.Tables[0].Rows[0]["AssetItemId"]);
                         objEmployeeAssetItem.IssueDate=  Convert.ToDateTime(dsEmployeeAssetItem.Tables[0].Rows[0]["IssueDate"]);
                            objEmployeeAssetItem.ReturnDate=  Convert.ToDateTime(dsEmployeeAssetItem.Tables[0].Rows[0]["ReturnDate"]);
                                objEmployeeAssetItem.IssueRemarks=  Convert.ToString(dsEmployeeAssetItem.Tables[0].Rows[0]["IssueRemarks"]);
                                    objEmployeeAssetItem.ReturnRemarks=  Convert.ToString(dsEmployeeAssetItem.Tables[0].Rows[0]["ReturnRemarks"]);
                                    // A null image column becomes an empty string, so callers
                                    // never see null here.
                                    objEmployeeAssetItem.EmployeeAssetImage= (dsEmployeeAssetItem.Tables[0].Rows[0]["EmployeeAssetImage"] == DBNull.Value) ? "" :  Convert.ToString(dsEmployeeAssetItem.Tables[0].Rows[0]["EmployeeAssetImage"]);
                    objEmployeeAssetItem.IssueDateStr = objEmployeeAssetItem.IssueDate.ToString("dd-MMM-yyyy");
                    // The 1900-01-01 placeholder is shown as a blank return date. Any other date
                    // is shown as day, three-letter month and four-digit year.
                    if (objEmployeeAssetItem.ReturnDate.ToString("yyyy-MM-dd") == "1900-01-01")
                    {
                        objEmployeeAssetItem.ReturnDateStr = "";
                    }
                    else
                    {
                        objEmployeeAssetItem.ReturnDateStr = objEmployeeAssetItem.ReturnDate.ToString("dd-MMM-yyyy");
                    
                    }
                }

            }
            finally
            {
                dsEmployeeAssetItem.Dispose();
                CloseConnection();
            }
            return objEmployeeAssetItem;
        }


        /// <summary>
        /// Looks up an item by its exact serial number, with quotes escaped. What comes back when
        /// nothing matches is whatever SmartOfficePayroll_ExecuteScalarInt yields for an empty
        /// result.
        /// </summary>
        public int GetAssetItemIdBySerialNumber(string SerialNumber)
        {
            return SmartOfficePayroll_ExecuteScalarInt("select AssetItemId from PRoll_AssetItem where SerialNumber='" + EscapeSqlValue(SerialNumber) + "'");
        }

        /// <summary>
        /// The query selects the constant 1 when a matching pair exists, and
        /// SmartOfficePayroll_ExecuteScalarBool turns the result into the returned flag.
        /// </summary>
        public bool IsAssetItemIdExistsByEmployeeId(int EmployeeId, int AssetItemId)
        {
            string query = string.Format("select 1 from PRoll_EmployeeAssetItem where AssetItemId={0} and EmployeeId={1}", AssetItemId, EmployeeId);
            return SmartOfficePayroll_ExecuteScalarBool(query);
        }
        /// <summary>
        /// Lists every issue record with serial number, asset type and employee details, mapped by
        /// column name onto EmployeeAssetItem. The inner joins drop any record whose item, type or
        /// employee row is missing.
        /// </summary>
        public List<EmployeeAssetItem> GetEmployeeAssetItems()
        {

            DataSet dsEmployeeAssetItem = new DataSet();
            List<EmployeeAssetItem> objEmployeeAssetItems = new List<EmployeeAssetItem>();
            try
            {
                OpenConnection();
                string query = " SELECT PRoll_EmployeeAssetItem.EmployeeAssetImage,PRoll_EmployeeAssetItem.EmployeeAssetItemId, PRoll_EmployeeAssetItem.EmployeeId, PRoll_EmployeeAssetItem.AssetItemId,PRoll_EmployeeAssetItem.IssueDate, PRoll_EmployeeAssetItem.ReturnDate, PRoll_EmployeeAssetItem.IssueRemarks, PRoll_EmployeeAssetItem.ReturnRemarks,PRoll_AssetItem.SerialNumber, PRoll_AssetType.AssetTypeName, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation FROM   PRoll_EmployeeAssetItem INNER JOIN  PRoll_AssetItem ON PRoll_EmployeeAssetItem.AssetItemId = PRoll_AssetItem.AssetItemId INNER JOIN PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId INNER JOIN Employees ON PRoll_EmployeeAssetItem.EmployeeId = Employees.EmployeeId ";
                SmartOfficePayroll_FillDataset(query, "", dsEmployeeAssetItem);
                objEmployeeAssetItems = CommonFunction.ConvertDataTable<EmployeeAssetItem>(dsEmployeeAssetItem.Tables[0]);
            }
            finally
            {
                dsEmployeeAssetItem.Dispose();
                CloseConnection();
            }
            return objEmployeeAssetItems;
        }

        /// <summary>
        /// Returns the same columns as GetEmployeeAssetItems as a raw table, with the joins nested
        /// in parentheses.
        /// </summary>
        public DataTable GetEmployeeAssetItemsDataTable()
        {

            DataSet dsEmployeeAssetItem = new DataSet();
            List<EmployeeAssetItem> objEmployeeAssetItems = new List<EmployeeAssetItem>();
            try
            {
                OpenConnection();
                string query = " SELECT PRoll_EmployeeAssetItem.EmployeeAssetImage,PRoll_EmployeeAssetItem.EmployeeAssetItemId, PRoll_EmployeeAssetItem.EmployeeId, PRoll_EmployeeAssetItem.AssetItemId,PRoll_EmployeeAssetItem.IssueDate, PRoll_EmployeeAssetItem.ReturnDate, PRoll_EmployeeAssetItem.IssueRemarks, PRoll_EmployeeAssetItem.ReturnRemarks,PRoll_AssetItem.SerialNumber, PRoll_AssetType.AssetTypeName, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation FROM   (( PRoll_EmployeeAssetItem INNER JOIN  PRoll_AssetItem ON PRoll_EmployeeAssetItem.AssetItemId = PRoll_AssetItem.AssetItemId ) INNER JOIN PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId ) INNER JOIN Employees ON PRoll_EmployeeAssetItem.EmployeeId = Employees.EmployeeId  ";
                SmartOfficePayroll_FillDataset(query, "", dsEmployeeAssetItem);
            }
            finally
            {
                dsEmployeeAssetItem.Dispose();
                CloseConnection();
            }
            return dsEmployeeAssetItem.Tables[0];
        }

        /// <summary>
        /// Builds one AssetStock entry per asset type that has at least one item. Example: a type
        /// with 10 items, 3 of them still out, gives Total 10, Allotted 3, Available 7. A type with
        /// none out gives Allotted 0 and Available 10.
        /// </summary>
        public List<AssetStock> GetAssetStock()
        {
            DataSet dsAssetStock = new DataSet();
            List<AssetStock> objAssetStock = new List<AssetStock>();

            DataTable dt_AssetStock = new DataTable();
            dt_AssetStock.Columns.Add("AssetTypeName",typeof(string));
            dt_AssetStock.Columns.Add("TotalAsset",typeof(int));
            dt_AssetStock.Columns.Add("AllotedAsset",typeof(int));
            dt_AssetStock.Columns.Add("AvailableAsset", typeof(int));

            

            try
            {
                OpenConnection();
              // An item counts as allotted while its ReturnDate is null, the 1900-01-01
              // placeholder, or later than today. A return dated today already counts as back.
              string  query = "SELECT AssetTypeName,COUNT(*) as AllotedAsset FROM ( PRoll_EmployeeAssetItem INNER JOIN PRoll_AssetItem ON PRoll_EmployeeAssetItem.AssetItemId = PRoll_AssetItem.AssetItemId ) INNER JOIN PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId where (ReturnDate is null or ReturnDate>#" + DateTime.Now.ToString("yyyy-MM-dd") + "# or "+
                    "ReturnDate=#1900-01-01# )  group by AssetTypeName";
              DataTable dt_Query1 = new DataTable();
            
                SmartOfficePayroll_FillDataTable(query, "", dt_Query1);

                 // Types with no items never appear, because the inner join to PRoll_AssetItem
                 // leaves nothing to group for them.
                 query = "SELECT AssetTypeName, COUNT(*) as TotalAsset FROM PRoll_AssetItem  INNER JOIN PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId group by AssetTypeName";
                DataTable dt_query2 = new DataTable();
                SmartOfficePayroll_FillDataTable(query, "", dt_query2);

                foreach (DataRow item in dt_query2.Rows)
                {
                    string AssetTypeName = item["AssetTypeName"].ToString();
                    // Convert.ToInt16 limits both counts to 32767; a larger count throws
                    // OverflowException.
                    int TotalAsset = Convert.ToInt16(item["TotalAsset"]);
                    int AllotedAsset = 0;
                    int AvailableAsset = TotalAsset;

                    // Quotes are doubled because DataTable.Select parses the filter as an
                    // expression with single-quoted string literals.
                    DataRow[] dr = dt_Query1.Select("AssetTypeName='" + AssetTypeName.Replace("'", "''") + "'");
                    if (dr.Length !=0)
                    {
                        AllotedAsset = Convert.ToInt16(dr[0]["AllotedAsset"]);
                        AvailableAsset = AvailableAsset - AllotedAsset;
                    }

                    dt_AssetStock.Rows.Add(AssetTypeName, TotalAsset, AllotedAsset, AvailableAsset);
                }

                // The typed columns defined above let ConvertDataTable map the counts as integers.
                objAssetStock = CommonFunction.ConvertDataTable<AssetStock>(dt_AssetStock);
            }
            finally
            {
                dsAssetStock.Dispose();
                CloseConnection();
            }
            return objAssetStock;
        }

        /// <summary>
        /// Produces the same figures as GetAssetStock as a table. These columns are added without a
        /// type, so they default to string and the counts are stored as text.
        /// </summary>
        public DataTable GetAssetStockDataTable()
        {

            DataTable AssetStockTable = new DataTable();
          
            AssetStockTable.Columns.Add("AssetTypeName");
            AssetStockTable.Columns.Add("TotalAsset");
            AssetStockTable.Columns.Add("AllotedAsset");
            AssetStockTable.Columns.Add("AvailableAsset");

            try
            {
                OpenConnection();
                string query = "SELECT AssetTypeName,COUNT(*) as AllotedAsset FROM ( PRoll_EmployeeAssetItem INNER JOIN PRoll_AssetItem ON PRoll_EmployeeAssetItem.AssetItemId = PRoll_AssetItem.AssetItemId ) INNER JOIN PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId where (ReturnDate is null or ReturnDate>#" + DateTime.Now.ToString("yyyy-MM-dd") + "# or " +
                    "ReturnDate=#1900-01-01# )  group by AssetTypeName";
                DataTable dt_Query1 = new DataTable();

                SmartOfficePayroll_FillDataTable(query, "", dt_Query1);

                 query = "SELECT AssetTypeName, COUNT(*) as TotalAsset FROM PRoll_AssetItem  INNER JOIN PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId group by AssetTypeName";
                DataTable dt_query2 = new DataTable();
                SmartOfficePayroll_FillDataTable(query, "", dt_query2);

                foreach (DataRow item in dt_query2.Rows)
                {
                    string AssetTypeName = item["AssetTypeName"].ToString();
                    int TotalAsset = Convert.ToInt16(item["TotalAsset"]);
                    int AllotedAsset = 0;
                    int AvailableAsset = TotalAsset;

                    DataRow[] dr = dt_Query1.Select("AssetTypeName='" + AssetTypeName.Replace("'", "''") + "'");
                    if (dr.Length != 0)
                    {
                        AllotedAsset = Convert.ToInt16(dr[0]["AllotedAsset"]);
                        AvailableAsset = AvailableAsset - AllotedAsset;
                    }

                    AssetStockTable.Rows.Add(AssetTypeName, TotalAsset, AllotedAsset, AvailableAsset);
                }



            }
            finally
            {

                CloseConnection();
            }
            return AssetStockTable;
        }

        /// <summary>
        /// Removes one issue record by id with no date or lock checks, so the item immediately
        /// stops counting as allotted in the stock figures.
        /// </summary>
        public void DeleteEmployeeAssetItem(int EmployeeAssetItemId)
        {

            try
            {
                OpenConnection();
                string query = "DELETE FROM PRoll_EmployeeAssetItem WHERE  EmployeeAssetItemId = " + EmployeeAssetItemId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(query);
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
