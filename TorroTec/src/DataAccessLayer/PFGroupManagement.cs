/*
 * Maintains the PF group master rows in PRoll_PFGroup. It adds and renames groups under a
 * unique-name check, reads one group, lists all groups, and deletes a group only when no company
 * and no PF group rate refers to it. Each method opens the inherited connection, runs its checks
 * and SQL through the SmartOfficePayroll_ helpers, and closes the connection in finally, so a
 * refused action still releases it. Every text value passes through EscapeSqlText before it goes
 * inside a quoted literal.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    public class PFGroupManagement : DatabaseGlobal
    {
        #region PF Group

        /// <summary>
        /// Refuses a name that already exists in PRoll_PFGroup, then inserts the group. The new
        /// PFGroupId is not read back into objPFGroup.
        /// </summary>
        public void AddPFGroup(PFGroup objPFGroup)
        {
            try
            {
                OpenConnection();

                string sSql = "select 1 from PRoll_PFGroup where PFGroupName='" + EscapeSqlText(objPFGroup.PFGroupName) + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                {
                    throw new Exception("PFGroupName is already exists., 18, 0");
                }

                sSql = "INSERT INTO PRoll_PFGroup" +
                          " (PFGroupName, " +
                         "PFNumber, " +
                         "PFDBFFilecode, " +
                         "PFExtension, " +
                         "PFDepartmentAddress) " +
                    "Values " +
                    "('" + EscapeSqlText(objPFGroup.PFGroupName) + "', " +
                    "'" + EscapeSqlText(objPFGroup.PFNumber) + "', " +
                    "'" + EscapeSqlText(objPFGroup.PFDBFFilecode) + "', " +
                    "'" + EscapeSqlText(objPFGroup.PFExtension) + "', " +
                    "'" + EscapeSqlText(objPFGroup.PFDepartmentAddress) + "')";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            }
            finally
            {
                CloseConnection();
            }
        }

        public void UpdatePFGroup(PFGroup objPFGroup)
        {
            try
            {
                OpenConnection();

                // PFGroupId<> leaves out the group being edited, so keeping its own name passes,
                // while taking another group's name is refused.
                string sSql = "select 1 from PRoll_PFGroup where PFGroupName='" + EscapeSqlText(objPFGroup.PFGroupName) + "' and PFGroupId<>" + objPFGroup.PFGroupId;
                if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                {
                    throw new Exception("PFGroupName is already exists., 18, 0");
                }


                // Every text column is overwritten from objPFGroup. A null property is written as
                // an empty string, because EscapeSqlText returns null and concatenation treats
                // null as empty.
                sSql = "UPDATE PRoll_PFGroup SET" +
                       "    PFGroupName = '" + EscapeSqlText(objPFGroup.PFGroupName) + "', " +
                        "PFNumber = '" + EscapeSqlText(objPFGroup.PFNumber) + "', " +
                        "PFDBFFilecode = '" + EscapeSqlText(objPFGroup.PFDBFFilecode) + "', " +
                        "PFExtension = '" + EscapeSqlText(objPFGroup.PFExtension) + "', " +
                        "PFDepartmentAddress =  '" + EscapeSqlText(objPFGroup.PFDepartmentAddress) + "'" +
                   " WHERE  PFGroupId = " + objPFGroup.PFGroupId + "";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns a default group with PFGroupId 0 and an empty name when no row matches, so a
        /// caller can test the zero id for a miss.
        /// </summary>
        public PFGroup GetPFGroupDetails(int PFGroupId)
        {
            DataSet objDataSet = new DataSet();

            PFGroup objPFGroup = new PFGroup { PFGroupId = 0, PFGroupName = "" };
            try
            {
                OpenConnection();

                string sSql = " SELECT * FROM   PRoll_PFGroup WHERE PFGroupId = " + PFGroupId + "";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");

                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // DataRow values turn a DBNull column into an empty string through ToString,
                    // so null text columns read as "". PFGroupId goes through Convert.ToInt16 and
                    // must fit in 32767.
                    objPFGroup.PFDBFFilecode = objDataSet.Tables[0].Rows[0]["PFDBFFilecode"].ToString();
                    objPFGroup.PFDepartmentAddress = objDataSet.Tables[0].Rows[0]["PFDepartmentAddress"].ToString();
                    objPFGroup.PFExtension = objDataSet.Tables[0].Rows[0]["PFExtension"].ToString();
                    objPFGroup.PFGroupId = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["PFGroupId"]);
                    objPFGroup.PFGroupName = objDataSet.Tables[0].Rows[0]["PFGroupName"].ToString();
                    objPFGroup.PFNumber = objDataSet.Tables[0].Rows[0]["PFNumber"].ToString();
                }


            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objPFGroup;
        }

        /// <summary>
        /// Deletion is guarded in order: a group used by any Companies row, then by any
        /// PRoll_PFGroupRates row, is refused before the DELETE runs. The first check that matches
        /// decides the message.
        /// </summary>
        public void DeletePFGroup(int PFGroupId)
        {
            try
            {
                OpenConnection();


                string sSql = "select 1 from Companies where PFGroupId=" + PFGroupId + "";
                if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                {
                    throw new Exception("PF Group cannot be deleted; it is used in companies., 18, 0");
                }

                sSql = "select 1 from PRoll_PFGroupRates where PFGroupId=" + PFGroupId + "";
                if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                {
                    throw new Exception("PF Group cannot be deleted; it is used in PFGroupRate., 18, 0");
                }

                sSql = " DELETE  FROM   PRoll_PFGroup WHERE PFGroupId = " + PFGroupId + "";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Lists all groups, unsorted, mapped to PFGroup objects by CommonFunction.ConvertDataTable
        /// from the six selected columns.
        /// </summary>
        public List<PFGroup> GetPFGroupes()
        {
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            List<PFGroup> PFGroups = new List<PFGroup>();
            try
            {
                OpenConnection();

                string sSql = "SELECT PFGroupId, PFGroupName, PFNumber, PFDBFFilecode, PFExtension, PFDepartmentAddress FROM   PRoll_PFGroup  ";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");
                PFGroups = CommonFunction.ConvertDataTable<PFGroup>(objDataSet.Tables[0]);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return PFGroups;
        }

        /// <summary>
        /// Returns the same six columns as GetPFGroupes, as a DataTable instead of a typed list.
        /// </summary>
        public System.Data.DataTable GetPFGroupesDataTable()
        {
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            List<PFGroup> PFGroups = new List<PFGroup>();
            try
            {
                OpenConnection();

                string sSql = "SELECT PFGroupId, PFGroupName, PFNumber, PFDBFFilecode, PFExtension, PFDepartmentAddress FROM   PRoll_PFGroup  ";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");

            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objDataSet.Tables[0];
        }
        #endregion

        /// <summary>
        /// Doubles single quotes as the other managers do; for example, a group name Director's
        /// Fund is sent as 'Director''s Fund'.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
