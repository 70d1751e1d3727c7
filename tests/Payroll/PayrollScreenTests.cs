/*
 * Drives the payroll application's Windows Forms screens from end to end, each test on a fresh
 * database, and checks the rows the screens write, the grids and labels they show and the message
 * texts they raise. Each test builds its database, seeds any extra rows, then passes a lambda to
 * PayrollScreen.Run that shows a form, fills controls found by name with PayrollScreen.Control and
 * fires handlers by name with PayrollScreen.Click. Database assertions run after Run returns, on
 * values captured inside it. A dialog that a handler opens is answered by the OnDialog callback,
 * which is set before the click. Report tests go through Report, which captures the tables handed
 * to the viewer, and the last two tests start the whole program through its entry point instead of
 * showing one form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SmartOfficePayroll;
using SmartOfficePayroll.EmployeeAdditionalEarningFiles;
using SmartOfficePayroll.EmployeeAdvanceFiles;
using SmartOfficePayroll.EmployeeEarnedSalary;
using SmartOfficePayroll.EmployeeFBPMonthlyDeclaration;
using SmartOfficePayroll.EmployeeSalarySheetFiles;
using SmartOfficePayroll.Manufacturing;
using SmartOfficePayroll.Multi_Heads;
using SmartOfficePayroll.Reports;
using Xunit;

namespace Tests.Payroll
{
    /// <summary>
    /// Each payroll screen driven in this process (under Xvfb) through its own handlers, on a
    /// fresh database with one employee and this month as the payroll month.
    /// </summary>
    [Collection("Database")]
    public class PayrollScreenTests
    {
        /// <summary>
        /// Sets chk_Emp on the one grid row whose EmployeeId cell converts to the given id. Single
        /// throws when no row or more than one row matches, so a grid that lacks the seeded
        /// employee fails the test here rather than at the later click.
        /// </summary>
        private static void Tick(DataGridView objGrid, int EmployeeId)
        {
            DataGridViewRow objRow = objGrid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["EmployeeId"].Value) == EmployeeId);
            objRow.Cells["chk_Emp"].Value = true;
        }

        /// <summary>
        /// The seeded employee E101 is expected to have a 1992 birth date on today's month and day,
        /// so opening the notification form with Bday set lists exactly that one employee.
        /// </summary>
        [Fact]
        public void BirthdayListShowsTodaysBirthday()
        {
            PayrollDatabase db = PayrollDatabase.New();
            PayrollScreen screen = new PayrollScreen();
            // Declared outside the lambda so the grid's table outlives the closed form and can be
            // checked after Run returns.
            DataTable dt = null;

            screen.Run(() =>
            {
                Birthday_Notification frm = PayrollScreen.Show(new Birthday_Notification { Bday = true });
                // The grid's DataSource is cast to DataTable, so the cast throws if the form binds
                // any other kind of source.
                dt = (DataTable)PayrollScreen.Control<DataGridView>(frm, "DG_Notification").DataSource;
                frm.Close();
            });

            DataRow objRow = dt.Rows.Cast<DataRow>().Single();
            Assert.Equal("E101", objRow["Employee Code"]);
            // The DOB column holds text in dd-MMM-yyyy form, so the expected value is built with
            // the same format, e.g. 05-Mar-1992 on 5 March under an English culture. 1992 is a
            // leap year, so the constructor also works when the test runs on 29 February.
            Assert.Equal(new DateTime(1992, DateTime.Today.Month, DateTime.Today.Day).ToString("dd-MMM-yyyy"), objRow["DOB"]);
        }

        /// <summary>
        /// Clicking assign twice for the same employee and date tests the duplicate check. The
        /// first click inserts and reports success; the second is refused with its own message and
        /// writes nothing.
        /// </summary>
        [Fact]
        public void NoWorkDateIsAssignedOnceToTheTickedEmployee()
        {
            PayrollDatabase db = PayrollDatabase.New();
            PayrollScreen screen = new PayrollScreen();

            screen.Run(() =>
            {
                frm_AssignEmployeeNoWorkDates frm = PayrollScreen.Show(new frm_AssignEmployeeNoWorkDates());
                Tick(PayrollScreen.Control<DataGridView>(frm, "DG_Employee"), db.EmployeeId);
                // The date is eleven days after the payroll month's date. The same expression is
                // used in the query below, so both sides name the same day.
                PayrollScreen.Control<DateTimePicker>(frm, "dtp_AttendanceDate").Value = PayrollDatabase.Month.AddDays(11);
                // The handler is called twice on the same open form, with nothing changed between
                // the calls.
                PayrollScreen.Click(frm, "btn_AssignEntry_Click");
                PayrollScreen.Click(frm, "btn_AssignEntry_Click");
                frm.Close();
            });

            // Exactly one row shows that the second click did not insert a duplicate.
            Assert.Equal(1, db.Rows("select * from EmployeeNoWorkDates where EmployeeId=? and AttendanceDate=?", db.EmployeeId, PayrollDatabase.Month.AddDays(11)).Rows.Count);
            // Messages holds the texts in the order they were raised, and Trim allows for padding
            // around the shown text.
            Assert.Equal("Employee NoWork Date Added Successfully.", screen.Messages[0].Trim());
            Assert.Equal("Attendance Date Already exists for the Selected Employee.", screen.Messages[1].Trim());
        }

        /// <summary>
        /// Allots 1500 on the allot screen and checks that the stored row is dated the payroll
        /// month. It then reopens that row on the edit screen, which must load 1500 and save 2000
        /// over it without adding a second row.
        /// </summary>
        [Fact]
        public void AdditionalEarningIsAllottedToTheTickedEmployeeThenEdited()
        {
            PayrollDatabase db = PayrollDatabase.New();
            // Insert returns the new earning's id, which is used below as the combo's selected
            // value.
            int AdditionalEarningId = db.Insert("insert into PRoll_AdditionalEarning(AdditionalEarningName,Description,ModeOfPayment,JVID,IsTaxable) values(?,'','',0,1)", "Incentive");
            PayrollScreen screen = new PayrollScreen();

            screen.Run(() =>
            {
                frmAllotEmployeeAdditionalEarning frm = PayrollScreen.Show(new frmAllotEmployeeAdditionalEarning());
                Tick(PayrollScreen.Control<DataGridView>(frm, "DG_Employee"), db.EmployeeId);
                // The id is passed as text, so the combo's values must be strings for the
                // selection to take; WinForms matches SelectedValue by equality, and an int would
                // not equal a string.
                PayrollScreen.Control<ComboBox>(frm, "cbox_additionl").SelectedValue = AdditionalEarningId.ToString();
                PayrollScreen.Control<TextBox>(frm, "txt_amount").Text = "1500";
                PayrollScreen.Click(frm, "btn_AllotEmployeeAdditionalEarning_Click");
            });
            // Read between the two Run calls, so the edit screen below gets the id of the row the
            // first screen wrote.
            DataTable dt = db.Rows("select * from PRoll_EmployeeAdditionalEarnings where EmployeeId=?", db.EmployeeId);
            Assert.Equal(1500m, Convert.ToDecimal(dt.Rows[0]["Amount"]));
            // No date picker was set on this form, so the stored PayMonth must come from the
            // payroll month.
            Assert.Equal(PayrollDatabase.Month, Convert.ToDateTime(dt.Rows[0]["PayMonth"]));

            screen.Run(() =>
            {
                // The row and employee ids are set as properties before Show, and the next line
                // already finds the stored 1500 in the amount box.
                editadditionalearning frm = PayrollScreen.Show(new editadditionalearning { EmployeeAdditionalEarningId = Convert.ToInt32(dt.Rows[0]["EmployeeAdditionalEarningId"]), EmployeeId = db.EmployeeId });
                Assert.Equal("1500", PayrollScreen.Control<TextBox>(frm, "txt_amount").Text);
                PayrollScreen.Control<TextBox>(frm, "txt_amount").Text = "2000";
                // btn_Reset_Click is the handler that stores the edited amount, as the check below
                // confirms.
                PayrollScreen.Click(frm, "btn_Reset_Click");
            });
            dt = db.Rows("select * from PRoll_EmployeeAdditionalEarnings where EmployeeId=?", db.EmployeeId);
            // Single also shows that the edit updated the row in place instead of inserting
            // another.
            Assert.Equal(2000m, Convert.ToDecimal(dt.Rows.Cast<DataRow>().Single()["Amount"]));
        }

        /// <summary>
        /// Opening the allot screen with a stored EmployeeAdditionalEarningId makes its button
        /// update that row. After the employee is ticked and 2000 entered, one row remains, now
        /// holding 2000.
        /// </summary>
        [Fact]
        public void AllotScreenOpenedOnAStoredEarningUpdatesIt()
        {
            PayrollDatabase db = PayrollDatabase.New();
            int AdditionalEarningId = db.Insert("insert into PRoll_AdditionalEarning(AdditionalEarningName,Description,ModeOfPayment,JVID,IsTaxable) values(?,'','',0,1)", "Incentive");
            // Seeds a stored allotment of 1500 for the payroll month, with FromMonth and ToMonth
            // set to the same month, so the screen has a row to open.
            int EmployeeAdditionalEarningId = db.Insert("insert into PRoll_EmployeeAdditionalEarnings(EmployeeId,AdditionalEarningId,PayMonth,Amount,FormulaId,FromMonth,ToMonth) values(?,?,?,1500,0,?,?)", db.EmployeeId, AdditionalEarningId, PayrollDatabase.Month, PayrollDatabase.Month, PayrollDatabase.Month);
            PayrollScreen screen = new PayrollScreen();

            screen.Run(() =>
            {
                frmAllotEmployeeAdditionalEarning frm = PayrollScreen.Show(new frmAllotEmployeeAdditionalEarning { EmployeeAdditionalEarningId = EmployeeAdditionalEarningId });
                Tick(PayrollScreen.Control<DataGridView>(frm, "DG_Employee"), db.EmployeeId);
                PayrollScreen.Control<TextBox>(frm, "txt_amount").Text = "2000";
                PayrollScreen.Click(frm, "btn_AllotEmployeeAdditionalEarning_Click");
            });

            DataRow objRow = db.Rows("select * from PRoll_EmployeeAdditionalEarnings where EmployeeId=?", db.EmployeeId).Rows.Cast<DataRow>().Single();
            Assert.Equal(2000m, Convert.ToDecimal(objRow["Amount"]));
        }

        /// <summary>
        /// Saves on the advance screen an advance of 12000 issued this month and recovered from
        /// the next, in the given number of instalments: a new one, or the stored one of the id.
        /// </summary>
        private static void SaveAdvance(PayrollScreen screen, int EmployeeId, int AdvanceId, int EmployeeAdvanceId, string Instalments)
        {
            // Each call shows its own form inside Run. When callers pass the same screen, the
            // messages of successive saves build up on it in order.
            screen.Run(() =>
            {
                // An EmployeeAdvanceId of 0 opens the form for a new advance; a stored id opens
                // that advance for editing, which is how the callers use it.
                frmEmployeeAdvanceDetails frm = PayrollScreen.Show(new frmEmployeeAdvanceDetails { EmployeeId = EmployeeId, EmployeeAdvanceId = EmployeeAdvanceId });
                PayrollScreen.Control<ComboBox>(frm, "cbox_advance").SelectedValue = AdvanceId.ToString();
                PayrollScreen.Control<DateTimePicker>(frm, "dtp_issuedate").Value = PayrollDatabase.Month;
                // Recovery starts one month after the issue date, so the first instalment row is
                // expected in the following month.
                PayrollScreen.Control<DateTimePicker>(frm, "dtp_recoverfrom").Value = PayrollDatabase.Month.AddMonths(1);
                PayrollScreen.Control<TextBox>(frm, "txt_pricncipleamount").Text = "12000";
                PayrollScreen.Control<TextBox>(frm, "txt_noofinstallment").Text = Instalments;
                PayrollScreen.Click(frm, "btn_Save_Click");
            });
        }

        /// <summary>
        /// A new advance of 12000 in 12 instalments is stored as approved with its principal, and
        /// its instalment schedule starts at the recover-from month.
        /// </summary>
        [Fact]
        public void AdvanceIsRecordedApprovedForTheEmployee()
        {
            PayrollDatabase db = PayrollDatabase.New();
            int AdvanceId = db.Insert("insert into PRoll_Advance(AdvanceCode,AdvanceName,Description,JVId) values(?,?,'',0)", "SAL", "Salary Advance");

            // An EmployeeAdvanceId of 0 makes this save a new advance rather than an edit.
            SaveAdvance(new PayrollScreen(), db.EmployeeId, AdvanceId, 0, "12");

            DataRow objRow = db.Rows("select * from PRoll_EmployeeAdvance where EmployeeId=?", db.EmployeeId).Rows.Cast<DataRow>().Single();
            Assert.Equal(12000m, Convert.ToDecimal(objRow["PrincipalAmount"]));
            Assert.Equal("Approved", objRow["ApprovalStatus"]);
            // The instalments are recovered month by month from the recover-from month.
            DataTable dtInstalments = db.Rows("select * from PRoll_EmployeeAdvancePaymentDetails where EmployeeId=? order by RecoverMontYear", db.EmployeeId);
            Assert.Equal(PayrollDatabase.Month.AddMonths(1), Convert.ToDateTime(dtInstalments.Rows[0]["RecoverMontYear"]));
        }

        /// <summary>
        /// Under an advance policy of at most 12 instalments, with no advance beside a running
        /// one, the stored advance is edited to 10 instalments, then to 18: the policy's refusal
        /// is shown and the advance keeps its 10 instalments.
        /// </summary>
        [Fact]
        public void AdvanceEditRefusedByThePolicyKeepsTheAdvance()
        {
            PayrollDatabase db = PayrollDatabase.New();
            int AdvanceId = db.Insert("insert into PRoll_Advance(AdvanceCode,AdvanceName,Description,JVId) values(?,?,'',0)", "SAL", "Salary Advance");
            // Insert with no parameters still returns the policy's id. The update that follows
            // sets that id on the employee, so the advance screen works under this policy.
            int AdvancePolicyId = db.Insert("insert into proll_AdvancePolicy(IsAllowAdvanceIfRunningAdvance,MaxNoOfInstallmentForAdvance) values(0,12)");
            db.Exec("update Employees set AdvancePolicyId=? where EmployeeId=?", AdvancePolicyId, db.EmployeeId);
            PayrollScreen screen = new PayrollScreen();

            // The first save uses exactly the policy maximum of 12, creates the advance and leaves
            // its message at Messages[0].
            SaveAdvance(screen, db.EmployeeId, AdvanceId, 0, "12");
            // Each edit looks the advance id up again, so both edits target the same stored
            // advance. 10 is within the limit and 18 exceeds it.
            foreach (string Instalments in new[] { "10", "18" })
            {
                SaveAdvance(screen, db.EmployeeId, AdvanceId, Convert.ToInt32(db.Rows("select EmployeeAdvanceId from PRoll_EmployeeAdvance where EmployeeId=?", db.EmployeeId).Rows[0][0]), Instalments);
            }

            // Messages[1] comes from the 10-instalment edit and Messages[2] from the refused 18.
            // Only the end of the refusal text is matched, and without Trim.
            Assert.Equal("Salary Advance Updated Successfully.", screen.Messages[1].Trim());
            Assert.EndsWith("maximum of 12 installments", screen.Messages[2]);
            DataRow objRow = db.Rows("select * from PRoll_EmployeeAdvance where EmployeeId=?", db.EmployeeId).Rows.Cast<DataRow>().Single();
            // The advance's count and its schedule rows both stay at 10, so the refused edit must
            // not rewrite either one.
            Assert.Equal(10, Convert.ToInt32(objRow["NoOfInstallement"]));
            Assert.Equal(10, db.Rows("select * from PRoll_EmployeeAdvancePaymentDetails where EmployeeAdvanceId=?", objRow["EmployeeAdvanceId"]).Rows.Count);
        }

        /// <summary>
        /// A monthly FBP head that accepts declarations appears as the grid's only row. The test
        /// declares 1200 against it, saves, and then checks the stored row's financial year, amount
        /// and entitlement.
        /// </summary>
        [Fact]
        public void FBPDeclarationIsSavedForTheFinancialYear()
        {
            PayrollDatabase db = PayrollDatabase.New();
            // The head is flagged as an earning, FBP, Monthly and accepting declarations, and the
            // test expects it in the declaration grid under these flags.
            int SalaryHeadId = db.Insert("insert into PRoll_SalaryHeads(SalaryHeadName,IsEarning,IsFBP,FBPType,IsAcceptDeclaration) values(?,1,1,'Monthly',1)", "Fuel");
            // Earned in this month's processed payroll, so the year's entitlement, which caps the
            // declaration, is above it (the screen counts the months the salary is paid from).
            db.Exec("update Employees set SalaryCalculateFrom=? where EmployeeId=?", new DateTime(2020, 1, 1), db.EmployeeId);
            db.Exec("insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) values(?,?,?,2000)", db.EmployeeId, PayrollDatabase.Month, SalaryHeadId);
            // A PF deduction row of 0 for the same month sits beside the earning row, so the month
            // has both earning and deduction rows.
            db.Exec("insert into PRoll_ActualEmployeePF_ESI_PT_Deductions(EmployeeId,SalaryMonthYear,PF_EmployeePFAmount) values(?,?,0)", db.EmployeeId, PayrollDatabase.Month);
            PayrollScreen screen = new PayrollScreen();
            // Holds the entitlement read from the grid inside Run for the assertions made after
            // it.
            decimal shown = 0;

            screen.Run(() =>
            {
                frm_EmployeeFBPDeclarationMonthlyPage frm = PayrollScreen.Show(new frm_EmployeeFBPDeclarationMonthlyPage());
                DataGridView objGrid = PayrollScreen.Control<DataGridView>(frm, "Grid_EmployeeFBPDeclaration");
                DataGridViewRow objRow = objGrid.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Fuel", objRow.Cells["SalaryHeadName"].Value);
                shown = Convert.ToDecimal(objRow.Cells["YearlyTotalEntitlement"].Value);
                // 1200 is below the shown entitlement of 2000, so the declaration stays under the
                // cap.
                objRow.Cells["YearlyTotalAmount"].Value = 1200;
                PayrollScreen.Click(frm, "btn_Save_Click");
                frm.Close();
            });

            DataRow objSaved = db.Rows("select * from PRoll_EmployeeFBPMonthly where EmployeeId=? and SalaryHeadId=?", db.EmployeeId, SalaryHeadId).Rows.Cast<DataRow>().Single();
            // The financial year is the start year of an April-to-March year, and January to March
            // belong to the year before. For example, a payroll month in February 2025 expects
            // 2024 and one in May 2025 expects 2025.
            Assert.Equal(PayrollDatabase.Month.Month <= 3 ? PayrollDatabase.Month.Year - 1 : PayrollDatabase.Month.Year, Convert.ToInt32(objSaved["FinancialYear"]));
            Assert.Equal(1200m, Convert.ToDecimal(objSaved["YearlyTotalAmount"]));
            // The first declaration stores the entitlement the screen shows.
            Assert.Equal(2000m, shown);
            Assert.Equal(shown, Convert.ToDecimal(objSaved["YearlyTotalEntitlement"]));
        }

        /// <summary>
        /// One earning head and one deduction head in the employee's salary structure appear as the
        /// first earning field and the first deduction field. Rates entered from the effective date
        /// are saved and are still in the fields after the save.
        /// </summary>
        [Fact]
        public void DailyWageRatesAreSavedFromTheEffectiveDateAndShownAgain()
        {
            PayrollDatabase db = PayrollDatabase.New();
            int BasicId = db.Insert("insert into PRoll_SalaryHeads(SalaryHeadName,IsEarning) values(?,1)", "Basic");
            int CanteenId = db.Insert("insert into PRoll_SalaryHeads(SalaryHeadName,IsEarning) values(?,0)", "Canteen");
            foreach (int SalaryHeadId in new[] { BasicId, CanteenId })
            {
                // Both heads are valid from 2020 through the year 3000, so any current payroll
                // month falls inside the range.
                db.Exec("insert into PRoll_SalaryStructureHeads(SalaryStructureId,SalaryHeadId,ValidFrom,ValidTo,CalcType) values(?,?,?,?,'Fixed')", db.SalaryStructureId, SalaryHeadId, new DateTime(2020, 1, 1), new DateTime(3000, 1, 1));
            }
            PayrollScreen screen = new PayrollScreen();
            string[] shown = null;

            screen.Run(() =>
            {
                frmEmployeeSalarySheetDailyWage frm = PayrollScreen.Show(new frmEmployeeSalarySheetDailyWage { EmployeeId = db.EmployeeId });
                PayrollScreen.Control<DateTimePicker>(frm, "dtp_EffectiveFrom").Value = PayrollDatabase.Month;
                // Basic is an earning (IsEarning 1) and Canteen is not (IsEarning 0), so each
                // fills slot 1 of its own side as the only head of its kind.
                Assert.Equal("Basic", PayrollScreen.Control<Label>(frm, "lbl_EarningSalaryHead1").Text);
                Assert.Equal("Canteen", PayrollScreen.Control<Label>(frm, "lbl_DeductionSalaryHead1").Text);
                PayrollScreen.Control<TextBox>(frm, "txt_EarningSalaryHead1").Text = "500";
                PayrollScreen.Control<TextBox>(frm, "txt_DeductionSalaryHead1").Text = "20";
                PayrollScreen.Click(frm, "btn_Save_Click");
                // The fields are read after the save handler has run, so they show what the form
                // holds once the saved rates are displayed again.
                shown = new[] { PayrollScreen.Control<TextBox>(frm, "txt_EarningSalaryHead1").Text, PayrollScreen.Control<TextBox>(frm, "txt_DeductionSalaryHead1").Text };
                frm.Close();
            });

            // Compared as decimals, so a rate shown with decimal places, such as 500.00, still
            // matches.
            Assert.Equal(500m, Convert.ToDecimal(shown[0]));
            Assert.Equal(20m, Convert.ToDecimal(shown[1]));
            // Only the earning is checked in the database, in the theoretical fixed earning rate
            // table for the payroll month.
            Assert.Equal(500m, Convert.ToDecimal(db.Rows("select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=? and SalaryHeadId=? and SalaryMonthYear=?", db.EmployeeId, BasicId, PayrollDatabase.Month).Rows[0][0]));
        }

        /// <summary>
        /// Head 14 alone: its amounts month by month with the pay days in the screen's own
        /// SalaryPayDays column, and no PF (head 4), PT (5), ESI (6) or tax (8) column, since 14 is
        /// none of those ids.
        /// </summary>
        [Fact]
        public void MultiHeadsShowsTheChosenHeadMonthByMonth()
        {
            PayrollDatabase db = PayrollDatabase.New();
            // SalaryHeadId is given explicitly, so the head has id 14 rather than the next
            // generated id.
            db.Exec("insert into PRoll_SalaryHeads(SalaryHeadId,SalaryHeadName,IsEarning) values(14,?,1)", "Conveyance");
            // 29 pay days against 27 present days, so the SalaryPayDays column checked below
            // cannot be confused with the present days.
            db.Exec("insert into PRoll_EmployeeActualPresentDays(EmployeeId,SalaryMonthYear,SalaryPayDays,PresentDays) values(?,?,29,27)", db.EmployeeId, PayrollDatabase.Month);
            db.Exec("insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) values(?,?,14,1600)", db.EmployeeId, PayrollDatabase.Month);
            // PF 1800 and PT 200 are not zero, so their columns would carry values if the screen
            // added them; the asserts below check that it does not.
            db.Exec("insert into PRoll_ActualEmployeePF_ESI_PT_Deductions(EmployeeId,SalaryMonthYear,PF_EmployeePFAmount,EmployeeESIAmount,PTAmount,TotalTaxDeducted) values(?,?,1800,0,200,0)", db.EmployeeId, PayrollDatabase.Month);
            PayrollScreen screen = new PayrollScreen();
            // Answers the head-picker dialog by checking Conveyance and running its OK handler.
            // FindStringExact returns -1 when no item matches, and SetItemChecked then throws, so
            // a missing head fails the test at this point.
            screen.OnDialog = dialog =>
            {
                CheckedListBox objHeads = PayrollScreen.Control<CheckedListBox>(dialog, "chklst_SalaryHeads");
                objHeads.SetItemChecked(objHeads.FindStringExact("Conveyance"), true);
                PayrollScreen.Click(dialog, "btn_OK_Click");
            };
            DataTable dt = null;
            DataGridView objGrid = null;

            screen.Run(() =>
            {
                frm_MultiHeads frm = PayrollScreen.Show(new frm_MultiHeads());
                // The employee id is set as text, like the other combo selections in these tests.
                PayrollScreen.Control<ComboBox>(frm, "cbox_emp").SelectedValue = db.EmployeeId.ToString();
                PayrollScreen.Click(frm, "button1_Click");
                objGrid = PayrollScreen.Control<DataGridView>(frm, "DG_empAdDetails");
                dt = (DataTable)objGrid.DataSource;
                // The pay days are read from the grid's cell as the grid shows them, and
                // Convert.ToString lets that cell hold either a number or text.
                Assert.Equal("29", Convert.ToString(objGrid.Rows[0].Cells["SalaryPayDays"].Value));
                frm.Close();
            });

            DataRow objRow = dt.Rows.Cast<DataRow>().Single();
            // The chosen head becomes a column named after it, holding the month's 1600.
            Assert.Equal(1600m, Convert.ToDecimal(objRow["Conveyance"]));
            Assert.DoesNotContain("PF_EmployeePFAmount", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.DoesNotContain("PTAmount", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        /// <summary>
        /// On the payroll run's own test database (Basic 20000 and HRA 8000 a month, paid on pay
        /// days), April 2024 processed with all 30 days paid: the grid shows Basic 20000, and
        /// overriding the pay days to 15 from the grid recalculates it to 10000.
        /// </summary>
        [Fact]
        public void EarnedSalaryIsShownAndRecalculatedOnOverriddenPayDays()
        {
            // Uses the payroll run's own database helper, which has different method names from
            // the PayrollDatabase used in the earlier tests.
            global::Tests.TorroTec.PayrollDatabase db = global::Tests.TorroTec.PayrollDatabase.Create();
            DateTime Month = new DateTime(2024, 4, 1);
            db.SmartOfficePayroll_ExecuteNonQueryWithParameters("update Employees set ShiftType='Single Shift in a Day' where EmployeeId=?", db.EmployeeId);
            // Pay days are overridden to all 30 days of April before recalculating, so Basic is
            // paid in full: 20000 × 30/30 = 20000.
            new global::TorroTec.DataAccessLayer.OverrideManagement().AddOverridePayDays(db.EmployeeId, Month, 30);
            // The recalculation takes the employee id and the month as strings, the month in
            // yyyy-MM-dd form, here 2024-04-01.
            new global::TorroTec.DataAccessLayer.RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), Month.ToString("yyyy-MM-dd"), 0);
            // The session's payroll month is set as MMM-yyyy text to the recalculated April, and
            // IsAdmin is set to 1 beside it, before any form opens.
            LoginModule.SelectedPayrollMonth = "Apr-2024";
            LoginModule.IsAdmin = 1;
            PayrollScreen screen = new PayrollScreen();
            // Answers the override dialog that the menu item opens by entering 15 pay days and
            // saving.
            screen.OnDialog = dialog =>
            {
                PayrollScreen.Control<TextBox>(dialog, "txt_PayDays").Text = "15";
                PayrollScreen.Click(dialog, "btn_Save_Click");
            };
            object[] before = null, after = null;

            screen.Run(() =>
            {
                frm_EmployeeEarnedSalary frm = PayrollScreen.Show(new frm_EmployeeEarnedSalary { WindowState = FormWindowState.Normal });
                DataGridView objGrid = PayrollScreen.Control<DataGridView>(frm, "DG_EmployeeEarnedSalary");
                before = new[] { objGrid.Columns["SalaryHeadEarningId1Amount"].HeaderText, objGrid.Rows[0].Cells["SalaryHeadEarningId1Amount"].Value, objGrid.Rows[0].Cells["TotalPayDays"].Value };
                // The first row is selected so that the menu item has an employee row to act on.
                objGrid.Rows[0].Selected = true;
                PayrollScreen.Click(frm, "overridePayDaysToolStripMenuItem_Click");
                // Read after the dialog has been answered, so these are the recalculated values:
                // 20000 × 15/30 = 10000, with 15 pay days.
                after = new[] { objGrid.Rows[0].Cells["SalaryHeadEarningId1Amount"].Value, objGrid.Rows[0].Cells["TotalPayDays"].Value };
                frm.Close();
            });

            // The column header shows the head's name, Basic, for the first earning slot.
            Assert.Equal("Basic", before[0]);
            Assert.Equal(20000m, Convert.ToDecimal(before[1]));
            Assert.Equal(30m, Convert.ToDecimal(before[2]));
            Assert.Equal(10000m, Convert.ToDecimal(after[0]));
            Assert.Equal(15m, Convert.ToDecimal(after[1]));
        }

        /// <summary>
        /// With PF, PT, an incentive and an advance (net 16166), the breakdown a double-click on
        /// the employee opens adds up to the grid's net.
        /// </summary>
        [Fact]
        public void EarnedSalaryBreakdownAddsUpToTheGridsNet()
        {
            global::Tests.TorroTec.PayrollDatabase db = global::Tests.TorroTec.PayrollDatabase.Create();
            db.AddStatutory();
            // Pay days are overridden to 20 for April before recalculating, and the expected net
            // of 16166 is figured on that part month.
            new global::TorroTec.DataAccessLayer.OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2024, 4, 1), 20);
            new global::TorroTec.DataAccessLayer.RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0);
            LoginModule.SelectedPayrollMonth = "Apr-2024";
            PayrollScreen screen = new PayrollScreen();
            global::TorroTec.Models.ViewEmployeeEarnedSalary breakdown = null;
            // Captures the breakdown form's model when the form opens as a dialog; the cast throws
            // if some other form is shown.
            screen.OnDialog = dialog => breakdown = ((frm_ViewEmployeeEarnedSalary)dialog).objViewEmployeeEarnedSalary;
            object net = null;

            screen.Run(() =>
            {
                frm_EmployeeEarnedSalary frm = PayrollScreen.Show(new frm_EmployeeEarnedSalary { WindowState = FormWindowState.Normal });
                DataGridView objGrid = PayrollScreen.Control<DataGridView>(frm, "DG_EmployeeEarnedSalary");
                net = objGrid.Rows[0].Cells["NetAmount"].Value;
                objGrid.Rows[0].Selected = true;
                // The double-click handler is private, so it is found by reflection and invoked
                // with the grid as sender and cell column 0, row 0 as the event. Invoke wraps any
                // exception the handler throws in a TargetInvocationException.
                typeof(frm_EmployeeEarnedSalary).GetMethod("DG_EmployeeEarnedSalary_CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { objGrid, new DataGridViewCellEventArgs(0, 0) });
                frm.Close();
            });

            Assert.Equal(16166m, Convert.ToDecimal(net));
            // The breakdown's NetIncome must equal the grid's NetAmount for the same row.
            Assert.Equal(16166m, breakdown.NetIncome);
        }

        /// <summary>Runs a report screen's button and returns the data sources it hands the viewer.</summary>
        private static DataTable[] Report(Form frm, string handler, PayrollScreen screen)
        {
            // Stays null until the viewer opens, and the wait loop below checks exactly that.
            DataTable[] sources = null;
            screen.OnDialog = viewer =>
            {
                // While the viewer is open, its three data sources are read from
                // GlobalReportViewerClass's static members. Each source that is set has its
                // DataView copied to a table with ToTable, and an unset source stays null in its
                // slot.
                sources = new[] { GlobalReportViewerClass.ReportDataSource1, GlobalReportViewerClass.ReportDataSource2, GlobalReportViewerClass.ReportDataSource3 }
                    .Select(r => r == null ? null : ((DataView)r.Value).ToTable()).ToArray();
                // The viewer is closed as soon as its sources are captured, which ends the dialog.
                viewer.Close();
            };
            PayrollScreen.Click(frm, handler);
            // If the viewer has not opened during the click, messages are pumped for up to 50 × 20
            // ms, about one second, while waiting for it. After that null is returned and the
            // caller's indexing throws.
            for (int i = 0; i < 50 && sources == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return sources;
        }

        /// <summary>
        /// Three recoveries of 1000 on a 12-instalment loan: paid 3000, closing balance 9000, and the
        /// loan's interest rate in its column.
        /// </summary>
        [Fact]
        public void LoanReportShowsRecoveredAndClosingBalance()
        {
            PayrollDatabase db = PayrollDatabase.New();
            int LoanId = db.Insert("insert into PRoll_Loan(LoanName) values(?)", "Housing");
            db.Exec("insert into PRoll_EmployeeLoan(EmployeeId,LoanId,LoanAccountNo,LoanIssueDate,LoanAmount,InterestRate,RecoverFrom,IsRecoverable,LumpSumAmount,NoOfInstallement,Remarks) values(?,?,'HL-1',?,12000,9.5,?,1,0,12,'')",
                db.EmployeeId, LoanId, PayrollDatabase.Month.AddMonths(-3), PayrollDatabase.Month);
            for (int i = 0; i < 3; i++)
            {
                // The recoveries fall in the payroll month and the two months after it, each 1000,
                // so paid is 3 × 1000 = 3000 and the closing balance is 12000 − 3000 = 9000.
                db.Exec("insert into PRoll_ActualEmployeeLoanPaymentDetails(EmployeeId,LoanId,RecoverMontYear,AmountRecovered) values(?,?,?,1000)", db.EmployeeId, LoanId, PayrollDatabase.Month.AddMonths(i));
            }
            PayrollScreen screen = new PayrollScreen();
            DataTable dt = null;

            screen.Run(() =>
            {
                frm_LoanReport frm = PayrollScreen.Show(new frm_LoanReport());
                dt = Report(frm, "btn_Generate_Click", screen)[0];
                frm.Close();
            });

            // ReportName names the report the viewer was given, and it is read after Run as the
            // static value left by the click.
            Assert.Equal("LoanSummaryReport", GlobalReportViewerClass.ReportName);
            DataRow objRow = dt.Rows.Cast<DataRow>().Single();
            // The report columns hold text, so the numbers are compared as strings, such as 9.5
            // with no trailing zeros.
            Assert.Equal("9.5", objRow["InterestRateAmount"]);
            Assert.Equal("3000", objRow["TotalAmountPaid"]);
            Assert.Equal("9000", objRow["ClosingBalance"]);
        }

        [Fact]
        public void LoanTransactionReportShowsEachRecovery()
        {
            PayrollDatabase db = PayrollDatabase.New();
            int LoanId = db.Insert("insert into PRoll_Loan(LoanName) values(?)", "Housing");
            int EmployeeLoanId = db.Insert("insert into PRoll_EmployeeLoan(EmployeeId,LoanId,LoanAccountNo,LoanIssueDate,LoanAmount,InterestRate,RecoverFrom,IsRecoverable,LumpSumAmount,NoOfInstallement,Remarks) values(?,?,'HL-1',?,12000,9.5,?,1,0,12,'')",
                db.EmployeeId, LoanId, PayrollDatabase.Month.AddMonths(-3), PayrollDatabase.Month);
            // One scheduled recovery of 1000 in the payroll month is tied to the loan by
            // EmployeeLoanId, and the report row shows it with the loan's account number.
            db.Exec("insert into PRoll_EmployeeLoanPaymentDetails(EmployeeId,LoanId,EmployeeLoanId,LoanRecoverMontYear,LoanAmountToRecover,LastModifiedDate) values(?,?,?,?,1000,?)", db.EmployeeId, LoanId, EmployeeLoanId, PayrollDatabase.Month, PayrollDatabase.Month);
            PayrollScreen screen = new PayrollScreen();
            DataTable dt = null;

            screen.Run(() =>
            {
                frm_LoanTransactionReport frm = PayrollScreen.Show(new frm_LoanTransactionReport());
                dt = Report(frm, "btn_Generate_Click", screen)[0];
                frm.Close();
            });

            DataRow objRow = dt.Rows.Cast<DataRow>().Single();
            Assert.Equal("HL-1", objRow["LoanAccountNo"]);
            Assert.Equal("1000", objRow["AmountRecovered"]);
            // The date column is text in dd-MMM-yyyy form, so the expected value is formatted the
            // same way.
            Assert.Equal(PayrollDatabase.Month.ToString("dd-MMM-yyyy"), objRow["RecoverMontYear"]);
        }

        [Fact]
        public void GratuityReportShowsThePaidGratuity()
        {
            PayrollDatabase db = PayrollDatabase.New();
            // The employee's DOR is set to the payroll month, and the gratuity disbursement below
            // is paid in that same month.
            db.Exec("update Employees set DOR=? where EmployeeId=?", PayrollDatabase.Month, db.EmployeeId);
            db.Exec("insert into PRoll_EmployeeGratuityDisbrusment(EmployeeId,GratuityAmount,PaymentMode,PayMonth,DateOfPayment,NoOfYears) values(?,57692,'Bank',?,?,'5')", db.EmployeeId, PayrollDatabase.Month, PayrollDatabase.Month);
            PayrollScreen screen = new PayrollScreen();
            DataTable dt = null;

            screen.Run(() =>
            {
                frm_GratuityReport frm = PayrollScreen.Show(new frm_GratuityReport());
                // On this screen the generate handler is button1_Click, and the employee row is in
                // the first source.
                dt = Report(frm, "button1_Click", screen)[0];
                frm.Close();
            });

            Assert.Equal("EmployeeGratuity", GlobalReportViewerClass.ReportName);
            DataRow objRow = dt.Rows.Cast<DataRow>().Single();
            Assert.Equal("E101", objRow["EmployeeCode"]);
            // The amount is compared as a decimal, so it matches whether the column holds text or
            // a number.
            Assert.Equal(57692m, Convert.ToDecimal(objRow["GratuityAmount"]));
        }

        [Fact]
        public void SalaryRevisionHistoryIsWrittenAsAWorkbook()
        {
            PayrollDatabase db = PayrollDatabase.New();
            // Two CTC revisions a year apart give the history more than one entry for the
            // employee.
            db.Exec("insert into EmployeesGrossCTC(EmployeeId,EffectiveFrom,GrossSalary,CTC) values(?,?,30000,400000)", db.EmployeeId, PayrollDatabase.Month.AddYears(-1));
            db.Exec("insert into EmployeesGrossCTC(EmployeeId,EffectiveFrom,GrossSalary,CTC) values(?,?,33000,440000)", db.EmployeeId, PayrollDatabase.Month);
            // The screen names the folder as BaseDirectory + "FileUpload_PostedFile\\" (beside the exe).
            string folder = AppDomain.CurrentDomain.BaseDirectory + "FileUpload_PostedFile";
            // Set one second before now, so a workbook written during this run passes the
            // last-write filter even with coarse file times, while older workbooks in the same
            // folder are left out.
            DateTime started = DateTime.Now.AddSeconds(-1);
            PayrollScreen screen = new PayrollScreen();

            screen.Run(() =>
            {
                frm_SalaryRevisionHistory frm = PayrollScreen.Show(new frm_SalaryRevisionHistory());
                try
                {
                    PayrollScreen.Click(frm, "btn_Generate_Click");
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // No program here opens .xlsx files; the workbook is written before it is opened.
                }
                frm.Close();
            });

            // Exactly one workbook matching the pattern and written since started must exist;
            // finding none, or more than one, throws.
            string file = System.IO.Directory.GetFiles(folder, "EmployeeSalaryRevision_*.xlsx").Single(f => System.IO.File.GetLastWriteTime(f) >= started);
            using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook(file))
            {
                // The first sheet's used cells are read as strings and must include the employee
                // code.
                Assert.Contains("E101", wb.Worksheet(1).RangeUsed().Cells().Select(c => c.GetString()));
            }
        }

        [Fact]
        public void PFRegisterShowsTheMonthsContribution()
        {
            PayrollDatabase db = PayrollDatabase.New();
            db.Exec("update PRoll_MasterCompany set MasterCompanyName=?", "Master");
            // PF membership is switched on for the employee, with a PF number and a UAN.
            db.Exec("update Employees set IsPFNo=1, PFNo=?, UANNo=? where EmployeeId=?", "PF/101", "100200300", db.EmployeeId);
            // The PF and ESI rates as the rate screen saves them.
            db.Exec("insert into PRoll_PF_ESICRates(EffectiveFrom,CompanyId,PF_EmployeeCutOff,PF_EmployeePercentage,PF_Employeer_PensionfundPercentage,PF_Employeer_RemainingPercentage,IsRestrictEmployeeShare,IsRestrictEmployeerShare,IsApplySpecialCutOff,SpecialCutOff,AccNo2Percentage,AccNo2MinCharges,AccNo21Percentage,AccNo21MinCharges,AccNo22Percentage,AccNo22MinCharges,ESIC_CutOff,ESIC_EmployeePercentage,ESIC_EmployeerPercentage,GratuityPercentage,GratuityMinServiceCompleted,GratuityDisbursementFormulaId) values(?,0,15000,12,8.33,3.67,1,1,0,0,0.5,500,0.5,0,0,0,21000,0.75,3.25,4.81,5,0)",
                new DateTime(2020, 1, 1));
            // A full month of 30 pay days out of 30, with 1800 each of employee and employer PF on
            // a PF gross of 15000, i.e. 12% of 15000.
            db.Exec("insert into PRoll_EmployeeActualPresentDays(EmployeeId,SalaryMonthYear,SalaryPayDays,PresentDays,SalaryCalendarDays,AbsentDays) values(?,?,30,30,30,0)", db.EmployeeId, PayrollDatabase.Month);
            db.Exec("insert into PRoll_ActualEmployeePF_ESI_PT_Deductions(EmployeeId,SalaryMonthYear,PF_EmployeePFAmount,PFEmployeerPFAmount,PFGrossAmount) values(?,?,1800,1800,15000)", db.EmployeeId, PayrollDatabase.Month);
            PayrollScreen screen = new PayrollScreen();
            DataTable[] sources = null;

            screen.Run(() =>
            {
                frm_StatutoryRegister frm = PayrollScreen.Show(new frm_StatutoryRegister());
                // The PF register hands the viewer more than one source, and the employee rows are
                // in the second, sources[1].
                sources = Report(frm, "btn_GeneratePF_Click", screen);
                frm.Close();
            });

            Assert.Equal("PFRegister", GlobalReportViewerClass.ReportName);
            DataRow objRow = sources[1].Rows.Cast<DataRow>().Single();
            Assert.Equal("E101", objRow["EmployeeCode"]);
            // The employee's EPF contribution is the seeded 1800, compared as an int.
            Assert.Equal(1800, Convert.ToInt32(objRow["EmployeeContriEPF"]));
        }

        /// <summary>A trial that ran out (started 15 days ago) refuses the start with the login's message.</summary>
        [Fact]
        public void StartIsRefusedWhenTheTrialHasExpired()
        {
            PayrollDatabase db = PayrollDatabase.New();
            // TrialDate is stored through CommonFunction.Encrypt as a yyyy-MM-dd date 15 days
            // before today.
            db.Exec("update MasterSettings set TrialDate=?", global::TorroTec.CommonFunction.Encrypt(DateTime.Now.AddDays(-15).ToString("yyyy-MM-dd")));
            // The session month is cleared first, so the assert below shows that the refused start
            // set no month.
            LoginModule.SelectedPayrollMonth = "";
            PayrollScreen screen = new PayrollScreen();

            // Main is invoked with a single argument, and the target is null because an entry
            // point is static.
            screen.Run(() => typeof(LoginModule).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "smart" } }));

            // Exactly one message is raised, the licence refusal, with no other message before or
            // after it.
            Assert.Equal(new[] { "License key is not valid. Please update the genuine license key." }, screen.Messages);
            Assert.Equal("", LoginModule.SelectedPayrollMonth);
        }

        /// <summary>
        /// The program's start as the attendance suite runs it, with the logged-in user's name, on
        /// the fresh trial the login started: the session takes the user's admin flag and the last
        /// payroll month, and each menu item of the main window opens its screen.
        /// </summary>
        [Fact]
        public void StartSetsTheSessionAndTheMenuOpensEachScreen()
        {
            PayrollDatabase db = PayrollDatabase.New();
            int AdditionalEarningId = db.Insert("insert into PRoll_AdditionalEarning(AdditionalEarningName,Description,ModeOfPayment,JVID) values(?,'','',0)", "Incentive");
            // An additional-earning allotment of 500 for the payroll month is seeded before the
            // program starts.
            db.Exec("insert into PRoll_EmployeeAdditionalEarnings(EmployeeId,AdditionalEarningId,PayMonth,FromMonth,ToMonth,Amount,FormulaId) values(?,?,?,?,?,500,0)", db.EmployeeId, AdditionalEarningId, PayrollDatabase.Month, PayrollDatabase.Month, PayrollDatabase.Month);
            // The session is reset to no month and not admin, so the asserts can show that the
            // start set both.
            LoginModule.SelectedPayrollMonth = "";
            LoginModule.IsAdmin = 0;
            PayrollScreen screen = new PayrollScreen();
            System.Collections.Generic.List<string> titles = new System.Collections.Generic.List<string>();

            screen.Run(() =>
            {
                // The WinForms timer ticks on the thread running the entry point's message loop
                // and polls every 200 ms until the main window is visible.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
                    // While the main window does not exist yet or is hidden, the tick returns and
                    // waits for the next one.
                    if (main == null || !main.Visible)
                    {
                        return;
                    }
                    // Stopped before walking the menus, so no further tick runs while the items
                    // are being clicked.
                    timer.Stop();
                    foreach (ToolStripMenuItem objMenu in main.MainMenuStrip.Items)
                    {
                        foreach (ToolStripItem objItem in objMenu.DropDownItems)
                        {
                            // PerformClick raises each item's click, and DoEvents lets the opened
                            // screen finish showing before its title is read.
                            objItem.PerformClick();
                            Application.DoEvents();
                            // Only forms owned by the main window are collected and then closed,
                            // so each item's screen is recorded and gone before the next item is
                            // clicked.
                            titles.AddRange(main.OwnedForms.Select(c => c.Text));
                            foreach (Form objChild in main.OwnedForms)
                            {
                                objChild.Close();
                            }
                        }
                    }
                    // Closing the main window is expected to let the started program finish, so
                    // that the entry point and Run return.
                    main.Close();
                };
                timer.Start();
                typeof(LoginModule).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "smart" } });
            });

            // The start is expected to take IsAdmin 1 from the user and the last payroll month,
            // formatted MMM-yyyy with the invariant culture, e.g. Apr-2024.
            Assert.Equal(1, LoginModule.IsAdmin);
            Assert.Equal(PayrollDatabase.Month.ToString("MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture), LoginModule.SelectedPayrollMonth);
            // The titles are compared in menu order, one per item, so a reordered, extra or
            // missing screen fails this check.
            Assert.Equal(new[] { "Allot Employee Additional Earning", "Edit Additional Earning", "Employee Advance Details", "Employee Earned Salary", "Employee FBP Declaration MonthlyPage",
                "Employee Salary SheetDaily Wage", "Assign Employee NoWork Dates", "Multi Heads", "GratuityReport", "Loan Report", "Loan Transaction Report", "Salary Revision History",
                "Statutory Register", "Birthday Notification", "Work Anniversary Notification", "Probation Completed" }, titles);
        }
    }
}
