/*
 * Manages branch company records in the Companies table, together with the PF, ESI and PT group
 * link tables that each company points to. Adding or updating a company first checks that no other
 * active company has the same full name, and that the chosen PT group's state agrees with the
 * company's state. It then writes the Companies row and rebuilds one row per company in each of
 * the three link tables. Reads map a single row onto a Company, or return all active companies as
 * a list or as a raw table. Deletion is soft: it sets RecordStatus to 0 after the link rows are
 * removed, and it is refused while active employees still belong to the company. Three small
 * lookups return the registration number stored on each group the company uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    /// <summary> 
    /// Class Name   : Form24QManagement
    /// Description  : This class contain the method to modify Companies Table.
    ///  /// </summary>
    public class Form24QManagement : DatabaseGlobal
    {
        #region Database Insertion/Updation/Deletion Functions
        /// <summary>
        /// Method Name  : AddCompany
        /// Input Param  : objCompany
        /// Description  : The method to Add NEW Company.
        ///  /// </summary>
        public void AddCompany(Company objCompany)
        {
            try
            {
                OpenConnection();

                // Every text field goes through SqlText before being put between quotes, while the
                // integer fields are concatenated as they are.
                string CompanyFName = SqlText(objCompany.CompanyFName);
                string CompanySName = SqlText(objCompany.CompanySName);
                string CompanyAddress = SqlText(objCompany.CompanyAddress);
                int CompanyIsVisible = objCompany.CompanyIsVisible;
                string CompanyeMail = SqlText(objCompany.CompanyeMail);
                string CompanyWebsite = SqlText(objCompany.CompanyWebsite);
                int RecordStatus = objCompany.RecordStatus;
                string ResponsiblePerson = SqlText(objCompany.ResponsiblePerson);
                int PFGroupId = objCompany.PFGroupId;
                int PTGroupId = objCompany.PTGroupId;
                int ESIGroupId = objCompany.ESIGroupId;
                int IsESIApplicable = objCompany.IsESIApplicable;

                int StateId = objCompany.StateId;
                int IsMetro = objCompany.IsMetro;
                string ResPersonDesignation = SqlText(objCompany.ResPersonDesignation);
                string ResPersonFatherName = SqlText(objCompany.ResPersonFatherName);
                string Place = SqlText(objCompany.Place);
                string BranchPANNo = SqlText(objCompany.BranchPANNo);
                string BranchTanNo = SqlText(objCompany.BranchTanNo);

                //Check for valid Input
                string Query = "SELECT COUNT(*) FROM Companies where CompanyFName = '" + CompanyFName + "' and RecordStatus=1";
                // The name check counts only active companies (RecordStatus=1). A name used by a
                // soft-deleted company can therefore be reused.
                if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                {
                    throw new Exception("Company name is already exists., 18, 0");
                }

                int PTGroupState = 0;
                Query = "Select top 1 StateId from PRoll_PTGroup where PTGroupId=" + PTGroupId;
                // Reads the state that the selected PT group belongs to, so it can be compared
                // with the branch's own state.
                PTGroupState = SmartOfficePayroll_ExecuteScalarInt(Query);
                // The check applies only when both states are known. For example, a group in state
                // 5 with StateId 7 throws, while the same group with StateId 0 is accepted.
                if (PTGroupState > 0 && StateId > 0 && PTGroupState != StateId)
                {
                    throw new Exception("PTGroup State and Branch State should be same only.");
                }

                // The RecordStatus passed in is discarded, so a new company is always stored as
                // active.
                RecordStatus = 1;   // Here 0 = Deleted,1 = Created, 11 = Modified


                // ZoneId is fixed at 1 on insert, whereas UpdateCompany takes it from the object.
                string sql = "INSERT INTO Companies (CompanyFName, CompanySName, CompanyAddress, CompanyIsVisible, CompanyeMail, CompanyWebsite, RecordStatus, ResponsiblePerson, PFGroupId, PTGroupId, ESIGroupId, IsESIApplicable,StateId , IsMetro,ResPersonFatherName,ResPersonDesignation,Place,BranchPANNo,BranchTanNo,ZoneId) Values ( '" + CompanyFName + "', '" + CompanySName + "', '" + CompanyAddress + "', '" + CompanyIsVisible + "', '" + CompanyeMail + "', '" + CompanyWebsite + "', '" + RecordStatus + "', '" + ResponsiblePerson + "', '" + PFGroupId + "', '" + PTGroupId + "', '" + ESIGroupId + "', '" + IsESIApplicable + "','" + StateId + "' , '" + IsMetro + "' , '" + ResPersonFatherName + "', '" + ResPersonDesignation + "', '" + Place + "', '" + BranchPANNo + "', '" + BranchTanNo + "',1)";
                // The identity value returned for the new row becomes the CompanyId used for the
                // link rows that follow.
                int CompanyId = SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity(sql);


                //Delete/Insert PFGroup
                string sqlDelPFGroup = "Delete from PRoll_CompanyPFGroup WHERE  CompanyId = " + CompanyId + " ";
                // The PF, ESI and PT group ids are stored both on the Companies row and in a link
                // table. Each link table is cleared for this company and then refilled, so it ends
                // with exactly one row that matches the column.
                SmartOfficePayroll_ExecuteNonQuery(sqlDelPFGroup);
                string sqlInsPFGroup = "INSERT INTO PRoll_CompanyPFGroup(CompanyId,PFGroupId) VALUES(" + CompanyId + ", " + PFGroupId + ")    ";
                SmartOfficePayroll_ExecuteNonQuery(sqlInsPFGroup);
                //---- End

                //Delete/Insert ESIGroupId Group
                string sqlDelESIGroup = "Delete from PRoll_CompanyESIGroup WHERE  CompanyId = " + CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlDelESIGroup);
                string sqlInsESIGroup = "INSERT INTO PRoll_CompanyESIGroup(CompanyId,ESIGroupId) VALUES(" + CompanyId + ", " + ESIGroupId + ")    ";
                SmartOfficePayroll_ExecuteNonQuery(sqlInsESIGroup);
                //---- End

                //Delete/Insert PTGroup
                string sqlDelPTGroup = "Delete from PRoll_CompanyPTGroup WHERE  CompanyId = " + CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlDelPTGroup);
                string sqlInsPTGroup = "INSERT INTO PRoll_CompanyPTGroup(CompanyId,PTGroupId) VALUES(" + CompanyId + ", " + PTGroupId + ")    ";
                SmartOfficePayroll_ExecuteNonQuery(sqlInsPTGroup);
                //---- End

            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Method Name  : UpdateCompany
        /// Input Param  : objCompany
        /// Description  : The method to Update Company.
        ///  /// </summary>
        public void UpdateCompany(Company objCompany)
        {
            try
            {
                OpenConnection();

                // This value is read from the object but is later overwritten with 1.
                int RecordStatus = objCompany.RecordStatus;

                //Check for valid Input
                string Query = "SELECT COUNT(*) FROM Companies where CompanyFName = '" + SqlText(objCompany.CompanyFName) + "' and CompanyId<> " + objCompany.CompanyId + " and RecordStatus= 1 ";
                if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                {
                    throw new Exception("Company name is already exists., 18, 0");
                }

                int PTGroupState = 0;
                Query = "Select top 1 StateId from PRoll_PTGroup where PTGroupId=" + objCompany.PTGroupId;
                PTGroupState = SmartOfficePayroll_ExecuteScalarInt(Query);
                // Same rule as in AddCompany: a known PT group state must equal a known branch
                // state.
                if (PTGroupState > 0 && objCompany.StateId > 0 && PTGroupState != objCompany.StateId)
                {
                    throw new Exception("PTGroup State and Branch State should be same only.");
                }

                // Because the status is forced back to 1, updating a soft-deleted company makes it
                // active again.
                RecordStatus = 1;   // Here 0 = Deleted,1 = Created, 11 = Modified

                // Every editable column is rewritten from the object, including ZoneId. Numeric
                // fields are written unquoted here, unlike in the insert.
                string sql = "UPDATE Companies SET CompanyFName = '" + SqlText(objCompany.CompanyFName) + "', CompanySName = '" + SqlText(objCompany.CompanySName) + "', CompanyAddress = '" + SqlText(objCompany.CompanyAddress) + "',CompanyIsVisible = '" + objCompany.CompanyIsVisible + "', CompanyeMail = '" + SqlText(objCompany.CompanyeMail) + "', CompanyWebsite = '" + SqlText(objCompany.CompanyWebsite) + "',RecordStatus = '" + RecordStatus + "', ResponsiblePerson = '" + SqlText(objCompany.ResponsiblePerson) + "',PFGroupId = " + objCompany.PFGroupId + ", PTGroupId = " + objCompany.PTGroupId + ", ESIGroupId = " + objCompany.ESIGroupId + ", IsESIApplicable = " + objCompany.IsESIApplicable + ",StateId=" + objCompany.StateId + " , IsMetro =" + objCompany.IsMetro + ", ResPersonFatherName ='" + SqlText(objCompany.ResPersonFatherName) + "', ResPersonDesignation ='" + SqlText(objCompany.ResPersonDesignation) + "', Place ='" + SqlText(objCompany.Place) + "', BranchPANNo ='" + SqlText(objCompany.BranchPANNo) + "', BranchTanNo ='" + SqlText(objCompany.BranchTanNo) + "',ZoneId=" + objCompany.ZoneId + "  WHERE  CompanyId = " + objCompany.CompanyId;

                SmartOfficePayroll_ExecuteNonQuery(sql);

                //Delete/Insert PFGroup
                string sqlDelPFGroup = "Delete from PRoll_CompanyPFGroup WHERE  CompanyId = " + objCompany.CompanyId + " ";
                // Replaces each link row with the group ids now on the object, keeping the link
                // tables consistent with the columns that were just updated.
                SmartOfficePayroll_ExecuteNonQuery(sqlDelPFGroup);
                string sqlInsPFGroup = "INSERT INTO PRoll_CompanyPFGroup(CompanyId,PFGroupId) VALUES(" + objCompany.CompanyId + ", " + objCompany.PFGroupId + ")    ";
                SmartOfficePayroll_ExecuteNonQuery(sqlInsPFGroup);
                //---- End

                //Delete/Insert ESIGroupId Group
                string sqlDelESIGroup = "Delete from PRoll_CompanyESIGroup WHERE  CompanyId = " + objCompany.CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlDelESIGroup);
                string sqlInsESIGroup = "INSERT INTO PRoll_CompanyESIGroup(CompanyId,ESIGroupId) VALUES(" + objCompany.CompanyId + ", " + objCompany.ESIGroupId + ")    ";
                SmartOfficePayroll_ExecuteNonQuery(sqlInsESIGroup);
                //---- End

                //Delete/Insert PTGroup
                string sqlDelPTGroup = "Delete from PRoll_CompanyPTGroup WHERE  CompanyId = " + objCompany.CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlDelPTGroup);
                string sqlInsPTGroup = "INSERT INTO PRoll_CompanyPTGroup(CompanyId,PTGroupId) VALUES(" + objCompany.CompanyId + ", " + objCompany.PTGroupId + ")    ";
                SmartOfficePayroll_ExecuteNonQuery(sqlInsPTGroup);
                //---- End

            }
            finally { CloseConnection(); }
        }
        #endregion

        #region Database Retrive Functions
        /// <summary>
        /// Method Name  : GetCompanyDetailsByEmployeeId
        /// Input Param  : EmployeeId
        /// OutPut       : objCompany
        /// Description  : The method to Get the object of Company
        ///  /// </summary>
        public Company GetCompanyDetailsByEmployeeId(int EmployeeId)
        {
            Company objCompany = new Company() { CompanyId = 0 };
            try
            {
                // Finds the employee's company id and hands it to GetCompanyDetails. That method
                // opens and closes the connection itself, and this method's finally block calls
                // CloseConnection once more.
                OpenConnection();
                string Query = "SELECT CompanyId FROM Employees  WHERE EmployeeId = " + EmployeeId + " ";
                int CompanyId = SmartOfficePayroll_ExecuteScalarInt(Query);

                objCompany = GetCompanyDetails(CompanyId);
            }
            finally { CloseConnection(); }

            return objCompany;
        }

        /// <summary>
        /// Method Name  : GetCompanyDetails
        /// Input Param  : CompanyId
        /// OutPut       : objCompany
        /// Description  : The method to Get the object of Company
        ///  /// </summary>
        public Company GetCompanyDetails(int CompanyId)
        {
            DataSet dsTemp = new DataSet();
            // A CompanyId of 0 in the result means that no company row was found.
            Company objCompany = new Company() { CompanyId = 0 };
            try
            {
                OpenConnection();
                string Query = "SELECT * FROM Companies  WHERE CompanyId = " + CompanyId + " ";
                SmartOfficePayroll_FillDataset(Query, "", dsTemp);
                objCompany.IsMetro = 1;
                CloseConnection();

                if (dsTemp.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException for stored ids above 32767.
                    objCompany.CompanyId = Convert.ToInt16(dsTemp.Tables[0].Rows[0]["CompanyId"]);
                    // Null group and state columns map to 0, so callers treat 0 as "not assigned".
                    objCompany.PFGroupId = dsTemp.Tables[0].Rows[0]["PFGroupId"] != DBNull.Value ? Convert.ToInt16(dsTemp.Tables[0].Rows[0]["PFGroupId"]) : 0;
                    objCompany.PTGroupId = dsTemp.Tables[0].Rows[0]["PTGroupId"] != DBNull.Value ? Convert.ToInt16(dsTemp.Tables[0].Rows[0]["PTGroupId"]) : 0;
                    objCompany.ESIGroupId = dsTemp.Tables[0].Rows[0]["ESIGroupId"] != DBNull.Value ? Convert.ToInt16(dsTemp.Tables[0].Rows[0]["ESIGroupId"]) : 0;

                    objCompany.StateId = dsTemp.Tables[0].Rows[0]["StateId"] != DBNull.Value ? Convert.ToInt16(dsTemp.Tables[0].Rows[0]["StateId"]) : 0;

                    // CompanyIsVisible, RecordStatus and ZoneId are not read from the row, so the
                    // status of an inactive company is not reflected in the result.
                    objCompany.CompanyFName = Convert.ToString(dsTemp.Tables[0].Rows[0]["CompanyFName"]);
                    objCompany.CompanySName = Convert.ToString(dsTemp.Tables[0].Rows[0]["CompanySName"]);
                    objCompany.CompanyAddress = Convert.ToString(dsTemp.Tables[0].Rows[0]["CompanyAddress"]);
                    objCompany.ResPersonFatherName = Convert.ToString(dsTemp.Tables[0].Rows[0]["ResPersonFatherName"]);
                    objCompany.ResPersonDesignation = Convert.ToString(dsTemp.Tables[0].Rows[0]["ResPersonDesignation"]);
                    objCompany.Place = Convert.ToString(dsTemp.Tables[0].Rows[0]["Place"]);
                    objCompany.BranchPANNo = Convert.ToString(dsTemp.Tables[0].Rows[0]["BranchPANNo"]);
                    objCompany.BranchTanNo = Convert.ToString(dsTemp.Tables[0].Rows[0]["BranchTanNo"]);
                    objCompany.CompanyeMail = Convert.ToString(dsTemp.Tables[0].Rows[0]["CompanyeMail"]);
                    objCompany.CompanyWebsite = Convert.ToString(dsTemp.Tables[0].Rows[0]["CompanyWebsite"]);
                    objCompany.ResponsiblePerson = Convert.ToString(dsTemp.Tables[0].Rows[0]["ResponsiblePerson"]);
                    objCompany.IsESIApplicable = dsTemp.Tables[0].Rows[0]["IsESIApplicable"] != DBNull.Value ? Convert.ToInt16(dsTemp.Tables[0].Rows[0]["IsESIApplicable"]) : 0;
                    objCompany.IsMetro = dsTemp.Tables[0].Rows[0]["IsMetro"] != DBNull.Value ? Convert.ToInt16(dsTemp.Tables[0].Rows[0]["IsMetro"]) : 0;
                }
            }
            finally
            {
                dsTemp.Dispose();
                CloseConnection();
            }
            return objCompany;
        }

        /// <summary>
        /// Method Name  : GetCompanies
        /// OutPut       : Companies
        /// Description  : The method to Get the list of Companies
        ///  /// </summary>
        public List<Company> GetCompanies()
        {
            DataSet dsTemp = new DataSet();
            List<Company> Companies = new List<Company>();
            try
            {
                OpenConnection();

                // Left outer joins keep active companies that have no matching group row; their
                // group name columns are then null.
                string sql = "SELECT Companies.CompanyId, Companies.CompanyFName, Companies.CompanySName, Companies.CompanyAddress, Companies.CompanyIsVisible, Companies.CompanyeMail, Companies.CompanyWebsite,Companies.RecordStatus, Companies.ResponsiblePerson, Companies.PFGroupId, Companies.PTGroupId, Companies.ESIGroupId, Companies.IsESIApplicable, PRoll_PFGroup.PFGroupName,PRoll_ESIGroup.ESIGroupName, PRoll_PTGroup.PTGroupName FROM Companies LEFT OUTER JOIN PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId LEFT OUTER JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId LEFT OUTER JOIN  PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId  where Companies.RecordStatus=1 ";
                SmartOfficePayroll_FillDataset(sql, "", dsTemp);
                // The table is mapped into Company objects by CommonFunction.ConvertDataTable.
                Companies = CommonFunction.ConvertDataTable<Company>(dsTemp.Tables[0]);
            }
            finally
            {
                dsTemp.Dispose();
                CloseConnection();
            }
            return Companies;
        }

        /// <summary>
        /// Method Name  : GetCompaniesDataTable
        /// OutPut       : dtComapny
        /// Description  : The method to Get the Company Data Table.
        ///  /// </summary>
        public DataTable GetCompaniesDataTable()
        {
            DataSet dsTemp = new DataSet();
            List<Company> Companies = new List<Company>();
            try
            {
                OpenConnection();

                // Returns the same active companies and columns as GetCompanies, in a different
                // column order, as a raw table instead of a list.
                string sql = "SELECT Companies.CompanyId, Companies.CompanyFName, Companies.CompanySName, Companies.CompanyAddress, Companies.CompanyIsVisible, Companies.CompanyeMail, Companies.CompanyWebsite, Companies.RecordStatus, Companies.ResponsiblePerson, Companies.PTGroupId, Companies.ESIGroupId, Companies.PFGroupId, Companies.IsESIApplicable, PRoll_PTGroup.PTGroupName, PRoll_ESIGroup.ESIGroupName, PRoll_PFGroup.PFGroupName FROM ((Companies LEFT JOIN PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId) LEFT JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId) LEFT JOIN PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId  where Companies.RecordStatus=1";
                SmartOfficePayroll_FillDataset(sql, "", dsTemp);
            }
            finally
            {
                dsTemp.Dispose();
                CloseConnection();
            }
            return dsTemp.Tables[0];
        }
        #endregion

        #region Database deletion Functions
        /// <summary>
        /// Method Name  : DeleteCompany
        /// Input Param  : CompanyId
        /// Description  : The method to mark the Company which matches the corresponding CompanyId as deleted.
        ///  /// </summary>
        public void DeleteCompany(int CompanyId)
        {
            try
            {
                OpenConnection();

                //Check for valid Input
                string Query = "SELECT COUNT(*) from Employees where CompanyId= " + CompanyId + " and RecordStatus=1";
                // The delete is refused while any active employee still belongs to this company.
                // The exception stops the method before anything is removed.
                if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                {
                    throw new Exception("Employee is exists in this Company; youcannot delete this company, 18, 0");
                }

                // The link rows are removed for good, whereas the company row itself is only
                // marked deleted below.
                string sqlDelPFGroup = "DELETE  FROM PRoll_CompanyPFGroup  WHERE  CompanyId =" + CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlDelPFGroup);

                string sqlDelESIGroup = "DELETE  FROM PRoll_CompanyESIGroup  WHERE  CompanyId =" + CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlDelESIGroup);

                string sqlDelPTGroup = "DELETE  FROM PRoll_CompanyPTGroup  WHERE  CompanyId =" + CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlDelPTGroup);

                // With RecordStatus 0 the company no longer appears in the list queries and no
                // longer blocks its name. GetCompanyDetails does not filter on status, so it still
                // returns the row.
                string sqlC = "update Companies  set RecordStatus = 0 WHERE  CompanyId = " + CompanyId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sqlC);
            }
            finally
            {
                CloseConnection();
            }
        }
        #endregion




        /// <summary>
        /// Method Name  : GetPTGroupNoByCompanyId
        /// Input Param  : CompanyId
        /// OutPut       : CertificateNo
        /// Description  : The method to Get the PTGroup No
        ///  /// </summary>
        public string GetPTGroupNoByCompanyId(int CompanyId)
        {
            // The inner select finds the company's PT group, and Top 1 picks one certificate
            // number for it. A null scalar result gives an empty string.
            string Query = "Select Top 1 CertificateNo from PRoll_PTGroup where PTGroupId=(select PTGroupId from Companies where CompanyId=" + CompanyId + ")";
            object obj = SmartOfficePayroll_ExecuteScalar(Query);


            if (obj == null)
                return "";

            return obj.ToString();

        }

        /// <summary>
        /// Method Name  : GetESIGroupNoByCompanyId
        /// Input Param  : CompanyId
        /// OutPut       : ESINumber
        /// Description  : The method to Get the ESINumber
        ///  /// </summary>
        public string GetESIGroupNoByCompanyId(int CompanyId)
        {
            // Same lookup pattern for the ESI group: the company's ESIGroupId chooses the group,
            // and a null scalar result gives an empty string.
            string Query = "Select Top 1 ESINumber from PRoll_ESIGroup where ESIGroupId=(select ESIGroupId from Companies where CompanyId=" + CompanyId + ")";
            object obj = SmartOfficePayroll_ExecuteScalar(Query);

            if (obj == null)
                return "";

            return obj.ToString();
        }

        /// <summary>
        /// Method Name  : GetPFGroupNoByCompanyId
        /// Input Param  : CompanyId
        /// OutPut       : PFNumber
        /// Description  : The method to Get the PF Number
        ///  /// </summary>
        public string GetPFGroupNoByCompanyId(int CompanyId)
        {
            // Same lookup pattern for the PF group, returning its PFNumber, or an empty string
            // when the scalar result is null.
            string Query = "Select Top 1 PFNumber from PRoll_PFGroup where PFGroupId=(select PFGroupId from Companies where CompanyId=" + CompanyId + ")";
            object obj = SmartOfficePayroll_ExecuteScalar(Query);


            if (obj == null)
                return "";

            return obj.ToString();

        }

        /// <summary>
        /// Doubles each single quote so the text can be placed inside a quoted SQL literal. A null
        /// value stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
