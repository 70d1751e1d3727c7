/*
 * Stores and reads asset group records in the PRoll_AssetGroup table by building SQL text and
 * running it through the non-query and dataset-fill helpers inherited from DatabaseGlobal. Every
 * method opens the connection first and closes it in a finally block, so the connection is
 * released even when the query throws. Text values have nulls turned into empty strings and each
 * embedded single quote doubled before being wrapped in quotes, while integer ids are appended
 * unquoted.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    public class AssetGroupManagement : DatabaseGlobal
    {
        public void AddAssetGroup(Models.AssetGroup objAssetGroup)
        {
            try
            {
                OpenConnection();
                // Doubling quotes keeps the value inside the literal: a name such as Tool's Kit
                // becomes 'Tool''s Kit', which the database stores as Tool's Kit.
                string strSQL = "INSERT INTO PRoll_AssetGroup (AssetGroupName, Remarks) Values ('" + (objAssetGroup.AssetGroupName ?? "").Replace("'", "''") + "' , '" + (objAssetGroup.Remarks ?? "").Replace("'", "''") + "')  ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        public void UpdateAssetGroup(Models.AssetGroup objAssetGroup)
        {
            try
            {
                OpenConnection();
                // Only the row whose AssetGroupId matches is changed; name and remarks are both
                // overwritten, so a null property stores an empty string.
                string strSQL = "UPDATE PRoll_AssetGroup SET AssetGroupName = '" + (objAssetGroup.AssetGroupName ?? "").Replace("'", "''") + "', Remarks = '" + (objAssetGroup.Remarks ?? "").Replace("'", "''") + "'  WHERE  AssetGroupId = " + objAssetGroup.AssetGroupId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        public Models.AssetGroup GetAssetGroupDetails(int AssetGroupId)
        {
            DataSet ds = new DataSet();
            // AssetGroupId starts at 0 so a caller can tell a missing row from a found one: when
            // the query returns no rows this object comes back unchanged.
            var objAssetGroup = new Models.AssetGroup { AssetGroupId = 0 };
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM PRoll_AssetGroup WHERE  (AssetGroupId = " + AssetGroupId.ToString() +" ) ";
                SmartOfficePayroll_FillDataset(strSQL, "", ds, "");
                // The connection is closed as soon as the data is in the DataSet, before the row
                // is mapped; the finally block calls CloseConnection again on every path.
                CloseConnection();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 limits ids to 32767, so a larger stored id throws
                    // OverflowException here; Convert.ToString turns a DBNull name or remark into
                    // an empty string.
                    objAssetGroup.AssetGroupId = Convert.ToInt16(ds.Tables[0].Rows[0]["AssetGroupId"]);
                    objAssetGroup.AssetGroupName = Convert.ToString(ds.Tables[0].Rows[0]["AssetGroupName"]);
                    objAssetGroup.Remarks = Convert.ToString(ds.Tables[0].Rows[0]["Remarks"]);
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objAssetGroup;
        }

        public List<Models.AssetGroup> GetAssetGroups()
        {
            DataSet ds = new DataSet();
            List<Models.AssetGroup> objAssetGroup = new List<Models.AssetGroup>();
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM PRoll_AssetGroup ";
                SmartOfficePayroll_FillDataset(strSQL, "", ds, "");
                // The returned list is built by CommonFunction.ConvertDataTable from the first
                // table of the filled DataSet.
                objAssetGroup = CommonFunction.ConvertDataTable<Models.AssetGroup>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objAssetGroup;
        }

        public DataTable GetAssetGroupsDataTable()
        {
            DataSet ds = new DataSet();
            var objAssetGroup = new List<Models.AssetGroup>();
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM PRoll_AssetGroup ";
                SmartOfficePayroll_FillDataset(strSQL, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }

        public void DeleteAssetGroup(int AssetGroupId)
        {
            try
            {
                OpenConnection();
                // Removes the row with that id; an id that matches no row changes no rows.
                string strSQL = "DELETE FROM PRoll_AssetGroup WHERE AssetGroupId = " + AssetGroupId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

    }
}
