/*
 * Works out, for one manager, the approval state of a batch of expense claims, salary advances,
 * advance claims or advance receipts, and drops entries that manager should not see.
 * GetEntityApproverStatus reads the workflow settings for the entity type and the employee's
 * category, then the per-approver status columns from the given multi-approver table, and writes
 * status strings, IsApproved, ManagerRemarks and DeleteStatus onto each dynamic item. Entries
 * flagged with DeleteStatus 1 are filtered out at the end. EscapeSqlValue and QuoteSqlIdentifier
 * build the SQL text, so every value and table name spliced into a query passes through one of
 * them.
 */
using MoreLinq;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// objList must be a List of the model type matching EntityType (for example
        /// List&lt;EmployeeExpenseClaim&gt; for "ExpenseClaim"), since the final filter casts it
        /// with as. Items in the list are changed in place, and a new filtered list is returned.
        /// IsShowPendingEntries set to true hides entries this manager has already approved or
        /// rejected, leaving only pending ones.
        /// </summary>
        public object GetEntityApproverStatus(dynamic objList, string EntityType, string MultiApproverTableName, string ManagerId, bool IsShowPendingEntries)
        {
            // Checks whether any workflow exists for this entity type. If the count is 0, the
            // whole method is skipped and objList comes back as passed in, with no status fields
            // set.
            string strQuery = "select count(*) from ApprovalWorkFlow where WorkFlowType='" + EscapeSqlValue(EntityType) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(strQuery, "") > 0)
            {
                // The head checks depend only on ManagerId, not on the employee, so they run once
                // outside the loop. The count result is read as a bool, and the two flags later
                // choose the department-head and company-head branches.
                strQuery = "select count(*) from Employees where EmployeeId='" + EscapeSqlValue(ManagerId) + "' and IsCompnayHead=1";
                bool IsManagerCompanyHead = SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
                strQuery = "select count(*) from Employees where EmployeeId='" + EscapeSqlValue(ManagerId) + "' and IsDepartmentHead=1";
                bool IsManagerDepartmentHead = SmartOfficePayroll_ExecuteScalarBool(strQuery, "");

                // A separate instance is used only for the category lookup, which picks the
                // category-specific workflow row below.
                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                foreach (var obj in objList)
                {
                    string EmployeeId = obj.EmployeeId.ToString();
                    int CategoryId = objEmployeeManagement.GetCategoryIdByEmployeeId(EmployeeId);
                    // strWhere picks out the rows of MultiApproverTableName that belong to this
                    // item by matching its key fields. Each entity type has its own set of fields.
                    string strWhere = "";
                    if (EntityType == "ExpenseClaim")
                    {
                        // Dates are written as yyyy-MM-dd and compared as text. Amount is compared
                        // through its ToString form, so the match depends on how the value prints.
                        strWhere = "EmployeeId='" + EscapeSqlValue(EmployeeId) + "' and ExpenseSubCategoryId='" + EscapeSqlValue(obj.ExpenseSubCategoryId.ToString()) + "' and InvoiceNumber='" + EscapeSqlValue(obj.InvoiceNumber.ToString()) + "' and Amount='" + EscapeSqlValue(obj.Amount.ToString()) + "' and InvoiceDate='" + obj.InvoiceDate.ToString("yyyy-MM-dd") + "'";
                    }
                    else if (EntityType == "SalaryAdvance")
                    {
                        strWhere = "EmployeeId='" + EscapeSqlValue(EmployeeId) + "' and AdvanceId='" + EscapeSqlValue(obj.AdvanceId.ToString()) + "' and PrincipalAmount='" + EscapeSqlValue(obj.PrincipalAmount.ToString()) + "' and IssueDate='" + obj.IssueDate.ToString("yyyy-MM-dd") + "' and RecoverFrom='" + obj.RecoverFrom.ToString("yyyy-MM-dd") + "'";
                    }
                    else if (EntityType == "AdvanceExpenseClaim")
                    {
                        strWhere = "EmployeeId='" + EscapeSqlValue(EmployeeId) + "' and EmployeeTravelRequestID='" + EscapeSqlValue(obj.EmployeeTravelRequestID.ToString()) + "' and AdvanceType='" + EscapeSqlValue(obj.AdvanceType.ToString()) + "' and Amount='" + EscapeSqlValue(obj.Amount.ToString()) + "'";
                    }
                    else if (EntityType == "AdvanceExpenseClaimReceipt")
                    {
                        // InvoiceDate is turned into a string and parsed back with
                        // Convert.ToDateTime, which accepts either a DateTime or date text in the
                        // current culture. It is then reformatted to yyyy-MM-dd like the other
                        // date fields.
                        strWhere = "EmployeeExpenseAdvanceId='" + EscapeSqlValue(obj.EmployeeExpenseAdvanceId.ToString()) + "' and Amount='" + EscapeSqlValue(obj.Amount.ToString()) + "' and InvoiceDate='" + Convert.ToDateTime((string)obj.InvoiceDate.ToString()).ToString("yyyy-MM-dd") + "'";
                    }

                    // CategoryId 0 stands for the general workflow alongside the employee's own
                    // category. Only the first returned row is used, and with no ORDER BY the
                    // database decides which row comes first.
                    strQuery = "select * from ApprovalWorkFlow where WorkFlowType='" + EscapeSqlValue(EntityType) + "' and CategoryId in (0," + CategoryId.ToString() + ")";
                    DataTable dt = SmartOfficePayroll_ReturnDataTable(strQuery, "");
                    // All workflow flags default to false. When no workflow row matches,
                    // IsLevelBasedWorkFlow stays false, and the item can then only be marked
                    // approved through the department-head or company-head cases of the non-level
                    // branch.
                    bool IsLevelBasedWorkFlow = false;
                    bool IsPrimaryManagerApproval = false;
                    bool IsSecondaryManagerApproval = false;
                    bool IsCompnayHeadApproval = false;
                    bool IsDepartmentHeadApproval = false;
                    bool IsCurrentManagerPrimaryManager = false;
                    bool IsCurrentManagerSecondaryManager = false;
                    if (dt.Rows.Count > 0)
                    {
                        DataRow drApprovalWorkFlow = dt.Rows[0];
                        IsLevelBasedWorkFlow = Convert.ToBoolean(drApprovalWorkFlow["IsLevelBasedWorkFlow"]);
                        IsPrimaryManagerApproval = Convert.ToBoolean(drApprovalWorkFlow["IsPrimaryManager"]);
                        IsSecondaryManagerApproval = Convert.ToBoolean(drApprovalWorkFlow["IsSecondaryManager"]);
                        IsCompnayHeadApproval = Convert.ToBoolean(drApprovalWorkFlow["IsCompanyHead"]);
                        IsDepartmentHeadApproval = Convert.ToBoolean(drApprovalWorkFlow["IsDepartmentHead"]);

                        // Two counts in EmployeeReportingManagers tell whether ManagerId is this
                        // employee's Primary or Secondary reporting manager. Both can be true, and
                        // the level-based branch then treats the manager as primary.
                        strQuery = "select count(*) from EmployeeReportingManagers where ReportingManagerId='" + EscapeSqlValue(ManagerId) + "' and EmployeeId='" + EscapeSqlValue(EmployeeId) + "' and ManagerLevel='Primary'";
                        IsCurrentManagerPrimaryManager = SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
                        strQuery = "select count(*) from EmployeeReportingManagers where ReportingManagerId='" + EscapeSqlValue(ManagerId) + "' and EmployeeId='" + EscapeSqlValue(EmployeeId) + "' and ManagerLevel='Secondary'";
                        IsCurrentManagerSecondaryManager = SmartOfficePayroll_ExecuteScalarBool(strQuery, "");
                    }

                    // The table name is bracket-quoted rather than escaped as a value. Every row
                    // matching strWhere is read, and the approval flags below are OR-ed across all
                    // of them.
                    strQuery = "select   * from " + QuoteSqlIdentifier(MultiApproverTableName) + " where " + strWhere;
                    DataTable dtEntity = SmartOfficePayroll_ReturnDataTable(strQuery, "");
                    // These eight flags start false for each item. A single matching row with
                    // value 1 sets an approved flag, and one with value 2 sets a rejected flag, so
                    // one entity can end up both approved and rejected across rows.
                    bool IsPrimaryApprovedEntity = false;
                    bool IsSecondaryApprovedEntity = false;
                    bool IsCompanyHeadApprovedEntity = false;
                    bool IsDepartmentHeadApprovedEntity = false;
                    bool IsPrimaryManagerRejectEntity = false;
                    bool IsSecondaryManagerRejectEntity = false;
                    bool IsCompanyHeadRejectEntity = false;
                    bool IsDepartmentHeadRejectEntity = false;
                    foreach (DataRow drEntity in dtEntity.Rows)
                    {
                        // Status columns hold 1 for approved and 2 for rejected. NULL becomes 0,
                        // and 0 or any other value counts as neither.
                        int IsPrimaryManagerApproved;
                        if (drEntity["IsPrimaryManagerApproved"] != DBNull.Value)
                            IsPrimaryManagerApproved = Convert.ToInt16(drEntity["IsPrimaryManagerApproved"]);
                        else
                            IsPrimaryManagerApproved = 0;
                        int IsSecondaryApproved;
                        if (drEntity["IsSecondaryApproved"] != DBNull.Value)
                            IsSecondaryApproved = Convert.ToInt16(drEntity["IsSecondaryApproved"]);
                        else
                            IsSecondaryApproved = 0;
                        int IsCompanyHeadApproved;
                        if (drEntity["IsCompanyHeadApproved"] != DBNull.Value)
                            IsCompanyHeadApproved = Convert.ToInt16(drEntity["IsCompanyHeadApproved"]);
                        else
                            IsCompanyHeadApproved = 0;
                        int IsDepartmentHeadApproved;
                        if (drEntity["IsDepartmentHeadApproved"] != DBNull.Value)
                            IsDepartmentHeadApproved = Convert.ToInt16(drEntity["IsDepartmentHeadApproved"]);
                        else
                            IsDepartmentHeadApproved = 0;

                        if (IsPrimaryManagerApproved == 1)
                            IsPrimaryApprovedEntity = true;
                        // A rejection by any approver sets the claim or receipt status to
                        // "Decline" at once. The level logic below can later overwrite it with
                        // "Approved" or "Applied" if this manager's own level reads differently.
                        if (IsPrimaryManagerApproved == 2)
                        {
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Decline";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Decline";
                            IsPrimaryManagerRejectEntity = true;
                        }
                        if (IsSecondaryApproved == 1)
                            IsSecondaryApprovedEntity = true;
                        if (IsSecondaryApproved == 2)
                        {
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Decline";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Decline";
                            IsSecondaryManagerRejectEntity = true;
                        }
                        if (IsCompanyHeadApproved == 1)
                            IsCompanyHeadApprovedEntity = true;
                        if (IsCompanyHeadApproved == 2)
                        {
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Decline";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Decline";
                            IsCompanyHeadRejectEntity = true;
                        }
                        if (IsDepartmentHeadApproved == 1)
                            IsDepartmentHeadApprovedEntity = true;
                        if (IsDepartmentHeadApproved == 2)
                        {
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Decline";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Decline";
                            IsDepartmentHeadRejectEntity = true;
                        }

                        // ManagerRemarks is taken from each row in turn, so with several matching
                        // rows the last row read supplies the text. If none of the conditions
                        // hold, the field is not touched.
                        if (IsCurrentManagerPrimaryManager && IsPrimaryManagerApproval)
                            obj.ManagerRemarks = drEntity["PrimaryManagerRemarks"] == DBNull.Value ? "" : drEntity["PrimaryManagerRemarks"].ToString();
                        else if (IsCurrentManagerSecondaryManager && IsSecondaryManagerApproval)
                            obj.ManagerRemarks = drEntity["SecondaryManagerRemarks"] == DBNull.Value ? "" : drEntity["SecondaryManagerRemarks"].ToString();
                        else if (IsCompanyHeadApprovedEntity && IsCompnayHeadApproval)
                            obj.ManagerRemarks = drEntity["SecondaryManagerRemarks"] == DBNull.Value ? "" : drEntity["SecondaryManagerRemarks"].ToString();
                        else if (IsManagerDepartmentHead && IsDepartmentHeadApproval)
                            obj.ManagerRemarks = drEntity["SecondaryManagerRemarks"] == DBNull.Value ? "" : drEntity["SecondaryManagerRemarks"].ToString();
                    }

                    // In a level-based workflow the first role that matches decides the outcome,
                    // checked in this order: primary manager, secondary manager, department head,
                    // company head. A manager who fits none of them leaves the item's status
                    // fields and DeleteStatus unchanged.
                    if (IsLevelBasedWorkFlow)
                    {
                        if (IsCurrentManagerPrimaryManager)
                        {
                            // Primary managers are not part of this workflow, so the entry is
                            // hidden from this manager.
                            if (!IsPrimaryManagerApproval)
                            {
                                obj.DeleteStatus = 1;
                            }
                            else if (IsPrimaryManagerApproval && IsPrimaryApprovedEntity)
                            {
                                // IsApproved is set both here and in the "Applied" case, so it
                                // alone does not tell approved entries from pending ones; the
                                // status string does.
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Approved";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Approved";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Approved";
                                // With IsShowPendingEntries, entries already decided at this level
                                // are hidden. The rejected case below also keeps the "Decline"
                                // status set earlier.
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsPrimaryManagerApproval && IsPrimaryManagerRejectEntity)
                            {
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsPrimaryManagerApproval && !IsPrimaryApprovedEntity)
                            {
                                // Not yet approved at the primary level. Rows rejected at that
                                // level were caught just above, so this case covers entries still
                                // pending for this manager, shown as "Applied".
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Applied";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Applied";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Applied";
                            }
                        }
                        else if (IsCurrentManagerSecondaryManager)
                        {
                            // The same pattern as the primary branch, with one more step: the
                            // secondary manager only sees an entry after the primary level is
                            // done, when primary approval is part of the workflow.
                            if (!IsSecondaryManagerApproval)
                            {
                                obj.DeleteStatus = 1;
                            }
                            else if (IsSecondaryManagerApproval && IsSecondaryApprovedEntity)
                            {
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Approved";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Approved";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Approved";
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsSecondaryManagerApproval && IsSecondaryManagerRejectEntity)
                            {
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsSecondaryManagerApproval && !IsSecondaryApprovedEntity && IsPrimaryManagerApproval && !IsPrimaryApprovedEntity)
                            {
                                // Example: the workflow needs both primary and secondary approval,
                                // and no row has IsPrimaryManagerApproved = 1. The entry is then
                                // still waiting on the primary manager and is hidden from the
                                // secondary manager.
                                obj.DeleteStatus = 1;
                            }
                            else if (IsSecondaryManagerApproval && !IsSecondaryApprovedEntity)
                            {
                                // Reached when primary approval is not needed or has been given,
                                // and secondary approval is still open.
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Applied";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Applied";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Applied";
                            }
                        }
                        else if (IsManagerDepartmentHead)
                        {
                            // A department head waits for both the primary and the secondary
                            // levels, as far as the workflow needs them, before an entry becomes
                            // pending for them.
                            if (!IsDepartmentHeadApproval)
                            {
                                obj.DeleteStatus = 1;
                            }
                            else if (IsDepartmentHeadApproval && IsDepartmentHeadApprovedEntity)
                            {
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Approved";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Approved";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Approved";
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsDepartmentHeadApproval && IsDepartmentHeadRejectEntity)
                            {
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsDepartmentHeadApproval && !IsDepartmentHeadApprovedEntity && IsPrimaryManagerApproval && !IsPrimaryApprovedEntity)
                            {
                                // Primary approval is needed and not given yet, so the entry is
                                // hidden from the department head.
                                obj.DeleteStatus = 1;
                            }
                            else if (IsDepartmentHeadApproval && !IsDepartmentHeadApprovedEntity && IsSecondaryManagerApproval && !IsSecondaryApprovedEntity)
                            {
                                // Secondary approval is needed and not given yet, so the entry is
                                // hidden as well.
                                obj.DeleteStatus = 1;
                            }
                            else if (IsDepartmentHeadApproval && !IsDepartmentHeadApprovedEntity)
                            {
                                // Every earlier level the workflow needs has approved, and the
                                // department head has not, so the entry shows as "Applied".
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Applied";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Applied";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Applied";
                            }
                        }
                        else if (IsManagerCompanyHead)
                        {
                            // The company head comes last. The entry stays hidden until the
                            // primary, secondary and department-head levels the workflow needs
                            // have all approved.
                            if (!IsCompnayHeadApproval)
                            {
                                obj.DeleteStatus = 1;
                            }
                            else if (IsCompnayHeadApproval && IsCompanyHeadApprovedEntity)
                            {
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Approved";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Approved";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Approved";
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsCompnayHeadApproval && IsCompanyHeadRejectEntity)
                            {
                                if (IsShowPendingEntries)
                                    obj.DeleteStatus = 1;
                            }
                            else if (IsCompnayHeadApproval && !IsCompanyHeadApprovedEntity && IsPrimaryManagerApproval && !IsPrimaryApprovedEntity)
                            {
                                obj.DeleteStatus = 1;
                            }
                            else if (IsCompnayHeadApproval && !IsCompanyHeadApprovedEntity && IsSecondaryManagerApproval && !IsSecondaryApprovedEntity)
                            {
                                obj.DeleteStatus = 1;
                            }
                            else if (IsCompnayHeadApproval && !IsCompanyHeadApprovedEntity && IsDepartmentHeadApproval && !IsDepartmentHeadApprovedEntity)
                            {
                                // Example: primary and secondary have approved, but
                                // department-head approval is needed and no row has
                                // IsDepartmentHeadApproved = 1. The company head does not see the
                                // entry yet.
                                obj.DeleteStatus = 1;
                            }
                            else if (IsCompnayHeadApproval && !IsCompanyHeadApprovedEntity)
                            {
                                // Every required lower level has approved and the company head has
                                // not, so the entry is pending for them.
                                obj.IsApproved = true;
                                if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                    obj.EmployeeClaimStatus = "Applied";
                                else if (EntityType == "AdvanceExpenseClaimReceipt")
                                    obj.ReceiptClaimStatus = "Applied";
                                else if (EntityType == "SalaryAdvance")
                                    obj.ApprovalStatus = "Applied";
                            }
                        }
                    }
                    //not level based
                    else
                    {
                        // Without levels, an entry counts as approved once this manager's own role
                        // has approved it, checked in the order secondary, primary, department
                        // head, company head. This branch never sets DeleteStatus, so no entry is
                        // hidden here. Entries that match no case keep whatever status they
                        // already had.
                        if (IsCurrentManagerSecondaryManager && IsSecondaryApprovedEntity)
                        {
                            obj.IsApproved = true;
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Approved";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Approved";
                            else if (EntityType == "SalaryAdvance")
                                obj.ApprovalStatus = "Approved";
                        }
                        else if (IsCurrentManagerPrimaryManager && IsPrimaryApprovedEntity)
                        {
                            obj.IsApproved = true;
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Approved";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Approved";
                            else if (EntityType == "SalaryAdvance")
                                obj.ApprovalStatus = "Approved";
                        }
                        else if (IsManagerDepartmentHead && IsDepartmentHeadApprovedEntity)
                        {
                            obj.IsApproved = true;
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Approved";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Approved";
                            else if (EntityType == "SalaryAdvance")
                                obj.ApprovalStatus = "Approved";
                        }
                        else if (IsManagerCompanyHead && IsCompanyHeadApprovedEntity)
                        {
                            obj.IsApproved = true;
                            if (EntityType == "ExpenseClaim" || EntityType == "AdvanceExpenseClaim")
                                obj.EmployeeClaimStatus = "Approved";
                            else if (EntityType == "AdvanceExpenseClaimReceipt")
                                obj.ReceiptClaimStatus = "Approved";
                            else if (EntityType == "SalaryAdvance")
                                obj.ApprovalStatus = "Approved";
                        }
                    }
                }

                // The filter casts objList to the list type for the entity and keeps only entries
                // whose DeleteStatus is not 1. If objList is not that list type, the as cast
                // yields null. For an EntityType outside these four, no filtering takes place.
                if (EntityType == "ExpenseClaim")
                    objList = (objList as List<EmployeeExpenseClaim>).Where(obj => obj.DeleteStatus != 1).ToList();
                else if (EntityType == "AdvanceExpenseClaim")
                    objList = (objList as List<AdvanceExpenseClaimDetails>).Where(obj => obj.DeleteStatus != 1).ToList();
                else if (EntityType == "AdvanceExpenseClaimReceipt")
                    objList = (objList as List<EmployeeExpenseAdvanceReceipt>).Where(obj => obj.DeleteStatus != 1).ToList();
                else if (EntityType == "SalaryAdvance")
                    objList = (objList as List<EmployeeAdvance>).Where(obj => obj.DeleteStatus != 1).ToList();
            }
            // Returns either the filtered new list or, when no workflow exists or the type is not
            // among the four, the original list object.
            return objList;
        }

        /// <summary>
        /// Makes a value safe to place inside single-quoted SQL text by doubling each quote, so
        /// it's becomes it''s. Convert.ToString turns null into an empty string, so a null value
        /// compares against ''.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Splits a possibly schema-qualified name on dots and wraps each part in square brackets,
        /// doubling any closing bracket. For example, dbo.Claim]Approvals becomes
        /// [dbo].[Claim]]Approvals].
        /// </summary>
        private static string QuoteSqlIdentifier(string name)
        {
            return string.Join(".", name.Split('.').Select(part => "[" + part.Replace("]", "]]") + "]"));
        }
    }
}
