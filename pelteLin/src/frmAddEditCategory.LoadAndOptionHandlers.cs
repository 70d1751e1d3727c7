/*
 * Loads one category's settings into this form and keeps the form's dependent inputs enabled or
 * disabled to match the options that govern them. LoadCategoryDetails fetches a settings object
 * for CategoryId through CategoryDAL and copies each stored value into its control: flags through
 * Convert.ToBoolean, texts and numbers as text, some combos by SelectedValue. The CheckedChanged
 * handlers each copy one checkbox's or radio button's Checked state into the Enabled state of the
 * controls under it. SetCustomText replaces the word "Category" in the title and name label with a
 * configured term, and LoadFlexibleShift fills the flexible-shift combo. Several controls are
 * switched by more than one handler, so whichever handler ran last decides their state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library;
using log4net;
using log4net.Config;

namespace pelteLin
{
    public partial class frmAddEditCategory : Form
    {
        /// <summary>
        /// Switches the form into update mode and copies every stored setting of the category with
        /// CategoryId into its control. Nothing is cleared first, so a control whose value is not
        /// assigned here keeps what it had before.
        /// </summary>
        private void LoadCategoryDetails()
        {
            // The title is set here with the literal word "Category". SetCustomText only rewrites
            // the text that is present when it runs, so it must run after this method for the
            // update title to get the configured term.
            this.Text = "Update Category";
            btn_Save.Text = "Update";

            // A single data access call fills objSet, and every line below reads from it. The code
            // does not check whether objSet is null, so it has to come back non-null for any of
            // the following assignments to run.
            pelteLin_Library.ClassObj.AttSettings objSet = new CategoryDAL().GetCategoryDetails(CategoryId);
            txt_CategotyName.Text = objSet.CategoryName;
            txt_ShortName.Text = objSet.CategorySName;

            // Setting Text on a combo box selects the list item whose text matches, so the stored
            // formula has to match an item's text exactly to be selected.
            drp_OTFormula.Text = objSet.OverTimeFormula;
            txt_MinOT.Text = objSet.MinOverTime;
            // Convert.ToBoolean turns each stored flag into a Checked state, and a null flag
            // becomes false. If a handler is attached to CheckedChanged, it runs whenever the
            // state actually changes, so loading also sets the enabled state of the dependent
            // controls.
            chk_IsMaxOT.Checked = Convert.ToBoolean(objSet.IsMaximumOverTime);
            txt_MaxOT.Text = objSet.MaximumOvertime;

            chk_IsConsiderFirstAndLastPunch.Checked = Convert.ToBoolean(objSet.IsCalculateDayFirstLastPunch);

            // The grace times go into masked text boxes, so the stored text is shown through each
            // box's mask.
            mtxt_LateGoingGraceTime.Text = objSet.ApplicableGraceLateBy;
            mtxt_GraceTimeEarlyGoing.Text = objSet.ApplicableGraceEarlyBy;

            // Each weekly-off flag is assigned before its day. The day combo still gets its text
            // while it is disabled, because Enabled does not block programmatic assignment.
            chk_IsWeeklyOff1.Checked = Convert.ToBoolean(objSet.IsWO1);
            drp_WeeklyOff1.Text = objSet.WO1Day;

            chk_IsWeeklyOff2.Checked = Convert.ToBoolean(objSet.IsWO2);
            drp_WeeklyOff2.Text = objSet.WO2Day;

            chk_IsConsiderEarlyPunch.Checked = Convert.ToBoolean(objSet.IsEarlyComingPunchApplicable);
            chk_TotalMonthlyHr.Checked = Convert.ToBoolean(objSet.KeepTotMonHrsToMaxMonHrs);
            chk_ConsiderWOHODuration.Checked = Convert.ToBoolean(objSet.IsConsiderWOHODuration);
            txt_DailyHrsDuration.Text = objSet.DailyHrsDuration.ToString();
            // The stored minutes ("0", "15", "30" or "60") select the item of the same text.
            drp_RoundOff.Text = objSet.RoundOffToNearest;
            chk_IsSetMissedPunchStatus.Checked = Convert.ToBoolean(objSet.IsSetMissedPunchStatus);
            chk_IsConMissPunchInPrAb.Checked = Convert.ToBoolean(objSet.IsConMissPunchInPrAb);
            chk_IsCheckMissPunchForAll.Checked = Convert.ToBoolean(objSet.IsCheckMissPunchForAll);
            chk_IsSetMEStatus.Checked = Convert.ToBoolean(objSet.IsSetMEStatus);
            chk_IsRoundOTtoNearestHour.Checked = Convert.ToBoolean(objSet.IsRoundOTtoNearestHour);
            chk_IsRoundDownOTtoNearestHour.Checked = Convert.ToBoolean(objSet.IsRoundDownOTtoNearestHour);
            chk_NeglectLastPunch.Checked = Convert.ToBoolean(objSet.IsDiscardLastInPunch);
            chk_IsConIntrPunchInBreak.Checked = Convert.ToBoolean(objSet.IsConIntrPunchInBreak);
            chk_IsCheckTillLastOut.Checked = Convert.ToBoolean(objSet.IsCheckTillLastOut);
            chk_IsConsiderLateGoingPunch.Checked = Convert.ToBoolean(objSet.IsLateGoingPunchApplicable);



            // WO2Days is a comma-separated list of week numbers, and each token is compared as a
            // whole string. For example, "2,4" checks boxes 2 and 4, "12" matches none of them,
            // and " 3" with a space does not match "3". These lines only ever set boxes to true
            // and never clear them. WO2Days must be non-null, because Split is called on it
            // directly.
            if (Array.IndexOf(objSet.WO2Days.Split(','), "1") >=0)
            {
                chk_IsWeeklyOff2_1.Checked = true;
            }

            if (Array.IndexOf(objSet.WO2Days.Split(','), "2") >=0)
            {
                chk_IsWeeklyOff2_2.Checked = true;
            }

            if (Array.IndexOf(objSet.WO2Days.Split(','), "3") >= 0)
            {
                chk_IsWeeklyOff2_3.Checked = true;
            }

            if (Array.IndexOf(objSet.WO2Days.Split(','), "4")>=0)
            {
                chk_IsWeeklyOff2_4.Checked = true;
            }

            if (Array.IndexOf(objSet.WO2Days.Split(','), "5")>=0)
            {
                chk_IsWeeklyOff2_5.Checked = true;
            }

            chk_IsDeductBreakHours.Checked = Convert.ToBoolean(objSet.IsDeductBreakHourFromD);
            chk_IsCalculateHalfDay.Checked = Convert.ToBoolean(objSet.IsCHalfForLessD);
            txt_HalfDayMins.Text = objSet.CHalfForLessDMins;
            chk_IsCalculateAbsent.Checked = Convert.ToBoolean(objSet.IsCAbsentDisLessThan);
            txt_AbsentDayMin.Text = objSet.CAbsentDisLessThanMins;

            chk_IsPartialCalculateHalfDay.Checked = Convert.ToBoolean(objSet.ISCHALFFORLESSD_P);
            txt_PartialHalfDayMin.Text = objSet.CHalfForLessDMins_P;
            chk_IsPartialAbsent.Checked = Convert.ToBoolean(objSet.IsCAbsentDisLessThan_P);
            txt_PartialDayAbsentMin.Text = objSet.CAbsentDisLessThanMins_P;
            chk_MarkWeeklyOff_HolidayAbsent.Checked = Convert.ToBoolean(objSet.IsPrefixMarkWOAndHAbsent);
            chk_IsMarkWeeklyOff_HolidayAbsentSuffix.Checked = Convert.ToBoolean(objSet.IsSuffixMarkWOAndHAbsent);
            chk_MarkWeeklyOff_HolidayAbsentBoth.Checked = Convert.ToBoolean(objSet.IsBothMarkWOAndHAbsent);
            chk_IsConLeaveInSandwitch.Checked = Convert.ToBoolean(objSet.IsConLeaveInSandwitch);
            // This radio button and rbtn_DeductLeaveforContinuous are loaded from separate flags.
            // If they share a container, checking one unchecks the other, so the one assigned
            // later wins when both flags are true.
            rbtn_MarkHalfLateAbsent.Checked = Convert.ToBoolean(objSet.IsMark);
            drp_MarkLateAbsent.Text = objSet.AbsentType;
            drp_NumberOfDays.Text = objSet.LateDay;
            rbtn_IsMarkHalfDayLateBy.Checked = Convert.ToBoolean(objSet.IsMarkHalfDay_LateBy);
            txt_LateByMin.Text = objSet.MarkHalfDay_LateByMins;
            rbtn_IsMarkHalfDayEarlyBy.Checked = Convert.ToBoolean(objSet.IsMarkHalfDay_EarlyGoing);
            txt_EarlyByMin.Text = objSet.MarkHalfDay_EarlyGoing;
            drp_ForSinglePunch.Text = objSet.ForSinglePunch;
            Chk_ConsiderWP_HPInOT.Checked = Convert.ToBoolean(objSet.ConsiderWP_HPInOT);
            chk_CalculateHalfCompOff.Checked = Convert.ToBoolean(objSet.IsCalculateHalfCompOff);
            txt_CalculateHalfCompOffMins.Text = objSet.CalculateHalfCompOffMins;
            chk_CalculateNoCompOff.Checked = Convert.ToBoolean(objSet.IsCalculateNoCompOff);
            txt_CalculateNoCompOffMins.Text = objSet.CalculateNoCompOffMins;
            drp_LateEarlyRecurringType.Text = objSet.LateEarlyRecurringType;
            chk_IsPerformSameConsecutiveLate.Checked = Convert.ToBoolean(objSet.IsPerformSameConsecutiveLate);
            chk_IsDeductCon_Le_Ab_LateByDays.Checked = Convert.ToBoolean(objSet.IsDeductCon_Le_Ab_LateByDays);
            rbtn_DeductLeaveforContinuous.Checked = Convert.ToBoolean(objSet.IsDeductContiLateLeave);
            drp_DeductLeaveDayforContinuous.Text = objSet.DeductContiLateLeaveDay;
            // SelectedValue chooses an item by its bound value rather than its displayed text. It
            // can only select something once the combo already has its list bound; otherwise the
            // assignment selects nothing.
            drp_DeductContiLateLeaveType1.SelectedValue = objSet.DeductContiLateLeaveType1;
            drp_DeductContiLateLeaveType2.SelectedValue = objSet.DeductContiLateLeaveType2;
            drp_DeductContiLateLeaveType3.SelectedValue = objSet.DeductContiLateLeaveType3;
            // Numeric settings are shown as text through ToString, so they are displayed in the
            // current culture's number format.
            drp_DeductContiLateLeaveLateFor.Text = objSet.DeductContiLateLeaveLateFor.ToString();
            drp_WorkDurationFormula.Text = objSet.WorkDurationFormula.ToString();
            drp_TotalDurationFormula.Text = objSet.TotalDurationFormula.ToString();
            chk_IsDeductCon_Le_Ab_EarlyByDays.Checked = Convert.ToBoolean(objSet.IsDeductCon_Le_Ab_EarlyByDays);
            chk_IsMarkConEarly.Checked = Convert.ToBoolean(objSet.IsMarkConEarly);
            drp_AbsentTypeConEarly.Text = objSet.AbsentTypeConEarly.ToString();
            drp_ConEarlyDay.Text = objSet.ConEarlyDay.ToString();
            chk_IsPerformSameConsecutiveEarly.Checked = Convert.ToBoolean(objSet.IsPerformSameConsecutiveEarly);
            rbtn_IsDeductContiEarlyLeave.Checked = Convert.ToBoolean(objSet.IsDeductContiEarlyLeave);
            drp_DeductContiEarlyLeaveDay.Text = objSet.DeductContiEarlyLeaveDay;
            drp_DeductContiEarlyLeaveType1.SelectedValue = objSet.DeductContiEarlyLeaveType1;
            drp_DeductContiEarlyLeaveType2.SelectedValue = objSet.DeductContiEarlyLeaveType2;
            drp_DeductContiEarlyLeaveType3.SelectedValue = objSet.DeductContiEarlyLeaveType3;
            drp_DeductContiEarlyLeaveEarlyFor.Text = objSet.DeductContiEarlyLeaveEarlyFor.ToString();
            chk_IsDeduct_Le_Ab_LateByMins.Checked = Convert.ToBoolean(objSet.IsDeduct_Le_Ab_LateByMins);
            rbtn_IsDeductLateByLeave.Checked = Convert.ToBoolean(objSet.IsDeductLateByLeave);
            drp_DeductLateByLeaveDay.Text = objSet.DeductLateByLeaveDay.ToString();
            drp_DeductLateByLeaveType1.SelectedValue = objSet.DeductLateByLeaveType1;
            drp_DeductLateByLeaveType2.SelectedValue = objSet.DeductLateByLeaveType2;
            drp_DeductLateByLeaveType3.SelectedValue = objSet.DeductLateByLeaveType3;
            txt_DeductLateByLeaveLateFor.Text = objSet.DeductLateByLeaveLateFor.ToString();
            chk_IsDeduct_Le_Ab_EarlByMins.Checked = Convert.ToBoolean(objSet.IsDeduct_Le_Ab_EarlByMins);
            rbtn_IsDeductEarlyByLeave.Checked = Convert.ToBoolean(objSet.IsDeductEarlyByLeave);
            drp_DeductEarlyByLeaveDay.Text = objSet.DeductEarlyByLeaveDay.ToString();
            drp_DeductEarlyByLeaveType1.SelectedValue = objSet.DeductEarlyByLeaveType1;
            drp_DeductEarlyByLeaveType2.SelectedValue = objSet.DeductEarlyByLeaveType2;
            drp_DeductEarlyByLeaveType3.SelectedValue = objSet.DeductEarlyByLeaveType3;
            txt_DeductEarlyByLeaveEarlyFor.Text = objSet.DeductEarlyByLeaveEarlyFor.ToString();
            chk_IsAdjustLateComWithEarly.Checked = Convert.ToBoolean(objSet.IsAdjustLateComWithEarly);
            txt_AdjustLateComWithEarlyDays.Text = objSet.AdjustLateComWithEarlyDays.ToString();
            // drp_FlexibleShiftType gets its items from LoadFlexibleShift, so that method has to
            // run before this one for the stored FlexiShiftId to select an item.
            drp_FlexibleShiftType.SelectedValue = objSet.FlexiShiftId;
            chk_IsContiLateByWithEarlyBy.Checked = Convert.ToBoolean(objSet.IsContiLateByWithEarlyBy);
            chk_IsDeductBreakDuInOTWOHP.Checked = Convert.ToBoolean(objSet.IsDeductBreakDuInOTWOHP);
            chk_IsCalLateEarlyForAbsent.Checked = Convert.ToBoolean(objSet.IsCalLateEarlyForAbsent);
            chk_IsCalLateEarlyForHalfPresent.Checked = Convert.ToBoolean(objSet.IsCalLateEarlyForHalfPresent);
            chk_IsMarkWOPHOP.Checked = Convert.ToBoolean(objSet.IsMarkWOPHOP);
            chk_IsMarkWOAHOAforLDur.Checked = Convert.ToBoolean(objSet.IsMarkWOAHOAforLDur);
            chk_IsUseHHmmss.Checked = Convert.ToBoolean(objSet.IsUseHHmmss);
            chk_IsLateEarlyInStatus.Checked = Convert.ToBoolean(objSet.IsLateEarlyInStatus);
            chk_IsCalHalfCompOffNormalOT.Checked = Convert.ToBoolean(objSet.IsCalHalfCompOffNormalOT);
            chk_IsCalNoCompOffNormalOT.Checked = Convert.ToBoolean(objSet.IsCalNoCompOffNormalOT);
            txt_CalHalfCompOffNormalOTMins.Text = objSet.CalHalfCompOffNormalOTMins.ToString();
            txt_CalNoCompOffNormalOTMins.Text = objSet.CalNoCompOffNormalOTMins.ToString();
            txt_MinAllowedOutDuration.Text = objSet.MinAllowedOutDuration.ToString();
            chk_IsAutoGrantCompOff.Checked = Convert.ToBoolean(objSet.IsAutoGrantCompOff);
            chk_IsDailyLateByMinsInPenalty.Checked = Convert.ToBoolean(objSet.IsDailyLateByMinsInPenalty);
            chk_IsDailyEarlyByMinsInPenalty.Checked = Convert.ToBoolean(objSet.IsDailyEarlyByMinsInPenalty);
            chk_IsContiLateInPenalty.Checked = Convert.ToBoolean(objSet.IsContiLateInPenalty);
            chk_IsContiEarlyInPenalty.Checked = Convert.ToBoolean(objSet.IsContiEarlyInPenalty);
            chk_IsShiftMarkAfterInPenalty.Checked = Convert.ToBoolean(objSet.IsShiftMarkAfterInPenalty);
            chk_IsShiftMarkBeforeInPenalty.Checked = Convert.ToBoolean(objSet.IsShiftMarkBeforeInPenalty);
            chk_IsHalfPresentLessDInPenalty.Checked = Convert.ToBoolean(objSet.IsHalfPresentLessDInPenalty);
            chk_IsAbsentLessDInPenalty.Checked = Convert.ToBoolean(objSet.IsAbsentLessDInPenalty);
            chk_IsHalfPresentLRecInPenalty.Checked = Convert.ToBoolean(objSet.IsHalfPresentLRecInPenalty);
            chk_IsAbsentLRecInPenalty.Checked = Convert.ToBoolean(objSet.IsAbsentLRecInPenalty);
            chk_IsHalfPresentERecInPenalty.Checked = Convert.ToBoolean(objSet.IsHalfPresentERecInPenalty);
            chk_IsAbsentERecInPenalty.Checked = Convert.ToBoolean(objSet.IsAbsentERecInPenalty);
            chk_IsConPenaltyDaysInPayDays.Checked = Convert.ToBoolean(objSet.IsConPenaltyDaysInPayDays);
        }

        /// <summary>
        /// Enables the second weekly-off day combo and the five week-number boxes only while the
        /// second weekly off is checked. Their checked state stays as it is, so it is still there
        /// when the option is switched back on.
        /// </summary>
        private void chk_IsWeeklyOff2_CheckedChanged(object sender, EventArgs e)
        {
            drp_WeeklyOff2.Enabled = chk_IsWeeklyOff2.Checked;

            chk_IsWeeklyOff2_1.Enabled = chk_IsWeeklyOff2.Checked;
            chk_IsWeeklyOff2_2.Enabled = chk_IsWeeklyOff2.Checked;
            chk_IsWeeklyOff2_3.Enabled = chk_IsWeeklyOff2.Checked;
            chk_IsWeeklyOff2_4.Enabled = chk_IsWeeklyOff2.Checked;
            chk_IsWeeklyOff2_5.Enabled = chk_IsWeeklyOff2.Checked;
        }

        /// <summary>
        /// Makes the first weekly-off day selectable only while that weekly off is checked.
        /// </summary>
        private void chk_IsWeeklyOff1_CheckedChanged(object sender, EventArgs e)
        {
            drp_WeeklyOff1.Enabled = chk_IsWeeklyOff1.Checked;
        }

        /// <summary>
        /// Unlocks the half-day minutes box only while half-day calculation is on. The if/else sets
        /// the same value as assigning Checked directly.
        /// </summary>
        private void chk_IsCalculateHalfDay_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_IsCalculateHalfDay.Checked)
            {
                txt_HalfDayMins.Enabled = true;
            }
            else
            {
                txt_HalfDayMins.Enabled = false;
            }
        }

        /// <summary>
        /// Unlocks the partial-day absent minutes only while partial absent is on.
        /// </summary>
        private void chk_IsPartialAbsent_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_IsPartialAbsent.Checked)
            {
                txt_PartialDayAbsentMin.Enabled = true;
            }
            else
            {
                txt_PartialDayAbsentMin.Enabled = false;
            }
        }

        /// <summary>
        /// Unlocks the partial half-day minutes only while partial half-day calculation is on.
        /// </summary>
        private void chk_IsPartialCalculateHalfDay_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_IsPartialCalculateHalfDay.Checked)
            {
                txt_PartialHalfDayMin.Enabled = true;
            }
            else
            {
                txt_PartialHalfDayMin.Enabled = false;
            }
        }

        /// <summary>
        /// Unlocks the absent-day minutes only while absent calculation is on.
        /// </summary>
        private void chk_IsCalculateAbsent_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_IsCalculateAbsent.Checked)
            {
                txt_AbsentDayMin.Enabled = true;
            }
            else
            {
                txt_AbsentDayMin.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the form without reading or saving any of its inputs.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the maximum overtime be typed only while the maximum-overtime option is checked.
        /// </summary>
        private void chk_IsMaxOT_CheckedChanged(object sender, EventArgs e)
        {
            txt_MaxOT.Enabled = chk_IsMaxOT.Checked;
        }

        /// <summary>
        /// Unlocks the half comp-off minutes only while that option is on.
        /// </summary>
        private void chk_CalculateHalfCompOff_CheckedChanged(object sender, EventArgs e)
        {
            txt_CalculateHalfCompOffMins.Enabled = chk_CalculateHalfCompOff.Checked;
        }

        /// <summary>
        /// Unlocks the no comp-off minutes only while that option is on.
        /// </summary>
        private void chk_CalculateNoCompOff_CheckedChanged(object sender, EventArgs e)
        {
            txt_CalculateNoCompOffMins.Enabled = chk_CalculateNoCompOff.Checked;
        }

        /// <summary>
        /// Replaces the word "Category" in the name label and the window title with the value of
        /// the CategoryCustomText app setting.
        /// </summary>
        private void SetCustomText()
        {
            // If the key is missing from the config file, the result is null, and the Replace
            // calls below then remove "Category" instead of replacing it. For example, "Update
            // Category" becomes "Update ".
            CategoryCustomText = System.Configuration.ConfigurationManager.AppSettings["CategoryCustomText"];
            // Replace is ordinal and case-sensitive, so only the exact word "Category" changes and
            // "category" stays as it is.
            lbl_Name.Text = lbl_Name.Text.Replace("Category",CategoryCustomText);
            this.Text = this.Text.Replace("Category",CategoryCustomText);
        }

        /// <summary>
        /// Enables the late absent-type and number-of-days combos only while this radio button is
        /// selected. chk_IsDeductCon_Le_Ab_LateByMins_CheckedChanged also sets both combos.
        /// </summary>
        private void rbtn_MarkHalfLateAbsent_CheckedChanged(object sender, EventArgs e)
        {
            drp_MarkLateAbsent.Enabled = rbtn_MarkHalfLateAbsent.Checked;
            drp_NumberOfDays.Enabled = rbtn_MarkHalfLateAbsent.Checked;
        }

        /// <summary>
        /// Enables the continuous-late leave-day, three leave-type and late-for combos only while
        /// this radio button is selected. These same five controls are also set by the
        /// continuous-late checkbox handler.
        /// </summary>
        private void rbtn_DeductLeaveforContinuous_CheckedChanged(object sender, EventArgs e)
        {
            drp_DeductLeaveDayforContinuous.Enabled = rbtn_DeductLeaveforContinuous.Checked;
            drp_DeductContiLateLeaveType1.Enabled = rbtn_DeductLeaveforContinuous.Checked;
            drp_DeductContiLateLeaveType2.Enabled = rbtn_DeductLeaveforContinuous.Checked;
            drp_DeductContiLateLeaveType3.Enabled = rbtn_DeductLeaveforContinuous.Checked;
            drp_DeductContiLateLeaveLateFor.Enabled = rbtn_DeductLeaveforContinuous.Checked;
        }

        /// <summary>
        /// Unlocks the late-by minutes only while this radio button is selected.
        /// IsDeduct_Le_Ab_LateByMins_CheckedChanged also writes to txt_LateByMin.
        /// </summary>
        private void rbtn_IsMarkHalfDayLateBy_CheckedChanged(object sender, EventArgs e)
        {
            txt_LateByMin.Enabled = rbtn_IsMarkHalfDayLateBy.Checked;
        }

        /// <summary>
        /// Unlocks the early-by minutes only while this radio button is selected. The
        /// early-by-minutes checkbox handler also writes to txt_EarlyByMin.
        /// </summary>
        private void rbtn_IsMarkHalfDayEarlyBy_CheckedChanged(object sender, EventArgs e)
        {
            txt_EarlyByMin.Enabled = rbtn_IsMarkHalfDayEarlyBy.Checked;
        }

        /// <summary>
        /// Enables the late-by leave-day combo, the three leave-type combos and the late-for box
        /// only while this radio button is selected.
        /// </summary>
        private void rbtn_IsDeductLateByLeave_CheckedChanged(object sender, EventArgs e)
        {
            drp_DeductLateByLeaveDay.Enabled = rbtn_IsDeductLateByLeave.Checked;
            drp_DeductLateByLeaveType1.Enabled = rbtn_IsDeductLateByLeave.Checked;
            drp_DeductLateByLeaveType2.Enabled = rbtn_IsDeductLateByLeave.Checked;
            drp_DeductLateByLeaveType3.Enabled = rbtn_IsDeductLateByLeave.Checked;
            txt_DeductLateByLeaveLateFor.Enabled = rbtn_IsDeductLateByLeave.Checked;
        }

        /// <summary>
        /// Enables the early-by leave-day combo, the three leave-type combos and the early-for box
        /// only while this radio button is selected.
        /// </summary>
        private void rbtn_IsDeductEarlyByLeave_CheckedChanged(object sender, EventArgs e)
        {
            drp_DeductEarlyByLeaveDay.Enabled = rbtn_IsDeductEarlyByLeave.Checked;
            drp_DeductEarlyByLeaveType1.Enabled = rbtn_IsDeductEarlyByLeave.Checked;
            drp_DeductEarlyByLeaveType2.Enabled = rbtn_IsDeductEarlyByLeave.Checked;
            drp_DeductEarlyByLeaveType3.Enabled = rbtn_IsDeductEarlyByLeave.Checked;
            txt_DeductEarlyByLeaveEarlyFor.Enabled = rbtn_IsDeductEarlyByLeave.Checked;
        }

        /// <summary>
        /// Turns the whole continuous-late group on or off together: both radio buttons and all the
        /// combos under each of them.
        /// </summary>
        private void chk_IsDeductCon_Le_Ab_LateByMins_CheckedChanged(object sender, EventArgs e)
        {
            // Every assignment in this handler reads chk_IsDeductCon_Le_Ab_LateByDays, whatever
            // control raised the event. When the group is turned on, the controls under the
            // unselected radio button are enabled too, until that radio button's own handler runs
            // again.
            drp_MarkLateAbsent.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            drp_NumberOfDays.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            drp_DeductLeaveDayforContinuous.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            drp_DeductContiLateLeaveType1.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            drp_DeductContiLateLeaveType2.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            drp_DeductContiLateLeaveType3.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            drp_DeductContiLateLeaveLateFor.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            rbtn_MarkHalfLateAbsent.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
            rbtn_DeductLeaveforContinuous.Enabled = chk_IsDeductCon_Le_Ab_LateByDays.Checked;
        }

        /// <summary>
        /// Turns the late-by-minutes group on or off together: both radio buttons, the minutes box,
        /// and the leave-day, leave-type and late-for controls.
        /// </summary>
        private void IsDeduct_Le_Ab_LateByMins_CheckedChanged(object sender, EventArgs e)
        {
            // This handler enables txt_LateByMin and the deduct-leave controls at the same time,
            // whichever radio button is selected. Their final state therefore depends on whether
            // this handler or a radio button handler ran last.
            txt_LateByMin.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
            drp_DeductLateByLeaveDay.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
            drp_DeductLateByLeaveType1.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
            drp_DeductLateByLeaveType2.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
            drp_DeductLateByLeaveType3.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
            txt_DeductLateByLeaveLateFor.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
            rbtn_IsMarkHalfDayLateBy.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
            rbtn_IsDeductLateByLeave.Enabled = chk_IsDeduct_Le_Ab_LateByMins.Checked;
        }

        /// <summary>
        /// Does the same for the early-by-minutes group, reading chk_IsDeduct_Le_Ab_EarlByMins for
        /// every control, including txt_EarlyByMin and both radio buttons.
        /// </summary>
        private void chk_IsDeduct_Le_Ab_EarlyByMins_CheckedChanged(object sender, EventArgs e)
        {
            txt_EarlyByMin.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
            drp_DeductEarlyByLeaveDay.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
            drp_DeductEarlyByLeaveType1.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
            drp_DeductEarlyByLeaveType2.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
            drp_DeductEarlyByLeaveType3.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
            txt_DeductEarlyByLeaveEarlyFor.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
            rbtn_IsMarkHalfDayEarlyBy.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
            rbtn_IsDeductEarlyByLeave.Enabled = chk_IsDeduct_Le_Ab_EarlByMins.Checked;
        }

        /// <summary>
        /// Unlocks the day count for adjusting late coming against early going only while that
        /// option is on.
        /// </summary>
        private void chk_IsAdjustLateComWithEarly_CheckedChanged(object sender, EventArgs e)
        {
            txt_AdjustLateComWithEarlyDays.Enabled = chk_IsAdjustLateComWithEarly.Checked;
        }

        /// <summary>
        /// Fills drp_FlexibleShiftType through ListDAL from the "FlexibleShift" list, passing the
        /// other arguments exactly as they are written. It has to run before LoadCategoryDetails so
        /// that FlexiShiftId can be selected.
        /// </summary>
        private void LoadFlexibleShift()
        {
            ListDAL objList = new ListDAL();
            objList.GetItems_ComboBox("FlexibleShift", drp_FlexibleShiftType, "", false, true, "", false);
        }

        /// <summary>
        /// Turns the continuous-early group on or off together: the mark checkbox and its two
        /// combos, the same-consecutive option, the deduct-leave radio button and its five combos.
        /// </summary>
        private void chk_IsDeductCon_Le_Ab_EarlyByDays_CheckedChanged(object sender, EventArgs e)
        {
            // Only Enabled changes here, so disabling the group leaves chk_IsMarkConEarly and its
            // siblings with the values they were loaded or last set with.
            chk_IsMarkConEarly.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            drp_AbsentTypeConEarly.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            drp_ConEarlyDay.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            chk_IsPerformSameConsecutiveEarly.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            rbtn_IsDeductContiEarlyLeave.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            drp_DeductContiEarlyLeaveDay.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            drp_DeductContiEarlyLeaveType1.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            drp_DeductContiEarlyLeaveType2.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            drp_DeductContiEarlyLeaveType3.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
            drp_DeductContiEarlyLeaveEarlyFor.Enabled = chk_IsDeductCon_Le_Ab_EarlyByDays.Checked;
        }

        /// <summary>
        /// Narrows the continuous-early group further, so the absent-type and day combos accept
        /// input only while the mark option is also checked. If the group handler runs after this
        /// one, it can enable them again.
        /// </summary>
        private void chk_IsMarkConEarly_CheckedChanged(object sender, EventArgs e) 
        {
            drp_AbsentTypeConEarly.Enabled = chk_IsMarkConEarly.Checked;
            drp_ConEarlyDay.Enabled = chk_IsMarkConEarly.Checked;
        }

        /// <summary>
        /// Enables the continuous-early leave-day, three leave-type and early-for combos only while
        /// this radio button is selected. These are the same five controls that the
        /// continuous-early group handler sets.
        /// </summary>
        private void rbtn_IsDeductContiEarlyLeave_CheckedChanged(object sender, EventArgs e)
        {
            
            drp_DeductContiEarlyLeaveDay.Enabled = rbtn_IsDeductContiEarlyLeave.Checked;
            drp_DeductContiEarlyLeaveType1.Enabled = rbtn_IsDeductContiEarlyLeave.Checked;
            drp_DeductContiEarlyLeaveType2.Enabled = rbtn_IsDeductContiEarlyLeave.Checked;
            drp_DeductContiEarlyLeaveType3.Enabled = rbtn_IsDeductContiEarlyLeave.Checked;
            drp_DeductContiEarlyLeaveEarlyFor.Enabled = rbtn_IsDeductContiEarlyLeave.Checked;
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlocks the half comp-off minutes for normal overtime only while that option is on.
        /// </summary>
        private void chk_IsCalHalfCompOffNormalOT_CheckedChanged(object sender, EventArgs e)
        {
            txt_CalHalfCompOffNormalOTMins.Enabled = chk_IsCalHalfCompOffNormalOT.Checked;
        }

        /// <summary>
        /// Unlocks the no comp-off minutes for normal overtime only while that option is on.
        /// </summary>
        private void chk_IsCalNoCompOffNormalOT_CheckedChanged(object sender, EventArgs e)
        {
            txt_CalNoCompOffNormalOTMins.Enabled = chk_IsCalNoCompOffNormalOT.Checked;
        }

        /// <summary>
        /// Disposes the components container when the form is disposed explicitly, then lets the
        /// base Form release its controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is touched only on an explicit dispose and only if it exists. During
            // finalization (disposing false), managed objects are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call comes after the container's disposal and runs on both paths, so the
            // form's own resources are always released.
            base.Dispose(disposing);
        }
    }
}
