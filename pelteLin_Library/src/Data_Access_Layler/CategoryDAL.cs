/*
 * Creates, edits, soft-deletes and loads rows of the Categories table, and replaces a category's
 * daily LOP settings row. All SQL goes through the eTime_Execute* helpers and the command
 * generators inherited from DatabaseGlobal. AddorEditCategory runs validateCategory while
 * CategoryId is still in the caller's hashtable, then chooses update or insert by whether that id
 * is above zero. Saves and deletes first call
 * AttendanceLogDAL.UpdateAttendanceEntryForMasterChanges and, after the statement has run, record
 * the change through LoggingDAL. GetCategoryDetails maps one row onto an AttSettings object and
 * gives a fixed default to each nullable column it reads.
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
    /// <summary>
    /// Holds no fields of its own. Every method builds its SQL as text and hands it to the
    /// inherited execute helpers, so the caller controls both the hashtable values and any
    /// FilterExpression.
    /// </summary>
    public class CategoryDAL : DatabaseGlobal
    {
        #region Category Function

        /// <summary>
        /// Validates the input, then updates or inserts. A CategoryId above zero selects an update
        /// filtered by FilterExpression. Zero, a negative number or a missing key selects an
        /// insert, because Convert.ToInt32 reads a missing (null) entry as 0. The caller's
        /// hashtable is changed in place because CategoryId is removed from it. A non-empty
        /// validation message is returned unchanged. Otherwise the method returns a success
        /// message.
        /// </summary>
        public string AddorEditCategory(System.Collections.Hashtable objHashtable, string FilterExpression)
        {
            // Validation has to run before CategoryId is removed, because the duplicate-name query
            // uses the id to leave out the row being edited.
            string ValidateString = validateCategory(objHashtable);
            string Mystr = "";
            AttendanceLogDAL attLog = new AttendanceLogDAL();
            // This runs on every call and before validation, so it also happens when the save is
            // then rejected.
            attLog.UpdateAttendanceEntryForMasterChanges();
            LoggingDAL objlog = new LoggingDAL();
            if (ValidateString == "")
            {
                // For example, CategoryId 7 takes the update branch. CategoryId 0, or no
                // CategoryId entry at all, takes the insert branch.
                if (Convert.ToInt32(objHashtable["CategoryId"]) > 0)
                {
                    // The id is removed so it is not among the values handed to
                    // generateUpdateCommand. The filter reaches that call separately, as
                    // FilterExpression.
                    objHashtable.Remove("CategoryId");
                    Mystr = generateUpdateCommand("Categories", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(Mystr);
                    // The log entry is written only after the statement has been executed.
                    // CategorySName is still in the hashtable because only CategoryId was removed.
                    objlog.InserLog("Category Updated - " + objHashtable["CategorySName"].ToString());
                    return "Category Updated Successfully.";

                }
                else
                {
                    // The insert branch also drops the id key, so the insert command is built
                    // without an id value.
                    objHashtable.Remove("CategoryId");
                    Mystr = generateInsertCommand("Categories", objHashtable);
                    eTime_ExecuteNonQuery(Mystr);
                    objlog.InserLog("Category Inserted - " + objHashtable["CategorySName"].ToString());
                    return "Category Added Successfully.";
                }
            }
            // This is reached only when validation failed, and it returns the first failing rule's
            // message.
            return ValidateString;
        }
        /// <summary>
        /// Replaces the daily LOP settings of one category. Every PRoll_DailyLOPSettings row with
        /// that CategoryId is deleted, and then one row is inserted from the hashtable. CategoryId
        /// is left in the hashtable, so the inserted row carries it and a repeated call still
        /// leaves a single row for the category.
        /// </summary>
        public string AddCategoryDailyLOPSettings(System.Collections.Hashtable objHashtable, String FilterExpression)
        {
            string Mystr = "";
            // Round-tripping the id through Convert.ToInt32 has two effects. A non-numeric value
            // throws before any statement runs. A missing key becomes "0", so the DELETE then
            // targets CategoryId=0.
            string CategoryId = Convert.ToInt32(objHashtable["CategoryId"]).ToString();
            // The delete has to run before the insert. In the reverse order, the delete would also
            // remove the row just added, since that row carries the same CategoryId.
            Mystr = "Delete from PRoll_DailyLOPSettings where CategoryId=" + CategoryId;
            eTime_ExecuteNonQuery(Mystr);
            Mystr = generateInsertCommand("PRoll_DailyLOPSettings", objHashtable);
            eTime_ExecuteNonQuery(Mystr);
            return "Settings Saved Successfully.";
        }

        /// <summary>
        /// Returns the message of the first rule that fails, or an empty string when all rules
        /// pass, and callers treat the empty string as success. The order is: blank name, then
        /// length, then a database lookup for a duplicate, so the query runs only for names that
        /// passed the text checks. CategorySName must be present, because ToString is called on it
        /// directly.
        /// </summary>
        public string validateCategory(System.Collections.Hashtable objHashtable)
        {
            // The name is trimmed first, so a value made only of spaces counts as blank.
            if (objHashtable["CategorySName"].ToString().Trim() == "")
            {
                return "Please enter the Category name.";
            }
            // Length is measured after trimming and only lengths above 50 are rejected. A trimmed
            // name of exactly 50 characters passes, while 51 fails.
            if (objHashtable["CategorySName"].ToString().Trim().Length > 50)
            {
                return "Please enter the Category name with less than 50 character.";
            }
            // The name is compared untrimmed, and each apostrophe is doubled to keep it inside the
            // SQL literal (O'Brien becomes O''Brien). Leaving out the category's own id lets an
            // edit keep its current name. A new category passes id 0. Only rows with
            // RecordStatus=1 are counted, so names held by soft-deleted categories are not treated
            // as duplicates.
            string Mystr = "SELECT Count(*) from Categories where CategorySName='" + objHashtable["CategorySName"].ToString().Replace("'", "''") + "' and CategoryId<>" + Convert.ToInt32(objHashtable["CategoryId"]).ToString() + " and RecordStatus=1";
            // Any count above zero means another active category already has this exact name, and
            // the save is refused.
            int cnt = Convert.ToInt32(eTime_ExecuteScalar(Mystr));
            if (cnt > 0)
            {
                return "Category Name is already exists";
            }
            return "";
        }

        /// <summary>
        /// Soft-deletes a category unless an active employee still references it. The attendance
        /// update runs before the employee check, so it also happens when the deletion is refused.
        /// The method returns either the refusal or the success message.
        /// </summary>
        public string DeleteCategory(int CategoryId)
        {
            AttendanceLogDAL attLog = new AttendanceLogDAL();
            attLog.UpdateAttendanceEntryForMasterChanges();
            LoggingDAL objlog = new LoggingDAL();
            string Mystr = "SELECT Count(*) from Employees where CategoryId=" + CategoryId.ToString() + " and RecordStatus=1";
            // Both statements are built up front, but this update runs only after the employee
            // count comes back zero. For example, a category named Staff becomes Del_Staff with
            // RecordStatus=0, so the row stays in the table.
            string Mystr1 = "Update  Categories set CategorySName='Del_'+CategorySName,RecordStatus=0 where CategoryId=" + CategoryId.ToString();
            int cnt = 0;
            // Only employees with RecordStatus=1 count. A single one is enough to refuse the
            // delete and leave the category unchanged.
            cnt = Convert.ToInt32(eTime_ExecuteScalar(Mystr));
            if (cnt > 0)
            {
                return "Employee exists in this category, You can not delete";

            }
            eTime_ExecuteNonQuery(Mystr1);
            // The log entry records the numeric id, because the name is not loaded here.
            objlog.InserLog("Category Deleted for CategoryId- " + CategoryId);
            return "Category Deleted Successfully.";
        }

        /// <summary>
        /// Loads one Categories row into a new AttSettings. Columns 107–109 are read without a
        /// DBNull check, and every later column falls back to a fixed default when it is NULL. The
        /// caller always gets an object back, including when no row matches.
        /// </summary>
        public AttSettings GetCategoryDetails(int CategoryId)
        {
            AttSettings objCategory = new AttSettings();
            string Mystr = "select * from Categories where CategoryId=" + CategoryId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(Mystr);
            // Read is called once, so at most the first matching row is mapped. Its result is
            // kept, because the catch uses it to decide whether a failure is swallowed.
            bool IsFound = objReader.Read();
            // If no row was found, the first column access throws. The catch then swallows that
            // exception and the AttSettings is returned as its constructor left it. If a row was
            // found, any conversion or column error is rethrown to the caller.
            try
            {
                // The id is parsed from its string form. A NULL CategoryName or CategorySName
                // becomes an empty string, because DBNull.ToString() returns "".
                objCategory.CategoryId = Convert.ToInt32(objReader["CategoryId"].ToString());
                objCategory.CategoryName = objReader["CategoryName"].ToString();
                objCategory.CategorySName = objReader["CategorySName"].ToString();
                // From here on, each column follows one pattern: DBNull yields a fixed default,
                // and any other value is converted. The formula columns default to descriptive
                // text; for example, a NULL OTFormula becomes "OT Not Applicable" and a NULL
                // TotalDurationFormula becomes "WorkDuration+OT".
                objCategory.OverTimeFormula = objReader["OTFormula"] == DBNull.Value ? "OT Not Applicable" : objReader["OTFormula"].ToString();
                objCategory.TotalDurationFormula = objReader["TotalDurationFormula"] == DBNull.Value ? "WorkDuration+OT" : objReader["TotalDurationFormula"].ToString();
                objCategory.WorkDurationFormula = objReader["WorkDurationFormula"] == DBNull.Value ? "Within Shift Worked Duration" : objReader["WorkDurationFormula"].ToString();
                // Minute amounts such as MinOT and MaxOT are kept as strings that default to "0".
                // Flags such as IsMaxOT are converted to ints that default to 0.
                objCategory.MinOverTime = objReader["MinOT"] == DBNull.Value ? "0" : objReader["MinOT"].ToString();
                objCategory.IsMaximumOverTime = objReader["IsMaxOT"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsMaxOT"]);

                objCategory.MaximumOvertime = objReader["MaxOT"] == DBNull.Value ? "0" : objReader["MaxOT"].ToString();
                // The grace-time columns below are strings that default to "0", like the overtime
                // amounts.
                objCategory.IsCalculateDayFirstLastPunch = objReader["IsConsiderFirstAndLastPunch"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsConsiderFirstAndLastPunch"]);
                objCategory.ApplicableGraceLateBy = objReader["GraceTimeForLateComing"] == DBNull.Value ? "0" : objReader["GraceTimeForLateComing"].ToString();
                objCategory.ApplicableGraceEarlyBy = objReader["GracetimeForEarlyGoing"] == DBNull.Value ? "0" : objReader["GracetimeForEarlyGoing"].ToString();
                objCategory.IsDiscardLastInPunch = objReader["IsNeglectLastInPunch"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsNeglectLastInPunch"]);
                // The weekly-off flags default to 0, and their day fields (WO1Day, WO2Day,
                // WO2Days) default to an empty string.
                objCategory.IsWO1 = objReader["IsWeeklyOff1"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsWeeklyOff1"]);
                objCategory.WO1Day = objReader["WeeklyOff1Day"] == DBNull.Value ? "" : objReader["WeeklyOff1Day"].ToString();
                objCategory.IsWO2 = objReader["IsWeeklyOff2"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsWeeklyOff2"]);
                objCategory.WO2Day = objReader["WeeklyOff2Day"] == DBNull.Value ? "" : objReader["WeeklyOff2Day"].ToString();
                objCategory.WO2Days = objReader["WeeklyOff2days"] == DBNull.Value ? "" : objReader["WeeklyOff2days"].ToString();


                objCategory.IsDeductBreakHourFromD = objReader["IsDeductBreakHourFromD"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductBreakHourFromD"]);
                objCategory.IsCHalfForLessD = objReader["IsCHalfForLessD"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCHalfForLessD"]);
                objCategory.CHalfForLessDMins = objReader["CHalfForLessDMins"] == DBNull.Value ? "0" : objReader["CHalfForLessDMins"].ToString();
                objCategory.IsCAbsentDisLessThan = objReader["IsCAbsentDisLessThan"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCAbsentDisLessThan"]);
                objCategory.CAbsentDisLessThanMins = objReader["CAbsentDisLessThanMins"] == DBNull.Value ? "0" : objReader["CAbsentDisLessThanMins"].ToString();

                objCategory.IsDeductBreakHourFromD = objReader["IsDeductBreakHourFromD"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductBreakHourFromD"]);
                // The four _P columns follow the pattern of the four columns just above them: the
                // flags default to 0 and the minute fields to "0".
                objCategory.ISCHALFFORLESSD_P = objReader["ISCHALFFORLESSD_P"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["ISCHALFFORLESSD_P"]);
                objCategory.CHalfForLessDMins_P = objReader["CHalfForLessDMins_P"] == DBNull.Value ? "0" : objReader["CHalfForLessDMins_P"].ToString();
                objCategory.IsCAbsentDisLessThan_P = objReader["IsCAbsentDisLessThan_P"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCAbsentDisLessThan_P"]);
                objCategory.CAbsentDisLessThanMins_P = objReader["CAbsentDisLessThanMins_P"] == DBNull.Value ? "0" : objReader["CAbsentDisLessThanMins_P"].ToString();




                // These marking flags default to 0, while AbsentType and LateDay are read as
                // strings that default to "0".
                objCategory.IsPrefixMarkWOAndHAbsent = objReader["IsPrefixMarkWOAndHAbsent"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsPrefixMarkWOAndHAbsent"]);
                objCategory.IsSuffixMarkWOAndHAbsent = objReader["IsSuffixMarkWOAndHAbsent"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsSuffixMarkWOAndHAbsent"]);
                objCategory.IsBothMarkWOAndHAbsent = objReader["IsBothMarkWOAndHAbsent"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsBothMarkWOAndHAbsent"]);
                objCategory.IsMark = objReader["IsMark"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsMark"]);
                objCategory.AbsentType = objReader["AbsentType"] == DBNull.Value ? "0" : objReader["AbsentType"].ToString();
                objCategory.LateDay = objReader["LateDay"] == DBNull.Value ? "0" : objReader["LateDay"].ToString();

                // Each half-day rule is read as a flag plus a minutes string, with 0 and "0" as
                // the defaults.
                objCategory.IsMarkHalfDay_LateBy = objReader["IsMarkHalfDay_LateBy"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsMarkHalfDay_LateBy"]);
                objCategory.MarkHalfDay_LateByMins = objReader["MarkHalfDay_LateByMins"] == DBNull.Value ? "0" : objReader["MarkHalfDay_LateByMins"].ToString();
                objCategory.IsMarkHalfDay_EarlyGoing = objReader["IsMarkHalfDay_EarlyGoing"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsMarkHalfDay_EarlyGoing"]);
                objCategory.MarkHalfDay_EarlyGoing = objReader["MarkHalfDay_EarlyGoing"] == DBNull.Value ? "0" : objReader["MarkHalfDay_EarlyGoing"].ToString();
                // ForSinglePunch is text whose default is "In punch + 1 mins", not a number.
                objCategory.ForSinglePunch = objReader["ForSinglePunch"] == DBNull.Value ? "In punch + 1 mins" : objReader["ForSinglePunch"].ToString();
                objCategory.IsConLeaveInSandwitch = objReader["IsConLeaveInSandwitch"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsConLeaveInSandwitch"]);
                objCategory.IsConIntrPunchInBreak = objReader["IsConIntrPunchInBreak"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsConIntrPunchInBreak"]);
                objCategory.IsEarlyComingPunchApplicable = objReader["IsConsiderEarlyComingPunch"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsConsiderEarlyComingPunch"]);
                objCategory.IsLateGoingPunchApplicable = objReader["IsConsiderLateGoingPunch"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsConsiderLateGoingPunch"]);
                objCategory.ConsiderWP_HPInOT = objReader["ConsiderWP_HPInOT"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["ConsiderWP_HPInOT"]);
                objCategory.IsRoundOTtoNearestHour = objReader["IsRoundOTtoNearestHour"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsRoundOTtoNearestHour"]);
                objCategory.IsCalculateHalfCompOff = objReader["IsCalculateHalfCompOff"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCalculateHalfCompOff"]);
                objCategory.CalculateHalfCompOffMins = objReader["CalculateHalfCompOffMins"] == DBNull.Value ? "0" : objReader["CalculateHalfCompOffMins"].ToString();
                objCategory.IsCalculateNoCompOff = objReader["IsCalculateNoCompOff"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCalculateNoCompOff"]);
                objCategory.CalculateNoCompOffMins = objReader["CalculateNoCompOffMins"] == DBNull.Value ? "0" : objReader["CalculateNoCompOffMins"].ToString();
                // These two flags default to 1 rather than 0 when NULL. IsMarkWOAHOAforLDur,
                // IsUseHHmmss and ConEarlyDay below also default to 1.
                objCategory.IsConMissPunchInPrAb = objReader["IsConMissPunchInPrAb"] == DBNull.Value ? 1 : Convert.ToInt32(objReader["IsConMissPunchInPrAb"]);
                objCategory.IsCheckMissPunchForAll = objReader["IsCheckMissPunchForAll"] == DBNull.Value ? 1 : Convert.ToInt32(objReader["IsCheckMissPunchForAll"]);
                objCategory.IsSetMissedPunchStatus = objReader["IsSetMissedPunchStatus"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsSetMissedPunchStatus"]);
                objCategory.IsSetMEStatus = objReader["IsSetMEStatus"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsSetMEStatus"]);
                objCategory.IsDeductCon_Le_Ab_LateByDays = objReader["IsDeductCon_Le_Ab_LateByDays"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductCon_Le_Ab_LateByDays"]);
                objCategory.IsDeductContiLateLeave = objReader["IsDeductContiLateLeave"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductContiLateLeave"]);
                objCategory.DeductContiLateLeaveType1 = objReader["DeductContiLateLeaveType1"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiLateLeaveType1"]);
                objCategory.DeductContiLateLeaveType2 = objReader["DeductContiLateLeaveType2"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiLateLeaveType2"]);
                objCategory.DeductContiLateLeaveType3 = objReader["DeductContiLateLeaveType3"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiLateLeaveType3"]);
                objCategory.DeductContiLateLeaveLateFor = objReader["DeductContiLateLeaveLateFor"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiLateLeaveLateFor"]);
                // Day-amount columns such as this one default to the text "Half Day".
                // AbsentTypeConEarly, DeductContiEarlyLeaveDay, DeductLateByLeaveDay and
                // DeductEarlyByLeaveDay use the same default.
                objCategory.DeductContiLateLeaveDay = objReader["DeductContiLateLeaveDay"] == DBNull.Value ? "Half Day" : objReader["DeductContiLateLeaveDay"].ToString();
                objCategory.IsDeductCon_Le_Ab_EarlyByDays = objReader["IsDeductCon_Le_Ab_EarlyByDays"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductCon_Le_Ab_EarlyByDays"]);
                objCategory.IsMarkConEarly = objReader["IsMarkConEarly"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsMarkConEarly"]);
                objCategory.AbsentTypeConEarly = objReader["AbsentTypeConEarly"] == DBNull.Value ? "Half Day" : objReader["AbsentTypeConEarly"].ToString();
                // ConEarlyDay is an int that defaults to 1, unlike the day-amount strings around
                // it.
                objCategory.ConEarlyDay = objReader["ConEarlyDay"] == DBNull.Value ? 1 : Convert.ToInt32(objReader["ConEarlyDay"]);
                objCategory.IsPerformSameConsecutiveEarly = objReader["IsPerformSameConsecutiveEarly"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsPerformSameConsecutiveEarly"]);
                objCategory.IsDeductContiEarlyLeave = objReader["IsDeductContiEarlyLeave"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductContiEarlyLeave"]);
                objCategory.DeductContiEarlyLeaveType1 = objReader["DeductContiEarlyLeaveType1"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiEarlyLeaveType1"]);
                objCategory.DeductContiEarlyLeaveType2 = objReader["DeductContiEarlyLeaveType2"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiEarlyLeaveType2"]);
                objCategory.DeductContiEarlyLeaveType3 = objReader["DeductContiEarlyLeaveType3"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiEarlyLeaveType3"]);
                objCategory.DeductContiEarlyLeaveEarlyFor = objReader["DeductContiEarlyLeaveEarlyFor"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductContiEarlyLeaveEarlyFor"]);
                objCategory.DeductContiEarlyLeaveDay = objReader["DeductContiEarlyLeaveDay"] == DBNull.Value ? "Half Day" : objReader["DeductContiEarlyLeaveDay"].ToString();

                objCategory.IsPerformSameConsecutiveLate = objReader["IsPerformSameConsecutiveLate"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsPerformSameConsecutiveLate"]);
                // LateEarlyRecurringType defaults to the text "Monthly Basis".
                objCategory.LateEarlyRecurringType = objReader["LateEarlyRecurringType"] == DBNull.Value ? "Monthly Basis" : objReader["LateEarlyRecurringType"].ToString();



                // The late-by and early-by leave deductions below each have a flag, a day-amount
                // string and three type ints, all defaulting to 0 or "Half Day".
                objCategory.IsDeduct_Le_Ab_LateByMins = objReader["IsDeduct_Le_Ab_LateByMins"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeduct_Le_Ab_LateByMins"]);
                objCategory.IsDeductLateByLeave = objReader["IsDeductLateByLeave"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductLateByLeave"]);
                objCategory.DeductLateByLeaveDay = objReader["DeductLateByLeaveDay"] == DBNull.Value ? "Half Day" : Convert.ToString(objReader["DeductLateByLeaveDay"]);
                objCategory.DeductLateByLeaveType1 = objReader["DeductLateByLeaveType1"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductLateByLeaveType1"]);
                objCategory.DeductLateByLeaveType2 = objReader["DeductLateByLeaveType2"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductLateByLeaveType2"]);
                objCategory.DeductLateByLeaveType3 = objReader["DeductLateByLeaveType3"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductLateByLeaveType3"]);
                objCategory.DeductLateByLeaveLateFor = objReader["DeductLateByLeaveLateFor"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductLateByLeaveLateFor"]);
                objCategory.IsDeduct_Le_Ab_EarlByMins = objReader["IsDeduct_Le_Ab_EarlByMins"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeduct_Le_Ab_EarlByMins"]);
                objCategory.IsDeductEarlyByLeave = objReader["IsDeductEarlyByLeave"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductEarlyByLeave"]);
                objCategory.DeductEarlyByLeaveDay = objReader["DeductEarlyByLeaveDay"] == DBNull.Value ? "Half Day" : objReader["DeductEarlyByLeaveDay"].ToString();
                objCategory.DeductEarlyByLeaveType1 = objReader["DeductEarlyByLeaveType1"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductEarlyByLeaveType1"]);
                objCategory.DeductEarlyByLeaveType2 = objReader["DeductEarlyByLeaveType2"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductEarlyByLeaveType2"]);
                objCategory.DeductEarlyByLeaveType3 = objReader["DeductEarlyByLeaveType3"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductEarlyByLeaveType3"]);
                objCategory.DeductEarlyByLeaveEarlyFor = objReader["DeductEarlyByLeaveEarlyFor"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["DeductEarlyByLeaveEarlyFor"]);
                objCategory.IsAdjustLateComWithEarly = objReader["IsAdjustLateComWithEarly"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsAdjustLateComWithEarly"]);
                objCategory.AdjustLateComWithEarlyDays = objReader["AdjustLateComWithEarlyDays"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["AdjustLateComWithEarlyDays"]);
                // FlexiShiftId is read as an int and defaults to 0 when NULL.
                objCategory.FlexiShiftId = objReader["FlexiShiftId"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["FlexiShiftId"]);
                objCategory.IsContiLateByWithEarlyBy = objReader["IsContiLateByWithEarlyBy"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsContiLateByWithEarlyBy"]);
                objCategory.IsDeductBreakDuInOTWOHP = objReader["IsDeductBreakDuInOTWOHP"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDeductBreakDuInOTWOHP"]);
                objCategory.IsCalLateEarlyForAbsent = objReader["IsCalLateEarlyForAbsent"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCalLateEarlyForAbsent"]);
                objCategory.IsMarkWOPHOP = objReader["IsMarkWOPHOP"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsMarkWOPHOP"]);
                objCategory.IsMarkWOAHOAforLDur = objReader["IsMarkWOAHOAforLDur"] == DBNull.Value ? 1 : Convert.ToInt32(objReader["IsMarkWOAHOAforLDur"]);
                objCategory.IsUseHHmmss = objReader["IsUseHHmmss"] == DBNull.Value ? 1 : Convert.ToInt32(objReader["IsUseHHmmss"]);
                objCategory.IsLateEarlyInStatus = objReader["IsLateEarlyInStatus"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsLateEarlyInStatus"]);
                // These comp-off and out-duration amounts are strings that default to "0", like
                // the other minute fields.
                objCategory.CalHalfCompOffNormalOTMins = objReader["CalHalfCompOffNormalOTMins"] == DBNull.Value ? "0" : objReader["CalHalfCompOffNormalOTMins"].ToString();
                objCategory.CalNoCompOffNormalOTMins = objReader["CalNoCompOffNormalOTMins"] == DBNull.Value ? "0" : objReader["CalNoCompOffNormalOTMins"].ToString();
                objCategory.MinAllowedOutDuration = objReader["MinAllowedOutDuration"] == DBNull.Value ? "0" : objReader["MinAllowedOutDuration"].ToString();
                objCategory.RoundOffToNearest = objReader["RoundOffToNearest"] == DBNull.Value ? "0" : objReader["RoundOffToNearest"].ToString();
                // DailyHrsDuration is the only column read as a double, and a NULL gives 0.
                objCategory.DailyHrsDuration = objReader["DailyHrsDuration"] == DBNull.Value ? 0 : Convert.ToDouble(objReader["DailyHrsDuration"]);
                // From here to the end, every column is an int flag that defaults to 0.
                objCategory.IsAbsentERecInPenalty = objReader["IsAbsentERecInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsAbsentERecInPenalty"]);
                objCategory.IsAbsentLRecInPenalty = objReader["IsAbsentLRecInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsAbsentLRecInPenalty"]);
                objCategory.IsAbsentLessDInPenalty = objReader["IsAbsentLessDInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsAbsentLessDInPenalty"]);
                objCategory.IsAutoGrantCompOff = objReader["IsAutoGrantCompOff"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsAutoGrantCompOff"]);
                objCategory.IsCalHalfCompOffNormalOT = objReader["IsCalHalfCompOffNormalOT"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCalHalfCompOffNormalOT"]);
                objCategory.IsCalLateEarlyForHalfPresent = objReader["IsCalLateEarlyForHalfPresent"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCalLateEarlyForHalfPresent"]);
                objCategory.IsCalNoCompOffNormalOT = objReader["IsCalNoCompOffNormalOT"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCalNoCompOffNormalOT"]);
                objCategory.IsCheckTillLastOut = objReader["IsCheckTillLastOut"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsCheckTillLastOut"]);
                objCategory.IsConPenaltyDaysInPayDays = objReader["IsConPenaltyDaysInPayDays"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsConPenaltyDaysInPayDays"]);
                objCategory.IsConsiderWOHODuration = objReader["IsConsiderWOHODuration"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsConsiderWOHODuration"]);
                objCategory.IsContiEarlyInPenalty = objReader["IsContiEarlyInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsContiEarlyInPenalty"]);
                objCategory.IsContiLateInPenalty = objReader["IsContiLateInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsContiLateInPenalty"]);
                objCategory.IsDailyEarlyByMinsInPenalty = objReader["IsDailyEarlyByMinsInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDailyEarlyByMinsInPenalty"]);
                objCategory.IsDailyLateByMinsInPenalty = objReader["IsDailyLateByMinsInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsDailyLateByMinsInPenalty"]);
                objCategory.IsHalfPresentERecInPenalty = objReader["IsHalfPresentERecInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsHalfPresentERecInPenalty"]);
                objCategory.IsHalfPresentLRecInPenalty = objReader["IsHalfPresentLRecInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsHalfPresentLRecInPenalty"]);
                objCategory.IsHalfPresentLessDInPenalty = objReader["IsHalfPresentLessDInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsHalfPresentLessDInPenalty"]);
                objCategory.IsRoundDownOTtoNearestHour = objReader["IsRoundDownOTtoNearestHour"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsRoundDownOTtoNearestHour"]);
                objCategory.IsShiftMarkAfterInPenalty = objReader["IsShiftMarkAfterInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsShiftMarkAfterInPenalty"]);
                objCategory.IsShiftMarkBeforeInPenalty = objReader["IsShiftMarkBeforeInPenalty"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsShiftMarkBeforeInPenalty"]);
                // This is the last column mapped. A property added to AttSettings needs a line
                // here as well, or loaded categories keep the constructor's value for it.
                objCategory.KeepTotMonHrsToMaxMonHrs = objReader["KeepTotMonHrsToMaxMonHrs"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["KeepTotMonHrsToMaxMonHrs"]);
                

            }
            catch (Exception) { if (IsFound) throw; }
            finally
            {
                // Closing the reader in finally releases it whether the mapping succeeded, was
                // swallowed or was rethrown.
                objReader.Close();
            }
            // When no row matched, this holds only what the AttSettings constructor set.
            return objCategory;
        }
        #endregion
    }
}
