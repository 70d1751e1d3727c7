/*
 * Creates, edits, soft-deletes and loads rows of the Companies table, and runs count and lookup
 * queries over Employees and Companies, using the SQL helpers inherited from DatabaseGlobal.
 * AddorEditCompany runs validateCompany while CompanyId is still in the hashtable, then picks
 * update or insert by whether that id is above zero and logs the change through LoggingDAL. The
 * other methods are independent single queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data.OleDb;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using pelteLin;
using pelteLin_Library.ClassObj;



namespace pelteLin_Library.Data_Access_Layler
{
    public class CompanyDAL : DatabaseGlobal
    {
        /// <summary>
        /// Both branches return the same success message, and a validation failure returns
        /// validateCompany's text instead. CompanyId is removed from the caller's hashtable before
        /// the command is built. A missing CompanyId reads as 0 and therefore inserts.
        /// </summary>
        public string AddorEditCompany(System.Collections.Hashtable objHashtable, string FilterExpression)
        {
            LoggingDAL objlog = new LoggingDAL();
            string Mystr = "";
            string ValidateString = validateCompany(objHashtable);
            Mystr = "";
            if (ValidateString == "")
            {
                if (Convert.ToInt32(objHashtable["CompanyId"]) > 0)
                {
                    objHashtable.Remove("CompanyId");
                    Mystr = generateUpdateCommand("Companies", objHashtable, FilterExpression);

                    eTime_ExecuteNonQuery(Mystr);
                    // Logging happens after the statement runs. CompanySName is still present
                    // because only CompanyId was removed.
                    objlog.InserLog(" Company  updated  - " + objHashtable["CompanySName"].ToString().Trim());
                    return "Company Saved Successfully.";
                }
                else
                {
                    objHashtable.Remove("CompanyId");
                    Mystr = generateInsertCommand("Companies", objHashtable);
                    eTime_ExecuteNonQuery(Mystr);
                    objlog.InserLog(" Company  Added  - " + objHashtable["CompanySName"].ToString().Trim());
                    return "Company Saved Successfully.";
                }
            }
            else { return ValidateString; }

        }
        /// <summary>
        /// The checks run in this order: the short name is present and at most 50 characters after
        /// trimming, the full name is present and at most 50 characters, the eMail is not blank,
        /// and no other active company has the same short name. The eMail is only checked for being
        /// blank. The method returns the first failing message or an empty string.
        /// </summary>
        public string validateCompany(System.Collections.Hashtable objHashtable)
        {
            if (objHashtable["CompanySName"].ToString().Trim() == "")
            {
                return "Please enter the Company Short name.";
            }
            if (objHashtable["CompanySName"].ToString().Trim().Length>50)
            {
                return "Please enter the Company Short name with less than 50 character.";
            }
            if (objHashtable["CompanyFName"].ToString().Trim() == "")
            {
                return "Please enter the Company full name.";
            }
            if (objHashtable["CompanyFName"].ToString().Trim().Length > 50)
            {
                return "Please enter the Company full name with less than 50 character.";
            }
            if (objHashtable["CompanyeMail"].ToString().Trim() == "")
            {
                return "Please enter the Company eMail.";
            }
            // Duplicates are checked by short name only, among RecordStatus=1 rows. The company's
            // own id is left out so an edit can keep its name. Apostrophes are doubled for the SQL
            // literal.
            string Mystr="SELECT Count(*) from Companies where CompanySName='"+objHashtable["CompanySName"].ToString().Replace("'", "''")+"' and CompanyId<>"+Convert.ToInt32(objHashtable["CompanyId"]).ToString()+" and RecordStatus=1";
            int cnt=Convert.ToInt32(eTime_ExecuteScalar(Mystr));
            if(cnt>0)
            {
                return "Company Name is already exists";
            }
            return "";
        }
        /// <summary>
        /// Refuses deletion while any UserCompanies row links to the company, whatever that row's
        /// status, and then while any active employee belongs to it. Only after both checks does it
        /// soft-delete, by prefixing Del_ to the short name and setting RecordStatus=0. The user
        /// check runs first, so its message is returned when both apply.
        /// </summary>
        public string DeleteCompany(int CompanyId)
        {
            LoggingDAL objlog=new LoggingDAL();
            string Mystr = "SELECT Count(*) from UserCompanies where CompanyId="+CompanyId.ToString();
            string Mystr1 = "SELECT Count(*) from Employees where CompanyId="+CompanyId.ToString()+" and RecordStatus=1";
            string Mystr2 = "Update Companies set CompanySName='Del_'+CompanySName,RecordStatus=0 where CompanyId=" + CompanyId.ToString();
            int cnt = 0;
            cnt = Convert.ToInt32(eTime_ExecuteScalar(Mystr));
            if (cnt > 0)
            {
                return "System user exists in this Company so You can not delete";
            }
            cnt = 0;
            cnt = Convert.ToInt32(eTime_ExecuteScalar(Mystr1));
            if (cnt > 0)
            {
                return "Employee exists in this Company so You can not delete";
            }
            eTime_ExecuteNonQuery(Mystr2);
            objlog.InserLog(" Company  Deleted  - " + CompanyId);
            return  "Company Deleted Successfully.";
        }
        /// <summary>
        /// The result of Read is not checked, so the id must match a row or the first column access
        /// throws. IsAutoGenerateEmpCode is read as Int16 and widened to int. Length is kept as a
        /// string that defaults to "0".
        /// </summary>
        public Company GetCompanyDetails(int CompanyId)
        {
            Company objcompany = new Company(); string Mystr = "select * from Companies where CompanyId=" + CompanyId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(Mystr);
            objReader.Read();
            objcompany.CompanyAddress = objReader["CompanyAddress"].ToString();
            objcompany.CompanyeMail = objReader["CompanyeMail"].ToString();
            objcompany.CompanyFName = objReader["CompanyFName"].ToString();
            objcompany.CompanyIsVisible = objReader["CompanyIsVisible"].ToString();
            objcompany.CompanySName = objReader["CompanySName"].ToString();
            objcompany.CompanyWebsite = objReader["CompanyWebsite"].ToString();
            objcompany.CompanyId = Convert.ToInt32(objReader["CompanyId"]);
            objcompany.IsMetro = objReader["IsMetro"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsMetro"]);
            objcompany.IsAutoGenerateEmpCode = objReader["IsAutoGenerateEmpCode"]!=DBNull.Value?Convert.ToInt16(objReader["IsAutoGenerateEmpCode"]):0;
            objcompany.EmpCodePrefix = objReader["EmpCodePrefix"] == DBNull.Value ? "" : Convert.ToString(objReader["EmpCodePrefix"]);
            objcompany.Prefix = objReader["Prefix"] == DBNull.Value ? "" : Convert.ToString(objReader["Prefix"]);
            objcompany.Length = objReader["Length"] == DBNull.Value ? "0" : Convert.ToString(objReader["Length"]);
            objReader.Close();
            return objcompany;
        }

        public int getEmployeeCountCompanyWise(string CompanyId)
        {
            string Mystr = "";
            // A CompanyId of "0" counts working, active employees across all companies.
            if (CompanyId == "0")
            {
                Mystr = "select count(*) from Employees where  RecordStatus=1 and Status='Working'";
            }
            else
            {
                int companyIdValue;
                // TryParse leaves 0 on non-numeric input. Such input therefore counts employees
                // whose CompanyId is 0, not all companies.
                int.TryParse(CompanyId, out companyIdValue);
                Mystr = "select count(*) from Employees where CompanyId=" + companyIdValue.ToString() + " and RecordStatus=1 and Status='Working'";
            }
            int cnt = Convert.ToInt32(eTime_ExecuteScalar(Mystr)); 
            return cnt;
        }

        public int getcompanyIdByCompanySName(string CompanySName)
        {
            // A null name is searched as an empty string, and only active companies are matched.
            string Mystr = "select CompanyId from Companies where CompanySName='" + (CompanySName ?? "").Replace("'", "''") + "' and RecordStatus=1";
           Object cnt = eTime_ExecuteScalar(Mystr);
           // The method returns 0 when the query yields null or DBNull, for example when no active
           // company has that short name.
           if (cnt == DBNull.Value || cnt == null)
               return 0;
           return Convert.ToInt32(cnt);
        }

        public int getEmployeeCount(string FilterExpression)
        {
            string Mystr = "";

            // FilterExpression is appended as the whole WHERE condition, so it must be a non-empty
            // SQL condition.
            Mystr = "select count(*) from Employees where " + FilterExpression;
            // Convert.ToInt16 throws an OverflowException for counts above 32767, before the value
            // is widened to int.
            int cnt = Convert.ToInt16(eTime_ExecuteScalar(Mystr));
            return cnt;
        }

        /// <summary>
        /// The short names of the companies of a comma separated id list, comma separated.
        /// </summary>
        public string getCompanySNameByCompanyId(string CompanyIds)
        {
            // Each non-blank id in the list triggers one lookup, with the id passed as the
            // argument for the ? placeholder. A company that is not found contributes an empty
            // string, because Convert.ToString of null or DBNull is "". For example, "3,,5" runs
            // two queries and yields "A,B" when those companies' short names are A and B. A
            // non-numeric id throws FormatException.
            return string.Join(",", CompanyIds.Split(',').Where(Id => Id.Trim() != "").Select(Id => Convert.ToString(eTime_ExecuteScalar("select CompanySName from Companies where CompanyId=?", Convert.ToInt32(Id)))));
        }
    }
}
