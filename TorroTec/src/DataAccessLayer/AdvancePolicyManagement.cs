/*
 * Reads, saves and deletes advance policy rows in the proll_AdvancePolicy table by building SQL
 * text and running it through helpers inherited from DatabaseGlobal. AddUpdateAdvancePolicy calls
 * validateCompany first, while the incoming hashtable still holds AdvancePolicyId. It then uses
 * that id to choose between an update and an insert, and writes a log entry through LoggingDAL.
 * The three readers map rows onto AdvancePolicy objects. DeleteAdvancePolicy refuses to delete a
 * policy that employees still hold. The readers and the delete open a connection and close it in a
 * finally block, so it closes on early returns and on exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using TorroTec.Models;
using pelteLin_Library.Data_Access_Layler;
using System.Data.OleDb;

namespace TorroTec.DataAccessLayer
{
    public class AdvancePolicyManagement : DatabaseGlobal
    {
        /// <summary>
        /// A missing name comes back as a status message, but a duplicate name surfaces as the
        /// exception thrown by validateCompany. An AdvancePolicyId above zero takes the update
        /// path, which uses the caller's FilterExpression. Zero, a negative id or an absent key
        /// (Convert.ToInt32 of null is 0) takes the insert path.
        /// </summary>
        public string AddUpdateAdvancePolicy(Hashtable objHashtable, string FilterExpression)
        {
            LoggingDAL obj = new LoggingDAL();
            // This must run before AdvancePolicyId is removed, because the duplicate check uses
            // the id to leave out the row being edited. An empty result also guarantees the name
            // is non-null, which the ToString calls in the log lines below rely on.
            string result = validateCompany(objHashtable);
            string strCommand = "";
            if (result == "")
            {
                if (Convert.ToInt32(objHashtable["AdvancePolicyId"]) > 0)
                {
                    // The id key is dropped so it is not among the entries passed to the command
                    // builder, and the row to change is chosen only through FilterExpression.
                    objHashtable.Remove("AdvancePolicyId");
                    strCommand = generateUpdateCommand("proll_AdvancePolicy", objHashtable, FilterExpression);
                    SmartOfficePayroll_ExecuteNonQuery(strCommand, "");
                    obj.InserLog(" Advance Policy  updated  - " + objHashtable["AdvancePolicyName"].ToString().Trim());
                    return "Advance Policy Update Successfully.";

                }
                // The id is removed on the insert path too, so the insert is built only from the
                // remaining entries.
                objHashtable.Remove("AdvancePolicyId");
                strCommand = generateInsertCommand("proll_AdvancePolicy", objHashtable);
                SmartOfficePayroll_ExecuteNonQuery(strCommand, "");
                obj.InserLog(" Advance Policy   Added  - " + objHashtable["AdvancePolicyName"].ToString().Trim());
                return "Advance Policy Saved Successfully.";

            }
            return result;

        }

        /// <summary>
        /// This returns a message only when the name key is missing or null, and it reports a name
        /// already used by another row by throwing. Example: saving id 5 as 'Gold' counts the rows
        /// named 'Gold' whose id is not 5. The row's own current name therefore does not count
        /// against it. Another row named 'Gold' makes the count 1 and throws.
        /// </summary>
        public string validateCompany(Hashtable objHashtable)
        {
            if (objHashtable["AdvancePolicyName"] == null)
            {
                return "Advance Policy Name Can Not be Null ";
            }
            string strSql = "";
            // Single quotes in the name and id are doubled so they stay inside the SQL string
            // literals.
            strSql = string.Format("Select count(*) from proll_AdvancePolicy where AdvancePolicyName='{0}' and  AdvancePolicyId<> '{1}'", objHashtable["AdvancePolicyName"].ToString().Replace("'", "''"), Convert.ToString(objHashtable["AdvancePolicyId"]).Replace("'", "''"));
            if (Convert.ToInt32(SmartOfficePayroll_ExecuteScalarInt(strSql, "")) > 0)
            {
                throw new Exception("Advance Policy is already exists.");
            }
            return "";
        }
        /// <summary>
        /// Looks up one policy by id and replaces NULL columns with an empty name or zero. When no
        /// row matches, the loop body never runs and a new AdvancePolicy with default values is
        /// returned, not null.
        /// </summary>
        public AdvancePolicy GetGetAdvancePolicyDetails(int AdvancePolicyId)
        {
            AdvancePolicy AdvancePolicy = new AdvancePolicy();
            try
            {
                OpenConnection();
                string strQuery = string.Format(" Select * from proll_AdvancePolicy where AdvancePolicyId='{0}'", AdvancePolicyId);
                DataTable dt = SmartOfficePayroll_ReturnDataTable(strQuery, "");
                foreach (DataRow dr in dt.Rows)
                {
                    AdvancePolicy.AdvancePolicyId = Convert.ToInt32(dt.Rows[0]["AdvancePolicyId"]);
                    AdvancePolicy.AdvancePolicyName = dt.Rows[0]["AdvancePolicyName"] == DBNull.Value ? "" : Convert.ToString(dt.Rows[0]["AdvancePolicyName"]);
                    AdvancePolicy.CompletedMonth = dt.Rows[0]["CompletedMonth"] == DBNull.Value ? Convert.ToInt16(0) : Convert.ToInt16(dt.Rows[0]["CompletedMonth"]);
                    AdvancePolicy.MaxAdvanceNTimeGross = dt.Rows[0]["MaxAdvanceNTimeGross"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["MaxAdvanceNTimeGross"]);
                    AdvancePolicy.IsAllowAdvanceIfRunningAdvance = dt.Rows[0]["IsAllowAdvanceIfRunningAdvance"] == DBNull.Value ? Convert.ToInt16(0) : Convert.ToInt16(dt.Rows[0]["IsAllowAdvanceIfRunningAdvance"]);
                    AdvancePolicy.MaxEligibleAdvanceAmount = dt.Rows[0]["MaxEligibleAdvanceAmount"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["MaxEligibleAdvanceAmount"]);
                    AdvancePolicy.MaxNoOfInstallmentForAdvance = dt.Rows[0]["MaxNoOfInstallmentForAdvance"] == DBNull.Value ? Convert.ToInt16(0) : Convert.ToInt16(dt.Rows[0]["MaxNoOfInstallmentForAdvance"]);

                }
                // The table is disposed only when no exception occurred before this point, but the
                // finally block closes the connection in either case.
                dt.Dispose();
            }
            finally
            {
                CloseConnection();
            }
            return AdvancePolicy;
        }
        /// <summary>
        /// This runs the same lookup as GetGetAdvancePolicyDetails but converts columns without
        /// DBNull checks, so a NULL in any of them makes Convert throw InvalidCastException.
        /// AdvancePolicyId and MaxAdvanceNTimeGross go through Convert.ToInt16, which throws
        /// OverflowException above 32767. When no row matches, a default AdvancePolicy is returned.
        /// </summary>
        public AdvancePolicy GetAdvancePolicy(int AdvancePolicyId)
        {
            AdvancePolicy AdvancePolicy = new AdvancePolicy();
            try
            {
                OpenConnection();
                string strQuery = string.Format(" Select * from proll_AdvancePolicy where AdvancePolicyId='{0}'", AdvancePolicyId);
                DataTable dt = SmartOfficePayroll_ReturnDataTable(strQuery, "");
                foreach (DataRow dr in dt.Rows)
                {
                    AdvancePolicy.AdvancePolicyId = Convert.ToInt16(dr["AdvancePolicyId"]);
                    AdvancePolicy.AdvancePolicyName = dr["AdvancePolicyName"].ToString();
                    AdvancePolicy.CompletedMonth = Convert.ToInt16(dr["CompletedMonth"]);
                    AdvancePolicy.MaxAdvanceNTimeGross = Convert.ToInt16(dr["MaxAdvanceNTimeGross"]);
                    AdvancePolicy.IsAllowAdvanceIfRunningAdvance = Convert.ToInt16(dr["IsAllowAdvanceIfRunningAdvance"]);
                    AdvancePolicy.MaxEligibleAdvanceAmount = Convert.ToInt32(dr["MaxEligibleAdvanceAmount"]);
                    AdvancePolicy.MaxNoOfInstallmentForAdvance = Convert.ToInt16(dr["MaxNoOfInstallmentForAdvance"]);

                }
            }
            finally
            {
                CloseConnection();
            }
            return AdvancePolicy;
        }
        /// <summary>
        /// Returns one AdvancePolicy per table row with no filter, in whatever order the query
        /// yields. An empty table gives an empty list, not null. Columns are converted without
        /// DBNull checks, as in GetAdvancePolicy.
        /// </summary>
        public List<AdvancePolicy> GetEmployeeAdvancePolicy()
        {
            List<AdvancePolicy> objAdvancePolicyList = new List<AdvancePolicy>();
            try
            {
                OpenConnection();
                string strQuery = " Select * from proll_AdvancePolicy ";
                DataTable dt = SmartOfficePayroll_ReturnDataTable(strQuery, "");
                foreach (DataRow dr in dt.Rows)
                {
                    AdvancePolicy AdvancePolicy = new AdvancePolicy();
                    AdvancePolicy.AdvancePolicyId = Convert.ToInt16(dr["AdvancePolicyId"]);
                    AdvancePolicy.AdvancePolicyName = dr["AdvancePolicyName"].ToString();
                    AdvancePolicy.CompletedMonth = Convert.ToInt16(dr["CompletedMonth"]);
                    AdvancePolicy.MaxAdvanceNTimeGross = Convert.ToInt32(dr["MaxAdvanceNTimeGross"]);
                    AdvancePolicy.IsAllowAdvanceIfRunningAdvance = Convert.ToInt16(dr["IsAllowAdvanceIfRunningAdvance"]);
                    AdvancePolicy.MaxEligibleAdvanceAmount = Convert.ToInt32(dr["MaxEligibleAdvanceAmount"]);
                    AdvancePolicy.MaxNoOfInstallmentForAdvance = Convert.ToInt16(dr["MaxNoOfInstallmentForAdvance"]);
                    objAdvancePolicyList.Add(AdvancePolicy);
                }
            }
            finally
            {
                CloseConnection();
            }
            return objAdvancePolicyList;
        }
        /// <summary>
        /// Counts the employees with RecordStatus = 1 that hold this policy. If any exist, it
        /// returns a refusal naming the count without deleting; for example, 3 matches give
        /// '...assigned to 3 Employees.'. Otherwise it deletes and reports success, and it reports
        /// success even when no row had that id.
        /// </summary>
        public string DeleteAdvancePolicy(int AdvancePolicyId)
        {
            try
            {
                OpenConnection();
                string strSql = "select count(*) FROM  Employees WHERE RecordStatus=1 and AdvancePolicyId = "+ AdvancePolicyId.ToString();
                int FoundRecords= SmartOfficePayroll_ExecuteScalarInt(strSql, "");
                if (FoundRecords > 0)
                {
                    // Returning here still passes through the finally block, so the connection is
                    // closed.
                    return "Advance Policy cannot be deleted, Since it is already assigned to " + FoundRecords.ToString() + " Employees.";
                }
                strSql = "DELETE FROM  proll_AdvancePolicy WHERE AdvancePolicyId = "+ AdvancePolicyId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSql, "");
            }
            finally
            {
                CloseConnection();
            }
            return "Advance Policy Deleted Successfully.";
        }
    }
}
