/*
 * Settles one processed attendance day for one employee by recording, reusing or skipping an
 * automatic leave deduction for the cause named in DeductionDueTo. On databases other than MS
 * Access it first reads any automatic deduction already stored for that day. It reuses that entry
 * when its remark names the same cause and deletes it otherwise. For a new deduction it fills a
 * single leave entry, works out the day fraction and session from the class-level settings for
 * that cause, and tries up to three configured leave types in order, checking each balance before
 * inserting. Results flow back by reference into the attendance log and the leave type code, and
 * unpaid days raise class-level flags instead.
 */
using System;
using System.Collections;
using System.Linq;
using pelteLin;
using pelteLin_Library;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class CalculateAttendance : DatabaseGlobal, IDisposable
    {
        /// <summary>
        /// Returns true when the day is settled: a leave was deducted, an earlier deduction for the
        /// same cause was reused, or an unpaid flag was raised. Returns false when no leave could
        /// be recorded. DeductedLeaveType is set only when a leave entry is recorded or reused. It
        /// stays unchanged when an unpaid flag is raised or nothing is deducted.
        /// </summary>
        public bool DeductLeaveAsPerCategorySettings(string DeductionDueTo, ref pelteLin_Library.ClassObj.ProcessAttLogs objAttendanceLogs, String EmployeeId, ref string DeductedLeaveType)
        {
            // Each call builds its own data access objects. This one is used only to turn the id
            // of the leave type that covered the day into its code for DeductedLeaveType.
            LeaveTypeDAL objLeaveTypeDAL = new LeaveTypeDAL();
            // Every read of an earlier deduction or a balance, the delete and every insert go
            // through this one object.
            EmployeeLeaveEntryDAL objEmpLeaveEntryDAL = new EmployeeLeaveEntryDAL();
            // Declared here but created only after the earlier-deduction check, so the reuse path
            // returns without ever building an entry.
            EmployeeLeaveEntry objEmpLeaveEntry;

            // The check for an earlier deduction is skipped on MS Access. There a rerun goes
            // straight to building a new entry.
            if (DatabaseGlobal.DatabaseType != "MS Access")
            {
                // The processed date is passed as both start and end of the range, so the lookup
                // covers that single day only; the delete further down uses the same one-day
                // range.
                string strAlreadyDeductLeaveRemarks = objEmpLeaveEntryDAL.GetAutoDeductionLeaveRemarks_LeaveStatus_LeaveTypeId_BetweenDates
                (EmployeeId, objAttendanceLogs.ProcessAttDate, objAttendanceLogs.ProcessAttDate, "");
                // An empty or whitespace result means nothing automatic is stored for the day. The
                // split below is then skipped and control goes straight to building a new entry.
                if (!string.IsNullOrWhiteSpace(strAlreadyDeductLeaveRemarks))
                {
                    // The stored value is read as remark, leave status and leave type id,
                    // separated by '$', in that order. All three parts are read, so a non-empty
                    // value needs at least two separators or the index throws.
                    string strDeductedLeaveRemarkColumn = strAlreadyDeductLeaveRemarks.Split('$')[0].ToString().Trim();
                    // The status part must be numeric text, because the reuse path parses it as a
                    // decimal before copying it to the log. For example, a stored part of 0.5
                    // becomes a log status of 0.5.
                    string strLeaveStatus = strAlreadyDeductLeaveRemarks.Split('$')[1].ToString().Trim();
                    // The type id part is later converted to a 16-bit integer, so it must be
                    // whole-number text that fits that range, such as 3, or the reuse path throws.
                    string strLeaveTypeId = strAlreadyDeductLeaveRemarks.Split('$')[2].ToString().Trim();
                    // Stored remarks say "No Punches" when working time was zero. Mapping that
                    // back lets a rerun for "LessWorkDuration" recognise its own earlier entry
                    // instead of deleting it.
                    strDeductedLeaveRemarkColumn = strDeductedLeaveRemarkColumn.Replace("No Punches", "LessWorkDuration");
                    // Contains is a substring test, so any cause name found inside the stored
                    // remark matches. For example, "Auto Deduct Leave due to Absent" matches
                    // "Absent".
                    if (!string.IsNullOrWhiteSpace(strDeductedLeaveRemarkColumn) && strDeductedLeaveRemarkColumn.Contains(DeductionDueTo))
                    {
                        // The existing entry is reused as it stands. The leave status is copied
                        // from the stored value and no new balance check is made.
                        objAttendanceLogs.LeaveStatus = Convert.ToDecimal(strLeaveStatus).ToString();
                        // These flags are set the same way as after a fresh insert, so the log
                        // looks the same whether the entry was reused or newly written.
                        objAttendanceLogs.IsOnLeave = 1; objAttendanceLogs.IsAutoDeductLeave = true;
                        // Convert.ToInt16 throws on text that is not a whole number. The status
                        // and both flags have already been written to the log by that point.
                        objAttendanceLogs.LeaveTypeId = Convert.ToInt16(strLeaveTypeId);
                        // The code is looked up from the stored id text, so DeductedLeaveType
                        // reports the type of the earlier entry, not whichever type is configured
                        // for the cause now.
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(strLeaveTypeId);
                        // Returning here skips building, balance checks and insert. A change to
                        // the settings for this cause therefore has no effect on a day that
                        // already carries an automatic entry for it.
                        return true;
                    }
                    else
                    {
                        // An automatic deduction for this day exists but for a different cause. It
                        // is removed before a new one is built, so a day never keeps two automatic
                        // entries.
                        objEmpLeaveEntryDAL.DeleteEmployeeLeaveEntryofAutoDeductionBetweenDates
                        (EmployeeId, objAttendanceLogs.ProcessAttDate, objAttendanceLogs.ProcessAttDate);
                    }
                }
            }

            // The same entry object is shared by all causes. Only the type id, remarks, session
            // and status change per branch.
            objEmpLeaveEntry = new EmployeeLeaveEntry();
            // Both start and end are the processed date, so every entry built here covers exactly
            // one day.
            objEmpLeaveEntry.LeaveDate = objAttendanceLogs.ProcessAttDate;
            // Keeping both dates equal to the processed date matches the one-day range used by the
            // lookup and the delete above, so a later rerun for the same day finds this entry.
            objEmpLeaveEntry.ToDate = objAttendanceLogs.ProcessAttDate;
            // Automatic entries are stored as already approved.
            objEmpLeaveEntry.IsApproved = 1;
            // Approver and modifier are set to empty strings rather than left unset.
            objEmpLeaveEntry.ApprovedBy = "";
            objEmpLeaveEntry.LastModifiedBy = "";
            // LastModifiedDate has minute precision, while the insert call is stamped to the
            // second.
            objEmpLeaveEntry.LastModifiedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // The fraction of a day is carried in LeaveStatus, which each cause sets below. This
            // duration field stays at zero.
            objEmpLeaveEntry.LeaveDuration = 0;
            // Both lists start empty and receive exactly one item each just below.
            objEmpLeaveEntry.EmployeeIds = new ArrayList();
            objEmpLeaveEntry.EmployeeCodes = new ArrayList();
            // Marks the entry as automatic and as raised from attendance calculation, in addition
            // to the approved flag set above.
            objEmpLeaveEntry.IsAutoDeduct = 1;
            objEmpLeaveEntry.IsCameFromAttendanceCalculation = true;
            // EmployeeId is stored here as text. Each insert call below converts it to a 32-bit
            // integer on its own, so it must be numeric text such as "1042" or that conversion
            // throws.
            objEmpLeaveEntry.EmployeeIds.Add(EmployeeId);
            // The employee id is placed in both lists. No separate employee code is looked up
            // here.
            objEmpLeaveEntry.EmployeeCodes.Add(EmployeeId);

            // Every cause follows the same pattern. Work out the fraction of a day, then try leave
            // types 1, 2 and 3 in order. A value of 100 at any step marks the day unpaid.
            if (DeductionDueTo == "ContinuousLate")
            {
                // Replaced below by 1, 0.5 or 0.25, so this cause never leaves the fraction at
                // zero.
                double dblLeaveStatus = 0;
                // Any value other than "Half Day" or "Quarter Day" deducts a full day for the
                // "All" session. Part days are always taken from "Session1".
                if (App_Category_DeductContiLateLeaveDay == "Half Day") { dblLeaveStatus = 0.5; objEmpLeaveEntry.ApplicableSession = "Session1"; }
                else if (App_Category_DeductContiLateLeaveDay == "Quarter Day") { dblLeaveStatus = 0.25; objEmpLeaveEntry.ApplicableSession = "Session1"; }
                else { dblLeaveStatus = 1; objEmpLeaveEntry.ApplicableSession = "All"; }

                // The cause name is kept inside the remark text. That lets the earlier-deduction
                // check at the top match this entry when the same day is rerun for the same cause.
                objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to ContinuousLate";
                objEmpLeaveEntry.Reason = "Auto Deduct Leave due to ContinuousLate";

                // The fraction is stored as text taken from the double. With a point as decimal
                // separator, 0.25 becomes "0.25", and the same text later reaches the log on
                // success.
                objEmpLeaveEntry.LeaveStatus = dblLeaveStatus.ToString();
                // A configured leave type id of 100 means unpaid. No balance is read and no entry
                // is written. The global flag is the only effect, and the method still returns
                // true.
                if (App_Category_DeductContiLateLeaveType1 == 100)
                {
                    // Returning before any balance is read means that when the first type is 100,
                    // types 2 and 3 are never consulted, whatever their balances.
                    App_Global_IsMarkedAsLOP = true;
                    return true;
                }

                // Worked case: a half-day setting and a first-type balance of 0.75 pass the check
                // below, so the insert is tried with the first type.
                double dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                    EmployeeId, App_Category_DeductContiLateLeaveType1.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                // The balance must cover the whole deduction. For example, a half-day deduction
                // needs a balance of 0.5 or more, and a balance of 0.4 moves on to the next leave
                // type.
                if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                {
                    // The type id is written onto the shared entry only after its balance passes,
                    // so each insert carries the id whose balance was just checked.
                    objEmpLeaveEntry.LeaveTypeId = App_Category_DeductContiLateLeaveType1;
                    // Success is judged by the returned text containing "Success". If the insert
                    // fails, the next leave type is not tried and the method ends with false.
                    if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                    objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                    Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                    {
                        // The log changes only after the insert reports success. A failed insert
                        // leaves its leave fields as they were, and control falls through to the
                        // final false.
                        objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                        objAttendanceLogs.IsOnLeave = 1;
                        objAttendanceLogs.IsAutoDeductLeave = true;
                        // The log receives the id of the type that actually covered the day, here
                        // the first configured one.
                        objAttendanceLogs.LeaveTypeId = App_Category_DeductContiLateLeaveType1;
                        // DeductedLeaveType receives the code of that same type, so the caller
                        // gets a readable name for what was deducted.
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductContiLateLeaveType1);
                        return true;
                    }
                }
                else
                {
                    // The second leave type is tried only when the first lacks balance. Here too,
                    // 100 means unpaid.
                    if (App_Category_DeductContiLateLeaveType2 == 100)
                    {
                        // Reached only when the first type is an ordinary type whose balance fell
                        // short. A second type of 100 then settles the day as unpaid instead of
                        // leaving it unrecorded.
                        App_Global_IsMarkedAsLOP = true;
                        return true;
                    }

                    // The second balance overwrites the first in the same variable. For example, a
                    // full-day deduction with 0 left on type 1 and 1.5 on type 2 leads to an
                    // insert with type 2.
                    dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductContiLateLeaveType2.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                    // Same rule as for the first type: the balance must reach the whole fraction,
                    // so 0.2 never covers a quarter day.
                    if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                    {
                        // Overwrites the id only. Dates, status, session and remarks on the shared
                        // entry are the same as for the first attempt.
                        objEmpLeaveEntry.LeaveTypeId = App_Category_DeductContiLateLeaveType2;
                        // If this insert does not report success, the third type is not tried,
                        // because it sits in the other branch of the balance check.
                        if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                        objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                        Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                        {
                            // Same log update as after a first-type insert, but with the second
                            // type's id below.
                            objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                            objAttendanceLogs.IsOnLeave = 1;
                            objAttendanceLogs.IsAutoDeductLeave = true;
                            objAttendanceLogs.LeaveTypeId = App_Category_DeductContiLateLeaveType2;
                            // The reported code now belongs to the second configured type.
                            DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductContiLateLeaveType2);
                            return true;
                        }
                    }
                    else
                    {
                        // The third leave type is the last in order. When it lacks balance,
                        // nothing is recorded and false is returned.
                        if (App_Category_DeductContiLateLeaveType3 == 100)
                        {
                            // A third type of 100 is the last chance to settle the day as unpaid
                            // once both earlier types lacked balance.
                            App_Global_IsMarkedAsLOP = true;
                            return true;
                        }

                        // Like the earlier steps for this cause, this reads the balance as of the
                        // processed date.
                        dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductContiLateLeaveType3.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                        if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                        (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                        {
                            // The third type is used only after the first two both failed their
                            // balance checks.
                            objEmpLeaveEntry.LeaveTypeId = App_Category_DeductContiLateLeaveType3;
                            if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                            objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                            Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                            {
                                // On this last success the log receives the third type's id, and
                                // the method returns true.
                                objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                                objAttendanceLogs.IsOnLeave = 1;
                                objAttendanceLogs.IsAutoDeductLeave = true;
                                objAttendanceLogs.LeaveTypeId = App_Category_DeductContiLateLeaveType3;
                                DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductContiLateLeaveType3);
                                return true;
                            }
                        }
                    }
                }
            }
            else if (DeductionDueTo == "ContinuousEarly")
            {
                // Same day rules as for continuous lateness, but read from the early-leaving
                // setting.
                double dblLeaveStatus = 0;
                // "Half Day" gives 0.5 and "Quarter Day" gives 0.25, both from "Session1". Any
                // other text, including an empty one, gives a full day for "All".
                if (App_Category_DeductContiEarlyLeaveDay == "Half Day") { dblLeaveStatus = 0.5; objEmpLeaveEntry.ApplicableSession = "Session1"; }
                else if (App_Category_DeductContiEarlyLeaveDay == "Quarter Day") { dblLeaveStatus = 0.25; objEmpLeaveEntry.ApplicableSession = "Session1"; }
                else { dblLeaveStatus = 1; objEmpLeaveEntry.ApplicableSession = "All"; }

                // The remark names this cause so a rerun for "ContinuousEarly" on the same day is
                // recognised by the check at the top.
                objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to ContinuousEarly";
                objEmpLeaveEntry.Reason = "Auto Deduct Leave due to ContinuousEarly";

                // The fraction text is fixed here and shared by all three attempts below.
                objEmpLeaveEntry.LeaveStatus = dblLeaveStatus.ToString();
                // An unpaid first type settles the day with the shared unpaid flag, the same one
                // used for lateness.
                if (App_Category_DeductContiEarlyLeaveType1 == 100)
                {
                    App_Global_IsMarkedAsLOP = true;
                    return true;
                }

                // Here the first leave type's balance is read by year of the processed date. The
                // other steps read it as of that date.
                double dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(
                    EmployeeId, App_Category_DeductContiEarlyLeaveType1.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate).Year.ToString());
                // The balance rule is the same as in other branches; only the way the first
                // balance is read differs, as noted above.
                if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                {
                    // Set only after the year-based balance has passed.
                    objEmpLeaveEntry.LeaveTypeId = App_Category_DeductContiEarlyLeaveType1;
                    // A failed insert here ends the method with false instead of trying the second
                    // type.
                    if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                    objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                    Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                    {
                        // The log is updated only after the insert has reported success.
                        objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                        objAttendanceLogs.IsOnLeave = 1;
                        objAttendanceLogs.IsAutoDeductLeave = true;
                        objAttendanceLogs.LeaveTypeId = App_Category_DeductContiEarlyLeaveType1;
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductContiEarlyLeaveType1);
                        return true;
                    }
                }
                else
                {
                    // The second type is reached only when the year-based first balance fell
                    // short.
                    if (App_Category_DeductContiEarlyLeaveType2 == 100)
                    {
                        App_Global_IsMarkedAsLOP = true;
                        return true;
                    }
                    // The second and third leave types read the balance as of the processed date.
                    dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductContiEarlyLeaveType2.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                    // For example, a quarter-day deduction passes with a balance of 0.25 exactly,
                    // because the comparison is greater-or-equal.
                    if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                    {
                        // Same shared entry object, now carrying the second type's id.
                        objEmpLeaveEntry.LeaveTypeId = App_Category_DeductContiEarlyLeaveType2;
                        if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                        objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                        Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                        {
                            // Log fields mirror what was inserted, so LeaveStatus and LeaveTypeId
                            // agree with the stored entry.
                            objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                            objAttendanceLogs.IsOnLeave = 1;
                            objAttendanceLogs.IsAutoDeductLeave = true;
                            objAttendanceLogs.LeaveTypeId = App_Category_DeductContiEarlyLeaveType2;
                            DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductContiEarlyLeaveType2);
                            return true;
                        }
                    }
                    else
                    {
                        // Last unpaid check for early leaving; after it only the third balance
                        // decides.
                        if (App_Category_DeductContiEarlyLeaveType3 == 100)
                        {
                            App_Global_IsMarkedAsLOP = true;
                            return true;
                        }
                        // Read as of the processed date, like the second type.
                        dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductContiEarlyLeaveType3.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                        // A failing check here leaves nothing recorded and no flag raised, and the
                        // method ends with false.
                        if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                        (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                        {
                            // Written only once the third balance has passed.
                            objEmpLeaveEntry.LeaveTypeId = App_Category_DeductContiEarlyLeaveType3;
                            if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                            objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                            Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                            {
                                // Final success path for this cause: log updated, type code
                                // returned, true.
                                objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                                objAttendanceLogs.IsOnLeave = 1;
                                objAttendanceLogs.IsAutoDeductLeave = true;
                                objAttendanceLogs.LeaveTypeId = App_Category_DeductContiEarlyLeaveType3;
                                DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductContiEarlyLeaveType3);
                                return true;
                            }
                        }
                    }
                }
            }
            else if (DeductionDueTo == "SinglePunch")
            {
                // Day fraction and session for a single punch come from their own setting,
                // following the same three-way rule as the continuous causes.
                double dblLeaveStatus = 0;
                // Part days take "Session1"; any setting other than the two part-day texts gives 1
                // for "All".
                if (App_Category_DeductSinglePunchLeaveDay == "Half Day") { dblLeaveStatus = 0.5; objEmpLeaveEntry.ApplicableSession = "Session1"; }
                else if (App_Category_DeductSinglePunchLeaveDay == "Quarter Day") { dblLeaveStatus = 0.25; objEmpLeaveEntry.ApplicableSession = "Session1"; }
                else { dblLeaveStatus = 1; objEmpLeaveEntry.ApplicableSession = "All"; }

                // The remark text carries "SinglePunch" so the rerun check at the top can match
                // it.
                objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to SinglePunch";
                objEmpLeaveEntry.Reason = "Auto Deduct Leave due to SinglePunch";

                // Text form of 1, 0.5 or 0.25, used for the insert and, on success, for the log.
                objEmpLeaveEntry.LeaveStatus = dblLeaveStatus.ToString();
                // Single punch raises its own unpaid flag, separate from the one used by lateness,
                // early leaving and absence.
                if (App_Category_DeductSinglePunchLeaveType1 == 100)
                {
                    App_Global_IsMarkedAsLOPSinglePunch = true;
                    return true;
                }

                // The balance is read as of the processed date for the first single-punch type.
                double dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                    EmployeeId, App_Category_DeductSinglePunchLeaveType1.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                // Quarter, half and full days are all checked, matching the three fractions this
                // cause can produce.
                if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                {
                    // The id is set on the shared entry just before the insert that uses it.
                    objEmpLeaveEntry.LeaveTypeId = App_Category_DeductSinglePunchLeaveType1;
                    // Success is judged by the returned text containing "Success"; any other reply
                    // leaves the next types untried.
                    if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                    objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                    Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                    {
                        // Only now is the log changed for this cause.
                        objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                        objAttendanceLogs.IsOnLeave = 1;
                        objAttendanceLogs.IsAutoDeductLeave = true;
                        objAttendanceLogs.LeaveTypeId = App_Category_DeductSinglePunchLeaveType1;
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductSinglePunchLeaveType1);
                        return true;
                    }
                }
                else
                {
                    // The second type is consulted only when the first lacked balance; 100 there
                    // raises the single-punch unpaid flag.
                    if (App_Category_DeductSinglePunchLeaveType2 == 100)
                    {
                        // The flag set here is the single-punch one, not the flag used by
                        // lateness, early leaving or absence.
                        App_Global_IsMarkedAsLOPSinglePunch = true;
                        return true;
                    }
                    // The second balance replaces the first in the shared variable.
                    dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductSinglePunchLeaveType2.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                    // Same coverage rule: the balance must reach the full fraction being deducted.
                    if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                    {
                        // Second type chosen; the rest of the entry is unchanged.
                        objEmpLeaveEntry.LeaveTypeId = App_Category_DeductSinglePunchLeaveType2;
                        if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                        objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                        Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                        {
                            objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                            objAttendanceLogs.IsOnLeave = 1;
                            objAttendanceLogs.IsAutoDeductLeave = true;
                            objAttendanceLogs.LeaveTypeId = App_Category_DeductSinglePunchLeaveType2;
                            DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductSinglePunchLeaveType2);
                            return true;
                        }
                    }
                    else
                    {
                        // Third and last unpaid check for a single punch.
                        if (App_Category_DeductSinglePunchLeaveType3 == 100)
                        {
                            // Returns true with only the single-punch unpaid flag raised; the log
                            // and DeductedLeaveType are untouched.
                            App_Global_IsMarkedAsLOPSinglePunch = true;
                            return true;
                        }
                        // If this balance also falls short, the method ends with false and nothing
                        // is recorded.
                        dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductSinglePunchLeaveType3.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                        if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                        (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                        {
                            objEmpLeaveEntry.LeaveTypeId = App_Category_DeductSinglePunchLeaveType3;
                            if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                            objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                            Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                            {
                                objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                                objAttendanceLogs.IsOnLeave = 1;
                                objAttendanceLogs.IsAutoDeductLeave = true;
                                objAttendanceLogs.LeaveTypeId = App_Category_DeductSinglePunchLeaveType3;
                                DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductSinglePunchLeaveType3);
                                return true;
                            }
                        }
                    }
                }
            }
            else if (DeductionDueTo == "LessWorkDuration")
            {
                // Stays 0 when none of the enabled rules has a limit above WorkingHours. Each
                // comparison is strictly less-than, so a WorkingHours equal to a limit does not
                // trigger that rule.
                double dblLeaveStatus = 0;
                // The thresholds are checked from the largest deduction down. The first enabled
                // rule whose minute limit exceeds WorkingHours wins. For example, 200 against a
                // full-day limit of 180 and a half-day limit of 240 gives 0.5.
                if (App_Category_IsCalculateAbsentWorkdurationisLessThan && objAttendanceLogs.WorkingHours < App_Category_CalculateAbsentWorkdurationisLessThanMins)
                { dblLeaveStatus = 1; }
                else if (App_Category_IsCalThreeFourForLessDuration && objAttendanceLogs.WorkingHours < App_Category_CalThreeFourLessDurationMins)
                { dblLeaveStatus = .75; }
                else if (App_Category_IsCalculateHalfForLessWorkDuration && objAttendanceLogs.WorkingHours < App_Category_CalculateHalfForLessWorkDurationMins)
                { dblLeaveStatus = 0.5; }
                else if (App_Category_IsCalculateQuarterAbsentForLessWorkDuration && objAttendanceLogs.WorkingHours < App_Category_CalculateQuarterAbsentForLessWorkDurationMins)
                { dblLeaveStatus = 0.25; }

                // Default remark for this cause, replaced just below when working time is zero.
                objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to LessWorkDuration";
                objEmpLeaveEntry.Reason = "Auto Deduct Leave due to LessWorkDuration";
                // Zero working time is recorded as "No Punches". A later rerun maps this text back
                // to "LessWorkDuration".
                if (objAttendanceLogs.WorkingHours == 0)
                {
                    // The different text for zero working time is what the rerun check maps back
                    // before comparing.
                    objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to No Punches";
                    objEmpLeaveEntry.Reason = "Auto Deduct Leave due to No Punches";
                }
                // Only a full day uses the "All" session. Every part day, including a status of 0
                // when no rule matched, uses "Session1".
                objEmpLeaveEntry.ApplicableSession = (dblLeaveStatus == 1) ? "All" : "Session1";
                // For example, WorkingHours of 200 with a full-day limit of 180 and a
                // three-quarter limit of 210 gives 0.75, stored as "0.75" with the "Session1"
                // session.
                objEmpLeaveEntry.LeaveStatus = dblLeaveStatus.ToString();
                // The unpaid check comes before any balance read, so even a status of 0 raises the
                // flag when the first type is 100.
                if (App_Category_DeductLessDurationLeaveType1 == 100)
                {
                    // Less work duration raises its own unpaid flag.
                    App_Global_IsMarkedAsLOPLessWorkDuration = true;
                    return true;
                }

                // The balance is read as of the processed date. For a status of 0 this read still
                // happens, but no check below can pass.
                double dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                    EmployeeId, App_Category_DeductLessDurationLeaveType1.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                // Statuses of 1, 0.75, 0.5 and 0.25 can pass this check. For 0, each leave
                // type is passed over in turn.
                if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.75 && dblLeaveStatus == 0.75) || (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                {
                    // Set only after a balance has covered the fraction, so status 0 never reaches
                    // this line.
                    objEmpLeaveEntry.LeaveTypeId = App_Category_DeductLessDurationLeaveType1;
                    // As in the other causes, a failed insert does not move on to the second type.
                    if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                    objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                    Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                    {
                        // The log takes the same status text the insert used, for example "0.75".
                        objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                        objAttendanceLogs.IsOnLeave = 1;
                        objAttendanceLogs.IsAutoDeductLeave = true;
                        objAttendanceLogs.LeaveTypeId = App_Category_DeductLessDurationLeaveType1;
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductLessDurationLeaveType1);
                        return true;
                    }
                }
                else
                {
                    // With status 0 and a second type of 100, the day is still marked unpaid here.
                    if (App_Category_DeductLessDurationLeaveType2 == 100)
                    {
                        App_Global_IsMarkedAsLOPLessWorkDuration = true;
                        return true;
                    }
                    // Second balance for this cause, as of the processed date.
                    dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                    EmployeeId, App_Category_DeductLessDurationLeaveType2.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                    // This cause adds the 0.75 check, since it is the only one that can produce a
                    // three-quarter day.
                    if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                    (dblLeaveTypeBalance >= 0.75 && dblLeaveStatus == 0.75) || (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                    {
                        // Second type chosen for the less-work deduction.
                        objEmpLeaveEntry.LeaveTypeId = App_Category_DeductLessDurationLeaveType2;
                        if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                        objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                        Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                        {
                            objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                            objAttendanceLogs.IsOnLeave = 1;
                            objAttendanceLogs.IsAutoDeductLeave = true;
                            objAttendanceLogs.LeaveTypeId = App_Category_DeductLessDurationLeaveType2;
                            DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductLessDurationLeaveType2);
                            return true;
                        }
                    }
                    else
                    {
                        // Last unpaid check for this cause, again using the less-work flag.
                        if (App_Category_DeductLessDurationLeaveType3 == 100)
                        {
                            App_Global_IsMarkedAsLOPLessWorkDuration = true;
                            return true;
                        }
                        // Third balance, read the same way as the second.
                        dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductLessDurationLeaveType3.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                        // When this fails too, the method ends with false, including every case
                        // where status is 0 and no type is 100.
                        if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1) ||
                        (dblLeaveTypeBalance >= 0.75 && dblLeaveStatus == 0.75) || (dblLeaveTypeBalance >= 0.25 && dblLeaveStatus == 0.25))
                        {
                            objEmpLeaveEntry.LeaveTypeId = App_Category_DeductLessDurationLeaveType3;
                            if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                            objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                            Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                            {
                                // Final success path for less work: log updated from the inserted
                                // values.
                                objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                                objAttendanceLogs.IsOnLeave = 1;
                                objAttendanceLogs.IsAutoDeductLeave = true;
                                objAttendanceLogs.LeaveTypeId = App_Category_DeductLessDurationLeaveType3;
                                DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductLessDurationLeaveType3);
                                return true;
                            }
                        }
                    }
                }
            }
            else if (DeductionDueTo == "LateByMins")
            {
                // Only "Half Day" gives a part day here. Any other setting deducts a full day.
                double dblLeaveStatus = App_Category_DeductLateByLeaveDay == "Half Day" ? .5 : 1;

                // The remark names "LateByMins", which does not contain and is not contained in
                // "ContinuousLate", so the two causes never match each other in the rerun check.
                objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to LateByMins";
                objEmpLeaveEntry.Reason = "Auto Deduct Leave due to LateByMins";
                // A half day takes "Session1" and a full day "All", the same pairing used by the
                // other causes.
                objEmpLeaveEntry.ApplicableSession = (dblLeaveStatus == 0.5) ? "Session1" : "All";
                // Either "0.5" or "1" as text.
                objEmpLeaveEntry.LeaveStatus = dblLeaveStatus.ToString();
                // Lateness beyond a limit shares the general unpaid flag with continuous lateness
                // and absence.
                if (App_Category_DeductLateByLeaveType1 == 100)
                {
                    App_Global_IsMarkedAsLOP = true;
                    return true;
                }

                // First balance for this cause, read as of the processed date.
                double dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                    EmployeeId, App_Category_DeductLateByLeaveType1.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                // Only half and full days are checked, which covers both fractions this cause can
                // produce.
                if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                {
                    // Set only after the balance covers the deduction.
                    objEmpLeaveEntry.LeaveTypeId = App_Category_DeductLateByLeaveType1;
                    if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                    objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                    Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                    {
                        objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                        objAttendanceLogs.IsOnLeave = 1;
                        objAttendanceLogs.IsAutoDeductLeave = true;
                        objAttendanceLogs.LeaveTypeId = App_Category_DeductLateByLeaveType1;
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductLateByLeaveType1);
                        return true;
                    }
                }
                else
                {
                    // The second type is tried only when the first lacked balance; 100 settles the
                    // day as unpaid.
                    if (App_Category_DeductLateByLeaveType2 == 100)
                    {
                        App_Global_IsMarkedAsLOP = true;
                        return true;
                    }
                    // The second balance replaces the first in the shared variable.
                    dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductLateByLeaveType2.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                    // For example, a full-day deduction with 0.5 left on this type fails and moves
                    // on to the third type.
                    if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                    {
                        objEmpLeaveEntry.LeaveTypeId = App_Category_DeductLateByLeaveType2;
                        if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                        objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                        Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                        {
                            objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                            objAttendanceLogs.IsOnLeave = 1;
                            objAttendanceLogs.IsAutoDeductLeave = true;
                            objAttendanceLogs.LeaveTypeId = App_Category_DeductLateByLeaveType2;
                            DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductLateByLeaveType2);
                            return true;
                        }
                    }
                    else
                    {
                        // Last unpaid check for this cause.
                        if (App_Category_DeductLateByLeaveType3 == 100)
                        {
                            App_Global_IsMarkedAsLOP = true;
                            return true;
                        }
                        // Third balance, read as of the processed date.
                        dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductLateByLeaveType3.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                        // A failing check here ends the method with false and nothing recorded.
                        if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                        {
                            objEmpLeaveEntry.LeaveTypeId = App_Category_DeductLateByLeaveType3;
                            if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                            objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                            Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                            {
                                objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                                objAttendanceLogs.IsOnLeave = 1;
                                objAttendanceLogs.IsAutoDeductLeave = true;
                                objAttendanceLogs.LeaveTypeId = App_Category_DeductLateByLeaveType3;
                                DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductLateByLeaveType3);
                                return true;
                            }
                        }
                    }
                }
            }
            else if (DeductionDueTo == "EarlyByMins")
            {
                // Only "Half Day" gives 0.5; any other setting, including "Quarter Day", deducts a
                // full day here.
                double dblLeaveStatus = App_Category_DeductEarlyByLeaveDay == "Half Day" ? .5 : 1;

                // The cause name "EarlyByMins" in the remark lets the rerun check match only this
                // cause, not "ContinuousEarly".
                objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to EarlyByMins";
                objEmpLeaveEntry.Reason = "Auto Deduct Leave due to EarlyByMins";
                // A full day uses "All", a half day "Session1".
                objEmpLeaveEntry.ApplicableSession = (dblLeaveStatus == 0.5) ? "Session1" : "All";
                objEmpLeaveEntry.LeaveStatus = dblLeaveStatus.ToString();
                // Unpaid here sets the general flag, as for lateness.
                if (App_Category_DeductEarlyByLeaveType1 == 100)
                {
                    App_Global_IsMarkedAsLOP = true;
                    return true;
                }

                // First balance for early leaving by minutes, as of the processed date.
                double dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                    EmployeeId, App_Category_DeductEarlyByLeaveType1.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                // Half and full days only, matching the two possible fractions.
                if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                {
                    objEmpLeaveEntry.LeaveTypeId = App_Category_DeductEarlyByLeaveType1;
                    if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                    objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                    Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                    {
                        objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                        objAttendanceLogs.IsOnLeave = 1;
                        objAttendanceLogs.IsAutoDeductLeave = true;
                        objAttendanceLogs.LeaveTypeId = App_Category_DeductEarlyByLeaveType1;
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductEarlyByLeaveType1);
                        return true;
                    }
                }
                else
                {
                    // Reached only when the first type's balance fell short.
                    if (App_Category_DeductEarlyByLeaveType2 == 100)
                    {
                        App_Global_IsMarkedAsLOP = true;
                        return true;
                    }
                    // The second balance overwrites the first.
                    dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductEarlyByLeaveType2.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                    // The whole fraction must be covered; 0.4 does not cover a half day.
                    if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                    {
                        objEmpLeaveEntry.LeaveTypeId = App_Category_DeductEarlyByLeaveType2;
                        if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                        objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                        Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                        {
                            objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                            objAttendanceLogs.IsOnLeave = 1;
                            objAttendanceLogs.IsAutoDeductLeave = true;
                            objAttendanceLogs.LeaveTypeId = App_Category_DeductEarlyByLeaveType2;
                            DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductEarlyByLeaveType2);
                            return true;
                        }
                    }
                    else
                    {
                        // Last unpaid check for this cause.
                        if (App_Category_DeductEarlyByLeaveType3 == 100)
                        {
                            App_Global_IsMarkedAsLOP = true;
                            return true;
                        }
                        // Third balance for this cause, read as of the processed date.
                        dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_DeductEarlyByLeaveType3.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                        // When this fails as well, nothing is recorded and the method returns
                        // false.
                        if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                        {
                            objEmpLeaveEntry.LeaveTypeId = App_Category_DeductEarlyByLeaveType3;
                            if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                            objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                            Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                            {
                                objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                                objAttendanceLogs.IsOnLeave = 1;
                                objAttendanceLogs.IsAutoDeductLeave = true;
                                objAttendanceLogs.LeaveTypeId = App_Category_DeductEarlyByLeaveType3;
                                DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_DeductEarlyByLeaveType3);
                                return true;
                            }
                        }
                    }
                }
            }
            else if (DeductionDueTo == "Absent")
            {
                // Absence uses the same half-or-full rule as arrival and leaving beyond a limit.
                double dblLeaveStatus = App_Category_AbsentLeaveDuductionType == "Half Day" ? .5 : 1;

                // The remark carries "Absent" so a rerun for absence recognises this entry.
                objEmpLeaveEntry.Remarks = "Auto Deduct Leave due to Absent";
                objEmpLeaveEntry.Reason = "Auto Deduct Leave due to Absent";
                // "Session1" for a half-day absence deduction, "All" for a full day.
                objEmpLeaveEntry.ApplicableSession = (dblLeaveStatus == 0.5) ? "Session1" : "All";
                objEmpLeaveEntry.LeaveStatus = dblLeaveStatus.ToString();
                // A first absence type of 100 marks the day unpaid before any balance is read.
                if (App_Category_AbsentLeaveDuduction1 == 100)
                {
                    App_Global_IsMarkedAsLOP = true;
                    return true;
                }

                // First balance for absence, as of the processed date.
                double dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                    EmployeeId, App_Category_AbsentLeaveDuduction1.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                // For example, a full-day absence with 1 left on the first type passes and inserts
                // with that type.
                if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                {
                    objEmpLeaveEntry.LeaveTypeId = App_Category_AbsentLeaveDuduction1;
                    if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                    objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                    Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                    {
                        objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                        objAttendanceLogs.IsOnLeave = 1;
                        objAttendanceLogs.IsAutoDeductLeave = true;
                        objAttendanceLogs.LeaveTypeId = App_Category_AbsentLeaveDuduction1;
                        DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_AbsentLeaveDuduction1);
                        return true;
                    }
                }
                else
                {
                    // The second absence type is tried only after the first lacked balance.
                    if (App_Category_AbsentLeaveDuduction2 == 100)
                    {
                        App_Global_IsMarkedAsLOP = true;
                        return true;
                    }
                    // The second balance replaces the first, read as of the processed date.
                    dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeIdByDate(
                        EmployeeId, App_Category_AbsentLeaveDuduction2.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate), "");
                    // Same half-or-full coverage rule as the first type.
                    if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                    {
                        objEmpLeaveEntry.LeaveTypeId = App_Category_AbsentLeaveDuduction2;
                        if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                        objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                        Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                        {
                            objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                            objAttendanceLogs.IsOnLeave = 1;
                            objAttendanceLogs.IsAutoDeductLeave = true;
                            objAttendanceLogs.LeaveTypeId = App_Category_AbsentLeaveDuduction2;
                            DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_AbsentLeaveDuduction2);
                            return true;
                        }
                    }
                    else
                    {
                        // Last unpaid check for absence, using the general flag.
                        if (App_Category_AbsentLeaveDuduction3 == 100)
                        {
                            App_Global_IsMarkedAsLOP = true;
                            return true;
                        }
                        // The third leave type's balance for absence is read by year of the
                        // processed date.
                        dblLeaveTypeBalance = objEmpLeaveEntryDAL.getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(
                        EmployeeId, App_Category_AbsentLeaveDuduction3.ToString(), Convert.ToDateTime(objAttendanceLogs.ProcessAttDate).Year.ToString());
                        // The year-based balance still has to cover the whole fraction; if it does
                        // not, the method ends with false.
                        if ((dblLeaveTypeBalance >= 0.5 && dblLeaveStatus == 0.5) || (dblLeaveTypeBalance >= 1 && dblLeaveStatus == 1))
                        {
                            objEmpLeaveEntry.LeaveTypeId = App_Category_AbsentLeaveDuduction3;
                            if (objEmpLeaveEntryDAL.AssignEmployeeLeaveEntryView("", 0, Convert.ToInt32(EmployeeId), objEmpLeaveEntry.LeaveTypeId.ToString(),
                            objEmpLeaveEntry.LeaveDate, objEmpLeaveEntry.ToDate, objEmpLeaveEntry.LeaveStatus, objEmpLeaveEntry.Remarks, objEmpLeaveEntry.ApplicableSession,
                            Convert.ToInt16(objEmpLeaveEntry.IsApproved), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, "", "").Contains("Success"))
                            {
                                objAttendanceLogs.LeaveStatus = dblLeaveStatus.ToString();
                                objAttendanceLogs.IsOnLeave = 1;
                                objAttendanceLogs.IsAutoDeductLeave = true;
                                objAttendanceLogs.LeaveTypeId = App_Category_AbsentLeaveDuduction3;
                                DeductedLeaveType = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(App_Category_AbsentLeaveDuduction3);
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached when a cause is not recognised, when no leave type had enough balance, or
            // when an insert did not report success.
            return false;
        }
    }
}
