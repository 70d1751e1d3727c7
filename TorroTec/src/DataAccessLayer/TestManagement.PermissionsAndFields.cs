/*
 * Loads the full permission list and fills a caller-supplied SystemUser with its admin flag, role,
 * user id, company ids and permission ids, found by login name. The lookups must run in this
 * order, because the company and permission queries filter on the UserId read by the first one.
 * Also declares per-instance fields with start values, which every part of the partial
 * TestManagement class shares.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System. Text;
using pelteLin_Library;
using TorroTec.Models;
using TorroTec.DataAccessLayer;

namespace TorroTec.DataAccessLayer
{
    public partial class TestManagement : DatabaseGlobal
    {

 
        /// <summary>
        /// objSystemUser must be non-null and is filled in place; the returned table holds every
        /// row of Permissions whoever the user is. When the login name matches no SystemUsers row,
        /// the method returns before setting any field on the caller's object, so its fields keep
        /// what they held.
        /// </summary>
        public DataTable GetPermission(SystemUser objSystemUser, string LoginName)
        {
            DataTable dtPermission = new DataTable();
            string szSQLStr = string.Empty;

            try
            {
                OpenConnection();

                // Permissions is loaded before the user lookup, so the full list comes back even
                // for an unknown login.
                szSQLStr = "Select * from Permissions ";
                SmartOfficePayroll_FillDataTable(szSQLStr, "", dtPermission, "");
                szSQLStr = " Select * from SystemUsers where LoginName='" + SqlText(LoginName) + "'";
                DataTable dtsu = SmartOfficePayroll_ReturnDataTable(szSQLStr, "");
                if (dtsu.Rows.Count == 0)
                {
                    objSystemUser = null;
                    return dtPermission;
                }
                // If the login name is not unique, only the first matching row is used.
                objSystemUser.IsAdmin = Convert.ToInt32(dtsu.Rows[0]["IsAdmin"]);
                objSystemUser.RoleName = Convert.ToString(dtsu.Rows[0]["RoleName"]);
                objSystemUser.UserId = Convert.ToInt32(dtsu.Rows[0]["UserId"]);
                dtsu.Dispose();

                objSystemUser.CompanyIds = new ArrayList();
                szSQLStr = " Select * from UserCompanies where UserId=" + objSystemUser.UserId.ToString();
                DataTable dt1 = SmartOfficePayroll_ReturnDataTable(szSQLStr, "");
                foreach (DataRow dr1 in dt1.Rows)
                {

                    // CompanyIds holds boxed Int32 values.
                    objSystemUser.CompanyIds.Add(Convert.ToInt32(dr1["CompanyId"]));
                }
                dt1.Dispose();

                objSystemUser.PermissionIds = new ArrayList();
                szSQLStr = "SELECT UserPermissions.UserId,Permissions.PermissionId, Permissions.Permission FROM UserPermissions INNER JOIN Permissions ON UserPermissions.PermissionId = Permissions.PermissionId where UserId=" + objSystemUser.UserId.ToString();
                DataTable dt2 = SmartOfficePayroll_ReturnDataTable(szSQLStr, "");
                foreach (DataRow dr in dt2.Rows)
                {
                    // PermissionIds holds boxed Int16 values, unlike the Int32 company ids, so a
                    // Contains check must pass a short: ArrayList compares with Equals, and a
                    // boxed int 3 is not equal to a boxed short 3.
                    objSystemUser.PermissionIds.Add(Convert.ToInt16(dr["PermissionId"]));
                }
                dt2.Dispose();

            }
            finally
            {
                dtPermission.Dispose();
                this.CloseConnection();
            }

            return dtPermission;
        }

        /// <summary>
        /// Doubles single quotes so text fits inside a '...' literal; null passes through and adds
        /// nothing when concatenated.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Instance fields with start values that persist between calls on the same TestManagement
        /// object. Any part of the partial class can read or change them, so a value set during one
        /// call remains for the next unless it is reset.
        /// </summary>
        private decimal MaxEPSContri = 1250;
        private string Gender = "Male";
        private decimal PFPercentage = 12;
        private DateTime SalaryMonthDateTime = DateTime.MinValue;
        private DateTime ContributionPeroid1 = Convert.ToDateTime("1900-01-01");
        private DateTime ContributionPeroid2 = Convert.ToDateTime("1900-01-01");
        private DateTime ContributionPeroid3 = Convert.ToDateTime("1900-01-01");
        private bool IsCalculateHRAMonthly = true;
        private DateTime PayrollMonthFrom = Convert.ToDateTime("1900-01-01");
        private DateTime SalaryCalculateFrom = Convert.ToDateTime("1900-01-01");
        private DateTime SalaryCalculateTo = Convert.ToDateTime("1900-01-01");
        private DateTime DOR = Convert.ToDateTime("3000-01-01");
        private DateTime TentativeLeavingDate = Convert.ToDateTime("3000-01-01");
        private string ITCalculation = "";
        private string SalaryMonthEndDay = "";
        private DateTime DOJ = Convert.ToDateTime("3000-01-01");
        private DateTime DOB = Convert.ToDateTime("3000-01-01");
        private DateTime ResignationSubmittedOn = Convert.ToDateTime("3000-01-01");
        private DateTime FinalSettlementSalaryHoldFrom = Convert.ToDateTime("3000-01-01");
        private string EmployeeCode = "";
        private string PANNo = "";
        private string Status = "Working";
        private string FromDate = "";
        private string ToDate = "";
        private decimal BonusPercentage = 1;
        private string Expression = "";
        private string FBPCheckMonth = ",3,";
        private string SalaryMonthVarchar = "";
        private string FinalcialYearBeginMonth = "";
        private string FinalcialYearEndMonth = "";
        private bool IsPanAvailable = true;

        /// <summary>
        /// One builder per instance, so text appended during one call remains until it is cleared.
        /// </summary>
        private StringBuilder objStringBuilder = new StringBuilder();
 
      
  
    }
}
