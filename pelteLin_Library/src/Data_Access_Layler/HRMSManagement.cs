/*
 * Copies the seven field captions of a SalesForce visit template into HRMS_VisitTemplate objects,
 * one per row returned.
 */
using System.Collections.Generic;
using System.Data;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class HRMSManagement : DatabaseGlobal
    {
        public List<HRMS_VisitTemplate> Get_HRMS_VisitTemplate(int SalesForceVisitTemplateId)
        {
            List<HRMS_VisitTemplate> lstVisitTemplate = new List<HRMS_VisitTemplate>();
            // An unknown id gives an empty list, never null, and a null caption becomes an empty
            // string through ToString.
            foreach (DataRow objDataRow in eTime_FillDataTable("select Field1Name,Field2Name,Field3Name,Field4Name,Field5Name,Field6Name,Field7Name from SalesForce_VisitTemplate where SalesForceVisitTemplateId=?", SalesForceVisitTemplateId).Rows)
            {
                lstVisitTemplate.Add(new HRMS_VisitTemplate
                {
                    Field1Name = objDataRow["Field1Name"].ToString(),
                    Field2Name = objDataRow["Field2Name"].ToString(),
                    Field3Name = objDataRow["Field3Name"].ToString(),
                    Field4Name = objDataRow["Field4Name"].ToString(),
                    Field5Name = objDataRow["Field5Name"].ToString(),
                    Field6Name = objDataRow["Field6Name"].ToString(),
                    Field7Name = objDataRow["Field7Name"].ToString()
                });
            }
            return lstVisitTemplate;
        }
    }
}
