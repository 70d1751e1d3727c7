/*
 * Reads and maintains the EmployeeFamilyMember table and reads an employee's ResidentialAddress,
 * through the query helpers of DatabaseGlobal. The two table readers fill a DataTable that the
 * caller supplies and do not open or close the connection themselves. The detail, add, update and
 * delete methods open the connection and close it in a finally block. Values are concatenated into
 * the SQL text, with numbers and booleans wrapped in quotes and text passed through SqlText.
 */
using TorroTec.Models;
using System;
using System.Data;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public class FamilyManagement : DatabaseGlobal
    {
        /// <summary>
        /// Fills the caller's table with the ResidentialAddress column of the matching employee.
        /// The table stays empty if the id is unknown.
        /// </summary>
        public void GetEmployeeAddress(ref DataTable objDataTable, int EmployeeId)
        {
            string strSQL = "";
            // The numeric id is compared as a quoted literal, for example EmployeeId='42'.
            strSQL = "Select ResidentialAddress From Employees where EmployeeId='" + EmployeeId + "'";
            SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
        }
        /// <summary>
        /// Fills the caller's table with every column of all family members of one employee, with
        /// no ordering.
        /// </summary>
        public void GetEmployeeFamilyMember(ref DataTable objDataTable, int EmployeeId)
        {
            string strSQL = "";
            strSQL = "Select * From EmployeeFamilyMember where EmployeeId='" + EmployeeId + "'";
            SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
        }

        /// <summary>
        /// Returns the member only if it belongs to the given employee. A member id that exists
        /// under another employee gives the same default object, with EmployeeFamilyMemberId 0, as
        /// a missing id.
        /// </summary>
        public EmployeeFamily GetEmployeeFamilyMemberDetailsById(int EmployeeFamilyMemberId, int EmployeeId)
        {
            DataTable objDataTable = new DataTable();
            EmployeeFamily objEmployeeFamily = new EmployeeFamily();
            objEmployeeFamily.EmployeeFamilyMemberId = 0;
            try
            {
                OpenConnection();
                String strSQL = "SELECT * FROM  EmployeeFamilyMember WHERE EmployeeFamilyMemberId = '" + EmployeeFamilyMemberId + "' and EmployeeId='" + EmployeeId + "'";
                SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
                // Only the first matching row is used, and every field is copied into the model.
                // The table can therefore be disposed in the finally block without affecting the
                // returned object.
                if (objDataTable.Rows.Count > 0)
                {
                    objEmployeeFamily.EmployeeFamilyMemberId = Convert.ToInt32(objDataTable.Rows[0]["EmployeeFamilyMemberId"]);
                    objEmployeeFamily.EmployeeId = Convert.ToInt32(objDataTable.Rows[0]["EmployeeId"]);
                    objEmployeeFamily.Name = Convert.ToString(objDataTable.Rows[0]["Name"]);
                    objEmployeeFamily.DateOfBirth = Convert.ToDateTime(objDataTable.Rows[0]["DateOfBirth"]);
                    objEmployeeFamily.Gender = Convert.ToString(objDataTable.Rows[0]["Gender"]);
                    objEmployeeFamily.BloodGroup = Convert.ToString(objDataTable.Rows[0]["BloodGroup"]);
                    objEmployeeFamily.IsNominated = Convert.ToBoolean(objDataTable.Rows[0]["IsNominated"]);
                    objEmployeeFamily.IsDependent = Convert.ToBoolean(objDataTable.Rows[0]["IsDependent"]);
                    objEmployeeFamily.MedicalHistory = Convert.ToString(objDataTable.Rows[0]["MedicalHistory"]);
                    objEmployeeFamily.Nationality = Convert.ToString(objDataTable.Rows[0]["Nationality"]);
                    objEmployeeFamily.IsCoveredUnderMediclaim = Convert.ToBoolean(objDataTable.Rows[0]["IsCoveredUnderMediclaim"]);
                    objEmployeeFamily.Profession = Convert.ToString(objDataTable.Rows[0]["Profession"]);
                    objEmployeeFamily.Relationship = Convert.ToString(objDataTable.Rows[0]["Relationship"]);
                    objEmployeeFamily.Remarks = Convert.ToString(objDataTable.Rows[0]["Remarks"]);
                    objEmployeeFamily.Address = Convert.ToString(objDataTable.Rows[0]["Address"]);

                }
            }
            finally
            {
                objDataTable.Dispose();
                CloseConnection();
            }
            return objEmployeeFamily;
        }

        /// <summary>
        /// Deletes by member id alone, without checking which employee owns the row.
        /// </summary>
        public void DeleteEmployeeFamilyMember(int EmployeeFamilyMemberId)
        {
            try
            {
                OpenConnection();
                String strSQL = "DELETE from EmployeeFamilyMember where EmployeeFamilyMemberId=" + EmployeeFamilyMemberId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Uses INSERT … SELECT with literal values in place of a VALUES list, so exactly one row
        /// is inserted. The booleans are written as the quoted text True or False, and DateOfBirth
        /// as yyyy-MM-dd.
        /// </summary>
        public void AddEmployeeFamilyMember(EmployeeFamily objEmployeeFamily)
        {
            try
            {
                OpenConnection();
                string strsql = "INSERT INTO EmployeeFamilyMember (EmployeeId, IsNominated, IsDependent,IsCoveredUnderMediclaim,Name,DateOfBirth,Nationality,Gender,BloodGroup,Profession,Relationship,MedicalHistory,Remarks,Address) "
                                 + "SELECT '" + objEmployeeFamily.EmployeeId + "', '" + objEmployeeFamily.IsNominated + "', '" + objEmployeeFamily.IsDependent + "', '" + objEmployeeFamily.IsCoveredUnderMediclaim + "', '" + SqlText(objEmployeeFamily.Name) + "', '" + objEmployeeFamily.DateOfBirth.ToString("yyyy-MM-dd") + "', '" + SqlText(objEmployeeFamily.Nationality) + "', '" + SqlText(objEmployeeFamily.Gender) + "', '" + SqlText(objEmployeeFamily.BloodGroup) + "', '" + SqlText(objEmployeeFamily.Profession) + "', '" + SqlText(objEmployeeFamily.Relationship) + "', '" + SqlText(objEmployeeFamily.MedicalHistory) + "','" + SqlText(objEmployeeFamily.Remarks) + "','" + SqlText(objEmployeeFamily.Address) + "'";
                SmartOfficePayroll_ExecuteNonQuery(strsql, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Rewrites every column, including EmployeeId, of the row matched by
        /// EmployeeFamilyMemberId. The member can therefore be moved to another employee, and an
        /// unknown id updates nothing.
        /// </summary>
        public void UpdateEmployeeFamilyMember(EmployeeFamily objEmployeeFamily)
        {
            try
            {
                OpenConnection();
                string strsql = "UPDATE EmployeeFamilyMember SET EmployeeId ='" + objEmployeeFamily.EmployeeId + "', IsNominated ='" + objEmployeeFamily.IsNominated + "', IsDependent = '" + objEmployeeFamily.IsDependent + "', IsCoveredUnderMediclaim ='" + objEmployeeFamily.IsCoveredUnderMediclaim + "', Name = '" + SqlText(objEmployeeFamily.Name) + "', DateOfBirth ='" + objEmployeeFamily.DateOfBirth.ToString("yyyy-MM-dd") + "', Nationality = '" + SqlText(objEmployeeFamily.Nationality) + "', Gender ='" + SqlText(objEmployeeFamily.Gender) + "', BloodGroup = '" + SqlText(objEmployeeFamily.BloodGroup) + "', Profession ='" + SqlText(objEmployeeFamily.Profession) + "', Relationship = '" + SqlText(objEmployeeFamily.Relationship) + "', MedicalHistory ='" + SqlText(objEmployeeFamily.MedicalHistory) + "',Remarks='" + SqlText(objEmployeeFamily.Remarks) + "',Address='" + SqlText(objEmployeeFamily.Address) + "' WHERE  EmployeeFamilyMemberId = '" + objEmployeeFamily.EmployeeFamilyMemberId + "'";
                SmartOfficePayroll_ExecuteNonQuery(strsql, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Same quote doubling as in ExpenseClaimManagement. "D'Souza" becomes "D''Souza", and null
        /// stays null, which concatenates as an empty literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
