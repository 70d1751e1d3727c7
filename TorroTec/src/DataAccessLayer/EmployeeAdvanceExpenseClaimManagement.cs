/*
 * Records employee travel advance claims and their expense receipts in a payroll database. Each
 * SQL statement is built as text and run through query helpers inherited from DatabaseGlobal. A
 * claim is inserted unapproved and is then approved or declined, either by one manager or through
 * an approver table keyed by employee, travel request, advance type and amount. Receipts can be
 * added only to an approved claim. Methods that write a claim's approval or any receipt finish by
 * recomputing the claim's balance still awaiting proof. Adding, updating or deleting a claim is
 * refused while its payroll month is locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Web;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Data-access class for advance claims. It has no fields of its own, so the per-call state is
    /// the database connection managed through the inherited OpenConnection and CloseConnection.
    /// </summary>
    public class EmployeeAdvanceExpenseClaimManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles every single quote so that free text can sit inside a quoted SQL literal without
        /// ending it early. For example, O'Neil becomes O''Neil. A null stays null and then
        /// concatenates as an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the id as a whole number in invariant culture and writes it back out, so only
        /// digits and an optional sign reach the SQL text. For example, " 007 " becomes "7". Text
        /// that is not an int, or is out of int range, throws from int.Parse.
        /// </summary>
        private static string ToIdText(string id)
        {
            return int.Parse(id.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns a comma-separated id list into a normalised list for an SQL IN clause. Blank items
        /// are dropped and each remaining item goes through ToIdText. For example, "12, 7,,30 "
        /// becomes "12,7,30". A null or empty input gives an empty string, and one bad item makes
        /// the whole call throw.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (ids == null)
                return string.Empty;
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Select(ToIdText));
        }

        /// <summary>
        /// Applies for a new advance. It runs a duplicate check, then a lock check, then the
        /// insert, then looks up the new row's id and recomputes its balance. Each rejection
        /// returns a message string rather than throwing.
        /// </summary>
        public string AddEmployeeAdvanceExpenseClaim(AdvanceExpenseClaimDetails objAdvanceExpenseClaimDetails)
        {
            try
            {
                OpenConnection();
                // Only one advance is allowed per employee, travel request and advance type.
                // Because of this check, GetEmployeeExpenseAdvanceId can later find the new row by
                // the same three values.
                string str = "Select count(*) from PRoll_EmployeeExpenseAdvance  where  EmployeeId=" + objAdvanceExpenseClaimDetails.EmployeeId + " and EmployeeTravelRequestID=" + objAdvanceExpenseClaimDetails.EmployeeTravelRequestID + " and AdvanceType='" + EscapeSqlText(objAdvanceExpenseClaimDetails.AdvanceType) + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(str) > 0)
                {
                    return "You have already applied for select AdvanceType";
                }
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                // The payroll month is formatted as yyyy-MM-dd, the form IsAttendanceLocked
                // receives everywhere in this class.
                if (objPRoll_MonthManagement.IsAttendanceLocked(objAdvanceExpenseClaimDetails.PayrollMonth.ToString("yyyy-MM-dd")))
                {
                    return "Payroll is locked for the selected Month.";
                }

                string mainquery = "";
                #region MS Access

                // Dates are wrapped in # marks, the Access SQL date literal form. IsApproved is
                // written as "0" and AppliedOn as the current server time, so a new claim always
                // starts unapproved whatever the caller's object holds.
                mainquery = "INSERT INTO PRoll_EmployeeExpenseAdvance " +
                            "(EmployeeId,EmployeeTravelRequestID,AdvanceType,PayrollMonth,Amount," +
                            "PendingReceiptAmount,EmployeeRemarks,ManagerRemarks,IsApproved, " +
                            "AppliedOn,ApprovedOn,ApprovedBy,RecoveredBalanceAmount," +
                            "RecoveredBalanceAmountOn,ModeOfPayment,EmployeeClaimStatus,BalanceRecoveredPayrollMonth" +
                    " )  Values ( " +
                     objAdvanceExpenseClaimDetails.EmployeeId + "," +
                     objAdvanceExpenseClaimDetails.EmployeeTravelRequestID + ",'" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.AdvanceType) + "',#" +
                     objAdvanceExpenseClaimDetails.PayrollMonth.ToString("yyyy-MM-dd") + "#,'" +
                     objAdvanceExpenseClaimDetails.Amount.ToString() + "','" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.PendingReceiptAmount) + "','" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.EmployeeRemarks) + "','" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.ManagerRemarks) + "','" +
                     "0" + "',#" +
                     System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,'" +
                     objAdvanceExpenseClaimDetails.ApprovedOn.ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.ApprovedBy) + "','" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.RecoveredBalanceAmount) + "',#" +
                     objAdvanceExpenseClaimDetails.RecoveredBalanceAmountOn.ToString("yyyy-MM-dd HH:mm:ss") + "#,'" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.ModeOfPayment) + "','" +
                     EscapeSqlText(objAdvanceExpenseClaimDetails.EmployeeClaimStatus) + "','" +
                     objAdvanceExpenseClaimDetails.BalanceRecoveredPayrollMonth.ToString("yyyy-MM-dd") + "')";
                #endregion

                SmartOfficePayroll_ExecuteNonQuery(mainquery);

                // Looks up the id of the row just inserted, using the employee, travel request and
                // advance type key that the duplicate check keeps unique.
                int g = GetEmployeeExpenseAdvanceId(objAdvanceExpenseClaimDetails);
                // Stores the balance for the new claim. The row was inserted unapproved, so the
                // issued-amount query in UpdateEmployeeExpenseAdvanceBalanceamount finds no
                // approved row for it.
                UpdateEmployeeExpenseAdvanceBalanceamount(g);
                return "Advance Expense Claim Added Successfully.";
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Applies a manager's or an admin's decision to an advance. Admin calls skip the session
        /// gate and the approver table and write straight to the claim row. Other calls go through
        /// the multi-approver step first and may return before the claim row is touched.
        /// </summary>
        public string UpdateEmployeeAdvanceExpenseClaimByManager(AdvanceExpenseClaimDetails objEmployeeAdvanceExpenseClaim, bool IsRequestCameFromAdmin = false)
        {
            try
            {
                OpenConnection();
                // Throws only when all four conditions hold: the call is not from admin, the
                // IsEnableApprovedByMail master setting is off, the request URL does not contain
                // /api/, and the session has no objESSEmployee.
                if (!IsRequestCameFromAdmin && !new pelteLin_Library.Data_Access_Layler.SettingsDAL().GetSettingsScalerBool("MasterSettings", "IsEnableApprovedByMail") && !HttpContext.Current.Request.Url.ToString().ToLower().Contains("/api/") && HttpContext.Current.Session["objESSEmployee"] == null)
                    throw new Exception("User Session has been expired");

                EmployeeManagement objEmployeeManagement = new EmployeeManagement();

                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                // The caller's PayrollMonth is checked here and the stored one below. A locked
                // month blocks the update before anything is written.
                if (objPRoll_MonthManagement.IsAttendanceLocked(objEmployeeAdvanceExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd")))
                {
                    return "Payroll is locked for the selected Month.";
                }

                // Reloads the stored claim so its saved payroll month can be lock-checked too. An
                // EmployeeExpenseAdvanceId of 0 on the returned object means no row was found.
                AdvanceExpenseClaimDetails objOLDDetails = GetEmployeeAdvanceExpenseClaimDetails(objEmployeeAdvanceExpenseClaim.EmployeeExpenseAdvanceId);

                if (objOLDDetails.EmployeeExpenseAdvanceId == 0)
                {
                    return "EmployeeExpenseAdvance  does not exist with id ." + objEmployeeAdvanceExpenseClaim.EmployeeExpenseAdvanceId.ToString();
                }

                // A claim whose stored month is locked cannot be moved into an open month, and the
                // reverse is also blocked by the earlier check.
                if (objPRoll_MonthManagement.IsAttendanceLocked(objOLDDetails.PayrollMonth.ToString("yyyy-MM-dd")))
                {
                    return "Payroll is locked for the selected Month.";
                }

                if (!IsRequestCameFromAdmin)
                {

                    // These two strings identify and create this claim's row in the approver
                    // table. They key it by employee, travel request, advance type and amount, not
                    // by the claim id. A change to any of those four values therefore points at a
                    // different approver row.
                    string WhereClause = string.Format("EmployeeId={0} and EmployeeTravelRequestID={1}", objEmployeeAdvanceExpenseClaim.EmployeeId, objEmployeeAdvanceExpenseClaim.EmployeeTravelRequestID)
                        + string.Format(" and AdvanceType='{0}' and Amount={1}", EscapeSqlText(objEmployeeAdvanceExpenseClaim.AdvanceType), objEmployeeAdvanceExpenseClaim.Amount);
                    string InsertQuery = "insert into PRoll_EmployeeExpenseAdvance_Approver(EmployeeId,EmployeeTravelRequestID,AdvanceType,Amount) "
                        + string.Format("values({0},{1},'{2}','{3}')", objEmployeeAdvanceExpenseClaim.EmployeeId, objEmployeeAdvanceExpenseClaim.EmployeeTravelRequestID, EscapeSqlText(objEmployeeAdvanceExpenseClaim.AdvanceType), objEmployeeAdvanceExpenseClaim.Amount);

                    // Hands the decision to the shared multi-approver logic, which uses
                    // WhereClause to find the approver row and InsertQuery to create it if needed.
                    // The boolean it returns decides below whether the claim row itself is updated
                    // now.
                    bool IsMultiApprove = objEmployeeManagement.Approve_Decline_MultiApproverDetails(objEmployeeAdvanceExpenseClaim.EmployeeId.ToString(), "AdvanceExpenseClaim", "PRoll_EmployeeExpenseAdvance_Approver", WhereClause, InsertQuery, Convert.ToBoolean(objEmployeeAdvanceExpenseClaim.IsApproved), objEmployeeAdvanceExpenseClaim.LastModifiedBy_EmployeeId, objEmployeeAdvanceExpenseClaim.ManagerRemarks);

                    // An approval that the multi-approver step did not report as complete returns
                    // a success message with the claim row unchanged, so the claim stays pending
                    // for the other approvers. A decline always falls through and is written at
                    // once.
                    if (Convert.ToBoolean(objEmployeeAdvanceExpenseClaim.IsApproved) && !IsMultiApprove)
                    {
                        return " Advance Expense Claim Updated Successfully.";
                    }
                }

                // The status text is derived only from IsApproved: true gives "Approved" and
                // anything else gives "Decline".
                string AdvApplStatus = (Convert.ToBoolean(objEmployeeAdvanceExpenseClaim.IsApproved) == true) ? "Approved" : "Decline";
                string mainquery = "";
                #region MS Access
                // Overwrites the payroll month, approval flag, approver, payment mode, status,
                // approval time, recovery month and manager remarks. The amount, type and employee
                // remarks are left as stored.
                mainquery = "UPDATE  PRoll_EmployeeExpenseAdvance SET " +
                            " PayrollMonth = #" + objEmployeeAdvanceExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") + "#" +
                            ", IsApproved = '" + objEmployeeAdvanceExpenseClaim.IsApproved +
                            "', ApprovedBy= '" + EscapeSqlText(objEmployeeAdvanceExpenseClaim.ApprovedBy) +
                            "', ModeOfPayment= '" + EscapeSqlText(objEmployeeAdvanceExpenseClaim.ModeOfPayment) +
                            "', EmployeeClaimStatus= '" + AdvApplStatus +
                            "', ApprovedOn = #" + objEmployeeAdvanceExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd HH:mm") +
                            "#, BalanceRecoveredPayrollMonth = #" + objEmployeeAdvanceExpenseClaim.BalanceRecoveredPayrollMonth.ToString("yyyy-MM-dd") +
                            "#, ManagerRemarks = '" + EscapeSqlText(objEmployeeAdvanceExpenseClaim.ManagerRemarks) +
                            "' WHERE  EmployeeExpenseAdvanceId = " + objEmployeeAdvanceExpenseClaim.EmployeeExpenseAdvanceId;
                #endregion

                SmartOfficePayroll_ExecuteNonQuery(mainquery);

                // Recomputes the balance after the approval change. An approved claim now counts
                // its Amount as issued, and a declined one does not.
                UpdateEmployeeExpenseAdvanceBalanceamount(objEmployeeAdvanceExpenseClaim.EmployeeExpenseAdvanceId);

                return "Advance Expense Claim Updated Successfully.";
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Finds a claim id by employee, travel request and advance type. It returns 0 when the
        /// scalar helper finds nothing, which is only a guess at the helper's behaviour and should
        /// be checked against it. The AddEmployeeAdvanceExpenseClaim duplicate check keeps this key
        /// to one row per claim.
        /// </summary>
        public int GetEmployeeExpenseAdvanceId(AdvanceExpenseClaimDetails objAdvanceExpenseClaimDetails)
        {
            int returnVal = 0;
            try
            {
                OpenConnection();
                string mainquery = string.Format("Select EmployeeExpenseAdvanceId from PRoll_EmployeeExpenseAdvance " +
                                                 " where  EmployeeId='{0}'",objAdvanceExpenseClaimDetails.EmployeeId)
                                                 + string.Format(" and EmployeeTravelRequestID={0}",objAdvanceExpenseClaimDetails.EmployeeTravelRequestID)
                                                 + string.Format(" and AdvanceType='{0}'", EscapeSqlText(objAdvanceExpenseClaimDetails.AdvanceType));

                returnVal = SmartOfficePayroll_ExecuteScalarInt(mainquery);
            }
            finally
            {
                CloseConnection();
            }
            return returnVal;
        }

        /// <summary>
        /// Returns the same rows as GetAdvanceExpenseClaimDetailsDataTable, mapped onto
        /// AdvanceExpenseClaimDetails objects by CommonFunction.ConvertDataTable. The default empty
        /// string applies no employee-id filter.
        /// </summary>
        public List<AdvanceExpenseClaimDetails> GetAdvanceExpenseClaimDetails(string ESSEmployeeIds = "")
        {
            List<AdvanceExpenseClaimDetails> AdvanceExpenseClaimDetailsList = new List<AdvanceExpenseClaimDetails>();
            AdvanceExpenseClaimDetailsList = CommonFunction.ConvertDataTable<AdvanceExpenseClaimDetails>(GetAdvanceExpenseClaimDetailsDataTable(ESSEmployeeIds));
            return AdvanceExpenseClaimDetailsList;
        }

        /// <summary>
        /// Lists claims with employee and trip names, newest AppliedOn first. The inner joins drop
        /// any claim whose employee or travel request row is missing. Only employees with
        /// RecordStatus=1 are included.
        /// </summary>
        public DataTable GetAdvanceExpenseClaimDetailsDataTable(string ESSEmployeeIds)
        {
            DataTable dt = new DataTable();
            try
            {
                OpenConnection();

                string mainquery = "SELECT PRoll_EmployeeExpenseAdvance.*, Employees.EmployeeName,Employees.EmployeeCode, Proll_EmployeeTravelRequest.TripName, Proll_EmployeeTravelRequest.EmployeeTravelRequestID " +
        "FROM PRoll_EmployeeExpenseAdvance INNER JOIN Employees " +
        "ON PRoll_EmployeeExpenseAdvance.EmployeeId = Employees.EmployeeId " +
        "INNER JOIN Proll_EmployeeTravelRequest " +
        "ON PRoll_EmployeeExpenseAdvance.EmployeeTravelRequestID = Proll_EmployeeTravelRequest.EmployeeTravelRequestID where  Employees.RecordStatus=1";

                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                // Adds the access restriction that EmployeeManagement builds for the current user.
                // When that expression is blank, no restriction is added.
                string empFilter = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression("", "");
                if (!string.IsNullOrWhiteSpace(empFilter))
                {
                    mainquery += " and " + empFilter;
                }

                if (!string.IsNullOrWhiteSpace(ESSEmployeeIds))
                {
                    // The id list is normalised by ToIdList, so for example "3, 9" becomes "in
                    // (3,9)". A list containing a non-integer item throws before any query runs.
                    mainquery += " and Employees.EmployeeId in (" + ToIdList(ESSEmployeeIds) + ")";
                }

                mainquery = mainquery + " order by PRoll_EmployeeExpenseAdvance.AppliedOn desc";
                SmartOfficePayroll_FillDataTable(mainquery, "", dt, "");
            }
            finally
            {
                CloseConnection();
            }

            return dt;
        }

        /// <summary>
        /// Deletes a claim together with its receipts and its approver row. The checks run in
        /// order: month lock, then, for non-admin calls only, unapproved status and then no
        /// approver action. Each failed check returns its message instead of deleting.
        /// </summary>
        public string DeleteEmployeeAdvanceExpenseClaim(int EmployeeExpenseAdvanceId, bool IsAdminRequest = false)
        {
            try
            {
                OpenConnection();
                if (EmployeeExpenseAdvanceId > 0)
                {
                    // Loads the claim first because its payroll month and its approver-table key
                    // are needed after the claim row is deleted.
                    AdvanceExpenseClaimDetails objOLDDetails = GetEmployeeAdvanceExpenseClaimDetails(EmployeeExpenseAdvanceId);

                    PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                    if (objPRoll_MonthManagement.IsAttendanceLocked(objOLDDetails.PayrollMonth.ToString("yyyy-MM-dd")))
                    {
                        return "Month is locked.";
                    }

                    if (!IsAdminRequest)
                    {
                        // Non-admin callers may delete only a claim still at IsApproved=0.
                        string mainquery = "Select count(*) FROM " +
                           " PRoll_EmployeeExpenseAdvance WHERE IsApproved=0 and EmployeeExpenseAdvanceId = " + EmployeeExpenseAdvanceId;
                        if (SmartOfficePayroll_ExecuteScalarInt(mainquery) == 0)
                        {
                            return "Only Applied entry can be deleted.";
                        }

                        // Any approver row matching the claim's employee, type, amount and travel
                        // request means some approver has already acted, so the delete is refused.
                        mainquery = string.Format("Select count(*) FROM  " +
                                        "PRoll_EmployeeExpenseAdvance_Approver WHERE EmployeeId={0} and AdvanceType='{1}' and Amount='{2}' and EmployeeTravelRequestID={3}", objOLDDetails.EmployeeId, EscapeSqlText(objOLDDetails.AdvanceType), objOLDDetails.Amount, objOLDDetails.EmployeeTravelRequestID);

                        if (SmartOfficePayroll_ExecuteScalarInt(mainquery) > 0)
                        {
                            return "one of the approver has taken the action, so entry can't be deleted.";
                        }
                    }
                    // The claim row is removed first, then its receipts by claim id, then its
                    // approver row by the four-value key taken from the reloaded details.
                    string mainquery1 = "DELETE FROM " +
                         " PRoll_EmployeeExpenseAdvance WHERE EmployeeExpenseAdvanceId = " + EmployeeExpenseAdvanceId;

                    SmartOfficePayroll_ExecuteNonQuery(mainquery1);

                    mainquery1 = "DELETE FROM " +
                     " PRoll_EmployeeExpenseAdvanceReceipt WHERE EmployeeExpenseAdvanceId = " + EmployeeExpenseAdvanceId;

                    SmartOfficePayroll_ExecuteNonQuery(mainquery1);

                    mainquery1 = string.Format("DELETE FROM " +
                                    "PRoll_EmployeeExpenseAdvance_Approver WHERE EmployeeId={0} and AdvanceType='{1}' and Amount='{2}' and EmployeeTravelRequestID={3}", objOLDDetails.EmployeeId, EscapeSqlText(objOLDDetails.AdvanceType), objOLDDetails.Amount, objOLDDetails.EmployeeTravelRequestID);

                    SmartOfficePayroll_ExecuteNonQuery(mainquery1);
                }
            }
            finally
            {
                CloseConnection();
            }
            return "Claim Deleted Successfully.";
        }

        /// <summary>
        /// Loads one claim with employee and trip names. When no row matches, the returned object's
        /// EmployeeExpenseAdvanceId stays 0, which callers test for. A positive LoginManagerId
        /// replaces the object with one carrying that manager's remarks and decision from the
        /// approver table.
        /// </summary>
        public AdvanceExpenseClaimDetails GetEmployeeAdvanceExpenseClaimDetails(int EmployeeExpenseAdvanceId, int LoginManagerId = 0)
        {
            DataSet objDataSet = new DataSet();
            AdvanceExpenseClaimDetails objEmployeeAdvanceExpenseClaim = new AdvanceExpenseClaimDetails();
            objEmployeeAdvanceExpenseClaim.EmployeeExpenseAdvanceId = 0;
            try
            {
                OpenConnection();
                string mainquery = "SELECT PRoll_EmployeeExpenseAdvance.*, Proll_EmployeeTravelRequest.EmployeeTravelRequestID , Proll_EmployeeTravelRequest.TripName, Employees.EmployeeId,Employees.EmployeeName,Employees.EmployeeCode " +
         " FROM PRoll_EmployeeExpenseAdvance INNER JOIN Employees " +
        "ON PRoll_EmployeeExpenseAdvance.EmployeeId = Employees.EmployeeId " +
        "INNER JOIN Proll_EmployeeTravelRequest " +
        "ON PRoll_EmployeeExpenseAdvance.EmployeeTravelRequestID = Proll_EmployeeTravelRequest.EmployeeTravelRequestID where EmployeeExpenseAdvanceId = " + EmployeeExpenseAdvanceId;
                SmartOfficePayroll_FillDataset(mainquery, "", objDataSet, "");
                CloseConnection();
                if (objDataSet.Tables[0].Rows.Count > 0)
                {

                    // Only the first returned row is read, because the filter is a single claim
                    // id.
                    objEmployeeAdvanceExpenseClaim.EmployeeExpenseAdvanceId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeExpenseAdvanceId"]);
                    objEmployeeAdvanceExpenseClaim.EmployeeId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeAdvanceExpenseClaim.EmployeeCode = Convert.ToString(objDataSet.Tables[0].Rows[0]["EmployeeCode"]);
                    objEmployeeAdvanceExpenseClaim.EmployeeName = Convert.ToString(objDataSet.Tables[0].Rows[0]["EmployeeName"]);
                    // IsApproved becomes true only when the stored value is 1. A null or any other
                    // number leaves the property at its default.
                    int IsApproved = 0;
                    if (objDataSet.Tables[0].Rows[0]["IsApproved"] != DBNull.Value)
                    {
                        IsApproved = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["IsApproved"]);
                    }
                    objEmployeeAdvanceExpenseClaim.AdvanceType = Convert.ToString(objDataSet.Tables[0].Rows[0]["AdvanceType"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["AdvanceType"]));
                    objEmployeeAdvanceExpenseClaim.EmployeeRemarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["EmployeeRemarks"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["EmployeeRemarks"]));
                    objEmployeeAdvanceExpenseClaim.ManagerRemarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["ManagerRemarks"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["ManagerRemarks"]));
                    objEmployeeAdvanceExpenseClaim.Amount = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["Amount"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["Amount"]));
                    objEmployeeAdvanceExpenseClaim.ModeOfPayment = (objDataSet.Tables[0].Rows[0]["ModeOfPayment"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["ModeOfPayment"]));
                    objEmployeeAdvanceExpenseClaim.AppliedOn = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["AppliedOn"]);
                    objEmployeeAdvanceExpenseClaim.EmployeeTravelRequestID = (objDataSet.Tables[0].Rows[0]["EmployeeTravelRequestID"] == DBNull.Value ? 0 : Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeTravelRequestID"]));
                    objEmployeeAdvanceExpenseClaim.PayrollMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayrollMonth"]);
                    objEmployeeAdvanceExpenseClaim.TripName = Convert.ToString(objDataSet.Tables[0].Rows[0]["TripName"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["TripName"]));
                    // A null recovery month is replaced with 1900-01-01, so callers always receive
                    // a date.
                    objEmployeeAdvanceExpenseClaim.BalanceRecoveredPayrollMonth = objDataSet.Tables[0].Rows[0]["BalanceRecoveredPayrollMonth"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["BalanceRecoveredPayrollMonth"]);
                    // A null balance reads as 0, which means nothing left to prove.
                    objEmployeeAdvanceExpenseClaim.BalanceAmountForProffSubmit = (objDataSet.Tables[0].Rows[0]["BalanceAmountForProffSubmit"] == DBNull.Value ? 0 : Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["BalanceAmountForProffSubmit"]));
                   
                    if (IsApproved == 1)
                    {
                        objEmployeeAdvanceExpenseClaim.IsApproved = true;
                    }

                    if (LoginManagerId > 0)
                    {
                        EmployeeExpenseClaimManagement objEmployeeManagement = new EmployeeExpenseClaimManagement();

                        // This lookup key omits the travel request, unlike the key used when
                        // approving.
                        string WhereClause = string.Format("EmployeeId={0} and AdvanceType='{1}' and Amount='{2}'", objEmployeeAdvanceExpenseClaim.EmployeeId, EscapeSqlText(objEmployeeAdvanceExpenseClaim.AdvanceType), objEmployeeAdvanceExpenseClaim.Amount);
                        // The method on EmployeeExpenseClaimManagement receives this object and
                        // returns the object that is assigned here, adjusted for the given
                        // manager.
                        objEmployeeAdvanceExpenseClaim = objEmployeeManagement.GetRemarksAndIsApprovedForMultiApprover(objEmployeeAdvanceExpenseClaim, WhereClause, "PRoll_EmployeeExpenseAdvance_Approver", LoginManagerId);
                    }
                }
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            return objEmployeeAdvanceExpenseClaim;
        }

        /// <summary>
        /// Records one manager's decision on a claim in the approver table and reports whether
        /// every role the workflow requires has now approved. It returns true straight away when no
        /// AdvanceExpenseClaim workflow exists for category 0 or the employee's category. Ids are
        /// normalised first, so a non-integer id throws before any query runs.
        /// </summary>
        public bool ApproveMultiApproverAdvanceExpenseClaim(string EmployeeId, string EmployeeTravelRequestID, string AdvanceType, string ModeOfPayment, decimal Amount, bool IsApproved, string ManagerId, string ManagerRemarks)
        {
            // The text values are quote-doubled once here and reused in every query below.
            AdvanceType = EscapeSqlText(AdvanceType);
            ManagerRemarks = EscapeSqlText(ManagerRemarks);
            EmployeeId = ToIdText(EmployeeId);
            EmployeeTravelRequestID = ToIdText(EmployeeTravelRequestID);
            ManagerId = ToIdText(ManagerId);

            EmployeeManagement objEmpMgt = new EmployeeManagement();
            int CategoryId = objEmpMgt.GetCategoryIdByEmployeeId(EmployeeId);

            // A workflow row with CategoryId 0 applies to all categories, and the employee's own
            // category is matched as well.
            string query = "select count(*) from ApprovalWorkFlow where WorkFlowType='AdvanceExpenseClaim' and CategoryId in (0," + CategoryId + ")";

            if (SmartOfficePayroll_ExecuteScalarInt(query) > 0)
            {
                // Each of these four lookups decides whether this manager holds one role: company
                // head, department head, or primary or secondary reporting manager of this
                // employee. A manager can hold several roles, and each matching role is recorded
                // below.
                query = "select count(*) from Employees where EmployeeId=" + ManagerId + " and IsCompnayHead=1";
                bool IsCompanyHead = SmartOfficePayroll_ExecuteScalarBool(query);

                query = "select count(*) from Employees where EmployeeId=" + ManagerId + " and IsDepartmentHead=1";
                bool IsDepartmentHead = SmartOfficePayroll_ExecuteScalarBool(query);

                query = "select count(*) from EmployeeReportingManagers where ReportingManagerId=" + ManagerId + " and EmployeeId=" + EmployeeId + " and ManagerLevel='Primary'";
                bool IsPrimaryManager = SmartOfficePayroll_ExecuteScalarBool(query);

                query = "select count(*) from EmployeeReportingManagers where ReportingManagerId=" + ManagerId + " and EmployeeId=" + EmployeeId + " and ManagerLevel='Secondary'";
                bool IsSecondaryManager = SmartOfficePayroll_ExecuteScalarBool(query);

                // Makes sure the approver row exists before any role column is set on it. The row
                // is keyed by employee, travel request, advance type and amount.
                query = "select count(*) from PRoll_EmployeeExpenseAdvance_Approver where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID +
                    " and AdvanceType='" + AdvanceType + "' and Amount='" + Amount + "'";

                if (SmartOfficePayroll_ExecuteScalarInt(query) == 0)
                {
                    query = "insert into PRoll_EmployeeExpenseAdvance_Approver(EmployeeId,EmployeeTravelRequestID,AdvanceType,Amount) " +
                                    "values(" + EmployeeId + "," + EmployeeTravelRequestID + ",'" + AdvanceType + "','" + Amount + "')";
                    SmartOfficePayroll_ExecuteNonQuery(query);
                }

                // A role is recorded only when the workflow requires it and the manager holds it.
                // Each required-role count is kept in a variable so the final check can build its
                // filter from the same values.
                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='AdvanceExpenseClaim' and IsPrimaryManager=1 and CategoryId in (0," + CategoryId + ")";

                int IsPrimary = SmartOfficePayroll_ExecuteScalarInt(query);

                if (IsPrimary > 0 && IsPrimaryManager)
                {
                    if (IsApproved)
                    {
                        // An approval stores the flag, the manager id, the remarks and a
                        // timestamp.
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsPrimaryManagerApproved=1,PrimaryManagerId=" + ManagerId + ",PrimaryManagerRemarks='" + ManagerRemarks + "',PrimaryManagerLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "# where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "' and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                    else
                    {
                        // A decline clears the flag and sets the manager id to 0 but still keeps
                        // the remarks. It does not write a timestamp.
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsPrimaryManagerApproved=0,PrimaryManagerId=0,PrimaryManagerRemarks='" + ManagerRemarks +
                                "' where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "'" +
                                " and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                }

                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='AdvanceExpenseClaim' and IsSecondaryManager=1 and CategoryId in (0," + CategoryId + ")";

                int IsSecondary = SmartOfficePayroll_ExecuteScalarInt(query);

                if (IsSecondary > 0 && IsSecondaryManager)
                {
                    if (IsApproved)
                    {
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsSecondaryApproved=1,SecondaryManagerId=" + ManagerId + ",SecondaryManagerRemarks='" + ManagerRemarks + "',SecondaryManagerLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "# where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "' and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                    else
                    {
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsSecondaryApproved=0,SecondaryManagerId=0,SecondaryManagerRemarks='" + ManagerRemarks +
                                "' where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "'" +
                                " and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                }

                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='AdvanceExpenseClaim' and IsCompanyHead=1 and CategoryId in (0," + CategoryId + ")";

                int IsCompany = SmartOfficePayroll_ExecuteScalarInt(query);

                if (IsCompany > 0 && IsCompanyHead)
                {
                    if (IsApproved)
                    {
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsCompanyHeadApproved=1,CompanyHeadId=" + ManagerId + ",CompanyHeadRemarks='" + ManagerRemarks + "',CompanyHeadLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "# where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "' and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                    else
                    {
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsCompanyHeadApproved=0,CompanyHeadId=0,CompanyHeadRemarks='" + ManagerRemarks +
                                "' where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "'" +
                                " and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                }

                query = "select count(*) from ApprovalWorkFlow where WorkFlowType='AdvanceExpenseClaim' and IsDepartmentHead=1 and CategoryId in (0," + CategoryId + ")";

                int IsDepartment = SmartOfficePayroll_ExecuteScalarInt(query);

                if (IsDepartment > 0 && IsDepartmentHead)
                {
                    if (IsApproved)
                    {
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsDepartmentHeadApproved=1,DepartmentHeadId=" + ManagerId + ",DepartmentHeadRemarks='" + ManagerRemarks + "',DepartmentHeadLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "# where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "' and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                    else
                    {
                        query = "Update PRoll_EmployeeExpenseAdvance_Approver set IsDepartmentHeadApproved=0,DepartmentHeadId=0,DepartmentHeadRemarks='" + ManagerRemarks +
                                "' where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "'" +
                                " and Amount='" + Amount + "'";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                    }
                }

                // The final count adds one approved-flag condition for each role the workflow
                // requires. Example: with primary manager and company head required, a primary
                // approval alone leaves IsCompanyHeadApproved unset, so the count is 0 and the
                // result is false. Once the company head also approves, the count is 1 and the
                // result is true.
                query = "select count(*) from PRoll_EmployeeExpenseAdvance_Approver where EmployeeId=" + EmployeeId + "  and EmployeeTravelRequestID=" + EmployeeTravelRequestID + " and AdvanceType='" + AdvanceType + "' and Amount='" + Amount + "'";

                if (IsPrimary > 0)
                    query += " and IsPrimaryManagerApproved=1";

                if (IsSecondary > 0)
                    query += " and IsSecondaryApproved=1";

                if (IsCompany > 0)
                    query += " and IsCompanyHeadApproved=1";

                if (IsDepartment > 0)
                    query += " and IsDepartmentHeadApproved=1";

                if (SmartOfficePayroll_ExecuteScalarInt(query) > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Recomputes how much of an issued advance still needs receipts. The issued amount is the
        /// claim Amount counted only when the claim is approved. From it the method subtracts the
        /// total of approved receipts and stores the result. It runs no connection handling of its
        /// own.
        /// </summary>
        public void UpdateEmployeeExpenseAdvanceBalanceamount(int EmployeeExpenseAdvanceId)
        {
            // A claim that is not approved matches no row here, so it has no issued amount.
            string mainquery = "select Amount from PRoll_EmployeeExpenseAdvance where IsApproved=1 and EmployeeExpenseAdvanceId=" + EmployeeExpenseAdvanceId;
            decimal IssuedAmount = SmartOfficePayroll_ExecuteScalarDecimal(mainquery);


            mainquery = string.Format("select sum(Amount) from PRoll_EmployeeExpenseAdvanceReceipt where EmployeeExpenseAdvanceId={0} and IsApproved=1", EmployeeExpenseAdvanceId);
            decimal ApprovedAmount = SmartOfficePayroll_ExecuteScalarDecimal(mainquery);

            // Example: an advance of 5000 with approved receipts of 3000 and 1500 leaves 500 still
            // to prove.
            decimal BalanceAmountForProffSubmit = IssuedAmount - ApprovedAmount;

            // Receipts beyond the advance are clamped to 0 instead of a negative balance. For
            // example, 5000 minus receipts of 5500 gives -500, which is stored as 0.
            if (BalanceAmountForProffSubmit < 0)
            {
                BalanceAmountForProffSubmit = 0;
            }

            mainquery = "Update PRoll_EmployeeExpenseAdvance set BalanceAmountForProffSubmit=" + BalanceAmountForProffSubmit + " where EmployeeExpenseAdvanceId=" + EmployeeExpenseAdvanceId;

            SmartOfficePayroll_ExecuteNonQuery(mainquery);
        }

        /// <summary>
        /// Lists every receipt of one claim with employee and trip details. The travel request is
        /// joined on both employee id and travel request id, so a trip must belong to the same
        /// employee to match.
        /// </summary>
        public List<EmployeeExpenseAdvanceReceipt> GetAdvanceExpenseClaimReceiptDetails(int EmployeeExpenseAdvanceId)
        {
            List<EmployeeExpenseAdvanceReceipt> EmployeeAdvanceReceiptDetailsList = new List<EmployeeExpenseAdvanceReceipt>();
            string mainquery = "SELECT PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceReceiptId, PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId, PRoll_EmployeeExpenseAdvanceReceipt.Amount, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.InvoiceDate, PRoll_EmployeeExpenseAdvanceReceipt.ReceiptFileName, PRoll_EmployeeExpenseAdvanceReceipt.IsApproved, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.ApprovedOrDeclineOn, PRoll_EmployeeExpenseAdvanceReceipt.ApproveOrDeclinedBy, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.EmployeeRemarks, PRoll_EmployeeExpenseAdvanceReceipt.ManagerRemarks, PRoll_EmployeeExpenseAdvanceReceipt.AppliedOn, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.ReceiptClaimStatus, PRoll_EmployeeExpenseAdvance.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, " +
                " Proll_EmployeeTravelRequest.TripName, Proll_EmployeeTravelRequest.TripFromDate, Proll_EmployeeTravelRequest.TripToDate " +
        "FROM PRoll_EmployeeExpenseAdvanceReceipt INNER JOIN PRoll_EmployeeExpenseAdvance " +
        "ON PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId = PRoll_EmployeeExpenseAdvance.EmployeeExpenseAdvanceId " +
        "INNER JOIN Employees ON PRoll_EmployeeExpenseAdvance.EmployeeId = Employees.EmployeeId " +
        "INNER JOIN Proll_EmployeeTravelRequest ON Employees.EmployeeId = Proll_EmployeeTravelRequest.EmployeeId " +
        "AND PRoll_EmployeeExpenseAdvance.EmployeeTravelRequestID = Proll_EmployeeTravelRequest.EmployeeTravelRequestID " +
"where PRoll_EmployeeExpenseAdvance.EmployeeExpenseAdvanceId=" + EmployeeExpenseAdvanceId;
            DataTable dt = SmartOfficePayroll_ReturnDataTable(mainquery);

            EmployeeAdvanceReceiptDetailsList = CommonFunction.ConvertDataTable<EmployeeExpenseAdvanceReceipt>(dt);

            return EmployeeAdvanceReceiptDetailsList;
        }

        /// <summary>
        /// Lists receipts for the employees in a comma-separated id list, normalised by ToIdList.
        /// When IsShowPeningEntries is true, only receipts still at IsApproved=0 are returned.
        /// </summary>
        public List<EmployeeExpenseAdvanceReceipt> GetAdvanceExpenseClaimReceiptDetailsByEmployeeIds(string EmployeeIds,bool IsShowPeningEntries)
        {
            List<EmployeeExpenseAdvanceReceipt> EmployeeAdvanceReceiptDetailsList = new List<EmployeeExpenseAdvanceReceipt>();
            string mainquery = "SELECT PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceReceiptId, PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId, PRoll_EmployeeExpenseAdvanceReceipt.Amount, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.InvoiceDate, PRoll_EmployeeExpenseAdvanceReceipt.ReceiptFileName, PRoll_EmployeeExpenseAdvanceReceipt.IsApproved, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.ApprovedOrDeclineOn, PRoll_EmployeeExpenseAdvanceReceipt.ApproveOrDeclinedBy, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.EmployeeRemarks, PRoll_EmployeeExpenseAdvanceReceipt.ManagerRemarks, PRoll_EmployeeExpenseAdvanceReceipt.AppliedOn, " +
                "PRoll_EmployeeExpenseAdvanceReceipt.ReceiptClaimStatus, PRoll_EmployeeExpenseAdvance.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, " +
                " Proll_EmployeeTravelRequest.TripName, Proll_EmployeeTravelRequest.TripFromDate, Proll_EmployeeTravelRequest.TripToDate " +
        "FROM PRoll_EmployeeExpenseAdvanceReceipt INNER JOIN PRoll_EmployeeExpenseAdvance " +
        "ON PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId = PRoll_EmployeeExpenseAdvance.EmployeeExpenseAdvanceId " +
        "INNER JOIN Employees ON PRoll_EmployeeExpenseAdvance.EmployeeId = Employees.EmployeeId " +
        "INNER JOIN Proll_EmployeeTravelRequest ON Employees.EmployeeId = Proll_EmployeeTravelRequest.EmployeeId " +
        "AND PRoll_EmployeeExpenseAdvance.EmployeeTravelRequestID = Proll_EmployeeTravelRequest.EmployeeTravelRequestID " +
"where Employees.EmployeeId in (" + ToIdList(EmployeeIds) + ")";

            if(IsShowPeningEntries)
            {
                mainquery = mainquery + " and PRoll_EmployeeExpenseAdvanceReceipt.IsApproved=0";
            }

            DataTable dt = SmartOfficePayroll_ReturnDataTable(mainquery);

            EmployeeAdvanceReceiptDetailsList = CommonFunction.ConvertDataTable<EmployeeExpenseAdvanceReceipt>(dt);

            return EmployeeAdvanceReceiptDetailsList;
        }

        /// <summary>
        /// Returns one receipt id for a claim. Only the claim id is used as the filter, so a claim
        /// with several receipts yields whichever one the scalar helper picks.
        /// </summary>
        public int GetEmployeeExpenseAdvanceReceiptId(EmployeeExpenseAdvanceReceipt objEmployeeExpenseAdvanceReceipt)
        {
            int returnval = 0;
            try
            {
                OpenConnection();

                string mainquery = "Select EmployeeExpenseAdvanceReceiptId from PRoll_EmployeeExpenseAdvanceReceipt  where  EmployeeExpenseAdvanceId='" +
                                                 objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId + "' ";

                returnval = SmartOfficePayroll_ExecuteScalarInt(mainquery);
            }
            finally
            {
                CloseConnection();
            }
            return returnval;
        }

        /// <summary>
        /// Adds a receipt to a claim, but only when the claim is approved. The claim's balance is
        /// then recomputed. The receipt's approval fields come from the caller's object.
        /// </summary>
        public string AddAdvanceExpenseClaimReceiptDetails(EmployeeExpenseAdvanceReceipt objEmployeeExpenseAdvanceReceipt)
        {
            string mainquery = "Select count(*) FROM " +
                            " PRoll_EmployeeExpenseAdvance WHERE IsApproved=1 and EmployeeExpenseAdvanceId = " + objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId;
            if (SmartOfficePayroll_ExecuteScalarInt(mainquery) == 0)
            {
                return "Only Approved entry can be have receipt.";
            }

            mainquery = "insert into PRoll_EmployeeExpenseAdvanceReceipt(EmployeeExpenseAdvanceId,Amount,InvoiceDate,ReceiptFileName,IsApproved,ApprovedOrDeclineOn,ApproveOrDeclinedBy,EmployeeRemarks,ManagerRemarks,ReceiptClaimStatus) " +
               string.Format("values ({0},{1}", objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId, objEmployeeExpenseAdvanceReceipt.Amount) +
               ",'" + (objEmployeeExpenseAdvanceReceipt.InvoiceDate.ToString("yyyy-MM-dd HH:mm:ss")) + "','" + EscapeSqlText(objEmployeeExpenseAdvanceReceipt.ReceiptFileName) +
               "'" + string.Format(",{0},'{1}'", objEmployeeExpenseAdvanceReceipt.IsApproved, objEmployeeExpenseAdvanceReceipt.ApprovedOrDeclineOn.ToString("yyyy-MM-dd HH:mm:ss")) + ",'" +
               EscapeSqlText(objEmployeeExpenseAdvanceReceipt.ApproveOrDeclinedBy) + "','" + EscapeSqlText(objEmployeeExpenseAdvanceReceipt.EmployeeRemarks) + "','" +
                     EscapeSqlText(objEmployeeExpenseAdvanceReceipt.ManagerRemarks) + "','" +
               EscapeSqlText(objEmployeeExpenseAdvanceReceipt.ReceiptClaimStatus) + "')";

            SmartOfficePayroll_ExecuteNonQuery(mainquery);

            // Recomputing here counts the new receipt only if it was inserted with IsApproved set.
            UpdateEmployeeExpenseAdvanceBalanceamount(objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId);

            return "Advance Receipt Claim Added Successfully";
        }

        /// <summary>
        /// Loads one receipt together with the EmployeeId of its parent claim. When nothing
        /// matches, EmployeeExpenseAdvanceReceiptId stays 0. A positive LoginManagerId overlays
        /// that manager's remarks and decision from the receipt approver table.
        /// </summary>
        public EmployeeExpenseAdvanceReceipt GetEmployeeExpenseAdvanceReceipt(int EmployeeExpenseAdvanceReceiptId, int LoginManagerId = 0)
        {
            DataSet objDataSet = new DataSet();
            EmployeeExpenseAdvanceReceipt objEmployeeExpenseAdvanceReceipt = new EmployeeExpenseAdvanceReceipt();
            objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceReceiptId = 0;

            OpenConnection();
            string mainquery = "SELECT PRoll_EmployeeExpenseAdvanceReceipt.*,EmployeeId " +
         " FROM  PRoll_EmployeeExpenseAdvanceReceipt INNER JOIN  PRoll_EmployeeExpenseAdvance " +
        "ON PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId = PRoll_EmployeeExpenseAdvance.EmployeeExpenseAdvanceId " +
                "where  PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceReceiptId = " + EmployeeExpenseAdvanceReceiptId;
            SmartOfficePayroll_FillDataset(mainquery, "", objDataSet, "");
            CloseConnection();
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceReceiptId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeExpenseAdvanceReceiptId"]);
                objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeExpenseAdvanceId"]);
                // As with claims, IsApproved becomes true only for a stored 1.
                int IsApproved = 0;
                if (objDataSet.Tables[0].Rows[0]["IsApproved"] != DBNull.Value)
                {
                    IsApproved = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["IsApproved"]);
                }
                objEmployeeExpenseAdvanceReceipt.ReceiptFileName = Convert.ToString(objDataSet.Tables[0].Rows[0]["ReceiptFileName"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["ReceiptFileName"]));
                objEmployeeExpenseAdvanceReceipt.EmployeeRemarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["EmployeeRemarks"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["EmployeeRemarks"]));
                objEmployeeExpenseAdvanceReceipt.ManagerRemarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["ManagerRemarks"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["ManagerRemarks"]));
                objEmployeeExpenseAdvanceReceipt.EmployeeId = (objDataSet.Tables[0].Rows[0]["EmployeeId"] == DBNull.Value ? 0 : Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeId"]));
                objEmployeeExpenseAdvanceReceipt.Amount = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["Amount"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["Amount"]));
                objEmployeeExpenseAdvanceReceipt.InvoiceDate = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["InvoiceDate"]);
                objEmployeeExpenseAdvanceReceipt.AppliedOn = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["AppliedOn"]);
                objEmployeeExpenseAdvanceReceipt.ApprovedOrDeclineOn = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["ApprovedOrDeclineOn"]);
                objEmployeeExpenseAdvanceReceipt.ApproveOrDeclinedBy = Convert.ToString(objDataSet.Tables[0].Rows[0]["ApproveOrDeclinedBy"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["ApproveOrDeclinedBy"]));

                if (IsApproved == 1)
                {
                    objEmployeeExpenseAdvanceReceipt.IsApproved = true;
                }

                if (LoginManagerId > 0)
                {
                    EmployeeExpenseClaimManagement objEmployeeManagement = new EmployeeExpenseClaimManagement();

                    // Receipt approver rows are keyed by claim id, amount and the invoice date's
                    // day, so two receipts with the same amount on the same day share one key.
                    string WhereClause = string.Format("EmployeeExpenseAdvanceId={0} and Amount='{1}' and InvoiceDate='{2}'", objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId, objEmployeeExpenseAdvanceReceipt.Amount, objEmployeeExpenseAdvanceReceipt.InvoiceDate.ToString("yyyy-MM-dd"));
                    objEmployeeExpenseAdvanceReceipt = objEmployeeManagement.GetRemarksAndIsApprovedForMultiApprover(objEmployeeExpenseAdvanceReceipt, WhereClause, "PRoll_EmployeeExpenseAdvanceReceipt_Approver", LoginManagerId);
                }
            }
            return objEmployeeExpenseAdvanceReceipt;
        }

        /// <summary>
        /// Applies a decision to a receipt. It runs the same session gate as
        /// UpdateEmployeeAdvanceExpenseClaimByManager. Non-admin calls pass through the
        /// multi-approver step, which can return early while approval is still incomplete. Admin
        /// calls skip that step and may also overwrite the amount.
        /// </summary>
        public string UpdateExpenseClaimReceiptDetails(EmployeeExpenseAdvanceReceipt objEmployeeExpenseAdvanceReceipt, bool IsAdminRequest = false)
        {
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();

            if (!IsAdminRequest && !new pelteLin_Library.Data_Access_Layler.SettingsDAL().GetSettingsScalerBool("MasterSettings", "IsEnableApprovedByMail") && !HttpContext.Current.Request.Url.ToString().ToLower().Contains("/api/") && HttpContext.Current.Session["objESSEmployee"] == null)
                throw new Exception("User Session has been expired");

            if (!IsAdminRequest)
            {
                // The approver-row key is the claim id, the amount and the invoice date as
                // yyyy-MM-dd, matching GetEmployeeExpenseAdvanceReceipt and
                // DeleteExpenseClaimReceiptDetails.
                string WhereClause = string.Format("EmployeeExpenseAdvanceId={0} and Amount={1}", objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId, objEmployeeExpenseAdvanceReceipt.Amount) +
                    " and InvoiceDate='" + objEmployeeExpenseAdvanceReceipt.InvoiceDate.ToString("yyyy-MM-dd") + "'";
                string InsertQuery = "insert into PRoll_EmployeeExpenseAdvanceReceipt_Approver(EmployeeExpenseAdvanceId,Amount,InvoiceDate) "
                    + string.Format("values({0},{1},'{2}')", objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId, objEmployeeExpenseAdvanceReceipt.Amount, objEmployeeExpenseAdvanceReceipt.InvoiceDate.ToString("yyyy-MM-dd"));

                bool IsMultiApprove = objEmployeeManagement.Approve_Decline_MultiApproverDetails(objEmployeeExpenseAdvanceReceipt.EmployeeId.ToString(), "AdvanceExpenseClaimReceipt", "PRoll_EmployeeExpenseAdvanceReceipt_Approver", WhereClause, InsertQuery, Convert.ToBoolean(objEmployeeExpenseAdvanceReceipt.IsApproved), objEmployeeExpenseAdvanceReceipt.LastModifiedBy_EmployeeId, objEmployeeExpenseAdvanceReceipt.ManagerRemarks);

                // The balance is recomputed here before the early return, so the stored balance is
                // refreshed even when the receipt row is not changed.
                UpdateEmployeeExpenseAdvanceBalanceamount(objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId);

                // An approval still waiting on other approvers returns a success message with the
                // receipt row unchanged. A decline falls through to the update below.
                if (Convert.ToBoolean(objEmployeeExpenseAdvanceReceipt.IsApproved) && !IsMultiApprove)
                {
                    return " Advance Expense Claim Updated Successfully.";
                }
            }

            string mainquery = string.Format("update PRoll_EmployeeExpenseAdvanceReceipt set IsApproved={0},", objEmployeeExpenseAdvanceReceipt.IsApproved) +
                               "ApprovedOrDeclineOn='" + objEmployeeExpenseAdvanceReceipt.ApprovedOrDeclineOn.ToString("yyyy-MM-dd HH:mm:ss") +
                               "',ApproveOrDeclinedBy='" + EscapeSqlText(objEmployeeExpenseAdvanceReceipt.ApproveOrDeclinedBy) +
                               "',ReceiptClaimStatus='" + EscapeSqlText(objEmployeeExpenseAdvanceReceipt.ReceiptClaimStatus) + "',ManagerRemarks='" +
                               EscapeSqlText(objEmployeeExpenseAdvanceReceipt.ManagerRemarks) + "' ";
            // Only admin requests also overwrite the receipt amount.
            if (IsAdminRequest)
            {
                mainquery = mainquery + ",Amount='" + objEmployeeExpenseAdvanceReceipt.Amount.ToString() + "'";
            }
            mainquery = mainquery + string.Format(" where EmployeeExpenseAdvanceReceiptId={0}", objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceReceiptId);
            SmartOfficePayroll_ExecuteNonQuery(mainquery);

            // Recomputed after the write so that a newly approved or declined receipt moves the
            // claim's balance.
            UpdateEmployeeExpenseAdvanceBalanceamount(objEmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId);

            return "Advance Receipt Claim Updated Successfully";
        }

        /// <summary>
        /// Deletes a receipt and its approver row, then recomputes the parent claim's balance.
        /// Non-admin callers may delete only an unapproved receipt that no approver has acted on.
        /// </summary>
        public string DeleteExpenseClaimReceiptDetails(int EmployeeExpenseAdvanceReceiptId, bool IsAdminRequest = false)
        {
            // Loaded first because the parent claim id, amount and invoice date are needed after
            // the receipt row is gone.
            EmployeeExpenseAdvanceReceipt objReceiptDetails = GetEmployeeExpenseAdvanceReceipt(EmployeeExpenseAdvanceReceiptId);

            if (!IsAdminRequest)
            {
                string mainquery = "Select count(*) FROM " +
                           " PRoll_EmployeeExpenseAdvanceReceipt WHERE IsApproved=0 and EmployeeExpenseAdvanceReceiptId = " + EmployeeExpenseAdvanceReceiptId;

                if (SmartOfficePayroll_ExecuteScalarInt(mainquery) == 0)
                {
                    return "Only Applied entry can be deleted.";
                }

                // Any approver row for this receipt's key blocks a non-admin delete.
                mainquery = string.Format("Select count(*) FROM  PRoll_EmployeeExpenseAdvanceReceipt_Approver WHERE EmployeeExpenseAdvanceId={0} and Amount='{1}' and InvoiceDate='{2}'", objReceiptDetails.EmployeeExpenseAdvanceId, objReceiptDetails.Amount, objReceiptDetails.InvoiceDate.ToString("yyyy-MM-dd"));

                if (SmartOfficePayroll_ExecuteScalarInt(mainquery) > 0)
                {
                    return "one of the approver has taken the action, so entry can't be deleted.";
                }
            }

            string mainquery1 = "Delete from  PRoll_EmployeeExpenseAdvanceReceipt where EmployeeExpenseAdvanceReceiptId=" + EmployeeExpenseAdvanceReceiptId;

            SmartOfficePayroll_ExecuteNonQuery(mainquery1);

            mainquery1 = string.Format("Delete from  PRoll_EmployeeExpenseAdvanceReceipt_Approver WHERE EmployeeExpenseAdvanceId={0} and Amount='{1}' and InvoiceDate='{2}'", objReceiptDetails.EmployeeExpenseAdvanceId, objReceiptDetails.Amount, objReceiptDetails.InvoiceDate.ToString("yyyy-MM-dd"));
            SmartOfficePayroll_ExecuteNonQuery(mainquery1);

            // The balance is recomputed so that a deleted approved receipt adds its amount back to
            // what still needs proof.
            UpdateEmployeeExpenseAdvanceBalanceamount(objReceiptDetails.EmployeeExpenseAdvanceId);

            return "Entry Deleted Successfully.";
        }

        /// <summary>
        /// Returns the EmployeeId stored on one claim, as the scalar helper reads it from the first
        /// matching row.
        /// </summary>
        public int GetEmployeeIdByEmployeeExpenseAdvanceId(int EmployeeExpenseAdvanceId)
        {
            string query = "Select EmployeeId from PRoll_EmployeeExpenseAdvance where EmployeeExpenseAdvanceId=" + EmployeeExpenseAdvanceId;
            return SmartOfficePayroll_ExecuteScalarInt(query);
        }
    }
}
