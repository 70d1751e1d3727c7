/*
 * Saves, deletes and loads rows of the EmployeeFamilyMember table through the inherited SQL
 * helpers. Each save and delete is logged through one LoggingDAL instance held by the object.
 * Saves choose update or insert from EmployeeFamilyMemberId and perform no validation of the other
 * fields.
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
    public class EmployeeFamilyMemberManagement : DatabaseGlobal
    {
        /// <summary>
        /// Created with each EmployeeFamilyMemberManagement object and shared by all of its save
        /// and delete calls.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();
        
        /// <summary>
        /// An EmployeeFamilyMemberId above zero updates the rows matched by FilterExpression. Zero,
        /// a negative value or a missing key inserts. The id is removed from the caller's hashtable
        /// on both paths. EmployeeId must be present, because the log message calls ToString on it.
        /// </summary>
        public string AddorEditEmployeeFamilyMember(System.Collections.Hashtable objHashtable,String FilterExpression)
        {
            string Mystr = "";
            if (Convert.ToInt32(objHashtable["EmployeeFamilyMemberId"]) > 0)
            {
                // Removing the id keeps it out of the values given to generateUpdateCommand, while
                // the filter travels separately.
                objHashtable.Remove("EmployeeFamilyMemberId");
                Mystr = generateUpdateCommand("EmployeeFamilyMember", objHashtable, FilterExpression);
                eTime_ExecuteNonQuery(Mystr);

                objLoggingManagement.InserLog("Modified EmployeeFamilyMember for  -" + objHashtable["EmployeeId"].ToString());
                return "EmployeeFamilyMember Saved Successfully.";
            
            }
            else
            {
                objHashtable.Remove("EmployeeFamilyMemberId");
                Mystr = generateInsertCommand("EmployeeFamilyMember", objHashtable);
                eTime_ExecuteNonQuery(Mystr);
                objLoggingManagement.InserLog("Added New  EmployeeFamilyMember for  -" + objHashtable["EmployeeId"].ToString());

                return "EmployeeFamilyMember Saved Successfully.";
            }
        }
        public string DeleteEmployeeFamilyMember(int EmployeeFamilyMemberId)
        {
            
           
            // This is a hard delete: the row is removed from the table, with no RecordStatus
            // change or Del_ prefix. The log entry that follows does not record which id was
            // deleted.
            string Mystr1 = "Delete from EmployeeFamilyMember where EmployeeFamilyMemberId=" + EmployeeFamilyMemberId.ToString();

            eTime_ExecuteNonQuery(Mystr1);
             objLoggingManagement.InserLog("Deleted  EmployeeFamilyMember ");
            return "EmployeeFamilyMember Deleted Successfully.";
        }
        /// <summary>
        /// The result of Read is not checked, so the id must match a row. The ids, IsNominated and
        /// IsCoveredUnderMediclaim are parsed from their string form, and IsDependent is converted
        /// directly. None of these has a DBNull check, so these columns must hold values.
        /// DateOfBirth is kept as the text that the column value's ToString produces.
        /// </summary>
        public EmployeeFamilyMember GetEmployeeFamilyMemberDetails(int EmployeeFamilyMemberId)
        {
            EmployeeFamilyMember objemployeeFamilyMember = new EmployeeFamilyMember(); string Mystr = "select * from EmployeeFamilyMember where EmployeeFamilyMemberId=" + EmployeeFamilyMemberId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(Mystr);
            objReader.Read();

            objemployeeFamilyMember.EmployeeFamilyMemberId = Convert.ToInt32(objReader["EmployeeFamilyMemberId"].ToString());
            objemployeeFamilyMember.EmployeeId = Convert.ToInt32(objReader["EmployeeId"].ToString());
            objemployeeFamilyMember.Name = objReader["Name"].ToString();
            objemployeeFamilyMember.IsNominated = Convert.ToInt32(objReader["IsNominated"].ToString());
            objemployeeFamilyMember.DateOfBirth = objReader["DateOfBirth"].ToString();
            objemployeeFamilyMember.Nationality = objReader["Nationality"].ToString();
            objemployeeFamilyMember.Gender = objReader["Gender"].ToString();
            objemployeeFamilyMember.BloodGroup = objReader["BloodGroup"].ToString();
            objemployeeFamilyMember.Profession = objReader["Profession"].ToString();
            objemployeeFamilyMember.Relationship = objReader["Relationship"].ToString();
            objemployeeFamilyMember.IsDependent = Convert.ToInt32(objReader["IsDependent"]);
            objemployeeFamilyMember.IsCoveredUnderMediclaim = Convert.ToInt32(objReader["IsCoveredUnderMediclaim"].ToString());
            objemployeeFamilyMember.MedicalHistory = objReader["MedicalHistory"].ToString();
            objReader.Close();
            return objemployeeFamilyMember;
        }
    }
}
