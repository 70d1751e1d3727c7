/*
 * Maintains company records in the Companies table and keeps three link tables,
 * PRoll_CompanyPFGroup, PRoll_CompanyESIGroup and PRoll_CompanyPTGroup, in step with the PF, ESI
 * and PT group ids on each company. Add and update reject a duplicate active full name or a PT
 * group whose state differs from the company's, then write the company row and rebuild each link
 * table by deleting the company's rows and inserting one. Deletion only sets RecordStatus to 0,
 * and the listing queries and name checks see RecordStatus 1 alone. Detail and lookup methods read
 * single values or the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorroTec.Models;
using System.Data;



namespace TorroTec.DataAccessLayer
{
    public class CompanyManagement : DatabaseGlobal
    {
        /// <summary>
        /// Uses the same quote doubling as the bonus code: each ' becomes '' and null stays null,
        /// which ends up as an empty '' literal inside the built statements.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Creates an active company and its three group links in a fixed order. The duplicate-name
        /// check and the PT state check both come before any write, so a rejected company leaves no
        /// rows behind. The Companies insert comes next, and its return value supplies the
        /// CompanyId for the link rows.
        /// </summary>
        public void AddCompany(Company objCompany)
        {
            try
            {
                this.OpenConnection();

                string CompanyFName = EscapeSql(objCompany.CompanyFName);
                string CompanySName = EscapeSql(objCompany.CompanySName);
                string CompanyAddress = EscapeSql(objCompany.CompanyAddress);
                int CompanyIsVisible = objCompany.CompanyIsVisible;
                string CompanyeMail = EscapeSql(objCompany.CompanyeMail);
                string CompanyWebsite = EscapeSql(objCompany.CompanyWebsite);
                int RecordStatus = objCompany.RecordStatus;
                string ResponsiblePerson = EscapeSql(objCompany.ResponsiblePerson);
                int PFGroupId = objCompany.PFGroupId;
                int PTGroupId = objCompany.PTGroupId;
                int ESIGroupId = objCompany.ESIGroupId;
                int IsESIApplicable = objCompany.IsESIApplicable;
                int StateId = objCompany.StateId;
                int IsMetro = objCompany.IsMetro;
                string ResPersonFatherName = EscapeSql(objCompany.ResPersonFatherName);
                string ResPersonDesignation = EscapeSql(objCompany.ResPersonDesignation);
                string Place = EscapeSql(objCompany.Place);
                string BranchPANNo = EscapeSql(objCompany.BranchPANNo);
                string BranchTanNo = EscapeSql(objCompany.BranchTanNo);
                string MasterCompanyName = objCompany.MasterCompanyName;
                // The duplicate test compares the escaped full name against active companies only,
                // so a name left behind by a soft-deleted company (RecordStatus 0) can be reused.
                string strQuery1 = "SELECT COUNT(*) FROM Companies where CompanyFName = '" + CompanyFName + "' and RecordStatus=1";
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery1, "") > 0)
                {
                    throw new Exception("Company name is already exists., 18, 0");

                }

                int PTStateId = 0;
                // Reads the state of the chosen PT group; TOP 1 limits the result to one value
                // even if several rows share the id.
                strQuery1 = "Select top 1 StateId from PRoll_PTGroup where PTGroupId=" + PTGroupId.ToString();
                PTStateId = SmartOfficePayroll_ExecuteScalarInt(strQuery1, "");

                // Rejects only a real mismatch: with PT group state 5 and company StateId 7 the
                // add throws, while a value of 0 or less on either side skips the check.
                if (PTStateId > 0 && StateId > 0 && PTStateId != StateId)
                {
                    throw new Exception("PTGroup State and Branch State should be same only.");

                }

                // RecordStatus from the model is ignored, and a new company is always stored as
                // active.
                RecordStatus = 1;
                // Every value, numeric ones included, is wrapped in quotes. ZoneId is written as
                // the literal 1 whatever the model holds, and the account-number fields are
                // escaped inline rather than through the locals above.
                string strQuery = ("INSERT INTO Companies "
                         + "(CompanyFName, CompanySName, CompanyAddress, CompanyIsVisible, CompanyeMail, CompanyWebsite, RecordStatus, ResponsiblePerson, PFGroupId, PTGroupId, ESIGroupId, IsESIApplicable,StateId , IsMetro,ResPersonFatherName,ResPersonDesignation,Place,BranchPANNo,BranchTanNo,ZoneId,MasterCompanyName,EstablishmentPayAccountNumber,EPFAccountNumber,EPSAccountNumber,PFAminChargeAccountNumber)"
                         + " Values "
                         + "( '" + CompanyFName + "', '" + CompanySName + "', '" + CompanyAddress
                         + "', '" + CompanyIsVisible.ToString() + "', '" + CompanyeMail + "', '" + CompanyWebsite
                         + "', '" + RecordStatus.ToString() + "', '" + ResponsiblePerson
                         + "', '" + PFGroupId.ToString() + "', '" + PTGroupId.ToString() + "', '" + ESIGroupId.ToString()
                         + "', '" + IsESIApplicable.ToString() + "','" + StateId.ToString()
                         + "' , '" + IsMetro.ToString() + "' , '" + ResPersonFatherName + "', '" + ResPersonDesignation + "', '" + Place + "', '" + BranchPANNo + "', '" + BranchTanNo
                         + "'," + 1.ToString() + ",'" + EscapeSql(objCompany.MasterCompanyName) + "','" + EscapeSql(objCompany.EstablishmentPayAccountNumber) + "','" + EscapeSql(objCompany.EPFAccountNumber) + "','" + EscapeSql(objCompany.EPSAccountNumber) + "','" + EscapeSql(objCompany.PFAminChargeAccountNumber)
                         + "')");

                // The value returned here is used as the new company's id for all three link
                // tables below.
                int OutPut = SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity(strQuery, "");


                // Clearing rows for the id before each insert keeps one PF, one ESI and one PT
                // link per company, even if rows for that id already exist.
                string str = "Delete from PRoll_CompanyPFGroup " +
                   "WHERE  CompanyId = " + OutPut.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(str, "");


                string strQuery2 = "INSERT INTO PRoll_CompanyPFGroup" +
                                 "(CompanyId,PFGroupId) " +
                                 "VALUES" +
                                 "(" + OutPut.ToString() +
                                 ", " + PFGroupId.ToString() +
                                 ")    ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery2, "");


                string str1 = "Delete from PRoll_CompanyESIGroup " +
                  "WHERE  CompanyId = " + OutPut.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(str1, "");


                string strQuery3 = "INSERT INTO PRoll_CompanyESIGroup" +
                                 "(CompanyId,ESIGroupId) " +
                                 "VALUES" +
                                 "(" + OutPut.ToString() +
                                 ", " + ESIGroupId.ToString() +
                                 ")    ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery3, "");


                string str2 = "Delete from PRoll_CompanyPTGroup " +
                 "WHERE  CompanyId = " + OutPut.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(str2, "");

                string strQuery4 = "INSERT INTO PRoll_CompanyPTGroup" +
                                 "(CompanyId,PTGroupId) " +
                                 "VALUES" +
                                 "(" + OutPut.ToString() +
                                 ", " + PTGroupId.ToString() +
                                 ")    ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery4, "");


            }
            finally
            {
                this.CloseConnection();
            }
        }




        /// <summary>
        /// Rewrites a company row by CompanyId and rebuilds its links, running the same two checks
        /// as AddCompany before any write.
        /// </summary>
        public void UpdateCompany(Company objCompany)
        {

            try
            {
                this.OpenConnection();

                int RecordStatus = objCompany.RecordStatus;
                // The name check excludes the company's own id, so saving a company under its
                // current name passes. The name is escaped here too, so a name containing a quote
                // is compared exactly as it will be stored.
                string strQuery1 = "SELECT COUNT(*) FROM Companies where CompanyFName = '" + EscapeSql(objCompany.CompanyFName) + "' and CompanyId<> " + objCompany.CompanyId.ToString() + " and RecordStatus= 1 ";
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery1, "") > 0)
                {
                    throw new Exception("Company name is already exists., 18, 0");

                }

                int PTStateId = 0;
                // Uses the incoming PTGroupId, not the stored one, so a changed group is checked
                // against the new group's state.
                strQuery1 = "Select top 1 StateId from PRoll_PTGroup where PTGroupId=" + objCompany.PTGroupId.ToString();
                PTStateId = SmartOfficePayroll_ExecuteScalarInt(strQuery1, "");
                if (PTStateId > 0 && objCompany.StateId > 0 && PTStateId != objCompany.StateId)
                {
                    throw new Exception("PTGroup State and Branch State should be same only.");
                }

                // The row is always saved with RecordStatus 1, so updating a soft-deleted company
                // by its id makes it active again.
                RecordStatus = 1;
                // Unlike the insert, group ids, IsESIApplicable, StateId, IsMetro and ZoneId go in
                // unquoted, and ZoneId comes from the model. CompanyIsVisible and RecordStatus
                // stay quoted.
                string strQuery = "UPDATE Companies SET CompanyFName = '" + EscapeSql(objCompany.CompanyFName) + "', CompanySName = '" + EscapeSql(objCompany.CompanySName) + "', CompanyAddress = '" + EscapeSql(objCompany.CompanyAddress) + "',CompanyIsVisible = '" + objCompany.CompanyIsVisible.ToString() +
                "', CompanyeMail = '" + EscapeSql(objCompany.CompanyeMail) + "', CompanyWebsite = '" + EscapeSql(objCompany.CompanyWebsite) + "',RecordStatus = '" + RecordStatus.ToString() + "', ResponsiblePerson = '" + EscapeSql(objCompany.ResponsiblePerson)
                + "', EstablishmentPayAccountNumber = '" + EscapeSql(objCompany.EstablishmentPayAccountNumber) + "', EPFAccountNumber = '" + EscapeSql(objCompany.EPFAccountNumber) + "', EPSAccountNumber = '" + EscapeSql(objCompany.EPSAccountNumber) + "', PFAminChargeAccountNumber = '" + EscapeSql(objCompany.PFAminChargeAccountNumber)
                + "',PFGroupId = " + objCompany.PFGroupId.ToString() + ", PTGroupId = " + objCompany.PTGroupId.ToString() + ", ESIGroupId = " + objCompany.ESIGroupId.ToString() + ", IsESIApplicable = " + objCompany.IsESIApplicable.ToString() + ",StateId=" + objCompany.StateId.ToString() + " , IsMetro =" + objCompany.IsMetro.ToString() + ", ResPersonFatherName ='" + EscapeSql(objCompany.ResPersonFatherName) + "', ResPersonDesignation ='" + EscapeSql(objCompany.ResPersonDesignation) + "', Place ='" + EscapeSql(objCompany.Place) + "', BranchPANNo ='" + EscapeSql(objCompany.BranchPANNo) + "', BranchTanNo ='" + EscapeSql(objCompany.BranchTanNo) + "',ZoneId=" + objCompany.ZoneId.ToString() + ",MasterCompanyName='" + EscapeSql(objCompany.MasterCompanyName) + "'"


                     + "  WHERE  CompanyId = " + objCompany.CompanyId.ToString();

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery, "");

                // Links are replaced after the company row so they match the group ids just
                // written; each table gets its delete before its insert.
                string str = "Delete from PRoll_CompanyPFGroup " +
                    "WHERE  CompanyId = " + objCompany.CompanyId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(str, "");


                string strQuery2 = "INSERT INTO PRoll_CompanyPFGroup" +
                                  "(CompanyId,PFGroupId) " +
                                  "VALUES" +
                                  "(" + objCompany.CompanyId.ToString() +
                                  ", " + objCompany.PFGroupId.ToString() +
                                  ")    ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery2, "");


                string str1 = "Delete from PRoll_CompanyESIGroup " +
                    "WHERE  CompanyId = " + objCompany.CompanyId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(str1, "");


                string strQuery3 = "INSERT INTO PRoll_CompanyESIGroup" +
                                 "(CompanyId,ESIGroupId) " +
                                 "VALUES" +
                                 "(" + objCompany.CompanyId.ToString() +
                                 ", " + objCompany.ESIGroupId.ToString() +
                                 ")    ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery3, "");


                string str2 = "Delete from PRoll_CompanyPTGroup " +
                   "WHERE  CompanyId = " + objCompany.CompanyId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(str2, "");

                string strQuery4 = "INSERT INTO PRoll_CompanyPTGroup" +
                                 "(CompanyId,PTGroupId) " +
                                 "VALUES" +
                                 "(" + objCompany.CompanyId.ToString() +
                                 ", " + objCompany.PTGroupId.ToString() +
                                 ")    ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery4, "");


            }
            finally
            {

                this.CloseConnection();
            }
        }
        /// <summary>
        /// Looks up the employee's CompanyId with a scalar query and passes it unchanged to
        /// GetCompanyDetails, which returns a Company with CompanyId 0 when that id has no row.
        /// </summary>
        public Company GetCompanyDetailsByEmployeeId(int EmployeeId)
        {

            Company objCompany = new Company { CompanyId = 0 };
            try
            {
                this.OpenConnection();
                string strQuery = "SELECT CompanyId FROM Employees  WHERE EmployeeId = " + EmployeeId.ToString() + " ";
                int CompanyId = SmartOfficePayroll_ExecuteScalarInt(strQuery, "");
                // GetCompanyDetails opens and closes the connection itself, and this method's
                // finally block closes it once more afterwards.
                objCompany = this.GetCompanyDetails(CompanyId);

            }
            finally
            {
                this.CloseConnection();
            }
            return objCompany;

        }
        /// <summary>
        /// Loads one company by id; only the first row of the result is mapped.
        /// </summary>
        public Company GetCompanyDetails(int CompanyId)
        {
            DataSet dtst = new DataSet();
            Company objCompany = new Company { CompanyId = 0 };

            try
            {
                this.OpenConnection();

                string strQuery = "SELECT * FROM Companies  WHERE CompanyId = " + CompanyId.ToString() + " ";

                this.SmartOfficePayroll_FillDataset(strQuery, "", dtst, "");
                // IsMetro is preset to 1, so a missing company comes back as CompanyId 0 with
                // IsMetro 1. When a row exists, the value is overwritten from the column, and a
                // null column gives 0.
                objCompany.IsMetro = 1;
                // Closed right after the fill because the mapping below reads only the in-memory
                // DataSet.
                this.CloseConnection();

                if (dtst.Tables[0].Rows.Count > 0)
                {
                    // Ids, flags and group ids pass through Convert.ToInt16, so stored values
                    // outside -32768 to 32767 throw OverflowException. Nullable group, state and
                    // flag columns fall back to 0.
                    objCompany.CompanyId = Convert.ToInt16(dtst.Tables[0].Rows[0]["CompanyId"]);
                    objCompany.PFGroupId = (dtst.Tables[0].Rows[0]["PFGroupId"] != DBNull.Value) ? Convert.ToInt16(dtst.Tables[0].Rows[0]["PFGroupId"]) : 0;
                    objCompany.PTGroupId = (dtst.Tables[0].Rows[0]["PTGroupId"] != DBNull.Value) ? Convert.ToInt16(dtst.Tables[0].Rows[0]["PTGroupId"]) : 0;
                    objCompany.ESIGroupId = (dtst.Tables[0].Rows[0]["ESIGroupId"] != DBNull.Value) ? Convert.ToInt16(dtst.Tables[0].Rows[0]["ESIGroupId"]) : 0;
                    objCompany.StateId = (dtst.Tables[0].Rows[0]["StateId"] != DBNull.Value) ? Convert.ToInt16(dtst.Tables[0].Rows[0]["StateId"]) : 0;
                    objCompany.CompanyFName = Convert.ToString(dtst.Tables[0].Rows[0]["CompanyFName"]);
                    objCompany.CompanySName = Convert.ToString(dtst.Tables[0].Rows[0]["CompanySName"]);
                    objCompany.CompanyAddress = Convert.ToString(dtst.Tables[0].Rows[0]["CompanyAddress"]);
                    objCompany.ResPersonFatherName = Convert.ToString(dtst.Tables[0].Rows[0]["ResPersonFatherName"]);
                    objCompany.ResPersonDesignation = Convert.ToString(dtst.Tables[0].Rows[0]["ResPersonDesignation"]);
                    objCompany.Place = Convert.ToString(dtst.Tables[0].Rows[0]["Place"]);
                    objCompany.BranchPANNo = Convert.ToString(dtst.Tables[0].Rows[0]["BranchPANNo"]);
                    objCompany.BranchTanNo = Convert.ToString(dtst.Tables[0].Rows[0]["BranchTanNo"]);
                    objCompany.CompanyeMail = Convert.ToString(dtst.Tables[0].Rows[0]["CompanyeMail"]);
                    objCompany.CompanyWebsite = Convert.ToString(dtst.Tables[0].Rows[0]["CompanyWebsite"]);
                    objCompany.ResponsiblePerson = Convert.ToString(dtst.Tables[0].Rows[0]["ResponsiblePerson"]);
                    objCompany.IsESIApplicable = (dtst.Tables[0].Rows[0]["IsESIApplicable"] != DBNull.Value) ? Convert.ToInt16(dtst.Tables[0].Rows[0]["IsESIApplicable"]) : 0;
                    objCompany.IsMetro = (dtst.Tables[0].Rows[0]["IsMetro"] != DBNull.Value) ? Convert.ToInt16(dtst.Tables[0].Rows[0]["IsMetro"]) : 0;
                    // These five text columns map DBNull to an empty string explicitly. The text
                    // columns above rely on Convert.ToString, which also returns an empty string
                    // for DBNull.
                    objCompany.MasterCompanyName = dtst.Tables[0].Rows[0]["MasterCompanyName"] == DBNull.Value ? "" : Convert.ToString(dtst.Tables[0].Rows[0]["MasterCompanyName"]);
                    objCompany.EstablishmentPayAccountNumber = dtst.Tables[0].Rows[0]["EstablishmentPayAccountNumber"] == DBNull.Value ? "" : Convert.ToString(dtst.Tables[0].Rows[0]["EstablishmentPayAccountNumber"]);
                    objCompany.EPFAccountNumber = dtst.Tables[0].Rows[0]["EPFAccountNumber"] == DBNull.Value ? "" : Convert.ToString(dtst.Tables[0].Rows[0]["EPFAccountNumber"]);
                    objCompany.EPSAccountNumber = dtst.Tables[0].Rows[0]["EPSAccountNumber"] == DBNull.Value ? "" : Convert.ToString(dtst.Tables[0].Rows[0]["EPSAccountNumber"]);
                    objCompany.PFAminChargeAccountNumber = dtst.Tables[0].Rows[0]["PFAminChargeAccountNumber"] == DBNull.Value ? "" : Convert.ToString(dtst.Tables[0].Rows[0]["PFAminChargeAccountNumber"]);


                }
            }

            finally
            {
                dtst.Dispose();

                this.CloseConnection();
            }

            return objCompany;
        }

        /// <summary>
        /// Lists active companies with their PF, ESI and PT group names. The LEFT OUTER JOINs keep
        /// a company whose group id has no matching group and leave that group name null.
        /// </summary>
        public List<Company> GetCompanies()
        {
            DataSet dtst = new DataSet();
            List<Company> objCompanys = new List<Company>();

            try
            {
                this.OpenConnection();

                string strQuery = "SELECT Companies.CompanyId, Companies.CompanyFName, Companies.CompanySName, Companies.CompanyAddress, Companies.CompanyIsVisible, Companies.CompanyeMail, Companies.CompanyWebsite," +
                "Companies.RecordStatus, Companies.ResponsiblePerson, Companies.PFGroupId, Companies.PTGroupId, Companies.ESIGroupId, Companies.IsESIApplicable, PRoll_PFGroup.PFGroupName,PRoll_ESIGroup.ESIGroupName, PRoll_PTGroup.PTGroupName FROM Companies LEFT OUTER JOIN PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId LEFT OUTER JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId LEFT OUTER JOIN " +
               " PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId  where Companies.RecordStatus=1 ";

                this.SmartOfficePayroll_FillDataset(strQuery, "", dtst, "");


                objCompanys = CommonFunction.ConvertDataTable<Company>(dtst.Tables[0]);


            }
            finally
            {
                dtst.Dispose();

                this.CloseConnection();
            }

            return objCompanys;
        }

        /// <summary>
        /// Returns the same active-company rows and group names as GetCompanies, with the columns
        /// in a different order, as the DataTable itself rather than mapped objects.
        /// </summary>
        public DataTable GetCompaniesDataTable()
        {
            DataSet dtst = new DataSet();
            List<Company> objCompanys = new List<Company>();

            try
            {
                this.OpenConnection();

                string strQuery = "SELECT Companies.CompanyId, Companies.CompanyFName, Companies.CompanySName, Companies.CompanyAddress, Companies.CompanyIsVisible, Companies.CompanyeMail, Companies.CompanyWebsite, Companies.RecordStatus, Companies.ResponsiblePerson, Companies.PTGroupId, Companies.ESIGroupId, Companies.PFGroupId, Companies.IsESIApplicable, PRoll_PTGroup.PTGroupName, PRoll_ESIGroup.ESIGroupName, PRoll_PFGroup.PFGroupName FROM ((Companies LEFT JOIN PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId) LEFT JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId) LEFT JOIN PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId  where Companies.RecordStatus=1";

                this.SmartOfficePayroll_FillDataset(strQuery, "", dtst, "");


            }
            finally
            {
                dtst.Dispose();
                this.CloseConnection();
            }
            return dtst.Tables[0];
        }

        /// <summary>
        /// Soft-deletes a company. It refuses while any active employee still points at the
        /// company, then removes the three link rows and sets RecordStatus to 0, leaving the
        /// Companies row in place. Inactive employees do not block the delete.
        /// </summary>
        public void DeleteCompany(int CompanyId)
        {
            try
            {
                this.OpenConnection();

                // The employee count runs before any delete, so a blocked request changes nothing.
                int NoOfEmployee = SmartOfficePayroll_ExecuteScalarInt("SELECT COUNT(*) from Employees where CompanyId= " + CompanyId.ToString() + " and RecordStatus=1", "");
                if (NoOfEmployee > 0)
                {
                    throw new Exception("Employee is exists in this Company; youcannot delete this company, 18, 0");
                }


                // The three link deletes are independent of one another and all run before the
                // status change.
                string str = "DELETE  FROM PRoll_CompanyPFGroup  " +
                    "WHERE  CompanyId =" + CompanyId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(str, "");

                string str1 = "DELETE  FROM PRoll_CompanyESIGroup  " +
                                 "WHERE  CompanyId =" + CompanyId.ToString() + " ";
                this.SmartOfficePayroll_ExecuteNonQuery(str1, "");

                string str2 = "DELETE  FROM PRoll_CompanyPTGroup  " +
                   "WHERE  CompanyId =" + CompanyId.ToString() + " ";
                this.SmartOfficePayroll_ExecuteNonQuery(str2, "");

                // Setting RecordStatus 0 hides the company from GetCompanies,
                // GetCompaniesDataTable and the name checks in AddCompany and UpdateCompany.
                // GetCompanyDetails still returns it by id.
                string strQuery = "update Companies  " +
                                 "set RecordStatus = 0 WHERE  CompanyId = " + CompanyId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the CertificateNo of the company's PT group through a nested select on
        /// Companies. A null scalar result becomes an empty string, as would DBNull, whose ToString
        /// is empty.
        /// </summary>
        public string GetPTGroupNoByCompanyId(int CompanyId)
        {

            string strQuery = "Select Top 1 CertificateNo from PRoll_PTGroup where PTGroupId=(select PTGroupId from Companies where CompanyId=" + CompanyId.ToString() + ")";
            object objValue = SmartOfficePayroll_ExecuteScalar(strQuery, "");
            if (objValue == null)
            {
                return "";
            }
            return objValue.ToString();
        }

        /// <summary>
        /// Follows the same pattern as the PT lookup, returning the ESINumber of the company's ESI
        /// group, or an empty string when the scalar is null.
        /// </summary>
        public string GetESIGroupNoByCompanyId(int CompanyId)
        {

            string strQuery = "Select Top 1 ESINumber from PRoll_ESIGroup where ESIGroupId=(select ESIGroupId from Companies where CompanyId=" + CompanyId.ToString() + ")";
            object objValue = SmartOfficePayroll_ExecuteScalar(strQuery, "");
            if (objValue == null)
            {
                return "";
            }
            return objValue.ToString();
        }

        /// <summary>
        /// Follows the same pattern again for the PFNumber of the company's PF group.
        /// </summary>
        public string GetPFGroupNoByCompanyId(int CompanyId)
        {

            string strQuery = "Select Top 1 PFNumber from PRoll_PFGroup where PFGroupId=(select PFGroupId from Companies where CompanyId=" + CompanyId.ToString() + ")";

            object objValue = SmartOfficePayroll_ExecuteScalar(strQuery, "");
            if (objValue == null)
            {
                return "";
            }
            return objValue.ToString();
        }

        /// <summary>
        /// Reads PayslipTemplateId straight from the company row and returns the integer the scalar
        /// helper gives back.
        /// </summary>
        public int GetPayslipTemplateIdByCompanyId(int CompanyId)
        {

            string strQuery = "Select PayslipTemplateId from Companies where CompanyId=" + CompanyId.ToString();

            int PayslipTemplateId = SmartOfficePayroll_ExecuteScalarInt(strQuery, "");
            return PayslipTemplateId;
        }

    }
}
