/*
 * Upgrades the database schema from release 7.1 to 7.2, and only when the version string stored in
 * MasterSettings matches the 7.1 text exactly. The method picks an SQL dialect from DatabaseType
 * and adds new columns to several tables. All statements run in one transaction on the shared
 * objOleDbConnection. The stored version is then stamped as 7.2, and the caller's MasterDetail is
 * updated to match. Failures are rolled back and reported as the returned exception message rather
 * than thrown.
 */
#region NameSpaces
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using pelteLin_Library;
using System.Data.OleDb;
using System.Management;
using System.Windows.Forms;
using System.Net.Mail;
using pelteLin_Library.ClassObj;
#endregion
namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : pelteLin.DatabaseGlobal 
    {
        #region "Methods "
        #region OFFICE SUITE 7.1 to 7.2
        /// <summary>
        /// Returns an empty string both when the upgrade succeeds and when nothing needed
        /// upgrading. It returns the exception message on failure. objMasterDetail is passed by ref
        /// so its Version can be updated in place.
        /// </summary>
        private string OfficeSuite71to72(ref MasterDetail objMasterDetail)
        {
            string sSQL = string.Empty;


            string sCurrentDBVersion = "";

            sSQL = "Select Version from MasterSettings";
            sCurrentDBVersion = this.eTime_ExecuteScalar (sSQL).ToString();

            // This is an exact, case-sensitive comparison. A database already at 7.2, or at any
            // other version, skips every step and falls through to return "".
            if (sCurrentDBVersion.Equals("Pelvalio Smart Office Suite 7.1"))
            {
                // Every statement below passes objTrans, so they all run inside this one
                // transaction. The connection must already be open for BeginTransaction to
                // succeed.
                OleDbTransaction objTrans = objOleDbConnection.BeginTransaction();
                try
                {

                    // DatabaseType is compared as a literal string. Any value other than "MS
                    // Access" or "SQL Server" goes to the final else branch.
                    if (DatabaseType == "MS Access")
                    {
                        // The Access text columns are sized 100, while the other two branches use
                        // 500 for the same columns.
                        sSQL = "ALTER TABLE LeaveTypes Add  LeaveSubCategories Text(100)";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE EmployeeLeaveEntries Add  LeaveSubCategory Text(100)";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE MasterSettings Add  IsSingleAttTable Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE Categories Add  IsMarkWOAHOAforLDur Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE Categories Add  IsUseHHmmss Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE Employees Add  CTakeUnlimitedLe Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE EmployeesAudit Add  CTakeUnlimitedLe Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        // This single statement adds two columns through a comma-separated column
                        // list.
                        sSQL = "ALTER TABLE MasterSettings Add  CCMailId Text(50),IsIncludeManagerInCC Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);
                    }
                    else if (DatabaseType == "SQL Server")
                    {
                        sSQL = "ALTER TABLE LeaveTypes Add  LeaveSubCategories varchar(500)";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE EmployeeLeaveEntries Add  LeaveSubCategory varchar(500)";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE MasterSettings Add  IsSingleAttTable int";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE Categories Add  IsMarkWOAHOAforLDur int";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE Categories Add  IsUseHHmmss int";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE Employees Add  CTakeUnlimitedLe int";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE EmployeesAudit Add  CTakeUnlimitedLe int";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE MasterSettings Add  CCMailId varchar(50),IsIncludeManagerInCC int";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);
                    }
                    else
                    {
                        // This branch uses uppercase names, parenthesized ADD lists, and VARCHAR2
                        // and NUMBER(10,0) types, in Oracle-style syntax.
                        sSQL = "ALTER TABLE LEAVETYPES ADD  (LEAVESUBCATEGORIES VARCHAR2(500))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD  (LEAVESUBCATEGORY VARCHAR2(500))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE MASTERSETTINGS ADD  (ISSINGLEATTTABLE NUMBER(10,0))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE CATEGORIES ADD  (ISMARKWOAHOAFORLDUR NUMBER(10,0))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE CATEGORIES ADD  (ISUSEHHMMSS NUMBER(10,0))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE EMPLOYEES ADD  (CTAKEUNLIMITEDLE NUMBER(10,0))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE EMPLOYEESAUDIT ADD  (CTAKEUNLIMITEDLE NUMBER(10,0))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                        sSQL = "ALTER TABLE MASTERSETTINGS ADD  (CCMAILID VARCHAR2(50),ISINCLUDEMANAGERINCC NUMBER(10,0))";
                        this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);
                    }

                    // The version is stamped only after every ALTER has succeeded. If any ALTER
                    // fails, the stored version stays at 7.1, so the check above matches again on
                    // the next run.
                    sSQL = "Update MasterSettings set Version='Pelvalio Smart Office Suite 7.2'";
                    this.eTime_ExecuteNonQueryWithTransaction(sSQL, objTrans);

                    // This keeps the caller's in-memory settings in step with the row just
                    // updated.
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 7.2";

                    objTrans.Commit();
                }
                catch (Exception ex)
                {
                    // The rollback undoes whatever the transaction covered. Callers detect failure
                    // by receiving a non-empty string.
                    objTrans.Rollback();
                    return ex.Message;
                }
                finally
                {
                    // The transaction is disposed in finally, so it is released after both commit
                    // and rollback.
                    objTrans.Dispose();
                }

            }
            // The same empty result is returned for a successful upgrade and for a version that
            // did not match.
            return "";
        }
        #endregion
        #endregion


    }
}
