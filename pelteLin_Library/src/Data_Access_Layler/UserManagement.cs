/*
 * Saves, validates, deletes and loads system user accounts together with their company and
 * permission links, using SQL text run through DatabaseGlobal helpers. AddorEditUser validates
 * first and then clears the user's UserCompanies and UserPermissions rows. It then writes the
 * SystemUsers row with an encrypted password and inserts one link row per listed company and
 * permission id, so the passed lists replace the old links. A new user's id is found again by its
 * login name, which validateUser keeps unique. Each write is logged through LoggingDAL.
 */
using System;
using TorroTec;
using System.Collections.Generic;
using System.Collections;
using System.Data.OleDb;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class UserManagement:DatabaseGlobal
    {
        /// <summary>
        /// Returns validateUser's message or a success text. UserId 0 means insert; a UserId above
        /// 0 means update, with FilterExpression choosing the row. Each item in CompanyIds and
        /// PermissionIds must be a string holding a whole number, because the loops take every item
        /// as a string.
        /// </summary>
        public string AddorEditUser(Hashtable objHashtable, string FilterExpression, ArrayList CompanyIds, ArrayList PermissionIds)
        {
            // Captured before UserId is removed from the hashtable, because the link rows need it
            // afterwards.
            int vUserId = Convert.ToInt16(objHashtable["UserId"]);
            string vMsg = validateUser(objHashtable);
            LoggingDAL objLoggingManagement = new LoggingDAL();
            String strSQL = "";
            if (vMsg == "")
            {
                // Old links are deleted before the user row is written, so after a save only the
                // ids in the passed lists remain. For a new user, UserId is 0 here.
                string strCompanyDeleteSQL="Delete from UserCompanies where UserId=" + Convert.ToInt32(objHashtable["UserId"]).ToString();
                string strCompanyPermissionSQL = "Delete from UserPermissions where UserId=" + Convert.ToInt32(objHashtable["UserId"]).ToString();
                eTime_ExecuteNonQuery(strCompanyDeleteSQL);
                eTime_ExecuteNonQuery(strCompanyPermissionSQL);
                // An empty password is left as "" so the update branch can recognise it and drop
                // it.
                if (objHashtable["LoginPassword"].ToString() != "")
                {
                    objHashtable["LoginPassword"] = CommonFunction.Encrypt(objHashtable["LoginPassword"].ToString());
                }

                if (Convert.ToInt16(objHashtable["UserId"]) > 0)
                {
                    objHashtable.Remove("UserId");
                    // Dropping the column keeps the stored password when the form leaves the field
                    // blank.
                    if (objHashtable["LoginPassword"].ToString() == "")
                        objHashtable.Remove("LoginPassword");
                    strSQL = generateUpdateCommand("SystemUsers", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strSQL);
                    objLoggingManagement.InserLog("System User Updated- " + objHashtable["LoginName"].ToString());
                }
                else
                {
                    objHashtable.Remove("UserId");
                    strSQL = generateInsertCommand("SystemUsers",objHashtable);
                    eTime_ExecuteNonQuery(strSQL);
                    objLoggingManagement.InserLog("System User Added- " + objHashtable["LoginName"].ToString());
                }
                // On an insert, the new id is found by LoginName, which validateUser has just
                // checked is not used by another user.
                if (vUserId==0)
                {
                    strSQL = "SELECT UserId from SystemUsers where LoginName='" + objHashtable["LoginName"].ToString().Replace("'", "''") + "'";
                    vUserId = Convert.ToInt16(eTime_ExecuteScalar(strSQL));
                }
                
                string strSQL1 = string.Empty;
                foreach (string vCompanyId in CompanyIds)
                {
                    strSQL1 = "Insert into UserCompanies(UserId,CompanyId) values(" + vUserId.ToString() + "," + Convert.ToInt32(vCompanyId).ToString() + ")";
                    eTime_ExecuteNonQuery(strSQL1);
                    objLoggingManagement.InserLog("User Companies  Insert- " + objHashtable["LoginName"].ToString());
                }
                foreach (string vPermissionId in PermissionIds)
                {
                    strSQL1 = "Insert into UserPermissions(UserId,PermissionId) values(" + vUserId.ToString() + "," + Convert.ToInt16(vPermissionId) + ")";
                    eTime_ExecuteNonQuery(strSQL1);
                    objLoggingManagement.InserLog("User Permissions  Insert- " + objHashtable["LoginName"].ToString());
                }
                return "User Saved Successfully.";
            }
            else
                return vMsg;
        }
        /// <summary>
        /// Encrypts the new password with CommonFunction.Encrypt before storing it. UserId must be
        /// the text of a whole number, or Convert.ToInt32 throws FormatException.
        /// </summary>
        public void ChangePassword(string NewPassword, string UserId)
        {
            LoggingDAL objLoggingManagement = new LoggingDAL();
            string pwd = CommonFunction.Encrypt(NewPassword);
            string strSQL = "update SystemUsers set LoginPassword='" + (pwd ?? "").Replace("'", "''") + "' where UserId=" + Convert.ToInt32(UserId).ToString();
            eTime_ExecuteNonQuery(strSQL);
            objLoggingManagement.InserLog("LoginPassword  Updated By- " + UserId);
  
        }
        /// <summary>
        /// Stores the LastLogin text as given with its quotes doubled; a null value is stored as an
        /// empty string.
        /// </summary>
        public void UpdateUserLastLogin(string LastLogin, string UserId)
        {
            LoggingDAL objLoggingManagement = new LoggingDAL();
            string strSQL = "update SystemUsers set LastLogin='" + (LastLogin ?? "").Replace("'", "''") + "' where UserId=" + Convert.ToInt32(UserId).ToString();
            eTime_ExecuteNonQuery(strSQL);
            objLoggingManagement.InserLog("LastLogin By- UserId"+ UserId);
        }
         /// <summary>
         /// Returns "" or the first failure in this order: blank name, blank password for a new
         /// user (UserId text "0"), name longer than 50 characters after trimming, then a name
         /// already held by another user. Example: a 51-character name fails the length check
         /// before any query runs.
         /// </summary>
         public string validateUser(Hashtable objHashtable)
        {
            if (objHashtable["LoginName"].ToString().Trim() == "")
                return "The specified Login name is not valid, because user name cannot be blank or duplicate.";
             if(objHashtable["UserId"].ToString() == "0" && objHashtable["LoginPassword"].ToString().Trim() == "")
                 return "The specified LoginPassword is not valid, because LoginPassword cannot be blank.";
             if (objHashtable["LoginName"].ToString().Trim() .Length > 50)
                 return "Please enter the LoginName with less than 50 character.";
            string strSQL = "";
            int intCnt = 0;
                strSQL = "SELECT Count(*) from SystemUsers where LoginName='" + objHashtable["LoginName"].ToString().Replace("'", "''") + "' and UserId<>" + Convert.ToInt32(objHashtable["UserId"]).ToString() ;
                intCnt = Convert.ToInt16(eTime_ExecuteScalar(strSQL));
                if (intCnt > 0)
                    return "The specified Login name is not valid, because user name cannot be blank or duplicate.";
            return "";
        }

         /// <summary>
         /// Deletes the company and permission link rows first, then the user row, and always
         /// returns the success text.
         /// </summary>
         public string DeleteUser(int UserId)
         {
             LoggingDAL objLoggingManagement = new LoggingDAL();
           string strCompanySQL="Delete from UserCompanies where UserId=" +  UserId.ToString();
           string strPermissionSQL = "Delete from UserPermissions where UserId=" + UserId.ToString();
           string strSQL = "Delete from SystemUsers where UserId=" + UserId.ToString();
             eTime_ExecuteNonQuery(strCompanySQL);
             eTime_ExecuteNonQuery(strPermissionSQL); 
             eTime_ExecuteNonQuery(strSQL);
             objLoggingManagement.InserLog("Delete  from SystemUsers  By- " + UserId.ToString());
            return "User Deleted Successfully.";
         }
        /// <summary>
        /// Loads the user row, then the company ids and permission ids, adding each id as an Int16
        /// to a new ArrayList. Each reader is closed before the next query opens another.
        /// </summary>
        public ClassObj.SystemUser GetSystemUserDetails(int SystemUserId)
        {
            ClassObj.SystemUser objUser = new ClassObj.SystemUser();
            string strSQL = string.Empty;
            strSQL = "select * from SystemUsers where UserId=" + SystemUserId.ToString();               
            OleDbDataReader objDR = eTime_ExecuteReader(strSQL);
            objDR.Read();
            objUser.IsAdmin  = Convert.ToInt16(objDR["IsAdmin"]);
            objUser.LoginName = objDR["LoginName"].ToString();
            objUser.LoginPassword = objDR["LoginPassword"].ToString();
            objUser.RoleName = objDR["RoleName"].ToString();
            objUser.EmployeeId = (objDR["EmployeeId"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["EmployeeId"]));
            objDR.Close();
            objUser.CompanyIds = new ArrayList();
            strSQL = "select * from UserCompanies where UserId=" + SystemUserId.ToString();
            objDR = eTime_ExecuteReader(strSQL);
            while(objDR.Read())
            {
                objUser.CompanyIds.Add(Convert.ToInt16(objDR["CompanyId"]));
            }
            objDR.Close();
            objUser.PermissionIds = new ArrayList();
            strSQL = "select * from UserPermissions where UserId=" + SystemUserId.ToString();
            objDR = eTime_ExecuteReader(strSQL);
            while (objDR.Read())
            {
                objUser.PermissionIds.Add(Convert.ToInt16(objDR["PermissionId"]));
            }
            objDR.Close();
            return objUser;
        }
        
    }
}
