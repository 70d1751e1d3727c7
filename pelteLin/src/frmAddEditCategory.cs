/*
 * Edits the attendance rules of one category. Load binds the flexible-shift and leave-type lists,
 * then loads the stored values when CategoryId is non-zero, and last applies the configured
 * wording. Save checks the numeric inputs in a fixed order and stops at the first bad one. It then
 * turns every control into a Hashtable entry keyed by rule name and hands the table, with a where
 * clause, to CategoryDAL.AddorEditCategory. CategoryId chooses between adding and editing.
 * CategoryCustomText stands in for the word "Category" in every message title and in the result
 * message.
 */
using System;
using System.Windows.Forms;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using System.Collections;
using TorroTec;

namespace pelteLin
{
public partial class frmAddEditCategory : Form
    {
        /// <summary>
        /// Id of the category to edit, set by the opener; 0 adds a new category.
        /// </summary>
        public int CategoryId = 0;

        /// <summary>
        /// The configured word for "Category"; SetCustomText fills it at the end of Load.
        /// </summary>
        private string CategoryCustomText = string.Empty;

        public frmAddEditCategory()
        {
            // Builds the designer controls. CategoryId must be set before the form is shown,
            // because Load reads it and Save uses it for the where clause.
            InitializeComponent();
        }

        private void frmAddEditCategory_Load(object sender, EventArgs e)
        {
            // The lists are bound first so LoadCategoryDetails can select the stored values.
            LoadFlexibleShift();
            LoadLeaveTypes();
            // A zero id means a new category. No stored values are read, so the controls keep
            // their designer defaults and the bound lists keep the selections their binding gives
            // them.
            if (CategoryId != 0)
            {
                LoadCategoryDetails();
            }
            // Runs in both add and edit mode, so CategoryCustomText is filled before any Save
            // message uses it as a caption.
            SetCustomText();
        }

        /// <summary>
        /// Fills the twelve leave-type lists of the late/early deduction rules.
        /// </summary>
        private void LoadLeaveTypes()
        {
            // The array lists all twelve boxes once. A box added to the deduction rules must also
            // be added here, or it stays empty and Save sends "0" for it.
            foreach (ComboBox drp in new ComboBox[] { drp_DeductContiLateLeaveType1, drp_DeductContiLateLeaveType2, drp_DeductContiLateLeaveType3,
                drp_DeductContiEarlyLeaveType1, drp_DeductContiEarlyLeaveType2, drp_DeductContiEarlyLeaveType3,
                drp_DeductLateByLeaveType1, drp_DeductLateByLeaveType2, drp_DeductLateByLeaveType3,
                drp_DeductEarlyByLeaveType1, drp_DeductEarlyByLeaveType2, drp_DeductEarlyByLeaveType3 })
            {
                // Each box gets its own call with the same list key and arguments. A new ListDAL
                // is created for each box rather than shared.
                new ListDAL().GetItems_ComboBox("LeaveTypeWithRHAndCOFF", drp, "", false, true, "", false);
            }
        }

        /// <summary>
        /// Validates, then saves. Each failing check shows an error, moves focus to the bad field
        /// and returns before anything is saved, so only the first problem in this order is
        /// reported. Min OT is always checked. Every other field is checked only when the checkbox
        /// or radio button that enables it is on.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            string StrWhere = string.Empty;
            Hashtable Param = new Hashtable();
            
            // The where clause is built only when editing. With CategoryId 42 it becomes "
            // CategoryId=42", leading space included. When adding it stays empty.
            if (CategoryId != 0)
            {
                StrWhere = " CategoryId=" + CategoryId.ToString();
            }

            if (!CommonFunction.IsValidNumeric(txt_MinOT.Text))
            {
                MessageBox.Show("Please enter Min OT as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_MinOT.Focus();
                return;
            }
            // Max OT is checked only when its checkbox is ticked. When the box is unticked, the
            // text is still sent as typed at the MaxOT entry, or as "0" if it is empty.
            if (chk_IsMaxOT.Checked && !CommonFunction.IsValidNumeric(txt_MaxOT.Text))
            {
                MessageBox.Show("Please enter 'Max OT' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_MaxOT.Focus();
                return;
            }
            // The half-day, absent and partial-day minute checks below match the Param entries
            // that send the typed value only when the same checkbox is ticked and "0" otherwise.
            if (chk_IsCalculateHalfDay.Checked && !CommonFunction.IsValidNumeric(txt_HalfDayMins.Text))
            {
                MessageBox.Show("Please enter 'Calculate Half day if Work Duration is less than' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_HalfDayMins.Focus();
                return;
            }
            if (chk_IsCalculateAbsent.Checked && !CommonFunction.IsValidNumeric(txt_AbsentDayMin.Text))
            {
                MessageBox.Show("Please enter 'Calculate Absent if Work Duration is less than' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_AbsentDayMin.Focus();
                return;
            }

            if (chk_IsPartialCalculateHalfDay.Checked && !CommonFunction.IsValidNumeric(txt_PartialHalfDayMin.Text))
            {
                MessageBox.Show("Please enter 'On Partial Day Calculate Half day if Work Duration is less than' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_PartialHalfDayMin.Focus();
                return;
            }

            if (chk_IsPartialAbsent.Checked && !CommonFunction.IsValidNumeric(txt_PartialDayAbsentMin.Text))
            {
                MessageBox.Show("Please enter 'On Partial Day Calculate Absent day if Work Duration is less than' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_PartialDayAbsentMin.Focus();
                return;
            }

            // Late-by minutes need both the deduct checkbox and the half-day radio button before
            // they are checked, the same pair that decides whether MarkHalfDay_LateByMins carries
            // the text or "0".
            if (chk_IsDeduct_Le_Ab_LateByMins.Checked && rbtn_IsMarkHalfDayLateBy.Checked && !CommonFunction.IsValidNumeric(txt_LateByMin.Text))
            {
                MessageBox.Show("Please enter 'Mark Half Day if Late by' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_LateByMin.Focus();
                return;
            }
            if (chk_IsDeduct_Le_Ab_EarlByMins.Checked && rbtn_IsMarkHalfDayEarlyBy.Checked && !CommonFunction.IsValidNumeric(txt_EarlyByMin.Text))
            {
                MessageBox.Show("Please enter 'Mark Half Day if Early Going by' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_EarlyByMin.Focus();
                return;
            }

            if (chk_CalculateHalfCompOff.Checked && !CommonFunction.IsValidNumeric(txt_CalculateHalfCompOffMins.Text))
            {
                MessageBox.Show("Please enter 'Calculate Half Day Comp Off' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_CalculateHalfCompOffMins.Focus();
                return;
            }
            if (chk_CalculateNoCompOff.Checked && !CommonFunction.IsValidNumeric(txt_CalculateNoCompOffMins.Text))
            {
                MessageBox.Show("Please enter 'Calculate Absent for Comp Off' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_CalculateNoCompOffMins.Focus();
                return;
            }

            // Guarded by the radio button alone, while the value is sent whenever the box is not
            // exactly empty.
            if(rbtn_IsDeductLateByLeave.Checked && !CommonFunction.IsValidNumeric(txt_DeductLateByLeaveLateFor.Text))
            {
                MessageBox.Show("Please enter 'Deduct Leave if Late by' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_DeductLateByLeaveLateFor.Focus();
                return;
            }
            if (rbtn_IsDeductEarlyByLeave.Checked && !CommonFunction.IsValidNumeric(txt_DeductEarlyByLeaveEarlyFor.Text))
            {
                MessageBox.Show("Please enter 'Deduct Leave if Early by' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_DeductEarlyByLeaveEarlyFor.Focus();
                return;
            }

            if (chk_IsAdjustLateComWithEarly.Checked && !CommonFunction.IsValidNumeric(txt_AdjustLateComWithEarlyDays.Text))
            {
                MessageBox.Show("Please enter 'Adjust Late coming days with Early Going' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_AdjustLateComWithEarlyDays.Focus();
                return;
            }

            double dailyHrsDuration;
            if (!string.IsNullOrWhiteSpace(txt_DailyHrsDuration.Text) && !double.TryParse(txt_DailyHrsDuration.Text, out dailyHrsDuration))
            {
                MessageBox.Show("Please enter 'Daily Hrs Duration' as a valid numeric value.", CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_DailyHrsDuration.Focus();
                return;
            }

            // The keys name the values AddorEditCategory receives. CategoryId is sent even when
            // adding, as 0. Hashtable.Add throws on a repeated key, so each key may appear only
            // once in this method.
            Param.Add("CategoryId", CategoryId);
            Param.Add("CategoryName", txt_CategotyName.Text.Trim());
            Param.Add("CategorySName", txt_ShortName.Text.Trim());
            // Drop-down values here send the displayed Text, not SelectedValue. The leave-type and
            // flexible-shift boxes further down send SelectedValue instead.
            Param.Add("OTFormula", drp_OTFormula.Text);
            // Only an exactly empty box becomes "0". Any other text is sent as a string without
            // conversion.
            Param.Add("MinOT", txt_MinOT.Text == "" ? "0" : txt_MinOT.Text);
            // Convert.ToInt16 on a bool gives 1 or 0. Later entries use Convert.ToInt32 or a
            // ternary, so the boxed type is short in some entries and int in others, while the
            // value is 1 or 0 in every case.
            Param.Add("IsMaxOT", Convert.ToInt16(chk_IsMaxOT.Checked));
            Param.Add("MaxOT", (txt_MaxOT.Text == "") ? "0" : txt_MaxOT.Text);
            Param.Add("IsConsiderFirstAndLastPunch", Convert.ToInt16(chk_IsConsiderFirstAndLastPunch.Checked));
            // Grace times come from masked text boxes and are sent as their raw Text, or "0" if
            // empty.
            Param.Add("GraceTimeForLateComing", mtxt_LateGoingGraceTime.Text == "" ? "0" : mtxt_LateGoingGraceTime.Text);
            Param.Add("GracetimeForEarlyGoing", mtxt_GraceTimeEarlyGoing.Text == "" ? "0" : mtxt_GraceTimeEarlyGoing.Text);
            Param.Add("IsWeeklyOff1", Convert.ToInt16(chk_IsWeeklyOff1.Checked));
            Param.Add("WeeklyOff1Day", drp_WeeklyOff1.Text);
            Param.Add("TotalDurationFormula", drp_TotalDurationFormula.Text);
            Param.Add("KeepTotMonHrsToMaxMonHrs", Convert.ToInt32(chk_TotalMonthlyHr.Checked));
            Param.Add("IsConsiderWOHODuration", Convert.ToInt32(chk_ConsiderWOHODuration.Checked));
            // A blank box sends the double 0, not the string "0" used by the other empty-value
            // entries.
            Param.Add("DailyHrsDuration",string.IsNullOrWhiteSpace(txt_DailyHrsDuration.Text) ? 0 : Convert.ToDouble(txt_DailyHrsDuration.Text));
            Param.Add("RoundOffToNearest",drp_RoundOff.Text);
            
            Param.Add("IsWeeklyOff2", Convert.ToInt16(chk_IsWeeklyOff2.Checked));
            Param.Add("WeeklyOff2Day", drp_WeeklyOff2.Text);
            Param.Add("IsConsiderEarlyComingPunch", Convert.ToInt16(chk_IsConsiderEarlyPunch.Checked));
            Param.Add("IsSetMissedPunchStatus", Convert.ToInt16(chk_IsSetMissedPunchStatus.Checked));
            Param.Add("IsConMissPunchInPrAb", Convert.ToInt16(chk_IsConMissPunchInPrAb.Checked));
            Param.Add("IsCheckMissPunchForAll", Convert.ToInt16(chk_IsCheckMissPunchForAll.Checked));
            Param.Add("IsSetMEStatus", Convert.ToInt16(chk_IsSetMEStatus.Checked));
            Param.Add("IsConsiderLateGoingPunch", Convert.ToInt16(chk_IsConsiderLateGoingPunch.Checked));
            Param.Add("ConsiderWP_HPInOT", Convert.ToInt16(Chk_ConsiderWP_HPInOT.Checked));
            Param.Add("IsCHalfForLessD", Convert.ToInt16(chk_IsCalculateHalfDay.Checked));
            // The minutes are sent only when their checkbox is ticked. Otherwise "0" is sent, so
            // text left in the box after unticking is not stored.
            Param.Add("CHalfForLessDMins", chk_IsCalculateHalfDay.Checked ? txt_HalfDayMins.Text : "0");
            Param.Add("IsCAbsentDisLessThan", Convert.ToInt16(chk_IsCalculateAbsent.Checked));
            Param.Add("CAbsentDisLessThanMins", chk_IsCalculateAbsent.Checked ? txt_AbsentDayMin.Text : "0");
            Param.Add("IsDeductBreakHourFromD", Convert.ToInt16(chk_IsDeductBreakHours.Checked));
            Param.Add("ISCHALFFORLESSD_P", Convert.ToInt16(chk_IsPartialCalculateHalfDay.Checked));
            Param.Add("CHalfForLessDMins_P", chk_IsPartialCalculateHalfDay.Checked ? txt_PartialHalfDayMin.Text : "0");
            Param.Add("IsCAbsentDisLessThan_P", Convert.ToInt16(chk_IsPartialAbsent.Checked));
            Param.Add("CAbsentDisLessThanMins_P", chk_IsPartialAbsent.Checked ? txt_PartialDayAbsentMin.Text : "0");
            Param.Add("IsPrefixMarkWOAndHAbsent", Convert.ToInt16(chk_MarkWeeklyOff_HolidayAbsent.Checked));
            Param.Add("IsSuffixMarkWOAndHAbsent", Convert.ToInt16(chk_IsMarkWeeklyOff_HolidayAbsentSuffix.Checked));
            Param.Add("IsBothMarkWOAndHAbsent", Convert.ToInt16(chk_MarkWeeklyOff_HolidayAbsentBoth.Checked));
            Param.Add("IsConLeaveInSandwitch", Convert.ToInt16(chk_IsConLeaveInSandwitch.Checked));
            // Stores whether the half-day/late-absent radio button is selected as 1 or 0.
            Param.Add("IsMark", Convert.ToInt16(rbtn_MarkHalfLateAbsent.Checked));
            Param.Add("IsCalLateEarlyForAbsent", Convert.ToInt32(chk_IsCalLateEarlyForAbsent.Checked));
           
            Param.Add("IsCalLateEarlyForHalfPresent", Convert.ToInt32(chk_IsCalLateEarlyForHalfPresent.Checked));
             Param.Add("IsMarkWOPHOP", Convert.ToInt32(chk_IsMarkWOPHOP.Checked));
            Param.Add("IsMarkWOAHOAforLDur", Convert.ToInt32(chk_IsMarkWOAHOAforLDur.Checked));
            Param.Add("IsUseHHmmss", Convert.ToInt32(chk_IsUseHHmmss.Checked));
            Param.Add("IsLateEarlyInStatus", Convert.ToInt32(chk_IsLateEarlyInStatus.Checked));
            
            Param.Add("AbsentType", drp_MarkLateAbsent.Text);
            Param.Add("LateDay", drp_NumberOfDays.Text);
            Param.Add("IsMarkHalfDay_LateBy", Convert.ToInt16(rbtn_IsMarkHalfDayLateBy.Checked));
            // Both the deduct checkbox and the half-day radio button must be on for the typed
            // minutes to be sent. If either is off, the value is "0".
            Param.Add("MarkHalfDay_LateByMins", (chk_IsDeduct_Le_Ab_LateByMins.Checked && rbtn_IsMarkHalfDayLateBy.Checked) ? txt_LateByMin.Text : "0");
            Param.Add("IsMarkHalfDay_EarlyGoing", Convert.ToInt16(rbtn_IsMarkHalfDayEarlyBy.Checked));
            Param.Add("MarkHalfDay_EarlyGoing", (chk_IsDeduct_Le_Ab_EarlByMins.Checked && rbtn_IsMarkHalfDayEarlyBy.Checked) ? txt_EarlyByMin.Text : "0");
            Param.Add("ForSinglePunch", drp_ForSinglePunch.Text);
            Param.Add("IsCheckTillLastOut", chk_IsCheckTillLastOut.Checked == true ? 1 : 0);
            Param.Add("IsAutoGrantCompOff", chk_IsAutoGrantCompOff.Checked == true ? 1 : 0);
            // Every save, add or edit, sends RecordStatus "1".
            Param.Add("RecordStatus", "1");
            Param.Add("IsCalculateHalfCompOff", Convert.ToInt16(chk_CalculateHalfCompOff.Checked));
            Param.Add("IsCalculateNoCompOff", Convert.ToInt16(chk_CalculateNoCompOff.Checked));
            // The comp-off minutes follow the same rule as the half-day minutes: sent only when
            // their checkbox is ticked, which is also when they were validated above.
            Param.Add("CalculateHalfCompOffMins", chk_CalculateHalfCompOff.Checked ? txt_CalculateHalfCompOffMins.Text : "0");
            Param.Add("CalculateNoCompOffMins", chk_CalculateNoCompOff.Checked ? txt_CalculateNoCompOffMins.Text : "0");

            Param.Add("IsRoundOTtoNearestHour", Convert.ToInt32(chk_IsRoundOTtoNearestHour.Checked));
            Param.Add("IsRoundDownOTtoNearestHour", Convert.ToInt32(chk_IsRoundDownOTtoNearestHour.Checked));

            Param.Add("IsNeglectLastInPunch", Convert.ToInt32(chk_NeglectLastPunch.Checked));
            Param.Add("IsConIntrPunchInBreak", Convert.ToInt32(chk_IsConIntrPunchInBreak.Checked));


            Param.Add("IsCalHalfCompOffNormalOT", chk_IsCalHalfCompOffNormalOT.Checked==true ? 1 : 0);
            Param.Add("IsCalNoCompOffNormalOT", chk_IsCalNoCompOffNormalOT.Checked==true ? 1 : 0);
            // These use IsNullOrWhiteSpace, so a whitespace-only box also becomes "0". No check
            // above covers these fields, and the text is sent whatever their checkboxes show.
            Param.Add("CalHalfCompOffNormalOTMins", string.IsNullOrWhiteSpace(txt_CalHalfCompOffNormalOTMins.Text) ? "0" : txt_CalHalfCompOffNormalOTMins.Text);
            Param.Add("CalNoCompOffNormalOTMins", string.IsNullOrWhiteSpace(txt_CalNoCompOffNormalOTMins.Text) ? "0" : txt_CalNoCompOffNormalOTMins.Text);
            Param.Add("MinAllowedOutDuration", string.IsNullOrWhiteSpace(txt_MinAllowedOutDuration.Text) ? "0" : txt_MinAllowedOutDuration.Text);
            // Each penalty flag is a plain 1 or 0 with no dependent value to check.
            Param.Add("IsDailyLateByMinsInPenalty", chk_IsDailyLateByMinsInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsDailyEarlyByMinsInPenalty", chk_IsDailyEarlyByMinsInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsContiLateInPenalty", chk_IsContiLateInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsContiEarlyInPenalty", chk_IsContiEarlyInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsShiftMarkAfterInPenalty", chk_IsShiftMarkAfterInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsShiftMarkBeforeInPenalty", chk_IsShiftMarkBeforeInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsHalfPresentLessDInPenalty", chk_IsHalfPresentLessDInPenalty.Checked==true ? 1 : 0);
            Param.Add("IsAbsentLessDInPenalty", chk_IsAbsentLessDInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsHalfPresentLRecInPenalty", chk_IsHalfPresentLRecInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsAbsentLRecInPenalty", chk_IsAbsentLRecInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsHalfPresentERecInPenalty", chk_IsHalfPresentERecInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsAbsentERecInPenalty", chk_IsAbsentERecInPenalty.Checked == true ? 1 : 0);
            Param.Add("IsConPenaltyDaysInPayDays", chk_IsConPenaltyDaysInPayDays.Checked == true ? 1 : 0);
           

            // Collects the ticked week numbers for the second weekly off as a comma list with a
            // trailing comma. For example, ticking 2 and 4 gives "2,4,", and ticking none gives an
            // empty string. The order is always 1 to 5, whatever order the boxes were ticked in.
            string strWOff = "";
            if (chk_IsWeeklyOff2_1.Checked)
            {
                strWOff += "1,";
            }
            if (chk_IsWeeklyOff2_2.Checked)
            {
                strWOff += "2,";
            }
            if (chk_IsWeeklyOff2_3.Checked)
            {
                strWOff += "3,";
            }
            if (chk_IsWeeklyOff2_4.Checked)
            {
                strWOff += "4,";
            }
            if (chk_IsWeeklyOff2_5.Checked)
            {
                strWOff += "5,";
            }
            // The comma list is stored under WeeklyOff2Days, next to the single WeeklyOff2Day
            // drop-down text sent earlier.
            Param.Add("WeeklyOff2Days", strWOff);
            Param.Add("IsPerformSameConsecutiveLate", chk_IsPerformSameConsecutiveLate.Checked == true ? 1 : 0);
            Param.Add("LateEarlyRecurringType", drp_LateEarlyRecurringType.Text);
            Param.Add("IsDeductCon_Le_Ab_LateByDays", chk_IsDeductCon_Le_Ab_LateByDays.Checked == true ? 1 : 0);
            // The continuous-late rule stores a radio-button flag, a day count from a drop-down,
            // and up to three leave types.
            Param.Add("IsDeductContiLateLeave", rbtn_DeductLeaveforContinuous.Checked == true ? 1 : 0);
            Param.Add("DeductContiLateLeaveDay", drp_DeductLeaveDayforContinuous.Text);
            // SelectedValue is null when nothing is selected or the box was not bound, and "0" is
            // sent in that case. Otherwise the value's string form is sent. The same rule applies
            // to all twelve leave-type boxes.
            Param.Add("DeductContiLateLeaveType1", drp_DeductContiLateLeaveType1.SelectedValue == null ? "0" : drp_DeductContiLateLeaveType1.SelectedValue.ToString());
            Param.Add("DeductContiLateLeaveType2", drp_DeductContiLateLeaveType2.SelectedValue == null ? "0" : drp_DeductContiLateLeaveType2.SelectedValue.ToString());
            Param.Add("DeductContiLateLeaveType3", drp_DeductContiLateLeaveType3.SelectedValue == null ? "0" : drp_DeductContiLateLeaveType3.SelectedValue.ToString());
            Param.Add("WorkDurationFormula", drp_WorkDurationFormula.Text);
            Param.Add("IsDeductCon_Le_Ab_EarlyByDays", chk_IsDeductCon_Le_Ab_EarlyByDays.Checked == true ? 1 : 0);
            Param.Add("IsMarkConEarly", chk_IsMarkConEarly.Checked == true ? 1 : 0);
            Param.Add("AbsentTypeConEarly", drp_AbsentTypeConEarly.Text);
            Param.Add("ConEarlyDay", drp_ConEarlyDay.Text);
            Param.Add("IsPerformSameConsecutiveEarly", chk_IsPerformSameConsecutiveEarly.Checked == true ? 1 : 0);
            Param.Add("IsDeductContiEarlyLeave", rbtn_IsDeductContiEarlyLeave.Checked == true ? 1 : 0);
            Param.Add("DeductContiEarlyLeaveDay", drp_DeductContiEarlyLeaveDay.Text);
            Param.Add("DeductContiEarlyLeaveType1", drp_DeductContiEarlyLeaveType1.SelectedValue == null ? "0" : drp_DeductContiEarlyLeaveType1.SelectedValue.ToString());
            Param.Add("DeductContiEarlyLeaveType2", drp_DeductContiEarlyLeaveType2.SelectedValue == null ? "0" : drp_DeductContiEarlyLeaveType2.SelectedValue.ToString());
            Param.Add("DeductContiEarlyLeaveType3", drp_DeductContiEarlyLeaveType3.SelectedValue == null ? "0" : drp_DeductContiEarlyLeaveType3.SelectedValue.ToString());
            Param.Add("IsDeduct_Le_Ab_LateByMins", chk_IsDeduct_Le_Ab_LateByMins.Checked == true ? 1 : 0);
            Param.Add("IsDeductLateByLeave", rbtn_IsDeductLateByLeave.Checked == true ? 1 : 0);
            Param.Add("DeductLateByLeaveDay", drp_DeductLateByLeaveDay.Text);
            Param.Add("DeductLateByLeaveType1", drp_DeductLateByLeaveType1.SelectedValue == null ? "0" : drp_DeductLateByLeaveType1.SelectedValue.ToString());
            Param.Add("DeductLateByLeaveType2", drp_DeductLateByLeaveType2.SelectedValue == null ? "0" : drp_DeductLateByLeaveType2.SelectedValue.ToString());
            Param.Add("DeductLateByLeaveType3", drp_DeductLateByLeaveType3.SelectedValue == null ? "0" : drp_DeductLateByLeaveType3.SelectedValue.ToString());
            Param.Add("DeductLateByLeaveLateFor", txt_DeductLateByLeaveLateFor.Text == "" ? "0" : txt_DeductLateByLeaveLateFor.Text);
            // The early-for limit of the continuous-early rule comes from a drop-down's Text,
            // while the late-by and early-by limits come from text boxes.
            Param.Add("DeductContiEarlyLeaveEarlyFor", drp_DeductContiEarlyLeaveEarlyFor.Text);
            Param.Add("IsDeduct_Le_Ab_EarlByMins", chk_IsDeduct_Le_Ab_EarlByMins.Checked == true ? 1 : 0);
            Param.Add("IsDeductEarlyByLeave", rbtn_IsDeductEarlyByLeave.Checked == true ? 1 : 0);
            Param.Add("DeductEarlyByLeaveDay", drp_DeductEarlyByLeaveDay.Text);
            Param.Add("DeductEarlyByLeaveType1", drp_DeductEarlyByLeaveType1.SelectedValue == null ? "0" : drp_DeductEarlyByLeaveType1.SelectedValue.ToString());
            Param.Add("DeductEarlyByLeaveType2", drp_DeductEarlyByLeaveType2.SelectedValue == null ? "0" : drp_DeductEarlyByLeaveType2.SelectedValue.ToString());
            Param.Add("DeductEarlyByLeaveType3", drp_DeductEarlyByLeaveType3.SelectedValue == null ? "0" : drp_DeductEarlyByLeaveType3.SelectedValue.ToString());
            Param.Add("DeductEarlyByLeaveEarlyFor", txt_DeductEarlyByLeaveEarlyFor.Text == "" ? "0" : txt_DeductEarlyByLeaveEarlyFor.Text);
            Param.Add("IsAdjustLateComWithEarly", Convert.ToInt16(chk_IsAdjustLateComWithEarly.Checked));
            // The day count is sent only when the adjust checkbox is ticked, which is also the
            // only case in which it was validated.
            Param.Add("AdjustLateComWithEarlyDays", chk_IsAdjustLateComWithEarly.Checked ? txt_AdjustLateComWithEarlyDays.Text : "0");
            // Same null rule as the leave types. With no flexible shift selected, FlexiShiftId is
            // "0".
            Param.Add("FlexiShiftId", drp_FlexibleShiftType.SelectedValue != null ? drp_FlexibleShiftType.SelectedValue.ToString() : "0");
            Param.Add("IsContiLateByWithEarlyBy", Convert.ToInt16(chk_IsContiLateByWithEarlyBy.Checked));
            Param.Add("IsDeductBreakDuInOTWOHP", Convert.ToInt16(chk_IsDeductBreakDuInOTWOHP.Checked));
            Param.Add("DeductContiLateLeaveLateFor", drp_DeductContiLateLeaveLateFor.Text);

            // The result is a message string. Only the two exact texts below count as success, so
            // a change in the wording AddorEditCategory returns would make every save look like a
            // failure.
            string strID = new CategoryDAL().AddorEditCategory(Param, StrWhere);
            if (strID == "Category Updated Successfully." || strID == "Category Added Successfully.")
            {
                // Replace swaps each "Category" in the message for the configured word. With
                // "Department" configured, "Category Added Successfully." becomes "Department
                // Added Successfully.".
                MessageBox.Show(strID.Replace("Category", CategoryCustomText), CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes only after a successful save. The opener can react when the form
                // closes.
                this.Close();
            }
            else
            {
                // Any other returned text is shown as an error, and the form stays open with the
                // entered values so they can be changed and saved again.
                MessageBox.Show(strID.Replace("Category", CategoryCustomText), CategoryCustomText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
    }
}
