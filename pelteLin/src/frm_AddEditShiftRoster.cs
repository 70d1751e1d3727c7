/*
 * Lets the user create or edit a shift roster that covers a date range, either as one shift per
 * weekday or as one shift per day of the month, with up to two weekly-off days. The Load handler
 * builds a 31-day grid, fills the seven weekday combo boxes and, when ShiftRotationMasterId is not
 * zero, loads the stored roster into the controls. In the grid, each day cell shows "DD" or
 * "DD-CODE", and the chosen shift id is kept in the cell's ToolTipText; saving, reloading and the
 * monthly expansion all read that pairing. On Save, the controls become a Hashtable of roster
 * fields, and the range from Begin Day to End Day becomes two parallel lists of dates and shift
 * ids. Both go to ShiftRosterManagement.AddorEditShiftRotationMaster in one call.
 */
using pelteLin_Library;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections;
using System.Windows.Forms;

namespace pelteLin
{
    public partial class frm_AddEditShiftRoster : Form
    {
        /// <summary>
        /// Zero means a new roster, and any other value means edit mode. The Load handler reads it,
        /// so the caller must set it before the form is shown. Save sends it in the Hashtable, and
        /// when it is not zero Save also builds the update condition from it.
        /// </summary>
        public int ShiftRotationMasterId;
        /// <summary>
        /// Holds the id from the last shift chosen in the select-shift dialog, as a string;
        /// Convert.ToInt32 parses it to decide whether grid cells get a shift code.
        /// </summary>
        public string SelectedShiftId;
        public string SelectedShiftName;
        /// <summary>
        /// Holds the code from the last shift chosen in the select-shift dialog. The grid cells are
        /// built from the dialog's own property, not from this field.
        /// </summary>
        public string SelectedShiftCode;
        public frm_AddEditShiftRoster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. The grid rows must exist and the combo boxes must be filled
        /// before LoadShiftRosterDetails writes cell values and sets SelectedValue. The weekly-off
        /// defaults come first so that stored values replace them in edit mode.
        /// </summary>
        private void frm_ShiftRoster_Load(object sender, EventArgs e)
        {
            populateGrid();
            // These defaults assign strings that match items added in the designer. The combos
            // stay disabled until their check boxes are ticked.
            drp_WeeklyOff1.SelectedItem = "Sunday";
            drp_WeeklyOff2.SelectedItem = "Saturday";
            // Index 0 is "Every", the first occurrence item added in the designer.
            drp_WeeklyOff2Occurence.SelectedIndex = 0;
            LoadShift();
            // A new roster (id 0) keeps the blank grid, the defaults and the designer's Weekly
            // selection.
            if (ShiftRotationMasterId != 0)
            {
                LoadShiftRosterDetails();
            }
        }

        #region Load Data
        /// <summary>
        /// Adds five rows holding the day numbers "01" to "31" as two-digit strings, seven per row
        /// in row-major order. The last row gets only three values, so its Thu to Sun cells stay
        /// null. Every loop over the grid skips cells whose Value is null, which keeps the count of
        /// real days at exactly 31.
        /// </summary>
        private void populateGrid()
        {
            // The two-digit form matters. MonthlyAssignShift matches a date by comparing these
            // strings with Day.ToString("00"), and the shift-selection and save code cut a cell
            // back to its first two characters.
            dg_Monthly.Rows.Add(new Object[] { "01", "02", "03", "04", "05", "06", "07" });
            dg_Monthly.Rows.Add(new Object[] { "08", "09", "10", "11", "12", "13", "14" });
            dg_Monthly.Rows.Add(new Object[] { "15", "16", "17", "18", "19", "20", "21" });
            dg_Monthly.Rows.Add(new Object[] { "22", "23", "24", "25", "26", "27", "28" });
            dg_Monthly.Rows.Add(new Object[] { "29", "30", "31" });
        }
        /// <summary>
        /// Each weekday combo is filled from the same "ShiftWithWeeklyOff" list through ListDAL,
        /// with the same arguments. The saved values are read back through SelectedValue, and
        /// WeeklyAssignShift treats a value that converts to 0 as "no shift".
        /// </summary>
        private void LoadShift()
        {
            ListDAL objlistDal = new ListDAL();
            objlistDal.GetItems_ComboBox("ShiftWithWeeklyOff", drp_Monday, "", false, true, "", false);
            objlistDal.GetItems_ComboBox("ShiftWithWeeklyOff", drp_Tuesday, "", false, true, "", false);
            objlistDal.GetItems_ComboBox("ShiftWithWeeklyOff", drp_Wednesday, "", false, true, "", false);
            objlistDal.GetItems_ComboBox("ShiftWithWeeklyOff", drp_Thursday, "", false, true, "", false);
            objlistDal.GetItems_ComboBox("ShiftWithWeeklyOff", drp_Friday, "", false, true, "", false);
            objlistDal.GetItems_ComboBox("ShiftWithWeeklyOff", drp_Saturday, "", false, true, "", false);
            objlistDal.GetItems_ComboBox("ShiftWithWeeklyOff", drp_Sunday, "", false, true, "", false);
        }

        /// <summary>
        /// Switches the form to edit mode and copies one stored roster into the controls. Weekly
        /// rosters set the seven weekday combos by SelectedValue. Monthly rosters decorate the grid
        /// cells: a non-zero stored id turns "05" into "05-CODE" and puts the id in the tooltip.
        /// The weekly-off settings are restored last for both types.
        /// </summary>
        private void LoadShiftRosterDetails()
        {
            this.Text = "Update Shift Roster";
            btn_Save.Text = "Update";
            ShiftRosterManagement objRoster = new ShiftRosterManagement();
            // The returned object is used without a null check, so an id with no matching stored
            // roster fails here.
            ShiftRoster objShiftRoster = objRoster.GetShiftRosterDetails(ShiftRotationMasterId);
            txt_RotationName.Text = objShiftRoster.ShiftRotationMasterName;
            dtp_BeginDay.Value = Convert.ToDateTime(objShiftRoster.BeginDay);
            dtp_EndDay.Value = Convert.ToDateTime(objShiftRoster.EndDay);
            // Any type other than the exact string "Weekly" is treated as Monthly, matching the
            // two values that btn_Save_Click writes.
            if (objShiftRoster.SHIFTROTATIONTYPE == "Weekly")
            {
                // Setting Checked raises rbtn_Weekly_CheckedChanged, which enables or disables the
                // weekly group box. For Monthly, the same event on rbtn_Monthly enables the grid.
                rbtn_Weekly.Checked = true;
                drp_Monday.SelectedValue = objShiftRoster.MondayShiftId;
                drp_Tuesday.SelectedValue = objShiftRoster.TuesdayShiftId;
                drp_Wednesday.SelectedValue = objShiftRoster.WednesdayShiftId;
                drp_Thursday.SelectedValue = objShiftRoster.ThursdayShiftId;
                drp_Friday.SelectedValue = objShiftRoster.FridayShiftId;
                drp_Saturday.SelectedValue = objShiftRoster.SaturdayShiftId;
                drp_Sunday.SelectedValue = objShiftRoster.SundayShiftId;
            }
            else
            {
                rbtn_Monthly.Checked = true;
                // i counts only non-null cells in row-major order, so it equals the day of the
                // month. For example, the cell holding "15" sits at row 2, column 0 and is the
                // 15th non-null cell. That is why ShiftId15 is applied to it.
                int i = 0;
                for (int inn_Row = 0; inn_Row < dg_Monthly.Rows.Count; inn_Row++)
                {
                    foreach (DataGridViewCell cell in dg_Monthly.Rows[inn_Row].Cells)
                    {
                        if (cell.Value != null)
                        {
                            i++;
                            // Each branch runs only when the stored id is not zero, so days with
                            // no shift keep their bare "DD" text and an empty tooltip. The
                            // thirty-one branches differ only in which ShiftIdN property they
                            // read.
                            if (i == 1 && objShiftRoster.ShiftId1 != 0)
                            {
                                // Each assigned day makes a separate GetShiftDetails call, so a
                                // fully assigned month makes up to 31 calls.
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId1, "");
                                // The tooltip takes the id from the fetched Shift rather than the
                                // stored value. This is the same place btn_Save_Click and
                                // MonthlyAssignShift later read the id from.
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 2 && objShiftRoster.ShiftId2 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId2, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 3 && objShiftRoster.ShiftId3 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId3, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 4 && objShiftRoster.ShiftId4 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId4, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 5 && objShiftRoster.ShiftId5 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId5, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 6 && objShiftRoster.ShiftId6 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId6, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 7 && objShiftRoster.ShiftId7 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId7, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 8 && objShiftRoster.ShiftId8 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId8, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 9 && objShiftRoster.ShiftId9 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId9, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 10 && objShiftRoster.ShiftId10 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId10, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 11 && objShiftRoster.ShiftId11 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId11, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 12 && objShiftRoster.ShiftId12 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId12, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 13 && objShiftRoster.ShiftId13 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId13, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 14 && objShiftRoster.ShiftId14 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId14, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 15 && objShiftRoster.ShiftId15 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId15, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 16 && objShiftRoster.ShiftId16 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId16, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 17 && objShiftRoster.ShiftId17 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId17, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 18 && objShiftRoster.ShiftId18 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId18, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 19 && objShiftRoster.ShiftId19 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId19, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 20 && objShiftRoster.ShiftId20 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId20, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 21 && objShiftRoster.ShiftId21 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId21, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 22 && objShiftRoster.ShiftId22 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId22, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 23 && objShiftRoster.ShiftId23 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId23, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 24 && objShiftRoster.ShiftId24 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId24, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 25 && objShiftRoster.ShiftId25 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId25, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 26 && objShiftRoster.ShiftId26 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId26, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 27 && objShiftRoster.ShiftId27 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId27, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 28 && objShiftRoster.ShiftId28 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId28, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 29 && objShiftRoster.ShiftId29 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId29, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 30 && objShiftRoster.ShiftId30 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId30, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                            else if (i == 31 && objShiftRoster.ShiftId31 != 0)
                            {
                                Shift objShift = new ShiftDAL().GetShiftDetails(objShiftRoster.ShiftId31, "");
                                cell.ToolTipText = objShift.ShiftId.ToString();
                                cell.Value = cell.Value.ToString() + "-" + objShift.ShiftCode;
                            }
                        }
                    }
                }
            }
            // Setting Checked raises the check-box handlers, which enable the matching day and
            // occurrence combos.
            chk_WeeklyOff1.Checked = Convert.ToBoolean(objShiftRoster.WeeklyOff1);
            chk_WeeklyOff2.Checked = Convert.ToBoolean(objShiftRoster.WeeklyOff2);
            // These are set through Text on DropDownList combos. A stored string that matches no
            // item leaves the combo's earlier value in place, which is the default set in the Load
            // handler.
            drp_WeeklyOff1.Text = objShiftRoster.WeeklyOff1Day;
            drp_WeeklyOff2.Text = objShiftRoster.WeeklyOff2Day;
            drp_WeeklyOff2Occurence.Text = objShiftRoster.WeeklyOff2Occurrence;
        }
        #endregion

        /// <summary>
        /// Opens the select-shift dialog modally and applies its result to every selected grid
        /// cell. Nothing is applied when the dialog's IsDirty is true. For each non-null cell, the
        /// value is first cut back to its two-digit day and the tooltip is cleared. When the chosen
        /// id parses above zero, "-CODE" is appended and the id goes into the tooltip. For example,
        /// "07-A" with the new code B becomes "07-B", and with id 0 it becomes plain "07" with no
        /// tooltip.
        /// </summary>
        private void selectShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelectShift frm = new frmSelectShift();
            frm.ShowDialog();
            if (!frm.IsDirty)
            {
                SelectedShiftCode = frm.SelectedShiftCode;
                SelectedShiftId = frm.SelectedShiftId;
                // SelectedCells can include the null trailing cells of the last row, so those are
                // skipped.
                foreach (DataGridViewCell cell in dg_Monthly.SelectedCells)
                {
                    if (cell.Value == null)
                    {
                        continue;
                    }
                    // The length test keeps a bare "07" unchanged and trims "07-XYZ" to "07", so
                    // repeated assignments never stack codes.
                    cell.Value = cell.Value.ToString().Length > 2 ? cell.Value.ToString().Remove(2) : cell.Value;
                    cell.ToolTipText = "";
                    // A chosen id of zero or less leaves the cell cleared, which clears that day's
                    // assignment.
                    if (Convert.ToInt32(SelectedShiftId) > 0)
                    {
                        cell.Value = cell.Value.ToString() + "-" + frm.SelectedShiftCode;
                        cell.ToolTipText = frm.SelectedShiftId;
                    }
                }
            }
        }

        #region Radio Button Event
        /// <summary>
        /// The day combo is disabled in the designer and follows this check box. WeeklyAssignShift
        /// and MonthlyAssignShift test the check box, not whether the combo is enabled.
        /// </summary>
        private void chk_WeeklyOff1_CheckedChanged(object sender, EventArgs e)
        {
            drp_WeeklyOff1.Enabled = chk_WeeklyOff1.Checked;
        }

        /// <summary>
        /// The second weekly off has both a day and an occurrence, and both combos follow this one
        /// check box.
        /// </summary>
        private void chk_WeeklyOff2_CheckedChanged(object sender, EventArgs e)
        {
            drp_WeeklyOff2.Enabled = chk_WeeklyOff2.Checked;
            drp_WeeklyOff2Occurence.Enabled = chk_WeeklyOff2.Checked;
        }

        /// <summary>
        /// The two radio buttons share groupBox1, so checking one unchecks the other and both
        /// handlers run. The weekly and monthly inputs therefore switch between enabled and
        /// disabled together.
        /// </summary>
        private void rbtn_Weekly_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Weekly.Enabled = rbtn_Weekly.Checked;
        }

        /// <summary>
        /// Disabling the grid also blocks its context menu, so shifts can be assigned to days only
        /// in Monthly mode.
        /// </summary>
        private void rbtn_Monthly_CheckedChanged(object sender, EventArgs e)
        {
            dg_Monthly.Enabled = rbtn_Monthly.Checked;
        }
        #endregion

        #region Save Shift Roster
        /// <summary>
        /// Builds the roster record and the per-date shift list, then hands both to one call that
        /// adds or edits the roster. The weekday combo values and the 31 monthly ShiftIdN entries
        /// are sent whichever mode is chosen, while the date list follows the checked radio button.
        /// The form closes only when the returned message matches the exact success text.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            string ConditionString = string.Empty;
            Hashtable ht = new Hashtable();

            if (ShiftRotationMasterId != 0)
            {
                // An empty condition string is passed for a new roster. For an edit, the condition
                // names the roster by id.
                ConditionString = " ShiftRotationMasterId=" + ShiftRotationMasterId.ToString();
            }
            ht.Add("ShiftRotationMasterId", ShiftRotationMasterId);
            ht.Add("ShiftRotationMasterName", txt_RotationName.Text.Trim());
            // Dates are written as yyyy-MM-dd strings, and the time part of the pickers is
            // dropped.
            ht.Add("BeginDay", dtp_BeginDay.Value.ToString("yyyy-MM-dd"));
            ht.Add("EndDay", dtp_EndDay.Value.ToString("yyyy-MM-dd"));
            ht.Add("SHIFTROTATIONTYPE", rbtn_Weekly.Checked == true ? "Weekly" : "Monthly");
            ht.Add("MondayShiftId", drp_Monday.SelectedValue);
            ht.Add("TuesdayShiftId", drp_Tuesday.SelectedValue);
            ht.Add("WednesdayShiftId", drp_Wednesday.SelectedValue);
            ht.Add("ThursdayShiftId", drp_Thursday.SelectedValue);
            ht.Add("FridayShiftId", drp_Friday.SelectedValue);
            ht.Add("SaturdayShiftId", drp_Saturday.SelectedValue);
            ht.Add("SundayShiftId", drp_Sunday.SelectedValue);

            #region MonthlyShiftassigning
            // This uses the same row-major count of non-null cells as LoadShiftRosterDetails, so
            // key ShiftIdN always refers to day N. Every day gets a key, with "0" when no shift is
            // assigned. Hashtable.Add throws on a duplicate key, but each i is used once.
            int i = 0;
            for (int inn_Row = 0; inn_Row < dg_Monthly.Rows.Count; inn_Row++)
            {
                foreach (DataGridViewCell cell in dg_Monthly.Rows[inn_Row].Cells)
                {
                    if (cell.Value != null)
                    {
                        i++;
                        // The tooltip is the only place the shift id is kept, because the cell
                        // text holds just the day and the code.
                        if (cell.ToolTipText != null && cell.ToolTipText != "")
                        {
                            ht.Add("ShiftId" + i.ToString(), cell.ToolTipText);
                        }
                        else
                        {
                            ht.Add("ShiftId" + i.ToString(), "0");
                        }
                    }
                }
            }
            #endregion
            // The check states are stored as 1 or 0. LoadShiftRosterDetails reads them back with
            // Convert.ToBoolean.
            ht.Add("WeeklyOff1", Convert.ToInt32(chk_WeeklyOff1.Checked));
            ht.Add("WeeklyOff2", Convert.ToInt32(chk_WeeklyOff2.Checked));
            ht.Add("WeeklyOff1Day", drp_WeeklyOff1.Text);
            ht.Add("WeeklyOff2Day", drp_WeeklyOff2.Text);
            ht.Add("WeeklyOff2Occurrence", drp_WeeklyOff2Occurence.Text);


            // The two lists stay parallel: entry k of the shift-id list is the shift for entry k
            // of the date list. Both helpers add to the two lists in pairs.
            ArrayList objDateArrayList = new ArrayList();
            ArrayList objShiftIdsArrayList = new ArrayList();
            if (rbtn_Weekly.Checked)
            {
                WeeklyAssignShift(ref objDateArrayList, ref objShiftIdsArrayList);
            }
            else
            {
                MonthlyAssignShift(ref objDateArrayList, ref objShiftIdsArrayList);
            }
            string result = new ShiftRosterManagement().AddorEditShiftRotationMaster(ht, ConditionString, objDateArrayList, objShiftIdsArrayList);
            // Any other returned text, such as an error message, is shown with an error icon and
            // the form stays open for correction.
            if (result.Equals("Shift Roster Saved Successfully."))
            {
                MessageBox.Show(result, "Shift Roster", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            else
            {
                MessageBox.Show(result, "Shift Roster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Walks every date from Begin Day to End Day inclusive and adds at most one date and shift
        /// pair per date. Checks are done in priority order. Weekly Off 2 comes first, when its
        /// weekday and occurrence rule match. Weekly Off 1 comes next, on its weekday. Otherwise
        /// the shift from that weekday's combo is used. Off days get shift id 1. A weekday whose
        /// combo value converts to 0 adds nothing. If End Day is earlier than Begin Day, the lists
        /// stay empty.
        /// </summary>
        private void WeeklyAssignShift(ref ArrayList objDateArrayList, ref ArrayList objShiftIdsArrayList)
        {
            // Using .Date drops the picker's time of day, so the <= test includes the End Day
            // itself.
            DateTime ConsDate = dtp_BeginDay.Value.Date;
            DateTime ConsEndDate = dtp_EndDay.Value.Date;

            while (ConsDate <= ConsEndDate)
            {
                if (chk_WeeklyOff2.Checked)
                {
                    // DayOfWeek.ToString() gives English names such as "Saturday", which match the
                    // items added to the weekly-off combos in the designer.
                    if (ConsDate.DayOfWeek.ToString() == this.drp_WeeklyOff2.Text)
                    {
                        // Days 1 to 7 give week 1 and days 8 to 14 give week 2, so days 29 to 31
                        // give week 5. For example, the 15th gives (15 + 6) / 7 = 3, which the
                        // "Alt(1,3,5)" and "3rd" rules match.
                        int weekOfMonth = (ConsDate.Day + 6) / 7; // calculate the week
                        if (drp_WeeklyOff2Occurence.Text == "Every")
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            // Each off-day branch moves to the next date itself and uses continue.
                            // This skips the later checks, so the date is not added a second time.
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "Alt(2,4)")
                        {
                            // When the occurrence does not match, control falls through to the
                            // Weekly Off 1 and regular-shift checks. A Saturday in week 1 under
                            // "Alt(2,4)", for example, still gets its Saturday shift.
                            if (weekOfMonth == 2 || weekOfMonth == 4)
                            {
                                objDateArrayList.Add(ConsDate);
                                objShiftIdsArrayList.Add(1);
                                ConsDate = ConsDate.AddDays(1);
                                continue;
                            }
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "Alt(1,3,5)")
                        {
                            if (weekOfMonth == 1 || weekOfMonth == 3 || weekOfMonth == 5)
                            {
                                objDateArrayList.Add(ConsDate);
                                objShiftIdsArrayList.Add(1);
                                ConsDate = ConsDate.AddDays(1);
                                continue;
                            }
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "1st" && weekOfMonth == 1)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "2nd" && weekOfMonth == 2)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "3rd" && weekOfMonth == 3)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "4th" && weekOfMonth == 4)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "5th" && weekOfMonth == 5)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                    }
                }
                if (chk_WeeklyOff1.Checked)
                {
                    if (ConsDate.DayOfWeek.ToString() == this.drp_WeeklyOff1.Text)
                    {
                        objDateArrayList.Add(ConsDate);
                        objShiftIdsArrayList.Add(1);
                        ConsDate = ConsDate.AddDays(1);
                        continue;
                    }
                }
                // Convert.ToInt32 on the SelectedValue fails if the combo holds a value that
                // cannot be converted to an integer. A value of 0 means the day is left out of the
                // lists entirely.
                if (ConsDate.DayOfWeek == DayOfWeek.Monday && Convert.ToInt32(drp_Monday.SelectedValue) != 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(drp_Monday.SelectedValue);
                }
                else if (ConsDate.DayOfWeek == DayOfWeek.Tuesday && Convert.ToInt32(drp_Tuesday.SelectedValue) != 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(drp_Tuesday.SelectedValue);
                }
                else if (ConsDate.DayOfWeek == DayOfWeek.Wednesday && Convert.ToInt32(drp_Wednesday.SelectedValue) != 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(drp_Wednesday.SelectedValue);
                }
                else if (ConsDate.DayOfWeek == DayOfWeek.Thursday && Convert.ToInt32(drp_Thursday.SelectedValue) != 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(drp_Thursday.SelectedValue);
                }
                else if (ConsDate.DayOfWeek == DayOfWeek.Friday && Convert.ToInt32(drp_Friday.SelectedValue) != 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(drp_Friday.SelectedValue);
                }
                else if (ConsDate.DayOfWeek == DayOfWeek.Saturday && Convert.ToInt32(drp_Saturday.SelectedValue) != 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(drp_Saturday.SelectedValue);
                }
                else if (ConsDate.DayOfWeek == DayOfWeek.Sunday && Convert.ToInt32(drp_Sunday.SelectedValue) != 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(drp_Sunday.SelectedValue);
                }

                // The date moves forward here only when no off-day branch has already moved it and
                // used continue.
                ConsDate = ConsDate.AddDays(1);
            }
        }

        /// <summary>
        /// First collects each assigned grid cell as a pair: its two-digit day and the shift id
        /// from its tooltip. It then walks Begin Day to End Day with the same weekly-off priority
        /// as WeeklyAssignShift. Any other date whose day of the month has an assigned cell gets
        /// that shift. The same grid pattern therefore repeats in every month of the range.
        /// </summary>
        private void MonthlyAssignShift(ref ArrayList objDateArrayList, ref ArrayList objShiftIdsArrayList)
        {
            ArrayList objWeekDay = new ArrayList();
            ArrayList objToopTipText = new ArrayList();
            foreach (DataGridViewRow row in dg_Monthly.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Only cells with a tooltip are collected, meaning cells that received a shift
                    // with a positive id. Null trailing cells never get a tooltip, so Remove(2)
                    // never runs on a null value.
                    if (cell.ToolTipText != "")
                    {
                        // objWeekDay and objToopTipText grow together, so the same index links a
                        // day string to its shift id.
                        objWeekDay.Add(cell.Value.ToString().Remove(2));
                        objToopTipText.Add(cell.ToolTipText);
                    }
                }
            }
            DateTime ConsDate = dtp_BeginDay.Value.Date;
            DateTime ConsEndDate = dtp_EndDay.Value.Date;
            while (ConsDate <= ConsEndDate)
            {
                if (chk_WeeklyOff2.Checked)
                {
                    if (ConsDate.DayOfWeek.ToString() == this.drp_WeeklyOff2.Text)
                    {
                        int weekOfMonth = (ConsDate.Day + 6) / 7; // calculate the week
                        if (drp_WeeklyOff2Occurence.Text == "Every")
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "Alt(2,4)")
                        {
                            if (weekOfMonth == 2 || weekOfMonth == 4)
                            {
                                objDateArrayList.Add(ConsDate);
                                objShiftIdsArrayList.Add(1);
                                ConsDate = ConsDate.AddDays(1);
                                continue;
                            }
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "Alt(1,3,5)")
                        {
                            if (weekOfMonth == 1 || weekOfMonth == 3 || weekOfMonth == 5)
                            {
                                objDateArrayList.Add(ConsDate);
                                objShiftIdsArrayList.Add(1);
                                ConsDate = ConsDate.AddDays(1);
                                continue;
                            }
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "1st" && weekOfMonth == 1)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "2nd" && weekOfMonth == 2)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "3rd" && weekOfMonth == 3)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "4th" && weekOfMonth == 4)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                        else if (drp_WeeklyOff2Occurence.Text == "5th" && weekOfMonth == 5)
                        {
                            objDateArrayList.Add(ConsDate);
                            objShiftIdsArrayList.Add(1);
                            ConsDate = ConsDate.AddDays(1);
                            continue;
                        }
                    }
                }
                if (chk_WeeklyOff1.Checked)
                {
                    if (ConsDate.DayOfWeek.ToString() == this.drp_WeeklyOff1.Text)
                    {
                        objDateArrayList.Add(ConsDate);
                        objShiftIdsArrayList.Add(1);
                        ConsDate = ConsDate.AddDays(1);
                        continue;
                    }
                }

                // The day is formatted with two digits to match the grid text. For example, the
                // 5th becomes "05", and if "05-X" was assigned, index ind points to X's id. In a
                // month with fewer than 31 days, the cells for the missing days are never matched
                // for that month.
                int ind = objWeekDay.IndexOf(ConsDate.Day.ToString("00"));
                // Days with no assigned shift, other than off days, add nothing.
                if (ind >= 0)
                {
                    objDateArrayList.Add(ConsDate);
                    objShiftIdsArrayList.Add(objToopTipText[ind]);
                }
                ConsDate = ConsDate.AddDays(1);
            }
        }
        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closes without saving, and anything entered is discarded.
            this.Close();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }

}
