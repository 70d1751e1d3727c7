/*
 * Maintains professional-tax groups in PRoll_PTGroup through create, update, read and delete
 * methods. Text values pass through SqlText, which doubles single quotes before the value is
 * placed inside a quoted literal, while numeric and boolean fields are appended directly. Add and
 * update reject a PTGroupName already used by another group. Delete refuses while rows in
 * Companies or PRoll_PTGroupRate still reference the group. Each public method opens the inherited
 * connection and closes it in finally, and the list reads join PRoll_States to add the state name.
 */
using System;
using TorroTec.Models;
using System.Data;
using System.Collections.Generic;

namespace TorroTec.DataAccessLayer
{
    public class PTGroupManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between the quotes of a SQL literal; for
        /// example, A'B becomes A''B. A null input returns null, and string concatenation then
        /// inserts it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void AddPTGroup(PTGroup objPTGroup)
        {
            try
            {
                OpenConnection();

                string strQuery;

                // This is the name uniqueness check: a result above zero means some group already
                // uses this exact PTGroupName.
                strQuery = "select 1 from PRoll_PTGroup where PTGroupName='" + SqlText(objPTGroup.PTGroupName) + "'";

                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PTGroupName is already exists., 18, 0");
                }

                // StateId and LockEditing are appended without quotes, LockEditing as the text
                // True or False; the text fields go through SqlText.
                strQuery = "INSERT INTO PRoll_PTGroup " +
                    "(PTGroupName, StateId, CertificateNo, PTOCircleNo, Address, ReturnPeriod, LockEditing) " +
                    "Values (" +
                "'" + SqlText(objPTGroup.PTGroupName) + "', " +
                "" + objPTGroup.StateId.ToString() + ", " +
                "'" + SqlText(objPTGroup.CertificateNo) + "', " +
                "'" + SqlText(objPTGroup.PTOCircleNo) + "', " +
                "'" + SqlText(objPTGroup.Address) + "', " +
                "'" + SqlText(objPTGroup.ReturnPeriod) + "', " +
                "" + objPTGroup.LockEditing.ToString() + "  )";
                                                        
                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        public void UpdatePTGroup(PTGroup objPTGroup)
        {
            try
            {
                OpenConnection();

                string strQuery;
                // Excluding the group's own PTGroupId lets it keep its name, while a name held by
                // any other group is still caught.
                strQuery = "select 1 from PRoll_PTGroup where PTGroupName='" + SqlText(objPTGroup.PTGroupName) + "' and PTGroupId <>  " + objPTGroup.PTGroupId.ToString();

                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PTGroupName is already exists., 18, 0");
                }

                // In this UPDATE, StateId and LockEditing are written inside quotes, unlike the
                // INSERT in AddPTGroup. The WHERE clause matches only PTGroupId.
                strQuery = " UPDATE PRoll_PTGroup " +
                           "SET PTGroupName = '" + SqlText(objPTGroup.PTGroupName) + "', " +
                "StateId = '" + objPTGroup.StateId.ToString() + "', " +
                "CertificateNo = '" + SqlText(objPTGroup.CertificateNo) + "', " +
                "PTOCircleNo = '" + SqlText(objPTGroup.PTOCircleNo) + "', " +
                "Address = '" + SqlText(objPTGroup.Address) + "', " +
                "ReturnPeriod = '" + SqlText(objPTGroup.ReturnPeriod) + "', " +
                 "LockEditing = '" + objPTGroup.LockEditing.ToString() + "' " +
                           "WHERE  PTGroupId = " + objPTGroup.PTGroupId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }
            finally
            {
                this.CloseConnection();
            }
        }


        public PTGroup GetPTGroupDetails(int PTGroupId)
        {
            DataSet ds = new DataSet();
            PTGroup objPTGroup = new PTGroup();

            // PTGroupId stays 0 when no row matches, which is how a caller tells a missing group
            // from a found one.
            objPTGroup.PTGroupId = 0;

            try
            {
                string strQuery;

                OpenConnection();

                 strQuery = " SELECT *  " +
                             "FROM  PRoll_PTGroup " +
                             "WHERE  PTGroupId = " + PTGroupId.ToString();

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException for values above 32767.
                    // Convert.ToInt16 and Convert.ToBoolean throw InvalidCastException on DBNull,
                    // while the string columns become empty text when DBNull.
                    objPTGroup.PTGroupId = Convert.ToInt16(ds.Tables[0].Rows[0]["PTGroupId"]);
                    objPTGroup.PTGroupName = ds.Tables[0].Rows[0]["PTGroupName"].ToString();
                    objPTGroup.StateId = Convert.ToInt16(ds.Tables[0].Rows[0]["StateId"]);
                    objPTGroup.CertificateNo = ds.Tables[0].Rows[0]["CertificateNo"].ToString();
                    objPTGroup.PTOCircleNo = ds.Tables[0].Rows[0]["PTOCircleNo"].ToString();
                    objPTGroup.Address = ds.Tables[0].Rows[0]["Address"].ToString();
                    objPTGroup.ReturnPeriod = ds.Tables[0].Rows[0]["ReturnPeriod"].ToString();
                    objPTGroup.LockEditing = Convert.ToBoolean(ds.Tables[0].Rows[0]["LockEditing"]);

                }
            }
            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }
            return objPTGroup;
        }

        public void DeletePTGroup(int PTGroupId)
        {
            try
            {
                OpenConnection();
                string strQuery;
                // References are checked in a fixed order, companies first, so a group used in
                // both places reports the Companies message. If either check throws, nothing is
                // deleted.
                strQuery = "select 1 from Companies where PTGroupId= " + PTGroupId.ToString();

                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PT Group cannot be deleted; it is used in companies., 18, 0");
                }

                strQuery = "select 1 from PRoll_PTGroupRate where PTGroupId =  " + PTGroupId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PT Group cannot be deleted; it is used in PTGroupRate., 18, 0");
                }
                // This DELETE is reached only when no company row and no rate row references the
                // group.
                strQuery = " DELETE  FROM   PRoll_PTGroup " +
                        " WHERE  PTGroupId = " + PTGroupId.ToString();

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);


            }
            finally
            {
                this.CloseConnection();
            }
        }

        public List<PTGroup> GetPTGroupes()
        {
            DataSet ds = new DataSet();
          
            List<PTGroup> psptGroupList = new List<PTGroup>();
            try
            {
                string strQuery;
                OpenConnection();

                 // The INNER JOIN drops any group whose StateId has no row in PRoll_States.
                 // StateName is aliased PTGroupState, so the result carries a column by that name.
                 strQuery = " SELECT PRoll_PTGroup.PTGroupId, PRoll_PTGroup.PTGroupName, PRoll_PTGroup.StateId, PRoll_PTGroup.CertificateNo, " +
                    "PRoll_PTGroup.PTOCircleNo,PRoll_PTGroup.Address, PRoll_PTGroup.ReturnPeriod, PRoll_PTGroup.LockEditing, PRoll_States.StateName AS PTGroupState " +
                                 " FROM         PRoll_PTGroup INNER JOIN " +
                                 "PRoll_States ON PRoll_PTGroup.StateId = PRoll_States.StateId ";

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");

                // CommonFunction.ConvertDataTable turns each joined row into a PTGroup.
                psptGroupList = CommonFunction.ConvertDataTable<PTGroup>(ds.Tables[0]);
                

            }

            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }

            return psptGroupList;

        }

        /// <summary>
        /// Runs the same joined query as GetPTGroupes and returns the DataTable instead of mapped
        /// objects, so the same INNER JOIN rule on StateId applies.
        /// </summary>
        public DataTable GetPTGroupesDataTable()
        {
            DataSet ds = new DataSet();
         
            List<PTGroup> psptGroupList = new List<PTGroup>();
            try
            {
                string strQuery;
                OpenConnection();
                strQuery = "SELECT PRoll_PTGroup.PTGroupId, PRoll_PTGroup.PTGroupName, PRoll_PTGroup.StateId, PRoll_PTGroup.CertificateNo, " +
                        "PRoll_PTGroup.PTOCircleNo,PRoll_PTGroup.Address, PRoll_PTGroup.ReturnPeriod, PRoll_PTGroup.LockEditing, PRoll_States.StateName AS PTGroupState " +
                                    "FROM PRoll_PTGroup INNER JOIN " +
                                    "PRoll_States ON PRoll_PTGroup.StateId = PRoll_States.StateId ";

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");
            }

            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }

            return ds.Tables[0];

        }
    }
}
