/*
 * Manages asset type rows in PRoll_AssetType with the same pattern as the asset item code: build
 * SQL text, run it through the inherited DatabaseGlobal helpers, and close the connection in a
 * finally block. Names and remarks pass through SqlText, and ids are appended as numbers. Deleting
 * a type is refused while any asset item still uses it.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
 


namespace TorroTec.DataAccessLayer
{
     
 

    public class AssetTypeManagement:DatabaseGlobal
    {
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts without checking for an existing name, so two types may end up with the same
        /// AssetTypeName.
        /// </summary>
        public void AddAssetType(AssetType objAssetType)
        {
            try
            { 
                OpenConnection();

                string strSQL = "INSERT INTO PRoll_AssetType (AssetGroupId, AssetTypeName, Remarks) " +
                                " Values (" + objAssetType.AssetGroupId.ToString() + " , '" + SqlText(objAssetType.AssetTypeName) + "'," +
                                            " '" + SqlText(objAssetType.Remarks) + "' ) ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Rewrites group, name and remarks for the row matching AssetTypeId; an id with no row
        /// matches nothing in the WHERE clause.
        /// </summary>
        public void UpdateAssetType(AssetType objAssetType)
        {
            try
            {
                 
                OpenConnection();

                string strSQL = "UPDATE PRoll_AssetType SET" +
                                " AssetGroupId = " + objAssetType.AssetGroupId.ToString() + ", AssetTypeName = '" + SqlText(objAssetType.AssetTypeName) + "', Remarks = '" + SqlText(objAssetType.Remarks) + "'" +
                                " WHERE  AssetTypeId = " + objAssetType.AssetTypeId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                 
                CloseConnection();
            }
        }

        public AssetType GetAssetTypeDetails(int AssetTypeId)
        {
            DataSet objDataSet = new DataSet();
            AssetType objAssetType = new AssetType() { AssetTypeId = 0 };
            try
            {
                
                OpenConnection();
                // The id is spliced in as a number, so the IS NULL branch compares a literal such
                // as 5 IS NULL, which never holds. The filter therefore matches only that id.
                string strSQL = "SELECT AssetTypeId, AssetGroupId, AssetTypeName, Remarks  " +
                                "FROM PRoll_AssetType " +
                                "WHERE  (AssetTypeId = " + AssetTypeId.ToString() + " OR " + AssetTypeId.ToString() + " IS NULL)";
 
                SmartOfficePayroll_FillDataset(strSQL, "", objDataSet, "");
                CloseConnection();
                // Only the first row is mapped; with no match the object keeps AssetTypeId 0 as
                // the not-found marker.
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    objAssetType.AssetTypeId = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["AssetTypeId"]);
                    objAssetType.AssetGroupId = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["AssetGroupId"]);
                    objAssetType.AssetTypeName = Convert.ToString(objDataSet.Tables[0].Rows[0]["AssetTypeName"]);
                    objAssetType.Remarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["Remarks"]);

                }
            }
            finally
            {
                objDataSet.Dispose();
                 
                CloseConnection();
            }

            return objAssetType;
        }

        public List<AssetType> GetAssetTypes()
        {
            DataSet objDataSet = new DataSet();
            List<AssetType> ListAssetTypes = new List<AssetType>();
            try
            {
               
                OpenConnection();
                // SELECT * means the columns handed to ConvertDataTable follow the table's current
                // definition, so adding a column changes what is passed in.
                string strSQL = " SELECT * FROM PRoll_AssetType";
 
                SmartOfficePayroll_FillDataset(strSQL, "", objDataSet, "");
                 

                ListAssetTypes = CommonFunction.ConvertDataTable<AssetType>(objDataSet.Tables[0]);


            }
            finally
            {
                objDataSet.Dispose();

              
                CloseConnection();
            }
            return ListAssetTypes;
        }
        /// <summary>
        /// Runs the same query as GetAssetTypes but returns the filled table itself instead of
        /// converted objects.
        /// </summary>
        public DataTable GetAssetTypesDataTable()
        {
            DataSet objDataSet = new DataSet();
            try
            {

                OpenConnection();
                string strSQL = " SELECT * FROM PRoll_AssetType";

                SmartOfficePayroll_FillDataset(strSQL, "", objDataSet, "");


            }
            finally
            {
                objDataSet.Dispose();


                CloseConnection();
            }
            return objDataSet.Tables[0];
        }

        public string DeleteAssetType(int AssetTypeId)
        {
            try
            {
                string DelResult = "AssetType Deleted Successfully.";
                OpenConnection();
                // The query gives 1 when any asset item uses this type, which returns the refusal
                // text. Otherwise the type is deleted and the success text is returned. Both
                // returns pass through finally, which closes the connection.
                string strSQL = "select 1   FROM PRoll_AssetItem WHERE  AssetTypeId = " + AssetTypeId.ToString() + " ";

                if(SmartOfficePayroll_ExecuteScalarInt(strSQL, "")>0)
                    {
                    return "This AssetType has been alloted to AssetItem.";
                }

                strSQL = "DELETE FROM PRoll_AssetType WHERE  AssetTypeId = " + AssetTypeId.ToString() + " ";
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
