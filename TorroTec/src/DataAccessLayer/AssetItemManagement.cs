/*
 * Stores, reads and deletes asset items in PRoll_AssetItem by building SQL text and running it
 * through the inherited DatabaseGlobal helpers. Each method that opens the connection closes it in
 * a finally block, so a thrown validation error or database error still releases it. String values
 * pass through SqlText before being placed inside quoted literals, while ids and numbers are
 * appended as plain text. Adding and updating both require that purchase does not come after entry
 * and that serial numbers stay unique. Deleting refuses items still allotted to an employee.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
 


namespace TorroTec.DataAccessLayer
{
     
 
    public class AssetItemManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between the quotes of a SQL string
        /// literal; for example it's becomes it''s. A null input comes back as null, which string
        /// concatenation then writes as nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void AddAssetItem(AssetItem objAssetItem)
        {
            try
            {
                OpenConnection();
                // Only the calendar dates are compared, so a purchase later in the day on the same
                // date as entry still passes. The check runs before any query, and the thrown
                // exception skips the insert while finally still closes the connection.
                if (objAssetItem.PurchaseDate.Date> objAssetItem.EntryDate.Date)
                {
                    throw new Exception(" PurchaseDate should not be greater than EntryDate." + ", 18, 0");
                }
                 
                
                string strSQL;
                // Counts every existing row with this serial, so on an insert any match at all
                // counts as a duplicate.
                strSQL = "SELECT COUNT(*) FROM PRoll_AssetItem where SerialNumber='" + SqlText(objAssetItem.SerialNumber) + "'";
                if(SmartOfficePayroll_ExecuteScalarInt(strSQL, "")>0)
                {
                    throw new Exception("SerialNumber is already exists." + ", 18, 0");
                }
                // Dates are written as yyyy-MM-dd and Cost in its default ToString form, both
                // inside quotes; AssetItemId is not in the column list.
                strSQL = "INSERT INTO PRoll_AssetItem (AssetTypeId, Condition, SerialNumber, PurchaseDate, EntryDate, Cost, Manufacture, Brand, Model, Remarks,AssetImage)" +
                                                " Values (" + objAssetItem.AssetTypeId.ToString() + ", '" + SqlText(objAssetItem.Condition) + "', '" + SqlText(objAssetItem.SerialNumber) + "', '" + objAssetItem.PurchaseDate.ToString("yyyy-MM-dd") + "', " +
                                                        "'" + objAssetItem.EntryDate.ToString("yyyy-MM-dd") + "', '" + objAssetItem.Cost.ToString() + "', '" + SqlText(objAssetItem.Manufacture) + "', '" + SqlText(objAssetItem.Brand) + "', '" + SqlText(objAssetItem.Model) + "', " +
                                                        "'" + SqlText(objAssetItem.Remarks) + "','" + SqlText(objAssetItem.AssetImage) + "')";    
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
               
            }
            finally
            {
                
                CloseConnection();
            }
        }

        public void UpdateAssetItem(AssetItem objAssetItem)
        {
            try
            {
                OpenConnection(); 
                string strSQL;

                // Unlike the insert, this compares full date-and-time values, so a purchase at
                // 10:00 and an entry at 09:00 on the same day is rejected here.
                if(objAssetItem.PurchaseDate> objAssetItem.EntryDate)
                {
                    throw new Exception( " PurchaseDate should not be greater than EntryDate." + ", 18, 0");
                }
                // Excludes the item's own row, so saving an item with its unchanged serial is not
                // a duplicate. For id 7, the query counts only other rows with that serial where
                // AssetItemId is not 7.
                strSQL = "SELECT COUNT(*) FROM PRoll_AssetItem where SerialNumber= '" + SqlText(objAssetItem.SerialNumber) + "' and AssetItemId<>" + objAssetItem.AssetItemId.ToString() + " ";

                if (SmartOfficePayroll_ExecuteScalarInt(strSQL, "") > 0)
                {
                    throw new Exception("SerialNumber is already exists." + ", 18, 0");
                }
                // Every column is overwritten from the object, including AssetImage, so a caller
                // must fill all fields, not only the changed ones. The dates here use
                // DateTime.ToString() with the current culture's default format, not yyyy-MM-dd as
                // in the insert.
                strSQL = "UPDATE PRoll_AssetItem SET " +
                             " AssetTypeId = " + objAssetItem.AssetTypeId.ToString() + ", Condition = '" + SqlText(objAssetItem.Condition) + "'," +
                            " SerialNumber = '" + SqlText(objAssetItem.SerialNumber) + "', PurchaseDate = '" + objAssetItem.PurchaseDate.ToString() + "'," +
                            " EntryDate = '" + objAssetItem.EntryDate.ToString() + "', Cost = '" + objAssetItem.Cost.ToString() + "', Manufacture = '" + SqlText(objAssetItem.Manufacture) + "'," +
                            " Brand = '" + SqlText(objAssetItem.Brand) + "', Model = '" + SqlText(objAssetItem.Model) + "', Remarks = '" + SqlText(objAssetItem.Remarks) + "'," +
                            "AssetImage='" + SqlText(objAssetItem.AssetImage) + "'" +
                            " WHERE  AssetItemId = " + objAssetItem.AssetItemId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                

            }
            finally
            {
                
                CloseConnection();
            }
        }

        /// <summary>
        /// Loads one item by id and copies the first row into a new AssetItem. When no row matches,
        /// the returned object keeps AssetItemId 0, which is how a caller can tell the item was not
        /// found.
        /// </summary>
        public AssetItem GetAssetItemDetails(int AssetItemId)
        {
            DataSet objDataSet = new DataSet();
            AssetItem objAssetItem = new AssetItem() { AssetItemId = 0 };
            try
            {
                OpenConnection(); 
                string strSQL;          
                 
                strSQL = "SELECT AssetImage,AssetItemId, AssetTypeId, Condition, SerialNumber, PurchaseDate, EntryDate," +
                        " Cost, Manufacture, Brand, Model, Remarks" +
                        " FROM  PRoll_AssetItem " +
                         " WHERE  (AssetItemId = " + AssetItemId.ToString() + " )";

                SmartOfficePayroll_FillDataset(strSQL, "", objDataSet, "");
                // The connection is closed as soon as the rows are buffered in the DataSet,
                // because the mapping below only reads memory; the finally block calls
                // CloseConnection again.
                CloseConnection();
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    objAssetItem.AssetItemId = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["AssetItemId"]);
                    objAssetItem.AssetTypeId = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["AssetTypeId"]);
                    objAssetItem.Condition = Convert.ToString(objDataSet.Tables[0].Rows[0]["Condition"]);
                    objAssetItem.SerialNumber = Convert.ToString(objDataSet.Tables[0].Rows[0]["SerialNumber"]);
                    objAssetItem.PurchaseDate = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PurchaseDate"]);
                    objAssetItem.EntryDate = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["EntryDate"]);
                    objAssetItem.Cost = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["Cost"]);
                    objAssetItem.Manufacture = Convert.ToString(objDataSet.Tables[0].Rows[0]["Manufacture"]);
                    objAssetItem.Brand = Convert.ToString(objDataSet.Tables[0].Rows[0]["Brand"]);
                    objAssetItem.Model = Convert.ToString(objDataSet.Tables[0].Rows[0]["Model"]);
                    objAssetItem.Remarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["Remarks"]);
                    // Display strings use the dd-MMM-yyyy pattern, whose month abbreviation comes
                    // from the current culture.
                    objAssetItem.PurchaseDateStr = objAssetItem.PurchaseDate.ToString("dd-MMM-yyyy");
                    objAssetItem.EntryDateStr = objAssetItem.EntryDate.ToString("dd-MMM-yyyy");
                    // A NULL image becomes an empty string here before any conversion is
                    // attempted.
                    objAssetItem.AssetImage  = objDataSet.Tables[0].Rows[0]["AssetImage"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["AssetImage"]);
                }
               
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objAssetItem;
        }

        /// <summary>
        /// Looks up a type id by exact name match and returns 0 when the scalar query gives null,
        /// meaning no such name. This method does not call OpenConnection or CloseConnection
        /// itself.
        /// </summary>
        public int GetAssetTypeIdByAssetType(string AssetTypeName)
        {
            var objResult = SmartOfficePayroll_ExecuteScalar("select AssetTypeId from PRoll_AssetType where AssetTypeName='" + SqlText(AssetTypeName) + "'", "");
            if (objResult != null)
            {
                return Convert.ToInt16(objResult);
            }
            return 0;
        }
      
        /// <summary>
        /// Lists items with their type name and, where allotted, the employee's name and code. The
        /// right outer join keeps items with no allotment row and leaves their employee columns
        /// null. An item with several PRoll_EmployeeAssetItem rows appears once per row. Items
        /// whose AssetTypeId has no PRoll_AssetType row are dropped by the inner join.
        /// </summary>
        public List<AssetItem> GetAssetItems()
        {
            DataSet objDataSet = new DataSet();
            List < AssetItem > ListAssetItems = new List<AssetItem>();
            try
            {
                OpenConnection(); 
                string strSQL;
               
                strSQL = "SELECT PRoll_AssetItem.AssetImage,PRoll_AssetItem.AssetItemId, PRoll_AssetItem.AssetTypeId, PRoll_AssetItem.Condition, PRoll_AssetItem.SerialNumber, PRoll_AssetItem.PurchaseDate," +
                        "PRoll_AssetItem.EntryDate, PRoll_AssetItem.Cost, PRoll_AssetItem.Manufacture, PRoll_AssetItem.Brand, PRoll_AssetItem.Model, PRoll_AssetItem.Remarks," +
                        "PRoll_AssetType.AssetTypeName, Employees.EmployeeName, Employees.EmployeeCode" +
                        " FROM Employees INNER JOIN PRoll_EmployeeAssetItem ON Employees.EmployeeId = PRoll_EmployeeAssetItem.EmployeeId RIGHT OUTER JOIN " +
                    " PRoll_AssetItem INNER JOIN " +
                    " PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId" +
                    " ON PRoll_EmployeeAssetItem.AssetItemId = PRoll_AssetItem.AssetItemId ";
                SmartOfficePayroll_FillDataset(strSQL, "", objDataSet, "");

                ListAssetItems = CommonFunction.ConvertDataTable<AssetItem>(objDataSet.Tables[0]);



            }
            finally
            {
                objDataSet.Dispose();
                
                CloseConnection();
            }

            return ListAssetItems;
        }
        /// <summary>
        /// Returns the raw rows of items joined to their type name, without the employee columns,
        /// so allotments do not repeat an item here.
        /// </summary>
        public DataTable GetAssetItemsDataTable()
        {
            DataSet objDataSet = new DataSet();
            try
            {
                OpenConnection();
                string strSQL;

                strSQL = @"SELECT PRoll_AssetItem.AssetImage,PRoll_AssetItem.AssetItemId, PRoll_AssetItem.AssetTypeId, PRoll_AssetItem.Condition, PRoll_AssetItem.SerialNumber, PRoll_AssetItem.PurchaseDate," +
                        " PRoll_AssetItem.EntryDate, PRoll_AssetItem.Cost, PRoll_AssetItem.Manufacture, PRoll_AssetItem.Brand, PRoll_AssetItem.Model, PRoll_AssetItem.Remarks," +
                        " PRoll_AssetType.AssetTypeName FROM PRoll_AssetItem INNER JOIN PRoll_AssetType ON PRoll_AssetItem.AssetTypeId = PRoll_AssetType.AssetTypeId";
                SmartOfficePayroll_FillDataset(strSQL, "", objDataSet, "");
            }
            finally
            {
                objDataSet.Dispose();

                CloseConnection();
            }

            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Deletes an item unless it is still allotted, and reports the outcome as a message string
        /// instead of an exception, so callers tell success from refusal by the returned text.
        /// </summary>
        public string DeleteAssetItem(int AssetItemId)
        {
            try
            {

                OpenConnection();
                string strSQL;
                string DelResult = " Asset Deleted Successfully.";
                // The query gives 1 when at least one allotment row references the item, which
                // makes the scalar greater than 0 and blocks the delete.
                strSQL = "select 1   FROM PRoll_EmployeeAssetItem WHERE  AssetItemId = " + AssetItemId.ToString() + " ";
                if (SmartOfficePayroll_ExecuteScalarInt(strSQL, "")>0)
                {
                    // Returning here still runs the finally block, so the connection is closed on
                    // this path too.
                    return "This Asset item has been allotted to employee.";

                }
                strSQL = "DELETE  FROM PRoll_AssetItem WHERE  AssetItemId = " + AssetItemId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                return DelResult;
            }
            finally
            {
                 
                CloseConnection();
            }
        }
    }

}
