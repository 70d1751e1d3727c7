/*
 * Reads the three role group ids of one approval workflow into an ApprovalWorkFlow; an unknown id
 * returns a new object left at its defaults.
 */
using System;
using System.Data;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class DefineWorkFlowManagement : DatabaseGlobal
    {
        public ApprovalWorkFlow GetApprovalWorkFlowDetails(short ApprovalWorkFlowId)
        {
            ApprovalWorkFlow objApprovalWorkFlow = new ApprovalWorkFlow();
            DataTable objDataTable = eTime_FillDataTable("select RoleGroup1Id,RoleGroup2Id,RoleGroup3Id from ApprovalWorkFlow where ApprovalWorkFlowId=?", ApprovalWorkFlowId);
            if (objDataTable.Rows.Count > 0)
            {
                // Convert.ToInt32 throws on DBNull, so each of the three columns needs a value.
                objApprovalWorkFlow.RoleGroup1Id = Convert.ToInt32(objDataTable.Rows[0]["RoleGroup1Id"]);
                objApprovalWorkFlow.RoleGroup2Id = Convert.ToInt32(objDataTable.Rows[0]["RoleGroup2Id"]);
                objApprovalWorkFlow.RoleGroup3Id = Convert.ToInt32(objDataTable.Rows[0]["RoleGroup3Id"]);
            }
            return objApprovalWorkFlow;
        }
    }
}
