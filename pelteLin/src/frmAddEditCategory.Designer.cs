namespace pelteLin
{
    public partial class frmAddEditCategory : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddEditCategory));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.drp_RoundOff = new System.Windows.Forms.ComboBox();
            this.tabControl_ContinuousLate = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chk_IsCheckTillLastOut = new System.Windows.Forms.CheckBox();
            this.chk_IsConLeaveInSandwitch = new System.Windows.Forms.CheckBox();
            this.drp_TotalDurationFormula = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.drp_WorkDurationFormula = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.drp_FlexibleShiftType = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.drp_ForSinglePunch = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_MinOT = new System.Windows.Forms.MaskedTextBox();
            this.txt_MaxOT = new System.Windows.Forms.MaskedTextBox();
            this.txt_PartialDayAbsentMin = new System.Windows.Forms.MaskedTextBox();
            this.txt_PartialHalfDayMin = new System.Windows.Forms.MaskedTextBox();
            this.txt_AbsentDayMin = new System.Windows.Forms.MaskedTextBox();
            this.txt_HalfDayMins = new System.Windows.Forms.MaskedTextBox();
            this.mtxt_GraceTimeEarlyGoing = new System.Windows.Forms.MaskedTextBox();
            this.mtxt_LateGoingGraceTime = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chk_IsDeductBreakHours = new System.Windows.Forms.CheckBox();
            this.chk_IsConsiderLateGoingPunch = new System.Windows.Forms.CheckBox();
            this.chk_IsConsiderEarlyPunch = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chk_MarkWeeklyOff_HolidayAbsentBoth = new System.Windows.Forms.CheckBox();
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix = new System.Windows.Forms.CheckBox();
            this.chk_MarkWeeklyOff_HolidayAbsent = new System.Windows.Forms.CheckBox();
            this.chk_IsPartialAbsent = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chk_IsPartialCalculateHalfDay = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chk_IsCalculateAbsent = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chk_IsCalculateHalfDay = new System.Windows.Forms.CheckBox();
            this.chk_IsWeeklyOff2_5 = new System.Windows.Forms.CheckBox();
            this.chk_IsWeeklyOff2_4 = new System.Windows.Forms.CheckBox();
            this.chk_IsWeeklyOff2_3 = new System.Windows.Forms.CheckBox();
            this.chk_IsWeeklyOff2_2 = new System.Windows.Forms.CheckBox();
            this.chk_IsWeeklyOff2_1 = new System.Windows.Forms.CheckBox();
            this.drp_WeeklyOff2 = new System.Windows.Forms.ComboBox();
            this.chk_IsWeeklyOff2 = new System.Windows.Forms.CheckBox();
            this.drp_WeeklyOff1 = new System.Windows.Forms.ComboBox();
            this.chk_IsWeeklyOff1 = new System.Windows.Forms.CheckBox();
            this.chk_IsConsiderFirstAndLastPunch = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chk_IsMaxOT = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.drp_OTFormula = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ShortName = new System.Windows.Forms.TextBox();
            this.txt_CategotyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.tabControl_AdvanceDetails = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chk_IsConPenaltyDaysInPayDays = new System.Windows.Forms.CheckBox();
            this.chk_IsAbsentERecInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsHalfPresentERecInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsAbsentLRecInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsHalfPresentLRecInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsAbsentLessDInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsShiftMarkBeforeInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsContiEarlyInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsHalfPresentLessDInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsShiftMarkAfterInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsContiLateInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsDailyEarlyByMinsInPenalty = new System.Windows.Forms.CheckBox();
            this.chk_IsDailyLateByMinsInPenalty = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chk_IsRoundDownOTtoNearestHour = new System.Windows.Forms.CheckBox();
            this.txt_MinAllowedOutDuration = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txt_DailyHrsDuration = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.chk_TotalMonthlyHr = new System.Windows.Forms.CheckBox();
            this.chk_ConsiderWOHODuration = new System.Windows.Forms.CheckBox();
            this.chk_IsCalLateEarlyForHalfPresent = new System.Windows.Forms.CheckBox();
            this.chk_IsAutoGrantCompOff = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_CalHalfCompOffNormalOTMins = new System.Windows.Forms.MaskedTextBox();
            this.txt_CalNoCompOffNormalOTMins = new System.Windows.Forms.MaskedTextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.chk_IsCalNoCompOffNormalOT = new System.Windows.Forms.CheckBox();
            this.chk_IsCalHalfCompOffNormalOT = new System.Windows.Forms.CheckBox();
            this.chk_IsConIntrPunchInBreak = new System.Windows.Forms.CheckBox();
            this.chk_IsRoundOTtoNearestHour = new System.Windows.Forms.CheckBox();
            this.chk_NeglectLastPunch = new System.Windows.Forms.CheckBox();
            this.chk_IsLateEarlyInStatus = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_AdjustLateComWithEarlyDays = new System.Windows.Forms.MaskedTextBox();
            this.chk_IsAdjustLateComWithEarly = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_CalculateHalfCompOffMins = new System.Windows.Forms.MaskedTextBox();
            this.txt_CalculateNoCompOffMins = new System.Windows.Forms.MaskedTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chk_CalculateNoCompOff = new System.Windows.Forms.CheckBox();
            this.chk_CalculateHalfCompOff = new System.Windows.Forms.CheckBox();
            this.chk_IsSetMEStatus = new System.Windows.Forms.CheckBox();
            this.chk_IsSetMissedPunchStatus = new System.Windows.Forms.CheckBox();
            this.chk_IsCheckMissPunchForAll = new System.Windows.Forms.CheckBox();
            this.chk_IsConMissPunchInPrAb = new System.Windows.Forms.CheckBox();
            this.chk_IsUseHHmmss = new System.Windows.Forms.CheckBox();
            this.chk_IsMarkWOAHOAforLDur = new System.Windows.Forms.CheckBox();
            this.chk_IsMarkWOPHOP = new System.Windows.Forms.CheckBox();
            this.chk_IsCalLateEarlyForAbsent = new System.Windows.Forms.CheckBox();
            this.chk_IsDeductBreakDuInOTWOHP = new System.Windows.Forms.CheckBox();
            this.Chk_ConsiderWP_HPInOT = new System.Windows.Forms.CheckBox();
            this.tabPage_ContiLate = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chk_IsContiLateByWithEarlyBy = new System.Windows.Forms.CheckBox();
            this.chk_IsPerformSameConsecutiveLate = new System.Windows.Forms.CheckBox();
            this.chk_IsDeductCon_Le_Ab_LateByDays = new System.Windows.Forms.CheckBox();
            this.rbtn_MarkHalfLateAbsent = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.rbtn_DeductLeaveforContinuous = new System.Windows.Forms.RadioButton();
            this.drp_DeductLeaveDayforContinuous = new System.Windows.Forms.ComboBox();
            this.drp_DeductContiLateLeaveLateFor = new System.Windows.Forms.ComboBox();
            this.drp_MarkLateAbsent = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.drp_DeductContiLateLeaveType1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.drp_NumberOfDays = new System.Windows.Forms.ComboBox();
            this.drp_DeductContiLateLeaveType3 = new System.Windows.Forms.ComboBox();
            this.drp_DeductContiLateLeaveType2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chk_IsPerformSameConsecutiveEarly = new System.Windows.Forms.CheckBox();
            this.chk_IsDeductCon_Le_Ab_EarlyByDays = new System.Windows.Forms.CheckBox();
            this.chk_IsMarkConEarly = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.rbtn_IsDeductContiEarlyLeave = new System.Windows.Forms.RadioButton();
            this.drp_DeductContiEarlyLeaveDay = new System.Windows.Forms.ComboBox();
            this.drp_DeductContiEarlyLeaveEarlyFor = new System.Windows.Forms.ComboBox();
            this.drp_AbsentTypeConEarly = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.drp_DeductContiEarlyLeaveType1 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.drp_ConEarlyDay = new System.Windows.Forms.ComboBox();
            this.drp_DeductContiEarlyLeaveType3 = new System.Windows.Forms.ComboBox();
            this.drp_DeductContiEarlyLeaveType2 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tabControl_LateByEarlyMins = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.drp_LateEarlyRecurringType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chk_IsDeduct_Le_Ab_LateByMins = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.rbtn_IsMarkHalfDayLateBy = new System.Windows.Forms.RadioButton();
            this.drp_DeductLateByLeaveDay = new System.Windows.Forms.ComboBox();
            this.txt_DeductLateByLeaveLateFor = new System.Windows.Forms.MaskedTextBox();
            this.rbtn_IsDeductLateByLeave = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.drp_DeductLateByLeaveType1 = new System.Windows.Forms.ComboBox();
            this.drp_DeductLateByLeaveType3 = new System.Windows.Forms.ComboBox();
            this.txt_LateByMin = new System.Windows.Forms.MaskedTextBox();
            this.drp_DeductLateByLeaveType2 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.chk_IsDeduct_Le_Ab_EarlByMins = new System.Windows.Forms.CheckBox();
            this.rbtn_IsMarkHalfDayEarlyBy = new System.Windows.Forms.RadioButton();
            this.txt_DeductEarlyByLeaveEarlyFor = new System.Windows.Forms.MaskedTextBox();
            this.drp_DeductEarlyByLeaveDay = new System.Windows.Forms.ComboBox();
            this.rbtn_IsDeductEarlyByLeave = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.drp_DeductEarlyByLeaveType3 = new System.Windows.Forms.ComboBox();
            this.drp_DeductEarlyByLeaveType1 = new System.Windows.Forms.ComboBox();
            this.txt_EarlyByMin = new System.Windows.Forms.MaskedTextBox();
            this.drp_DeductEarlyByLeaveType2 = new System.Windows.Forms.ComboBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabControl_ContinuousLate.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl_AdvanceDetails.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage_ContiLate.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabControl_LateByEarlyMins.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.drp_RoundOff);
            this.groupBox1.Controls.Add(this.tabControl_ContinuousLate);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(885, 507);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // drp_RoundOff
            // 
            this.drp_RoundOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_RoundOff.FormattingEnabled = true;
            this.drp_RoundOff.Items.AddRange(new object[] {
            "0",
            "15",
            "30",
            "60"});
            this.drp_RoundOff.Location = new System.Drawing.Point(766, 269);
            this.drp_RoundOff.Name = "drp_RoundOff";
            this.drp_RoundOff.Size = new System.Drawing.Size(74, 24);
            this.drp_RoundOff.TabIndex = 195;
            // 
            // tabControl_ContinuousLate
            // 
            this.tabControl_ContinuousLate.Controls.Add(this.tabPage1);
            this.tabControl_ContinuousLate.Controls.Add(this.tabControl_AdvanceDetails);
            this.tabControl_ContinuousLate.Controls.Add(this.tabPage_ContiLate);
            this.tabControl_ContinuousLate.Controls.Add(this.tabControl_LateByEarlyMins);
            this.tabControl_ContinuousLate.Location = new System.Drawing.Point(3, 15);
            this.tabControl_ContinuousLate.Name = "tabControl_ContinuousLate";
            this.tabControl_ContinuousLate.SelectedIndex = 0;
            this.tabControl_ContinuousLate.Size = new System.Drawing.Size(861, 486);
            this.tabControl_ContinuousLate.TabIndex = 89;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chk_IsCheckTillLastOut);
            this.tabPage1.Controls.Add(this.chk_IsConLeaveInSandwitch);
            this.tabPage1.Controls.Add(this.drp_TotalDurationFormula);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.drp_WorkDurationFormula);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.drp_FlexibleShiftType);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.drp_ForSinglePunch);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txt_MinOT);
            this.tabPage1.Controls.Add(this.txt_MaxOT);
            this.tabPage1.Controls.Add(this.txt_PartialDayAbsentMin);
            this.tabPage1.Controls.Add(this.txt_PartialHalfDayMin);
            this.tabPage1.Controls.Add(this.txt_AbsentDayMin);
            this.tabPage1.Controls.Add(this.txt_HalfDayMins);
            this.tabPage1.Controls.Add(this.mtxt_GraceTimeEarlyGoing);
            this.tabPage1.Controls.Add(this.mtxt_LateGoingGraceTime);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.chk_IsDeductBreakHours);
            this.tabPage1.Controls.Add(this.chk_IsConsiderLateGoingPunch);
            this.tabPage1.Controls.Add(this.chk_IsConsiderEarlyPunch);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.chk_MarkWeeklyOff_HolidayAbsentBoth);
            this.tabPage1.Controls.Add(this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix);
            this.tabPage1.Controls.Add(this.chk_MarkWeeklyOff_HolidayAbsent);
            this.tabPage1.Controls.Add(this.chk_IsPartialAbsent);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.chk_IsPartialCalculateHalfDay);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.chk_IsCalculateAbsent);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.chk_IsCalculateHalfDay);
            this.tabPage1.Controls.Add(this.chk_IsWeeklyOff2_5);
            this.tabPage1.Controls.Add(this.chk_IsWeeklyOff2_4);
            this.tabPage1.Controls.Add(this.chk_IsWeeklyOff2_3);
            this.tabPage1.Controls.Add(this.chk_IsWeeklyOff2_2);
            this.tabPage1.Controls.Add(this.chk_IsWeeklyOff2_1);
            this.tabPage1.Controls.Add(this.drp_WeeklyOff2);
            this.tabPage1.Controls.Add(this.chk_IsWeeklyOff2);
            this.tabPage1.Controls.Add(this.drp_WeeklyOff1);
            this.tabPage1.Controls.Add(this.chk_IsWeeklyOff1);
            this.tabPage1.Controls.Add(this.chk_IsConsiderFirstAndLastPunch);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.chk_IsMaxOT);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.drp_OTFormula);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txt_ShortName);
            this.tabPage1.Controls.Add(this.txt_CategotyName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lbl_Name);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(853, 457);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Basic Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // chk_IsCheckTillLastOut
            // 
            this.chk_IsCheckTillLastOut.AutoSize = true;
            this.chk_IsCheckTillLastOut.Location = new System.Drawing.Point(554, 179);
            this.chk_IsCheckTillLastOut.Name = "chk_IsCheckTillLastOut";
            this.chk_IsCheckTillLastOut.Size = new System.Drawing.Size(140, 20);
            this.chk_IsCheckTillLastOut.TabIndex = 151;
            this.chk_IsCheckTillLastOut.Text = "Check Till LastOut";
            this.chk_IsCheckTillLastOut.UseVisualStyleBackColor = true;
            // 
            // chk_IsConLeaveInSandwitch
            // 
            this.chk_IsConLeaveInSandwitch.AutoSize = true;
            this.chk_IsConLeaveInSandwitch.Location = new System.Drawing.Point(375, 300);
            this.chk_IsConLeaveInSandwitch.Name = "chk_IsConLeaveInSandwitch";
            this.chk_IsConLeaveInSandwitch.Size = new System.Drawing.Size(259, 20);
            this.chk_IsConLeaveInSandwitch.TabIndex = 150;
            this.chk_IsConLeaveInSandwitch.Text = "Is Consider Leave for Prefix and Suffix";
            this.chk_IsConLeaveInSandwitch.UseVisualStyleBackColor = true;
            // 
            // drp_TotalDurationFormula
            // 
            this.drp_TotalDurationFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_TotalDurationFormula.FormattingEnabled = true;
            this.drp_TotalDurationFormula.Items.AddRange(new object[] {
            "WorkDuration+OT",
            "OutTime- InTime"});
            this.drp_TotalDurationFormula.Location = new System.Drawing.Point(744, 114);
            this.drp_TotalDurationFormula.Name = "drp_TotalDurationFormula";
            this.drp_TotalDurationFormula.Size = new System.Drawing.Size(103, 24);
            this.drp_TotalDurationFormula.TabIndex = 149;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(627, 116);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(149, 16);
            this.label36.TabIndex = 148;
            this.label36.Text = "Total Duration Formula";
            // 
            // drp_WorkDurationFormula
            // 
            this.drp_WorkDurationFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_WorkDurationFormula.FormattingEnabled = true;
            this.drp_WorkDurationFormula.Items.AddRange(new object[] {
            "Within Shift Worked Duration",
            "Shift Duration"});
            this.drp_WorkDurationFormula.Location = new System.Drawing.Point(490, 113);
            this.drp_WorkDurationFormula.Name = "drp_WorkDurationFormula";
            this.drp_WorkDurationFormula.Size = new System.Drawing.Size(133, 24);
            this.drp_WorkDurationFormula.TabIndex = 145;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(373, 115);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(151, 16);
            this.label35.TabIndex = 144;
            this.label35.Text = "Work Duration Formula";
            // 
            // drp_FlexibleShiftType
            // 
            this.drp_FlexibleShiftType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_FlexibleShiftType.FormattingEnabled = true;
            this.drp_FlexibleShiftType.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.drp_FlexibleShiftType.Location = new System.Drawing.Point(713, 271);
            this.drp_FlexibleShiftType.Name = "drp_FlexibleShiftType";
            this.drp_FlexibleShiftType.Size = new System.Drawing.Size(133, 24);
            this.drp_FlexibleShiftType.TabIndex = 141;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(609, 274);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(121, 16);
            this.label29.TabIndex = 140;
            this.label29.Text = "Flexible Shift Type";
            // 
            // drp_ForSinglePunch
            // 
            this.drp_ForSinglePunch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_ForSinglePunch.FormattingEnabled = true;
            this.drp_ForSinglePunch.Items.AddRange(new object[] {
            "In punch + 1 mins",
            "Shift End Time",
            "No System Entry (S.E) +Present",
            "No System Entry (S.E) +Absent"});
            this.drp_ForSinglePunch.Location = new System.Drawing.Point(193, 112);
            this.drp_ForSinglePunch.Name = "drp_ForSinglePunch";
            this.drp_ForSinglePunch.Size = new System.Drawing.Size(176, 24);
            this.drp_ForSinglePunch.TabIndex = 134;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 114);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(223, 16);
            this.label16.TabIndex = 133;
            this.label16.Text = "For Single Punch Mark out Punch as";
            // 
            // txt_MinOT
            // 
            this.txt_MinOT.Location = new System.Drawing.Point(441, 52);
            this.txt_MinOT.Mask = "00000";
            this.txt_MinOT.Name = "txt_MinOT";
            this.txt_MinOT.Size = new System.Drawing.Size(48, 24);
            this.txt_MinOT.TabIndex = 95;
            this.txt_MinOT.ValidatingType = typeof(int);
            // 
            // txt_MaxOT
            // 
            this.txt_MaxOT.Enabled = false;
            this.txt_MaxOT.Location = new System.Drawing.Point(570, 51);
            this.txt_MaxOT.Mask = "00000";
            this.txt_MaxOT.Name = "txt_MaxOT";
            this.txt_MaxOT.Size = new System.Drawing.Size(48, 24);
            this.txt_MaxOT.TabIndex = 99;
            this.txt_MaxOT.ValidatingType = typeof(int);
            // 
            // txt_PartialDayAbsentMin
            // 
            this.txt_PartialDayAbsentMin.Enabled = false;
            this.txt_PartialDayAbsentMin.Location = new System.Drawing.Point(727, 238);
            this.txt_PartialDayAbsentMin.Mask = "00000";
            this.txt_PartialDayAbsentMin.Name = "txt_PartialDayAbsentMin";
            this.txt_PartialDayAbsentMin.Size = new System.Drawing.Size(35, 24);
            this.txt_PartialDayAbsentMin.TabIndex = 125;
            this.txt_PartialDayAbsentMin.ValidatingType = typeof(int);
            // 
            // txt_PartialHalfDayMin
            // 
            this.txt_PartialHalfDayMin.Enabled = false;
            this.txt_PartialHalfDayMin.Location = new System.Drawing.Point(320, 238);
            this.txt_PartialHalfDayMin.Mask = "00000";
            this.txt_PartialHalfDayMin.Name = "txt_PartialHalfDayMin";
            this.txt_PartialHalfDayMin.Size = new System.Drawing.Size(34, 24);
            this.txt_PartialHalfDayMin.TabIndex = 122;
            this.txt_PartialHalfDayMin.ValidatingType = typeof(int);
            // 
            // txt_AbsentDayMin
            // 
            this.txt_AbsentDayMin.Enabled = false;
            this.txt_AbsentDayMin.Location = new System.Drawing.Point(584, 210);
            this.txt_AbsentDayMin.Mask = "00000";
            this.txt_AbsentDayMin.Name = "txt_AbsentDayMin";
            this.txt_AbsentDayMin.Size = new System.Drawing.Size(48, 24);
            this.txt_AbsentDayMin.TabIndex = 119;
            this.txt_AbsentDayMin.ValidatingType = typeof(int);
            // 
            // txt_HalfDayMins
            // 
            this.txt_HalfDayMins.Enabled = false;
            this.txt_HalfDayMins.Location = new System.Drawing.Point(256, 210);
            this.txt_HalfDayMins.Mask = "00000";
            this.txt_HalfDayMins.Name = "txt_HalfDayMins";
            this.txt_HalfDayMins.Size = new System.Drawing.Size(48, 24);
            this.txt_HalfDayMins.TabIndex = 117;
            this.txt_HalfDayMins.ValidatingType = typeof(int);
            // 
            // mtxt_GraceTimeEarlyGoing
            // 
            this.mtxt_GraceTimeEarlyGoing.Location = new System.Drawing.Point(769, 83);
            this.mtxt_GraceTimeEarlyGoing.Mask = "00000";
            this.mtxt_GraceTimeEarlyGoing.Name = "mtxt_GraceTimeEarlyGoing";
            this.mtxt_GraceTimeEarlyGoing.Size = new System.Drawing.Size(50, 24);
            this.mtxt_GraceTimeEarlyGoing.TabIndex = 103;
            this.mtxt_GraceTimeEarlyGoing.ValidatingType = typeof(int);
            // 
            // mtxt_LateGoingGraceTime
            // 
            this.mtxt_LateGoingGraceTime.Location = new System.Drawing.Point(538, 84);
            this.mtxt_LateGoingGraceTime.Mask = "00000";
            this.mtxt_LateGoingGraceTime.Name = "mtxt_LateGoingGraceTime";
            this.mtxt_LateGoingGraceTime.Size = new System.Drawing.Size(42, 24);
            this.mtxt_LateGoingGraceTime.TabIndex = 102;
            this.mtxt_LateGoingGraceTime.ValidatingType = typeof(int);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(633, 85);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(170, 16);
            this.label15.TabIndex = 132;
            this.label15.Text = "Grace Time for Early Going";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(394, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(176, 16);
            this.label9.TabIndex = 131;
            this.label9.Text = "Grace Time for Late Coming";
            // 
            // chk_IsDeductBreakHours
            // 
            this.chk_IsDeductBreakHours.AutoSize = true;
            this.chk_IsDeductBreakHours.Location = new System.Drawing.Point(330, 179);
            this.chk_IsDeductBreakHours.Name = "chk_IsDeductBreakHours";
            this.chk_IsDeductBreakHours.Size = new System.Drawing.Size(276, 20);
            this.chk_IsDeductBreakHours.TabIndex = 115;
            this.chk_IsDeductBreakHours.Text = "Deduct Break Hours from Work Duration";
            this.chk_IsDeductBreakHours.UseVisualStyleBackColor = true;
            // 
            // chk_IsConsiderLateGoingPunch
            // 
            this.chk_IsConsiderLateGoingPunch.AutoSize = true;
            this.chk_IsConsiderLateGoingPunch.Checked = true;
            this.chk_IsConsiderLateGoingPunch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsConsiderLateGoingPunch.Location = new System.Drawing.Point(171, 179);
            this.chk_IsConsiderLateGoingPunch.Name = "chk_IsConsiderLateGoingPunch";
            this.chk_IsConsiderLateGoingPunch.Size = new System.Drawing.Size(193, 20);
            this.chk_IsConsiderLateGoingPunch.TabIndex = 114;
            this.chk_IsConsiderLateGoingPunch.Text = "Consider Late Going Punch";
            this.chk_IsConsiderLateGoingPunch.UseVisualStyleBackColor = true;
            // 
            // chk_IsConsiderEarlyPunch
            // 
            this.chk_IsConsiderEarlyPunch.AutoSize = true;
            this.chk_IsConsiderEarlyPunch.Checked = true;
            this.chk_IsConsiderEarlyPunch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsConsiderEarlyPunch.Location = new System.Drawing.Point(7, 178);
            this.chk_IsConsiderEarlyPunch.Name = "chk_IsConsiderEarlyPunch";
            this.chk_IsConsiderEarlyPunch.Size = new System.Drawing.Size(209, 20);
            this.chk_IsConsiderEarlyPunch.TabIndex = 113;
            this.chk_IsConsiderEarlyPunch.Text = "Consider Early Coming Punch";
            this.chk_IsConsiderEarlyPunch.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(635, 214);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 16);
            this.label14.TabIndex = 130;
            this.label14.Text = "Mins";
            // 
            // chk_MarkWeeklyOff_HolidayAbsentBoth
            // 
            this.chk_MarkWeeklyOff_HolidayAbsentBoth.AutoSize = true;
            this.chk_MarkWeeklyOff_HolidayAbsentBoth.Location = new System.Drawing.Point(8, 300);
            this.chk_MarkWeeklyOff_HolidayAbsentBoth.Name = "chk_MarkWeeklyOff_HolidayAbsentBoth";
            this.chk_MarkWeeklyOff_HolidayAbsentBoth.Size = new System.Drawing.Size(461, 20);
            this.chk_MarkWeeklyOff_HolidayAbsentBoth.TabIndex = 128;
            this.chk_MarkWeeklyOff_HolidayAbsentBoth.Text = "Mark Weekly Off and Holiday as Absent if prefix and Suffix day is absent";
            this.chk_MarkWeeklyOff_HolidayAbsentBoth.UseVisualStyleBackColor = true;
            // 
            // chk_IsMarkWeeklyOff_HolidayAbsentSuffix
            // 
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix.AutoSize = true;
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix.Location = new System.Drawing.Point(326, 273);
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix.Name = "chk_IsMarkWeeklyOff_HolidayAbsentSuffix";
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix.Size = new System.Drawing.Size(317, 20);
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix.TabIndex = 127;
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix.Text = "Mark WO and H as Absent if Suffix day is absent";
            this.chk_IsMarkWeeklyOff_HolidayAbsentSuffix.UseVisualStyleBackColor = true;
            // 
            // chk_MarkWeeklyOff_HolidayAbsent
            // 
            this.chk_MarkWeeklyOff_HolidayAbsent.AutoSize = true;
            this.chk_MarkWeeklyOff_HolidayAbsent.Location = new System.Drawing.Point(7, 273);
            this.chk_MarkWeeklyOff_HolidayAbsent.Name = "chk_MarkWeeklyOff_HolidayAbsent";
            this.chk_MarkWeeklyOff_HolidayAbsent.Size = new System.Drawing.Size(400, 20);
            this.chk_MarkWeeklyOff_HolidayAbsent.TabIndex = 126;
            this.chk_MarkWeeklyOff_HolidayAbsent.Text = "Mark Weekly Off and Holiday as Absent if prefix day is Absent";
            this.chk_MarkWeeklyOff_HolidayAbsent.UseVisualStyleBackColor = true;
            // 
            // chk_IsPartialAbsent
            // 
            this.chk_IsPartialAbsent.AutoSize = true;
            this.chk_IsPartialAbsent.Location = new System.Drawing.Point(396, 240);
            this.chk_IsPartialAbsent.Name = "chk_IsPartialAbsent";
            this.chk_IsPartialAbsent.Size = new System.Drawing.Size(420, 20);
            this.chk_IsPartialAbsent.TabIndex = 123;
            this.chk_IsPartialAbsent.Text = "On Partial Day Calculate Absent day if Work Duration is less than";
            this.chk_IsPartialAbsent.UseVisualStyleBackColor = true;
            this.chk_IsPartialAbsent.CheckedChanged += new System.EventHandler(this.chk_IsPartialAbsent_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(766, 241);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 16);
            this.label8.TabIndex = 129;
            this.label8.Text = "Mins";
            // 
            // chk_IsPartialCalculateHalfDay
            // 
            this.chk_IsPartialCalculateHalfDay.AutoSize = true;
            this.chk_IsPartialCalculateHalfDay.Location = new System.Drawing.Point(8, 240);
            this.chk_IsPartialCalculateHalfDay.Name = "chk_IsPartialCalculateHalfDay";
            this.chk_IsPartialCalculateHalfDay.Size = new System.Drawing.Size(402, 20);
            this.chk_IsPartialCalculateHalfDay.TabIndex = 121;
            this.chk_IsPartialCalculateHalfDay.Text = "On Partial Day Calculate Half day if Work Duration is less than";
            this.chk_IsPartialCalculateHalfDay.UseVisualStyleBackColor = true;
            this.chk_IsPartialCalculateHalfDay.CheckedChanged += new System.EventHandler(this.chk_IsPartialCalculateHalfDay_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(358, 242);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 16);
            this.label7.TabIndex = 124;
            this.label7.Text = "Mins";
            // 
            // chk_IsCalculateAbsent
            // 
            this.chk_IsCalculateAbsent.AutoSize = true;
            this.chk_IsCalculateAbsent.Location = new System.Drawing.Point(339, 212);
            this.chk_IsCalculateAbsent.Name = "chk_IsCalculateAbsent";
            this.chk_IsCalculateAbsent.Size = new System.Drawing.Size(305, 20);
            this.chk_IsCalculateAbsent.TabIndex = 118;
            this.chk_IsCalculateAbsent.Text = "Calculate Absent if Work Duration is less than";
            this.chk_IsCalculateAbsent.UseVisualStyleBackColor = true;
            this.chk_IsCalculateAbsent.CheckedChanged += new System.EventHandler(this.chk_IsCalculateAbsent_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(307, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 16);
            this.label6.TabIndex = 120;
            this.label6.Text = "Mins";
            // 
            // chk_IsCalculateHalfDay
            // 
            this.chk_IsCalculateHalfDay.AutoSize = true;
            this.chk_IsCalculateHalfDay.Location = new System.Drawing.Point(7, 210);
            this.chk_IsCalculateHalfDay.Name = "chk_IsCalculateHalfDay";
            this.chk_IsCalculateHalfDay.Size = new System.Drawing.Size(312, 20);
            this.chk_IsCalculateHalfDay.TabIndex = 116;
            this.chk_IsCalculateHalfDay.Text = "Calculate Half day if Work Duration is less than";
            this.chk_IsCalculateHalfDay.UseVisualStyleBackColor = true;
            this.chk_IsCalculateHalfDay.CheckedChanged += new System.EventHandler(this.chk_IsCalculateHalfDay_CheckedChanged);
            // 
            // chk_IsWeeklyOff2_5
            // 
            this.chk_IsWeeklyOff2_5.AutoSize = true;
            this.chk_IsWeeklyOff2_5.Enabled = false;
            this.chk_IsWeeklyOff2_5.Location = new System.Drawing.Point(582, 145);
            this.chk_IsWeeklyOff2_5.Name = "chk_IsWeeklyOff2_5";
            this.chk_IsWeeklyOff2_5.Size = new System.Drawing.Size(51, 20);
            this.chk_IsWeeklyOff2_5.TabIndex = 112;
            this.chk_IsWeeklyOff2_5.Text = "5th";
            this.chk_IsWeeklyOff2_5.UseVisualStyleBackColor = true;
            // 
            // chk_IsWeeklyOff2_4
            // 
            this.chk_IsWeeklyOff2_4.AutoSize = true;
            this.chk_IsWeeklyOff2_4.Enabled = false;
            this.chk_IsWeeklyOff2_4.Location = new System.Drawing.Point(545, 145);
            this.chk_IsWeeklyOff2_4.Name = "chk_IsWeeklyOff2_4";
            this.chk_IsWeeklyOff2_4.Size = new System.Drawing.Size(51, 20);
            this.chk_IsWeeklyOff2_4.TabIndex = 111;
            this.chk_IsWeeklyOff2_4.Text = "4th";
            this.chk_IsWeeklyOff2_4.UseVisualStyleBackColor = true;
            // 
            // chk_IsWeeklyOff2_3
            // 
            this.chk_IsWeeklyOff2_3.AutoSize = true;
            this.chk_IsWeeklyOff2_3.Enabled = false;
            this.chk_IsWeeklyOff2_3.Location = new System.Drawing.Point(506, 145);
            this.chk_IsWeeklyOff2_3.Name = "chk_IsWeeklyOff2_3";
            this.chk_IsWeeklyOff2_3.Size = new System.Drawing.Size(52, 20);
            this.chk_IsWeeklyOff2_3.TabIndex = 110;
            this.chk_IsWeeklyOff2_3.Text = "3rd";
            this.chk_IsWeeklyOff2_3.UseVisualStyleBackColor = true;
            // 
            // chk_IsWeeklyOff2_2
            // 
            this.chk_IsWeeklyOff2_2.AutoSize = true;
            this.chk_IsWeeklyOff2_2.Enabled = false;
            this.chk_IsWeeklyOff2_2.Location = new System.Drawing.Point(464, 145);
            this.chk_IsWeeklyOff2_2.Name = "chk_IsWeeklyOff2_2";
            this.chk_IsWeeklyOff2_2.Size = new System.Drawing.Size(54, 20);
            this.chk_IsWeeklyOff2_2.TabIndex = 109;
            this.chk_IsWeeklyOff2_2.Text = "2nd";
            this.chk_IsWeeklyOff2_2.UseVisualStyleBackColor = true;
            // 
            // chk_IsWeeklyOff2_1
            // 
            this.chk_IsWeeklyOff2_1.AutoSize = true;
            this.chk_IsWeeklyOff2_1.Enabled = false;
            this.chk_IsWeeklyOff2_1.Location = new System.Drawing.Point(427, 145);
            this.chk_IsWeeklyOff2_1.Name = "chk_IsWeeklyOff2_1";
            this.chk_IsWeeklyOff2_1.Size = new System.Drawing.Size(49, 20);
            this.chk_IsWeeklyOff2_1.TabIndex = 108;
            this.chk_IsWeeklyOff2_1.Text = "1st";
            this.chk_IsWeeklyOff2_1.UseVisualStyleBackColor = true;
            // 
            // drp_WeeklyOff2
            // 
            this.drp_WeeklyOff2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_WeeklyOff2.Enabled = false;
            this.drp_WeeklyOff2.FormattingEnabled = true;
            this.drp_WeeklyOff2.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.drp_WeeklyOff2.Location = new System.Drawing.Point(329, 142);
            this.drp_WeeklyOff2.Name = "drp_WeeklyOff2";
            this.drp_WeeklyOff2.Size = new System.Drawing.Size(92, 24);
            this.drp_WeeklyOff2.TabIndex = 107;
            // 
            // chk_IsWeeklyOff2
            // 
            this.chk_IsWeeklyOff2.AutoSize = true;
            this.chk_IsWeeklyOff2.Location = new System.Drawing.Point(238, 145);
            this.chk_IsWeeklyOff2.Name = "chk_IsWeeklyOff2";
            this.chk_IsWeeklyOff2.Size = new System.Drawing.Size(105, 20);
            this.chk_IsWeeklyOff2.TabIndex = 106;
            this.chk_IsWeeklyOff2.Text = "Weekly Off 2";
            this.chk_IsWeeklyOff2.UseVisualStyleBackColor = true;
            this.chk_IsWeeklyOff2.CheckedChanged += new System.EventHandler(this.chk_IsWeeklyOff2_CheckedChanged);
            // 
            // drp_WeeklyOff1
            // 
            this.drp_WeeklyOff1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_WeeklyOff1.Enabled = false;
            this.drp_WeeklyOff1.FormattingEnabled = true;
            this.drp_WeeklyOff1.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.drp_WeeklyOff1.Location = new System.Drawing.Point(98, 142);
            this.drp_WeeklyOff1.Name = "drp_WeeklyOff1";
            this.drp_WeeklyOff1.Size = new System.Drawing.Size(99, 24);
            this.drp_WeeklyOff1.TabIndex = 105;
            // 
            // chk_IsWeeklyOff1
            // 
            this.chk_IsWeeklyOff1.AutoSize = true;
            this.chk_IsWeeklyOff1.Location = new System.Drawing.Point(7, 144);
            this.chk_IsWeeklyOff1.Name = "chk_IsWeeklyOff1";
            this.chk_IsWeeklyOff1.Size = new System.Drawing.Size(105, 20);
            this.chk_IsWeeklyOff1.TabIndex = 104;
            this.chk_IsWeeklyOff1.Text = "Weekly Off 1";
            this.chk_IsWeeklyOff1.UseVisualStyleBackColor = true;
            this.chk_IsWeeklyOff1.CheckedChanged += new System.EventHandler(this.chk_IsWeeklyOff1_CheckedChanged);
            // 
            // chk_IsConsiderFirstAndLastPunch
            // 
            this.chk_IsConsiderFirstAndLastPunch.AutoSize = true;
            this.chk_IsConsiderFirstAndLastPunch.Checked = true;
            this.chk_IsConsiderFirstAndLastPunch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsConsiderFirstAndLastPunch.Location = new System.Drawing.Point(6, 87);
            this.chk_IsConsiderFirstAndLastPunch.Name = "chk_IsConsiderFirstAndLastPunch";
            this.chk_IsConsiderFirstAndLastPunch.Size = new System.Drawing.Size(351, 20);
            this.chk_IsConsiderFirstAndLastPunch.TabIndex = 101;
            this.chk_IsConsiderFirstAndLastPunch.Text = "Consider Only First and Last Punch in Att Calculation";
            this.chk_IsConsiderFirstAndLastPunch.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(522, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 16);
            this.label5.TabIndex = 96;
            this.label5.Text = "Max OT";
            // 
            // chk_IsMaxOT
            // 
            this.chk_IsMaxOT.AutoSize = true;
            this.chk_IsMaxOT.Location = new System.Drawing.Point(503, 54);
            this.chk_IsMaxOT.Name = "chk_IsMaxOT";
            this.chk_IsMaxOT.Size = new System.Drawing.Size(18, 17);
            this.chk_IsMaxOT.TabIndex = 98;
            this.chk_IsMaxOT.UseVisualStyleBackColor = true;
            this.chk_IsMaxOT.CheckedChanged += new System.EventHandler(this.chk_IsMaxOT_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(393, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 16);
            this.label4.TabIndex = 100;
            this.label4.Text = "Min OT";
            // 
            // drp_OTFormula
            // 
            this.drp_OTFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_OTFormula.FormattingEnabled = true;
            this.drp_OTFormula.Items.AddRange(new object[] {
            "OT Not Applicable",
            "Out Punch - Shift End Time",
            "Total Duration - Shift Hours",
            "Early Coming + Late Going",
            "Total Duration - TotalOutHours",
            "TotalDuration-ShiftDuration(Flexi Shift Only)"});
            this.drp_OTFormula.Location = new System.Drawing.Point(100, 53);
            this.drp_OTFormula.Name = "drp_OTFormula";
            this.drp_OTFormula.Size = new System.Drawing.Size(278, 24);
            this.drp_OTFormula.TabIndex = 94;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 16);
            this.label3.TabIndex = 97;
            this.label3.Text = "OT Formula";
            // 
            // txt_ShortName
            // 
            this.txt_ShortName.Location = new System.Drawing.Point(468, 19);
            this.txt_ShortName.Name = "txt_ShortName";
            this.txt_ShortName.Size = new System.Drawing.Size(150, 24);
            this.txt_ShortName.TabIndex = 92;
            // 
            // txt_CategotyName
            // 
            this.txt_CategotyName.Location = new System.Drawing.Point(100, 19);
            this.txt_CategotyName.Name = "txt_CategotyName";
            this.txt_CategotyName.Size = new System.Drawing.Size(278, 24);
            this.txt_CategotyName.TabIndex = 90;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(391, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 17);
            this.label2.TabIndex = 93;
            this.label2.Text = "Short Name";
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name.Location = new System.Drawing.Point(3, 22);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(119, 17);
            this.lbl_Name.TabIndex = 91;
            this.lbl_Name.Text = "Category Name";
            // 
            // tabControl_AdvanceDetails
            // 
            this.tabControl_AdvanceDetails.Controls.Add(this.groupBox8);
            this.tabControl_AdvanceDetails.Controls.Add(this.groupBox7);
            this.tabControl_AdvanceDetails.Location = new System.Drawing.Point(4, 25);
            this.tabControl_AdvanceDetails.Name = "tabControl_AdvanceDetails";
            this.tabControl_AdvanceDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl_AdvanceDetails.Size = new System.Drawing.Size(853, 457);
            this.tabControl_AdvanceDetails.TabIndex = 3;
            this.tabControl_AdvanceDetails.Text = "Advance Details";
            this.tabControl_AdvanceDetails.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chk_IsConPenaltyDaysInPayDays);
            this.groupBox8.Controls.Add(this.chk_IsAbsentERecInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsHalfPresentERecInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsAbsentLRecInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsHalfPresentLRecInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsAbsentLessDInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsShiftMarkBeforeInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsContiEarlyInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsHalfPresentLessDInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsShiftMarkAfterInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsContiLateInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsDailyEarlyByMinsInPenalty);
            this.groupBox8.Controls.Add(this.chk_IsDailyLateByMinsInPenalty);
            this.groupBox8.Location = new System.Drawing.Point(6, 265);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(827, 190);
            this.groupBox8.TabIndex = 188;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Penalty Incident";
            // 
            // chk_IsConPenaltyDaysInPayDays
            // 
            this.chk_IsConPenaltyDaysInPayDays.AutoSize = true;
            this.chk_IsConPenaltyDaysInPayDays.Location = new System.Drawing.Point(13, 161);
            this.chk_IsConPenaltyDaysInPayDays.Name = "chk_IsConPenaltyDaysInPayDays";
            this.chk_IsConPenaltyDaysInPayDays.Size = new System.Drawing.Size(237, 20);
            this.chk_IsConPenaltyDaysInPayDays.TabIndex = 171;
            this.chk_IsConPenaltyDaysInPayDays.Text = "Consider Penalty Days in Pay Days";
            this.chk_IsConPenaltyDaysInPayDays.UseVisualStyleBackColor = true;
            this.chk_IsConPenaltyDaysInPayDays.Visible = false;
            // 
            // chk_IsAbsentERecInPenalty
            // 
            this.chk_IsAbsentERecInPenalty.AutoSize = true;
            this.chk_IsAbsentERecInPenalty.Location = new System.Drawing.Point(338, 138);
            this.chk_IsAbsentERecInPenalty.Name = "chk_IsAbsentERecInPenalty";
            this.chk_IsAbsentERecInPenalty.Size = new System.Drawing.Size(252, 20);
            this.chk_IsAbsentERecInPenalty.TabIndex = 170;
            this.chk_IsAbsentERecInPenalty.Text = "Consider Absent For Early Recurring";
            this.chk_IsAbsentERecInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsHalfPresentERecInPenalty
            // 
            this.chk_IsHalfPresentERecInPenalty.AutoSize = true;
            this.chk_IsHalfPresentERecInPenalty.Location = new System.Drawing.Point(338, 116);
            this.chk_IsHalfPresentERecInPenalty.Name = "chk_IsHalfPresentERecInPenalty";
            this.chk_IsHalfPresentERecInPenalty.Size = new System.Drawing.Size(284, 20);
            this.chk_IsHalfPresentERecInPenalty.TabIndex = 169;
            this.chk_IsHalfPresentERecInPenalty.Text = "Consider Half Present For Early Recurring";
            this.chk_IsHalfPresentERecInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsAbsentLRecInPenalty
            // 
            this.chk_IsAbsentLRecInPenalty.AutoSize = true;
            this.chk_IsAbsentLRecInPenalty.Location = new System.Drawing.Point(14, 139);
            this.chk_IsAbsentLRecInPenalty.Name = "chk_IsAbsentLRecInPenalty";
            this.chk_IsAbsentLRecInPenalty.Size = new System.Drawing.Size(247, 20);
            this.chk_IsAbsentLRecInPenalty.TabIndex = 168;
            this.chk_IsAbsentLRecInPenalty.Text = "Consider Absent For Late Recurring";
            this.chk_IsAbsentLRecInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsHalfPresentLRecInPenalty
            // 
            this.chk_IsHalfPresentLRecInPenalty.AutoSize = true;
            this.chk_IsHalfPresentLRecInPenalty.Location = new System.Drawing.Point(14, 117);
            this.chk_IsHalfPresentLRecInPenalty.Name = "chk_IsHalfPresentLRecInPenalty";
            this.chk_IsHalfPresentLRecInPenalty.Size = new System.Drawing.Size(313, 20);
            this.chk_IsHalfPresentLRecInPenalty.TabIndex = 167;
            this.chk_IsHalfPresentLRecInPenalty.Text = "Consider Mark Half Present For Late Recurring";
            this.chk_IsHalfPresentLRecInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsAbsentLessDInPenalty
            // 
            this.chk_IsAbsentLessDInPenalty.AutoSize = true;
            this.chk_IsAbsentLessDInPenalty.Location = new System.Drawing.Point(338, 95);
            this.chk_IsAbsentLessDInPenalty.Name = "chk_IsAbsentLessDInPenalty";
            this.chk_IsAbsentLessDInPenalty.Size = new System.Drawing.Size(354, 20);
            this.chk_IsAbsentLessDInPenalty.TabIndex = 166;
            this.chk_IsAbsentLessDInPenalty.Text = "Consider Mark Absent When work Less than duration";
            this.chk_IsAbsentLessDInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsShiftMarkBeforeInPenalty
            // 
            this.chk_IsShiftMarkBeforeInPenalty.AutoSize = true;
            this.chk_IsShiftMarkBeforeInPenalty.Location = new System.Drawing.Point(14, 72);
            this.chk_IsShiftMarkBeforeInPenalty.Name = "chk_IsShiftMarkBeforeInPenalty";
            this.chk_IsShiftMarkBeforeInPenalty.Size = new System.Drawing.Size(359, 20);
            this.chk_IsShiftMarkBeforeInPenalty.TabIndex = 165;
            this.chk_IsShiftMarkBeforeInPenalty.Text = "Consider Shift Mark Half Day when Leave Office Before";
            this.chk_IsShiftMarkBeforeInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsContiEarlyInPenalty
            // 
            this.chk_IsContiEarlyInPenalty.AutoSize = true;
            this.chk_IsContiEarlyInPenalty.Location = new System.Drawing.Point(338, 50);
            this.chk_IsContiEarlyInPenalty.Name = "chk_IsContiEarlyInPenalty";
            this.chk_IsContiEarlyInPenalty.Size = new System.Drawing.Size(210, 20);
            this.chk_IsContiEarlyInPenalty.TabIndex = 164;
            this.chk_IsContiEarlyInPenalty.Text = "Consider Continuous Early By";
            this.chk_IsContiEarlyInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsHalfPresentLessDInPenalty
            // 
            this.chk_IsHalfPresentLessDInPenalty.AutoSize = true;
            this.chk_IsHalfPresentLessDInPenalty.Location = new System.Drawing.Point(14, 95);
            this.chk_IsHalfPresentLessDInPenalty.Name = "chk_IsHalfPresentLessDInPenalty";
            this.chk_IsHalfPresentLessDInPenalty.Size = new System.Drawing.Size(386, 20);
            this.chk_IsHalfPresentLessDInPenalty.TabIndex = 163;
            this.chk_IsHalfPresentLessDInPenalty.Text = "Consider Mark Half Present When work Less than duration";
            this.chk_IsHalfPresentLessDInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsShiftMarkAfterInPenalty
            // 
            this.chk_IsShiftMarkAfterInPenalty.AutoSize = true;
            this.chk_IsShiftMarkAfterInPenalty.Location = new System.Drawing.Point(338, 74);
            this.chk_IsShiftMarkAfterInPenalty.Name = "chk_IsShiftMarkAfterInPenalty";
            this.chk_IsShiftMarkAfterInPenalty.Size = new System.Drawing.Size(371, 20);
            this.chk_IsShiftMarkAfterInPenalty.TabIndex = 162;
            this.chk_IsShiftMarkAfterInPenalty.Text = "Consider Shift Mark Half Day when Report to Office After";
            this.chk_IsShiftMarkAfterInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsContiLateInPenalty
            // 
            this.chk_IsContiLateInPenalty.AutoSize = true;
            this.chk_IsContiLateInPenalty.Location = new System.Drawing.Point(14, 49);
            this.chk_IsContiLateInPenalty.Name = "chk_IsContiLateInPenalty";
            this.chk_IsContiLateInPenalty.Size = new System.Drawing.Size(205, 20);
            this.chk_IsContiLateInPenalty.TabIndex = 161;
            this.chk_IsContiLateInPenalty.Text = "Consider Continuous Late By";
            this.chk_IsContiLateInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsDailyEarlyByMinsInPenalty
            // 
            this.chk_IsDailyEarlyByMinsInPenalty.AutoSize = true;
            this.chk_IsDailyEarlyByMinsInPenalty.Location = new System.Drawing.Point(338, 26);
            this.chk_IsDailyEarlyByMinsInPenalty.Name = "chk_IsDailyEarlyByMinsInPenalty";
            this.chk_IsDailyEarlyByMinsInPenalty.Size = new System.Drawing.Size(205, 20);
            this.chk_IsDailyEarlyByMinsInPenalty.TabIndex = 160;
            this.chk_IsDailyEarlyByMinsInPenalty.Text = "Consider Daily Early By mins";
            this.chk_IsDailyEarlyByMinsInPenalty.UseVisualStyleBackColor = true;
            // 
            // chk_IsDailyLateByMinsInPenalty
            // 
            this.chk_IsDailyLateByMinsInPenalty.AutoSize = true;
            this.chk_IsDailyLateByMinsInPenalty.Location = new System.Drawing.Point(14, 26);
            this.chk_IsDailyLateByMinsInPenalty.Name = "chk_IsDailyLateByMinsInPenalty";
            this.chk_IsDailyLateByMinsInPenalty.Size = new System.Drawing.Size(200, 20);
            this.chk_IsDailyLateByMinsInPenalty.TabIndex = 159;
            this.chk_IsDailyLateByMinsInPenalty.Text = "Consider Daily Late By mins";
            this.chk_IsDailyLateByMinsInPenalty.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chk_IsRoundDownOTtoNearestHour);
            this.groupBox7.Controls.Add(this.txt_MinAllowedOutDuration);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.label43);
            this.groupBox7.Controls.Add(this.txt_DailyHrsDuration);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.label39);
            this.groupBox7.Controls.Add(this.chk_TotalMonthlyHr);
            this.groupBox7.Controls.Add(this.chk_ConsiderWOHODuration);
            this.groupBox7.Controls.Add(this.chk_IsCalLateEarlyForHalfPresent);
            this.groupBox7.Controls.Add(this.chk_IsAutoGrantCompOff);
            this.groupBox7.Controls.Add(this.label37);
            this.groupBox7.Controls.Add(this.txt_CalHalfCompOffNormalOTMins);
            this.groupBox7.Controls.Add(this.txt_CalNoCompOffNormalOTMins);
            this.groupBox7.Controls.Add(this.label38);
            this.groupBox7.Controls.Add(this.chk_IsCalNoCompOffNormalOT);
            this.groupBox7.Controls.Add(this.chk_IsCalHalfCompOffNormalOT);
            this.groupBox7.Controls.Add(this.chk_IsConIntrPunchInBreak);
            this.groupBox7.Controls.Add(this.chk_IsRoundOTtoNearestHour);
            this.groupBox7.Controls.Add(this.chk_NeglectLastPunch);
            this.groupBox7.Controls.Add(this.chk_IsLateEarlyInStatus);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.txt_AdjustLateComWithEarlyDays);
            this.groupBox7.Controls.Add(this.chk_IsAdjustLateComWithEarly);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.txt_CalculateHalfCompOffMins);
            this.groupBox7.Controls.Add(this.txt_CalculateNoCompOffMins);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.chk_CalculateNoCompOff);
            this.groupBox7.Controls.Add(this.chk_CalculateHalfCompOff);
            this.groupBox7.Controls.Add(this.chk_IsSetMEStatus);
            this.groupBox7.Controls.Add(this.chk_IsSetMissedPunchStatus);
            this.groupBox7.Controls.Add(this.chk_IsCheckMissPunchForAll);
            this.groupBox7.Controls.Add(this.chk_IsConMissPunchInPrAb);
            this.groupBox7.Controls.Add(this.chk_IsUseHHmmss);
            this.groupBox7.Controls.Add(this.chk_IsMarkWOAHOAforLDur);
            this.groupBox7.Controls.Add(this.chk_IsMarkWOPHOP);
            this.groupBox7.Controls.Add(this.chk_IsCalLateEarlyForAbsent);
            this.groupBox7.Controls.Add(this.chk_IsDeductBreakDuInOTWOHP);
            this.groupBox7.Controls.Add(this.Chk_ConsiderWP_HPInOT);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(841, 253);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Advance Details";
            // 
            // chk_IsRoundDownOTtoNearestHour
            // 
            this.chk_IsRoundDownOTtoNearestHour.AutoSize = true;
            this.chk_IsRoundDownOTtoNearestHour.Location = new System.Drawing.Point(546, 95);
            this.chk_IsRoundDownOTtoNearestHour.Name = "chk_IsRoundDownOTtoNearestHour";
            this.chk_IsRoundDownOTtoNearestHour.Size = new System.Drawing.Size(210, 20);
            this.chk_IsRoundDownOTtoNearestHour.TabIndex = 199;
            this.chk_IsRoundDownOTtoNearestHour.Text = "Round Down OT NearestHour";
            this.chk_IsRoundDownOTtoNearestHour.UseVisualStyleBackColor = true;
            this.chk_IsRoundDownOTtoNearestHour.Visible = false;
            // 
            // txt_MinAllowedOutDuration
            // 
            this.txt_MinAllowedOutDuration.Location = new System.Drawing.Point(771, 201);
            this.txt_MinAllowedOutDuration.Name = "txt_MinAllowedOutDuration";
            this.txt_MinAllowedOutDuration.Size = new System.Drawing.Size(34, 24);
            this.txt_MinAllowedOutDuration.TabIndex = 198;
            this.txt_MinAllowedOutDuration.Text = "0";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(638, 206);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(163, 16);
            this.label42.TabIndex = 197;
            this.label42.Text = "Min Allowed OutDuration";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(811, 205);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(37, 16);
            this.label43.TabIndex = 196;
            this.label43.Text = "Mins";
            // 
            // txt_DailyHrsDuration
            // 
            this.txt_DailyHrsDuration.Location = new System.Drawing.Point(393, 229);
            this.txt_DailyHrsDuration.Name = "txt_DailyHrsDuration";
            this.txt_DailyHrsDuration.Size = new System.Drawing.Size(34, 24);
            this.txt_DailyHrsDuration.TabIndex = 195;
            this.txt_DailyHrsDuration.Text = "0";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(696, 232);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(68, 16);
            this.label41.TabIndex = 194;
            this.label41.Text = "Round Off";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(291, 233);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(130, 16);
            this.label40.TabIndex = 193;
            this.label40.Text = "Daily Hour Duration";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(433, 233);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(30, 16);
            this.label39.TabIndex = 192;
            this.label39.Text = "Hrs";
            // 
            // chk_TotalMonthlyHr
            // 
            this.chk_TotalMonthlyHr.AutoSize = true;
            this.chk_TotalMonthlyHr.Location = new System.Drawing.Point(463, 230);
            this.chk_TotalMonthlyHr.Name = "chk_TotalMonthlyHr";
            this.chk_TotalMonthlyHr.Size = new System.Drawing.Size(287, 20);
            this.chk_TotalMonthlyHr.TabIndex = 191;
            this.chk_TotalMonthlyHr.Text = "Total Monthly Hours to Max Monthly hours";
            this.chk_TotalMonthlyHr.UseVisualStyleBackColor = true;
            // 
            // chk_ConsiderWOHODuration
            // 
            this.chk_ConsiderWOHODuration.AutoSize = true;
            this.chk_ConsiderWOHODuration.Location = new System.Drawing.Point(13, 231);
            this.chk_ConsiderWOHODuration.Name = "chk_ConsiderWOHODuration";
            this.chk_ConsiderWOHODuration.Size = new System.Drawing.Size(344, 20);
            this.chk_ConsiderWOHODuration.TabIndex = 189;
            this.chk_ConsiderWOHODuration.Text = "Consider WO/HO/PL Duration in TotalMonthlyHour";
            this.chk_ConsiderWOHODuration.UseVisualStyleBackColor = true;
            // 
            // chk_IsCalLateEarlyForHalfPresent
            // 
            this.chk_IsCalLateEarlyForHalfPresent.AutoSize = true;
            this.chk_IsCalLateEarlyForHalfPresent.Location = new System.Drawing.Point(209, 69);
            this.chk_IsCalLateEarlyForHalfPresent.Name = "chk_IsCalLateEarlyForHalfPresent";
            this.chk_IsCalLateEarlyForHalfPresent.Size = new System.Drawing.Size(269, 20);
            this.chk_IsCalLateEarlyForHalfPresent.TabIndex = 188;
            this.chk_IsCalLateEarlyForHalfPresent.Text = "Calculate LateBy/EarlyBy for ½Present";
            this.chk_IsCalLateEarlyForHalfPresent.UseVisualStyleBackColor = true;
            // 
            // chk_IsAutoGrantCompOff
            // 
            this.chk_IsAutoGrantCompOff.AutoSize = true;
            this.chk_IsAutoGrantCompOff.Location = new System.Drawing.Point(364, 180);
            this.chk_IsAutoGrantCompOff.Name = "chk_IsAutoGrantCompOff";
            this.chk_IsAutoGrantCompOff.Size = new System.Drawing.Size(166, 20);
            this.chk_IsAutoGrantCompOff.TabIndex = 187;
            this.chk_IsAutoGrantCompOff.Text = "Is Auto Grant CompOff";
            this.chk_IsAutoGrantCompOff.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(291, 208);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(37, 16);
            this.label37.TabIndex = 186;
            this.label37.Text = "Mins";
            // 
            // txt_CalHalfCompOffNormalOTMins
            // 
            this.txt_CalHalfCompOffNormalOTMins.Enabled = false;
            this.txt_CalHalfCompOffNormalOTMins.Location = new System.Drawing.Point(252, 204);
            this.txt_CalHalfCompOffNormalOTMins.Mask = "00000";
            this.txt_CalHalfCompOffNormalOTMins.Name = "txt_CalHalfCompOffNormalOTMins";
            this.txt_CalHalfCompOffNormalOTMins.Size = new System.Drawing.Size(36, 24);
            this.txt_CalHalfCompOffNormalOTMins.TabIndex = 182;
            this.txt_CalHalfCompOffNormalOTMins.ValidatingType = typeof(int);
            // 
            // txt_CalNoCompOffNormalOTMins
            // 
            this.txt_CalNoCompOffNormalOTMins.Enabled = false;
            this.txt_CalNoCompOffNormalOTMins.Location = new System.Drawing.Point(573, 203);
            this.txt_CalNoCompOffNormalOTMins.Mask = "00000";
            this.txt_CalNoCompOffNormalOTMins.Name = "txt_CalNoCompOffNormalOTMins";
            this.txt_CalNoCompOffNormalOTMins.Size = new System.Drawing.Size(29, 24);
            this.txt_CalNoCompOffNormalOTMins.TabIndex = 184;
            this.txt_CalNoCompOffNormalOTMins.ValidatingType = typeof(int);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(605, 206);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(37, 16);
            this.label38.TabIndex = 185;
            this.label38.Text = "Mins";
            // 
            // chk_IsCalNoCompOffNormalOT
            // 
            this.chk_IsCalNoCompOffNormalOT.AutoSize = true;
            this.chk_IsCalNoCompOffNormalOT.Location = new System.Drawing.Point(361, 205);
            this.chk_IsCalNoCompOffNormalOT.Name = "chk_IsCalNoCompOffNormalOT";
            this.chk_IsCalNoCompOffNormalOT.Size = new System.Drawing.Size(265, 20);
            this.chk_IsCalNoCompOffNormalOT.TabIndex = 183;
            this.chk_IsCalNoCompOffNormalOT.Text = "Calculate No CompOff, if OT is less than";
            this.chk_IsCalNoCompOffNormalOT.UseVisualStyleBackColor = true;
            this.chk_IsCalNoCompOffNormalOT.CheckedChanged += new System.EventHandler(this.chk_IsCalNoCompOffNormalOT_CheckedChanged);
            // 
            // chk_IsCalHalfCompOffNormalOT
            // 
            this.chk_IsCalHalfCompOffNormalOT.AutoSize = true;
            this.chk_IsCalHalfCompOffNormalOT.Location = new System.Drawing.Point(12, 206);
            this.chk_IsCalHalfCompOffNormalOT.Name = "chk_IsCalHalfCompOffNormalOT";
            this.chk_IsCalHalfCompOffNormalOT.Size = new System.Drawing.Size(299, 20);
            this.chk_IsCalHalfCompOffNormalOT.TabIndex = 181;
            this.chk_IsCalHalfCompOffNormalOT.Text = "Calculate Half Day CompOff, if OT is less than";
            this.chk_IsCalHalfCompOffNormalOT.UseVisualStyleBackColor = true;
            this.chk_IsCalHalfCompOffNormalOT.CheckedChanged += new System.EventHandler(this.chk_IsCalHalfCompOffNormalOT_CheckedChanged);
            // 
            // chk_IsConIntrPunchInBreak
            // 
            this.chk_IsConIntrPunchInBreak.AutoSize = true;
            this.chk_IsConIntrPunchInBreak.Location = new System.Drawing.Point(142, 180);
            this.chk_IsConIntrPunchInBreak.Name = "chk_IsConIntrPunchInBreak";
            this.chk_IsConIntrPunchInBreak.Size = new System.Drawing.Size(274, 20);
            this.chk_IsConIntrPunchInBreak.TabIndex = 180;
            this.chk_IsConIntrPunchInBreak.Text = "Consider intermediate punches in break";
            this.chk_IsConIntrPunchInBreak.UseVisualStyleBackColor = true;
            // 
            // chk_IsRoundOTtoNearestHour
            // 
            this.chk_IsRoundOTtoNearestHour.AutoSize = true;
            this.chk_IsRoundOTtoNearestHour.Location = new System.Drawing.Point(615, 41);
            this.chk_IsRoundOTtoNearestHour.Name = "chk_IsRoundOTtoNearestHour";
            this.chk_IsRoundOTtoNearestHour.Size = new System.Drawing.Size(204, 20);
            this.chk_IsRoundOTtoNearestHour.TabIndex = 179;
            this.chk_IsRoundOTtoNearestHour.Text = "Is Round OT to Nearest Hour";
            this.chk_IsRoundOTtoNearestHour.UseVisualStyleBackColor = true;
            // 
            // chk_NeglectLastPunch
            // 
            this.chk_NeglectLastPunch.AutoSize = true;
            this.chk_NeglectLastPunch.Location = new System.Drawing.Point(12, 180);
            this.chk_NeglectLastPunch.Name = "chk_NeglectLastPunch";
            this.chk_NeglectLastPunch.Size = new System.Drawing.Size(162, 20);
            this.chk_NeglectLastPunch.TabIndex = 178;
            this.chk_NeglectLastPunch.Text = "Neglect Last In Punch";
            this.chk_NeglectLastPunch.UseVisualStyleBackColor = true;
            // 
            // chk_IsLateEarlyInStatus
            // 
            this.chk_IsLateEarlyInStatus.AutoSize = true;
            this.chk_IsLateEarlyInStatus.Location = new System.Drawing.Point(704, 69);
            this.chk_IsLateEarlyInStatus.Name = "chk_IsLateEarlyInStatus";
            this.chk_IsLateEarlyInStatus.Size = new System.Drawing.Size(170, 20);
            this.chk_IsLateEarlyInStatus.TabIndex = 177;
            this.chk_IsLateEarlyInStatus.Text = "Use LateEarly in Status";
            this.chk_IsLateEarlyInStatus.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(112, 155);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(217, 16);
            this.label28.TabIndex = 176;
            this.label28.Text = "days Late coming with Early Going";
            // 
            // txt_AdjustLateComWithEarlyDays
            // 
            this.txt_AdjustLateComWithEarlyDays.Enabled = false;
            this.txt_AdjustLateComWithEarlyDays.Location = new System.Drawing.Point(67, 151);
            this.txt_AdjustLateComWithEarlyDays.Mask = "0000";
            this.txt_AdjustLateComWithEarlyDays.Name = "txt_AdjustLateComWithEarlyDays";
            this.txt_AdjustLateComWithEarlyDays.Size = new System.Drawing.Size(37, 24);
            this.txt_AdjustLateComWithEarlyDays.TabIndex = 175;
            this.txt_AdjustLateComWithEarlyDays.ValidatingType = typeof(int);
            // 
            // chk_IsAdjustLateComWithEarly
            // 
            this.chk_IsAdjustLateComWithEarly.AutoSize = true;
            this.chk_IsAdjustLateComWithEarly.Location = new System.Drawing.Point(12, 153);
            this.chk_IsAdjustLateComWithEarly.Name = "chk_IsAdjustLateComWithEarly";
            this.chk_IsAdjustLateComWithEarly.Size = new System.Drawing.Size(76, 20);
            this.chk_IsAdjustLateComWithEarly.TabIndex = 174;
            this.chk_IsAdjustLateComWithEarly.Text = "Adjust  ";
            this.chk_IsAdjustLateComWithEarly.UseVisualStyleBackColor = true;
            this.chk_IsAdjustLateComWithEarly.CheckedChanged += new System.EventHandler(this.chk_IsAdjustLateComWithEarly_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(488, 97);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 16);
            this.label18.TabIndex = 173;
            this.label18.Text = "Mins";
            this.label18.Visible = false;
            // 
            // txt_CalculateHalfCompOffMins
            // 
            this.txt_CalculateHalfCompOffMins.Enabled = false;
            this.txt_CalculateHalfCompOffMins.Location = new System.Drawing.Point(447, 93);
            this.txt_CalculateHalfCompOffMins.Mask = "00000";
            this.txt_CalculateHalfCompOffMins.Name = "txt_CalculateHalfCompOffMins";
            this.txt_CalculateHalfCompOffMins.Size = new System.Drawing.Size(36, 24);
            this.txt_CalculateHalfCompOffMins.TabIndex = 169;
            this.txt_CalculateHalfCompOffMins.ValidatingType = typeof(int);
            this.txt_CalculateHalfCompOffMins.Visible = false;
            // 
            // txt_CalculateNoCompOffMins
            // 
            this.txt_CalculateNoCompOffMins.Enabled = false;
            this.txt_CalculateNoCompOffMins.Location = new System.Drawing.Point(420, 123);
            this.txt_CalculateNoCompOffMins.Mask = "00000";
            this.txt_CalculateNoCompOffMins.Name = "txt_CalculateNoCompOffMins";
            this.txt_CalculateNoCompOffMins.Size = new System.Drawing.Size(29, 24);
            this.txt_CalculateNoCompOffMins.TabIndex = 171;
            this.txt_CalculateNoCompOffMins.ValidatingType = typeof(int);
            this.txt_CalculateNoCompOffMins.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(452, 127);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 16);
            this.label17.TabIndex = 172;
            this.label17.Text = "Mins";
            this.label17.Visible = false;
            // 
            // chk_CalculateNoCompOff
            // 
            this.chk_CalculateNoCompOff.AutoSize = true;
            this.chk_CalculateNoCompOff.Location = new System.Drawing.Point(12, 125);
            this.chk_CalculateNoCompOff.Name = "chk_CalculateNoCompOff";
            this.chk_CalculateNoCompOff.Size = new System.Drawing.Size(517, 20);
            this.chk_CalculateNoCompOff.TabIndex = 170;
            this.chk_CalculateNoCompOff.Text = "Calculate No CompOff in WeeklyOff/Holiday Present if Work Duration is less than";
            this.chk_CalculateNoCompOff.UseVisualStyleBackColor = true;
            this.chk_CalculateNoCompOff.Visible = false;
            this.chk_CalculateNoCompOff.CheckedChanged += new System.EventHandler(this.chk_CalculateNoCompOff_CheckedChanged);
            // 
            // chk_CalculateHalfCompOff
            // 
            this.chk_CalculateHalfCompOff.AutoSize = true;
            this.chk_CalculateHalfCompOff.Location = new System.Drawing.Point(12, 96);
            this.chk_CalculateHalfCompOff.Name = "chk_CalculateHalfCompOff";
            this.chk_CalculateHalfCompOff.Size = new System.Drawing.Size(553, 20);
            this.chk_CalculateHalfCompOff.TabIndex = 168;
            this.chk_CalculateHalfCompOff.Text = "Calculate Half day Comp Off in WeeklyOff/Holiday Present if Work Duration is less" +
    " than";
            this.chk_CalculateHalfCompOff.UseVisualStyleBackColor = true;
            this.chk_CalculateHalfCompOff.Visible = false;
            this.chk_CalculateHalfCompOff.CheckedChanged += new System.EventHandler(this.chk_CalculateHalfCompOff_CheckedChanged);
            // 
            // chk_IsSetMEStatus
            // 
            this.chk_IsSetMEStatus.AutoSize = true;
            this.chk_IsSetMEStatus.Checked = true;
            this.chk_IsSetMEStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsSetMEStatus.Location = new System.Drawing.Point(556, 18);
            this.chk_IsSetMEStatus.Name = "chk_IsSetMEStatus";
            this.chk_IsSetMEStatus.Size = new System.Drawing.Size(175, 20);
            this.chk_IsSetMEStatus.TabIndex = 167;
            this.chk_IsSetMEStatus.Text = "Set Manual Entry Status";
            this.chk_IsSetMEStatus.UseVisualStyleBackColor = true;
            // 
            // chk_IsSetMissedPunchStatus
            // 
            this.chk_IsSetMissedPunchStatus.AutoSize = true;
            this.chk_IsSetMissedPunchStatus.Checked = true;
            this.chk_IsSetMissedPunchStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsSetMissedPunchStatus.Location = new System.Drawing.Point(12, 18);
            this.chk_IsSetMissedPunchStatus.Name = "chk_IsSetMissedPunchStatus";
            this.chk_IsSetMissedPunchStatus.Size = new System.Drawing.Size(176, 20);
            this.chk_IsSetMissedPunchStatus.TabIndex = 166;
            this.chk_IsSetMissedPunchStatus.Text = "Set Missed Punch Status";
            this.chk_IsSetMissedPunchStatus.UseVisualStyleBackColor = true;
            // 
            // chk_IsCheckMissPunchForAll
            // 
            this.chk_IsCheckMissPunchForAll.AutoSize = true;
            this.chk_IsCheckMissPunchForAll.Checked = true;
            this.chk_IsCheckMissPunchForAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsCheckMissPunchForAll.Location = new System.Drawing.Point(369, 18);
            this.chk_IsCheckMissPunchForAll.Name = "chk_IsCheckMissPunchForAll";
            this.chk_IsCheckMissPunchForAll.Size = new System.Drawing.Size(241, 20);
            this.chk_IsCheckMissPunchForAll.TabIndex = 165;
            this.chk_IsCheckMissPunchForAll.Text = "Check Missed Punch in All Punches";
            this.chk_IsCheckMissPunchForAll.UseVisualStyleBackColor = true;
            // 
            // chk_IsConMissPunchInPrAb
            // 
            this.chk_IsConMissPunchInPrAb.AutoSize = true;
            this.chk_IsConMissPunchInPrAb.Checked = true;
            this.chk_IsConMissPunchInPrAb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsConMissPunchInPrAb.Location = new System.Drawing.Point(150, 18);
            this.chk_IsConMissPunchInPrAb.Name = "chk_IsConMissPunchInPrAb";
            this.chk_IsConMissPunchInPrAb.Size = new System.Drawing.Size(281, 20);
            this.chk_IsConMissPunchInPrAb.TabIndex = 164;
            this.chk_IsConMissPunchInPrAb.Text = "Consider Present Absent in Missed Punch";
            this.chk_IsConMissPunchInPrAb.UseVisualStyleBackColor = true;
            // 
            // chk_IsUseHHmmss
            // 
            this.chk_IsUseHHmmss.AutoSize = true;
            this.chk_IsUseHHmmss.Location = new System.Drawing.Point(618, 69);
            this.chk_IsUseHHmmss.Name = "chk_IsUseHHmmss";
            this.chk_IsUseHHmmss.Size = new System.Drawing.Size(111, 20);
            this.chk_IsUseHHmmss.TabIndex = 163;
            this.chk_IsUseHHmmss.Text = "Use HHmmss";
            this.chk_IsUseHHmmss.UseVisualStyleBackColor = true;
            // 
            // chk_IsMarkWOAHOAforLDur
            // 
            this.chk_IsMarkWOAHOAforLDur.AutoSize = true;
            this.chk_IsMarkWOAHOAforLDur.Location = new System.Drawing.Point(516, 69);
            this.chk_IsMarkWOAHOAforLDur.Name = "chk_IsMarkWOAHOAforLDur";
            this.chk_IsMarkWOAHOAforLDur.Size = new System.Drawing.Size(130, 20);
            this.chk_IsMarkWOAHOAforLDur.TabIndex = 162;
            this.chk_IsMarkWOAHOAforLDur.Text = "Mark WOA/HOA";
            this.chk_IsMarkWOAHOAforLDur.UseVisualStyleBackColor = true;
            // 
            // chk_IsMarkWOPHOP
            // 
            this.chk_IsMarkWOPHOP.AutoSize = true;
            this.chk_IsMarkWOPHOP.Location = new System.Drawing.Point(417, 69);
            this.chk_IsMarkWOPHOP.Name = "chk_IsMarkWOPHOP";
            this.chk_IsMarkWOPHOP.Size = new System.Drawing.Size(128, 20);
            this.chk_IsMarkWOPHOP.TabIndex = 161;
            this.chk_IsMarkWOPHOP.Text = "Mark WOP/HOP";
            this.chk_IsMarkWOPHOP.UseVisualStyleBackColor = true;
            // 
            // chk_IsCalLateEarlyForAbsent
            // 
            this.chk_IsCalLateEarlyForAbsent.AutoSize = true;
            this.chk_IsCalLateEarlyForAbsent.Location = new System.Drawing.Point(12, 70);
            this.chk_IsCalLateEarlyForAbsent.Name = "chk_IsCalLateEarlyForAbsent";
            this.chk_IsCalLateEarlyForAbsent.Size = new System.Drawing.Size(253, 20);
            this.chk_IsCalLateEarlyForAbsent.TabIndex = 160;
            this.chk_IsCalLateEarlyForAbsent.Text = "Calculate LateBy/EarlyBy for Absent";
            this.chk_IsCalLateEarlyForAbsent.UseVisualStyleBackColor = true;
            // 
            // chk_IsDeductBreakDuInOTWOHP
            // 
            this.chk_IsDeductBreakDuInOTWOHP.AutoSize = true;
            this.chk_IsDeductBreakDuInOTWOHP.Location = new System.Drawing.Point(299, 42);
            this.chk_IsDeductBreakDuInOTWOHP.Name = "chk_IsDeductBreakDuInOTWOHP";
            this.chk_IsDeductBreakDuInOTWOHP.Size = new System.Drawing.Size(396, 20);
            this.chk_IsDeductBreakDuInOTWOHP.TabIndex = 159;
            this.chk_IsDeductBreakDuInOTWOHP.Text = "Deduct Break Hours From OT for WeeklyOff/Holiday Present";
            this.chk_IsDeductBreakDuInOTWOHP.UseVisualStyleBackColor = true;
            // 
            // Chk_ConsiderWP_HPInOT
            // 
            this.Chk_ConsiderWP_HPInOT.AutoSize = true;
            this.Chk_ConsiderWP_HPInOT.Location = new System.Drawing.Point(12, 43);
            this.Chk_ConsiderWP_HPInOT.Name = "Chk_ConsiderWP_HPInOT";
            this.Chk_ConsiderWP_HPInOT.Size = new System.Drawing.Size(359, 20);
            this.Chk_ConsiderWP_HPInOT.TabIndex = 158;
            this.Chk_ConsiderWP_HPInOT.Text = "Consider WeeklyOff Present and Holiday Present in OT";
            this.Chk_ConsiderWP_HPInOT.UseVisualStyleBackColor = true;
            // 
            // tabPage_ContiLate
            // 
            this.tabPage_ContiLate.Controls.Add(this.groupBox2);
            this.tabPage_ContiLate.Controls.Add(this.groupBox6);
            this.tabPage_ContiLate.Location = new System.Drawing.Point(4, 25);
            this.tabPage_ContiLate.Name = "tabPage_ContiLate";
            this.tabPage_ContiLate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ContiLate.Size = new System.Drawing.Size(853, 457);
            this.tabPage_ContiLate.TabIndex = 1;
            this.tabPage_ContiLate.Text = "Continuous Late By\\Early By";
            this.tabPage_ContiLate.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chk_IsContiLateByWithEarlyBy);
            this.groupBox2.Controls.Add(this.chk_IsPerformSameConsecutiveLate);
            this.groupBox2.Controls.Add(this.chk_IsDeductCon_Le_Ab_LateByDays);
            this.groupBox2.Controls.Add(this.rbtn_MarkHalfLateAbsent);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.rbtn_DeductLeaveforContinuous);
            this.groupBox2.Controls.Add(this.drp_DeductLeaveDayforContinuous);
            this.groupBox2.Controls.Add(this.drp_DeductContiLateLeaveLateFor);
            this.groupBox2.Controls.Add(this.drp_MarkLateAbsent);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.drp_DeductContiLateLeaveType1);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.drp_NumberOfDays);
            this.groupBox2.Controls.Add(this.drp_DeductContiLateLeaveType3);
            this.groupBox2.Controls.Add(this.drp_DeductContiLateLeaveType2);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Location = new System.Drawing.Point(10, 99);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(757, 93);
            this.groupBox2.TabIndex = 137;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "                                       ";
            // 
            // chk_IsContiLateByWithEarlyBy
            // 
            this.chk_IsContiLateByWithEarlyBy.AutoSize = true;
            this.chk_IsContiLateByWithEarlyBy.Location = new System.Drawing.Point(208, 17);
            this.chk_IsContiLateByWithEarlyBy.Name = "chk_IsContiLateByWithEarlyBy";
            this.chk_IsContiLateByWithEarlyBy.Size = new System.Drawing.Size(197, 20);
            this.chk_IsContiLateByWithEarlyBy.TabIndex = 78;
            this.chk_IsContiLateByWithEarlyBy.Text = "Is Consider Early By as well";
            this.chk_IsContiLateByWithEarlyBy.UseVisualStyleBackColor = true;
            // 
            // chk_IsPerformSameConsecutiveLate
            // 
            this.chk_IsPerformSameConsecutiveLate.AutoSize = true;
            this.chk_IsPerformSameConsecutiveLate.Location = new System.Drawing.Point(467, 45);
            this.chk_IsPerformSameConsecutiveLate.Name = "chk_IsPerformSameConsecutiveLate";
            this.chk_IsPerformSameConsecutiveLate.Size = new System.Drawing.Size(345, 20);
            this.chk_IsPerformSameConsecutiveLate.TabIndex = 77;
            this.chk_IsPerformSameConsecutiveLate.Text = "Is perform Same Action after every consecutive Late";
            this.chk_IsPerformSameConsecutiveLate.UseVisualStyleBackColor = true;
            // 
            // chk_IsDeductCon_Le_Ab_LateByDays
            // 
            this.chk_IsDeductCon_Le_Ab_LateByDays.AutoSize = true;
            this.chk_IsDeductCon_Le_Ab_LateByDays.Location = new System.Drawing.Point(16, 1);
            this.chk_IsDeductCon_Le_Ab_LateByDays.Name = "chk_IsDeductCon_Le_Ab_LateByDays";
            this.chk_IsDeductCon_Le_Ab_LateByDays.Size = new System.Drawing.Size(177, 20);
            this.chk_IsDeductCon_Le_Ab_LateByDays.TabIndex = 0;
            this.chk_IsDeductCon_Le_Ab_LateByDays.Text = "Is Mark Continuous Late";
            this.chk_IsDeductCon_Le_Ab_LateByDays.UseVisualStyleBackColor = true;
            this.chk_IsDeductCon_Le_Ab_LateByDays.CheckedChanged += new System.EventHandler(this.chk_IsDeductCon_Le_Ab_LateByMins_CheckedChanged);
            // 
            // rbtn_MarkHalfLateAbsent
            // 
            this.rbtn_MarkHalfLateAbsent.AutoSize = true;
            this.rbtn_MarkHalfLateAbsent.Checked = true;
            this.rbtn_MarkHalfLateAbsent.Enabled = false;
            this.rbtn_MarkHalfLateAbsent.Location = new System.Drawing.Point(16, 42);
            this.rbtn_MarkHalfLateAbsent.Name = "rbtn_MarkHalfLateAbsent";
            this.rbtn_MarkHalfLateAbsent.Size = new System.Drawing.Size(60, 20);
            this.rbtn_MarkHalfLateAbsent.TabIndex = 0;
            this.rbtn_MarkHalfLateAbsent.TabStop = true;
            this.rbtn_MarkHalfLateAbsent.Text = "Mark";
            this.rbtn_MarkHalfLateAbsent.UseVisualStyleBackColor = true;
            this.rbtn_MarkHalfLateAbsent.CheckedChanged += new System.EventHandler(this.rbtn_MarkHalfLateAbsent_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(641, 74);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(132, 16);
            this.label20.TabIndex = 76;
            this.label20.Text = "Days(Monthly Basis)";
            // 
            // rbtn_DeductLeaveforContinuous
            // 
            this.rbtn_DeductLeaveforContinuous.AutoSize = true;
            this.rbtn_DeductLeaveforContinuous.Enabled = false;
            this.rbtn_DeductLeaveforContinuous.Location = new System.Drawing.Point(17, 68);
            this.rbtn_DeductLeaveforContinuous.Name = "rbtn_DeductLeaveforContinuous";
            this.rbtn_DeductLeaveforContinuous.Size = new System.Drawing.Size(72, 20);
            this.rbtn_DeductLeaveforContinuous.TabIndex = 70;
            this.rbtn_DeductLeaveforContinuous.Text = "Deduct";
            this.rbtn_DeductLeaveforContinuous.UseVisualStyleBackColor = true;
            this.rbtn_DeductLeaveforContinuous.CheckedChanged += new System.EventHandler(this.rbtn_DeductLeaveforContinuous_CheckedChanged);
            // 
            // drp_DeductLeaveDayforContinuous
            // 
            this.drp_DeductLeaveDayforContinuous.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductLeaveDayforContinuous.Enabled = false;
            this.drp_DeductLeaveDayforContinuous.FormattingEnabled = true;
            this.drp_DeductLeaveDayforContinuous.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_DeductLeaveDayforContinuous.Location = new System.Drawing.Point(79, 67);
            this.drp_DeductLeaveDayforContinuous.Name = "drp_DeductLeaveDayforContinuous";
            this.drp_DeductLeaveDayforContinuous.Size = new System.Drawing.Size(70, 24);
            this.drp_DeductLeaveDayforContinuous.TabIndex = 70;
            // 
            // drp_DeductContiLateLeaveLateFor
            // 
            this.drp_DeductContiLateLeaveLateFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiLateLeaveLateFor.Enabled = false;
            this.drp_DeductContiLateLeaveLateFor.FormattingEnabled = true;
            this.drp_DeductContiLateLeaveLateFor.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.drp_DeductContiLateLeaveLateFor.Location = new System.Drawing.Point(568, 69);
            this.drp_DeductContiLateLeaveLateFor.Name = "drp_DeductContiLateLeaveLateFor";
            this.drp_DeductContiLateLeaveLateFor.Size = new System.Drawing.Size(70, 24);
            this.drp_DeductContiLateLeaveLateFor.TabIndex = 75;
            // 
            // drp_MarkLateAbsent
            // 
            this.drp_MarkLateAbsent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_MarkLateAbsent.Enabled = false;
            this.drp_MarkLateAbsent.FormattingEnabled = true;
            this.drp_MarkLateAbsent.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_MarkLateAbsent.Location = new System.Drawing.Point(71, 41);
            this.drp_MarkLateAbsent.Name = "drp_MarkLateAbsent";
            this.drp_MarkLateAbsent.Size = new System.Drawing.Size(70, 24);
            this.drp_MarkLateAbsent.TabIndex = 62;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(156, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 16);
            this.label1.TabIndex = 71;
            this.label1.Text = "Day";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(455, 73);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(133, 16);
            this.label19.TabIndex = 74;
            this.label19.Text = "Leave When Late for";
            // 
            // drp_DeductContiLateLeaveType1
            // 
            this.drp_DeductContiLateLeaveType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiLateLeaveType1.Enabled = false;
            this.drp_DeductContiLateLeaveType1.FormattingEnabled = true;
            this.drp_DeductContiLateLeaveType1.Location = new System.Drawing.Point(188, 68);
            this.drp_DeductContiLateLeaveType1.Name = "drp_DeductContiLateLeaveType1";
            this.drp_DeductContiLateLeaveType1.Size = new System.Drawing.Size(82, 24);
            this.drp_DeductContiLateLeaveType1.TabIndex = 71;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(147, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(166, 16);
            this.label10.TabIndex = 61;
            this.label10.Text = "Day Absent When Late for";
            // 
            // drp_NumberOfDays
            // 
            this.drp_NumberOfDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_NumberOfDays.Enabled = false;
            this.drp_NumberOfDays.FormattingEnabled = true;
            this.drp_NumberOfDays.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.drp_NumberOfDays.Location = new System.Drawing.Point(286, 42);
            this.drp_NumberOfDays.Name = "drp_NumberOfDays";
            this.drp_NumberOfDays.Size = new System.Drawing.Size(70, 24);
            this.drp_NumberOfDays.TabIndex = 36;
            // 
            // drp_DeductContiLateLeaveType3
            // 
            this.drp_DeductContiLateLeaveType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiLateLeaveType3.Enabled = false;
            this.drp_DeductContiLateLeaveType3.FormattingEnabled = true;
            this.drp_DeductContiLateLeaveType3.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_DeductContiLateLeaveType3.Location = new System.Drawing.Point(364, 68);
            this.drp_DeductContiLateLeaveType3.Name = "drp_DeductContiLateLeaveType3";
            this.drp_DeductContiLateLeaveType3.Size = new System.Drawing.Size(82, 24);
            this.drp_DeductContiLateLeaveType3.TabIndex = 73;
            // 
            // drp_DeductContiLateLeaveType2
            // 
            this.drp_DeductContiLateLeaveType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiLateLeaveType2.Enabled = false;
            this.drp_DeductContiLateLeaveType2.FormattingEnabled = true;
            this.drp_DeductContiLateLeaveType2.Location = new System.Drawing.Point(276, 68);
            this.drp_DeductContiLateLeaveType2.Name = "drp_DeductContiLateLeaveType2";
            this.drp_DeductContiLateLeaveType2.Size = new System.Drawing.Size(82, 24);
            this.drp_DeductContiLateLeaveType2.TabIndex = 72;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(361, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(132, 16);
            this.label11.TabIndex = 44;
            this.label11.Text = "Days(Monthly Basis)";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chk_IsPerformSameConsecutiveEarly);
            this.groupBox6.Controls.Add(this.chk_IsDeductCon_Le_Ab_EarlyByDays);
            this.groupBox6.Controls.Add(this.chk_IsMarkConEarly);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.rbtn_IsDeductContiEarlyLeave);
            this.groupBox6.Controls.Add(this.drp_DeductContiEarlyLeaveDay);
            this.groupBox6.Controls.Add(this.drp_DeductContiEarlyLeaveEarlyFor);
            this.groupBox6.Controls.Add(this.drp_AbsentTypeConEarly);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.drp_DeductContiEarlyLeaveType1);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.drp_ConEarlyDay);
            this.groupBox6.Controls.Add(this.drp_DeductContiEarlyLeaveType3);
            this.groupBox6.Controls.Add(this.drp_DeductContiEarlyLeaveType2);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Location = new System.Drawing.Point(10, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(757, 72);
            this.groupBox6.TabIndex = 88;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "                                       ";
            // 
            // chk_IsPerformSameConsecutiveEarly
            // 
            this.chk_IsPerformSameConsecutiveEarly.AutoSize = true;
            this.chk_IsPerformSameConsecutiveEarly.Location = new System.Drawing.Point(467, 25);
            this.chk_IsPerformSameConsecutiveEarly.Name = "chk_IsPerformSameConsecutiveEarly";
            this.chk_IsPerformSameConsecutiveEarly.Size = new System.Drawing.Size(350, 20);
            this.chk_IsPerformSameConsecutiveEarly.TabIndex = 77;
            this.chk_IsPerformSameConsecutiveEarly.Text = "Is perform Same Action after every consecutive Early";
            this.chk_IsPerformSameConsecutiveEarly.UseVisualStyleBackColor = true;
            // 
            // chk_IsDeductCon_Le_Ab_EarlyByDays
            // 
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.AutoSize = true;
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.Location = new System.Drawing.Point(16, 1);
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.Name = "chk_IsDeductCon_Le_Ab_EarlyByDays";
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.Size = new System.Drawing.Size(182, 20);
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.TabIndex = 0;
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.Text = "Is Mark Continuous Early";
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.UseVisualStyleBackColor = true;
            this.chk_IsDeductCon_Le_Ab_EarlyByDays.CheckedChanged += new System.EventHandler(this.chk_IsDeductCon_Le_Ab_EarlyByDays_CheckedChanged);
            // 
            // chk_IsMarkConEarly
            // 
            this.chk_IsMarkConEarly.AutoSize = true;
            this.chk_IsMarkConEarly.Checked = true;
            this.chk_IsMarkConEarly.Enabled = false;
            this.chk_IsMarkConEarly.Location = new System.Drawing.Point(16, 21);
            this.chk_IsMarkConEarly.Name = "chk_IsMarkConEarly";
            this.chk_IsMarkConEarly.Size = new System.Drawing.Size(60, 20);
            this.chk_IsMarkConEarly.TabIndex = 0;
            this.chk_IsMarkConEarly.TabStop = true;
            this.chk_IsMarkConEarly.Text = "Mark";
            this.chk_IsMarkConEarly.UseVisualStyleBackColor = true;
            this.chk_IsMarkConEarly.CheckedChanged += new System.EventHandler(this.chk_IsMarkConEarly_CheckedChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(641, 54);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(132, 16);
            this.label30.TabIndex = 76;
            this.label30.Text = "Days(Monthly Basis)";
            // 
            // rbtn_IsDeductContiEarlyLeave
            // 
            this.rbtn_IsDeductContiEarlyLeave.AutoSize = true;
            this.rbtn_IsDeductContiEarlyLeave.Enabled = false;
            this.rbtn_IsDeductContiEarlyLeave.Location = new System.Drawing.Point(17, 48);
            this.rbtn_IsDeductContiEarlyLeave.Name = "rbtn_IsDeductContiEarlyLeave";
            this.rbtn_IsDeductContiEarlyLeave.Size = new System.Drawing.Size(72, 20);
            this.rbtn_IsDeductContiEarlyLeave.TabIndex = 70;
            this.rbtn_IsDeductContiEarlyLeave.Text = "Deduct";
            this.rbtn_IsDeductContiEarlyLeave.UseVisualStyleBackColor = true;
            this.rbtn_IsDeductContiEarlyLeave.CheckedChanged += new System.EventHandler(this.rbtn_IsDeductContiEarlyLeave_CheckedChanged);
            // 
            // drp_DeductContiEarlyLeaveDay
            // 
            this.drp_DeductContiEarlyLeaveDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiEarlyLeaveDay.Enabled = false;
            this.drp_DeductContiEarlyLeaveDay.FormattingEnabled = true;
            this.drp_DeductContiEarlyLeaveDay.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_DeductContiEarlyLeaveDay.Location = new System.Drawing.Point(79, 47);
            this.drp_DeductContiEarlyLeaveDay.Name = "drp_DeductContiEarlyLeaveDay";
            this.drp_DeductContiEarlyLeaveDay.Size = new System.Drawing.Size(70, 24);
            this.drp_DeductContiEarlyLeaveDay.TabIndex = 70;
            // 
            // drp_DeductContiEarlyLeaveEarlyFor
            // 
            this.drp_DeductContiEarlyLeaveEarlyFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiEarlyLeaveEarlyFor.Enabled = false;
            this.drp_DeductContiEarlyLeaveEarlyFor.FormattingEnabled = true;
            this.drp_DeductContiEarlyLeaveEarlyFor.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.drp_DeductContiEarlyLeaveEarlyFor.Location = new System.Drawing.Point(568, 49);
            this.drp_DeductContiEarlyLeaveEarlyFor.Name = "drp_DeductContiEarlyLeaveEarlyFor";
            this.drp_DeductContiEarlyLeaveEarlyFor.Size = new System.Drawing.Size(70, 24);
            this.drp_DeductContiEarlyLeaveEarlyFor.TabIndex = 75;
            // 
            // drp_AbsentTypeConEarly
            // 
            this.drp_AbsentTypeConEarly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_AbsentTypeConEarly.Enabled = false;
            this.drp_AbsentTypeConEarly.FormattingEnabled = true;
            this.drp_AbsentTypeConEarly.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_AbsentTypeConEarly.Location = new System.Drawing.Point(71, 20);
            this.drp_AbsentTypeConEarly.Name = "drp_AbsentTypeConEarly";
            this.drp_AbsentTypeConEarly.Size = new System.Drawing.Size(70, 24);
            this.drp_AbsentTypeConEarly.TabIndex = 62;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(156, 52);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(31, 16);
            this.label31.TabIndex = 71;
            this.label31.Text = "Day";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(455, 53);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(138, 16);
            this.label32.TabIndex = 74;
            this.label32.Text = "Leave When Early for";
            // 
            // drp_DeductContiEarlyLeaveType1
            // 
            this.drp_DeductContiEarlyLeaveType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiEarlyLeaveType1.Enabled = false;
            this.drp_DeductContiEarlyLeaveType1.FormattingEnabled = true;
            this.drp_DeductContiEarlyLeaveType1.Location = new System.Drawing.Point(188, 48);
            this.drp_DeductContiEarlyLeaveType1.Name = "drp_DeductContiEarlyLeaveType1";
            this.drp_DeductContiEarlyLeaveType1.Size = new System.Drawing.Size(82, 24);
            this.drp_DeductContiEarlyLeaveType1.TabIndex = 71;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(147, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(171, 16);
            this.label33.TabIndex = 61;
            this.label33.Text = "Day Absent When Early for";
            // 
            // drp_ConEarlyDay
            // 
            this.drp_ConEarlyDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_ConEarlyDay.Enabled = false;
            this.drp_ConEarlyDay.FormattingEnabled = true;
            this.drp_ConEarlyDay.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.drp_ConEarlyDay.Location = new System.Drawing.Point(286, 21);
            this.drp_ConEarlyDay.Name = "drp_ConEarlyDay";
            this.drp_ConEarlyDay.Size = new System.Drawing.Size(70, 24);
            this.drp_ConEarlyDay.TabIndex = 36;
            // 
            // drp_DeductContiEarlyLeaveType3
            // 
            this.drp_DeductContiEarlyLeaveType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiEarlyLeaveType3.Enabled = false;
            this.drp_DeductContiEarlyLeaveType3.FormattingEnabled = true;
            this.drp_DeductContiEarlyLeaveType3.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_DeductContiEarlyLeaveType3.Location = new System.Drawing.Point(364, 48);
            this.drp_DeductContiEarlyLeaveType3.Name = "drp_DeductContiEarlyLeaveType3";
            this.drp_DeductContiEarlyLeaveType3.Size = new System.Drawing.Size(82, 24);
            this.drp_DeductContiEarlyLeaveType3.TabIndex = 73;
            // 
            // drp_DeductContiEarlyLeaveType2
            // 
            this.drp_DeductContiEarlyLeaveType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductContiEarlyLeaveType2.Enabled = false;
            this.drp_DeductContiEarlyLeaveType2.FormattingEnabled = true;
            this.drp_DeductContiEarlyLeaveType2.Location = new System.Drawing.Point(276, 48);
            this.drp_DeductContiEarlyLeaveType2.Name = "drp_DeductContiEarlyLeaveType2";
            this.drp_DeductContiEarlyLeaveType2.Size = new System.Drawing.Size(82, 24);
            this.drp_DeductContiEarlyLeaveType2.TabIndex = 72;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(361, 27);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(132, 16);
            this.label34.TabIndex = 44;
            this.label34.Text = "Days(Monthly Basis)";
            // 
            // tabControl_LateByEarlyMins
            // 
            this.tabControl_LateByEarlyMins.Controls.Add(this.groupBox5);
            this.tabControl_LateByEarlyMins.Location = new System.Drawing.Point(4, 25);
            this.tabControl_LateByEarlyMins.Name = "tabControl_LateByEarlyMins";
            this.tabControl_LateByEarlyMins.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl_LateByEarlyMins.Size = new System.Drawing.Size(853, 457);
            this.tabControl_LateByEarlyMins.TabIndex = 2;
            this.tabControl_LateByEarlyMins.Text = "Late By\\Early By Mins";
            this.tabControl_LateByEarlyMins.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.drp_LateEarlyRecurringType);
            this.groupBox5.Controls.Add(this.groupBox3);
            this.groupBox5.Controls.Add(this.groupBox4);
            this.groupBox5.Location = new System.Drawing.Point(6, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(647, 246);
            this.groupBox5.TabIndex = 86;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "LateBy\\EarlyBy Mins";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(242, 16);
            this.label27.TabIndex = 78;
            this.label27.Text = "LateBy\\EarlyGoingBy Recurring basis ";
            // 
            // drp_LateEarlyRecurringType
            // 
            this.drp_LateEarlyRecurringType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_LateEarlyRecurringType.FormattingEnabled = true;
            this.drp_LateEarlyRecurringType.Items.AddRange(new object[] {
            "Daily Basis",
            "Monthly Basis"});
            this.drp_LateEarlyRecurringType.Location = new System.Drawing.Point(202, 18);
            this.drp_LateEarlyRecurringType.Name = "drp_LateEarlyRecurringType";
            this.drp_LateEarlyRecurringType.Size = new System.Drawing.Size(116, 24);
            this.drp_LateEarlyRecurringType.TabIndex = 80;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chk_IsDeduct_Le_Ab_LateByMins);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.rbtn_IsMarkHalfDayLateBy);
            this.groupBox3.Controls.Add(this.drp_DeductLateByLeaveDay);
            this.groupBox3.Controls.Add(this.txt_DeductLateByLeaveLateFor);
            this.groupBox3.Controls.Add(this.rbtn_IsDeductLateByLeave);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.drp_DeductLateByLeaveType1);
            this.groupBox3.Controls.Add(this.drp_DeductLateByLeaveType3);
            this.groupBox3.Controls.Add(this.txt_LateByMin);
            this.groupBox3.Controls.Add(this.drp_DeductLateByLeaveType2);
            this.groupBox3.Location = new System.Drawing.Point(8, 42);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(618, 87);
            this.groupBox3.TabIndex = 78;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "                                                              ";
            // 
            // chk_IsDeduct_Le_Ab_LateByMins
            // 
            this.chk_IsDeduct_Le_Ab_LateByMins.AutoSize = true;
            this.chk_IsDeduct_Le_Ab_LateByMins.Location = new System.Drawing.Point(12, 3);
            this.chk_IsDeduct_Le_Ab_LateByMins.Name = "chk_IsDeduct_Le_Ab_LateByMins";
            this.chk_IsDeduct_Le_Ab_LateByMins.Size = new System.Drawing.Size(213, 20);
            this.chk_IsDeduct_Le_Ab_LateByMins.TabIndex = 43;
            this.chk_IsDeduct_Le_Ab_LateByMins.Text = "Is Mark\\Deduct Leave Late By";
            this.chk_IsDeduct_Le_Ab_LateByMins.UseVisualStyleBackColor = true;
            this.chk_IsDeduct_Le_Ab_LateByMins.CheckedChanged += new System.EventHandler(this.IsDeduct_Le_Ab_LateByMins_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(554, 55);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 16);
            this.label21.TabIndex = 85;
            this.label21.Text = "Mins";
            // 
            // rbtn_IsMarkHalfDayLateBy
            // 
            this.rbtn_IsMarkHalfDayLateBy.AutoSize = true;
            this.rbtn_IsMarkHalfDayLateBy.Checked = true;
            this.rbtn_IsMarkHalfDayLateBy.Enabled = false;
            this.rbtn_IsMarkHalfDayLateBy.Location = new System.Drawing.Point(6, 23);
            this.rbtn_IsMarkHalfDayLateBy.Name = "rbtn_IsMarkHalfDayLateBy";
            this.rbtn_IsMarkHalfDayLateBy.Size = new System.Drawing.Size(173, 20);
            this.rbtn_IsMarkHalfDayLateBy.TabIndex = 71;
            this.rbtn_IsMarkHalfDayLateBy.TabStop = true;
            this.rbtn_IsMarkHalfDayLateBy.Text = "Mark Half Day if Late by";
            this.rbtn_IsMarkHalfDayLateBy.UseVisualStyleBackColor = true;
            this.rbtn_IsMarkHalfDayLateBy.CheckedChanged += new System.EventHandler(this.rbtn_IsMarkHalfDayLateBy_CheckedChanged);
            // 
            // drp_DeductLateByLeaveDay
            // 
            this.drp_DeductLateByLeaveDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductLateByLeaveDay.Enabled = false;
            this.drp_DeductLateByLeaveDay.FormattingEnabled = true;
            this.drp_DeductLateByLeaveDay.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_DeductLateByLeaveDay.Location = new System.Drawing.Point(70, 50);
            this.drp_DeductLateByLeaveDay.Name = "drp_DeductLateByLeaveDay";
            this.drp_DeductLateByLeaveDay.Size = new System.Drawing.Size(68, 24);
            this.drp_DeductLateByLeaveDay.TabIndex = 77;
            // 
            // txt_DeductLateByLeaveLateFor
            // 
            this.txt_DeductLateByLeaveLateFor.Enabled = false;
            this.txt_DeductLateByLeaveLateFor.Location = new System.Drawing.Point(504, 52);
            this.txt_DeductLateByLeaveLateFor.Mask = "0000";
            this.txt_DeductLateByLeaveLateFor.Name = "txt_DeductLateByLeaveLateFor";
            this.txt_DeductLateByLeaveLateFor.Size = new System.Drawing.Size(40, 24);
            this.txt_DeductLateByLeaveLateFor.TabIndex = 84;
            this.txt_DeductLateByLeaveLateFor.ValidatingType = typeof(int);
            // 
            // rbtn_IsDeductLateByLeave
            // 
            this.rbtn_IsDeductLateByLeave.AutoSize = true;
            this.rbtn_IsDeductLateByLeave.Enabled = false;
            this.rbtn_IsDeductLateByLeave.Location = new System.Drawing.Point(8, 51);
            this.rbtn_IsDeductLateByLeave.Name = "rbtn_IsDeductLateByLeave";
            this.rbtn_IsDeductLateByLeave.Size = new System.Drawing.Size(72, 20);
            this.rbtn_IsDeductLateByLeave.TabIndex = 78;
            this.rbtn_IsDeductLateByLeave.Text = "Deduct";
            this.rbtn_IsDeductLateByLeave.UseVisualStyleBackColor = true;
            this.rbtn_IsDeductLateByLeave.CheckedChanged += new System.EventHandler(this.rbtn_IsDeductLateByLeave_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(141, 54);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(31, 16);
            this.label23.TabIndex = 80;
            this.label23.Text = "Day";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(395, 55);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(133, 16);
            this.label22.TabIndex = 83;
            this.label22.Text = "Leave When Late for";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(197, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 16);
            this.label12.TabIndex = 47;
            this.label12.Text = "Mins";
            // 
            // drp_DeductLateByLeaveType1
            // 
            this.drp_DeductLateByLeaveType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductLateByLeaveType1.Enabled = false;
            this.drp_DeductLateByLeaveType1.FormattingEnabled = true;
            this.drp_DeductLateByLeaveType1.Location = new System.Drawing.Point(172, 51);
            this.drp_DeductLateByLeaveType1.Name = "drp_DeductLateByLeaveType1";
            this.drp_DeductLateByLeaveType1.Size = new System.Drawing.Size(69, 24);
            this.drp_DeductLateByLeaveType1.TabIndex = 79;
            // 
            // drp_DeductLateByLeaveType3
            // 
            this.drp_DeductLateByLeaveType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductLateByLeaveType3.Enabled = false;
            this.drp_DeductLateByLeaveType3.FormattingEnabled = true;
            this.drp_DeductLateByLeaveType3.Location = new System.Drawing.Point(323, 51);
            this.drp_DeductLateByLeaveType3.Name = "drp_DeductLateByLeaveType3";
            this.drp_DeductLateByLeaveType3.Size = new System.Drawing.Size(69, 24);
            this.drp_DeductLateByLeaveType3.TabIndex = 82;
            // 
            // txt_LateByMin
            // 
            this.txt_LateByMin.Enabled = false;
            this.txt_LateByMin.Location = new System.Drawing.Point(154, 23);
            this.txt_LateByMin.Mask = "0000";
            this.txt_LateByMin.Name = "txt_LateByMin";
            this.txt_LateByMin.Size = new System.Drawing.Size(37, 24);
            this.txt_LateByMin.TabIndex = 38;
            this.txt_LateByMin.ValidatingType = typeof(int);
            // 
            // drp_DeductLateByLeaveType2
            // 
            this.drp_DeductLateByLeaveType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductLateByLeaveType2.Enabled = false;
            this.drp_DeductLateByLeaveType2.FormattingEnabled = true;
            this.drp_DeductLateByLeaveType2.Location = new System.Drawing.Point(248, 51);
            this.drp_DeductLateByLeaveType2.Name = "drp_DeductLateByLeaveType2";
            this.drp_DeductLateByLeaveType2.Size = new System.Drawing.Size(69, 24);
            this.drp_DeductLateByLeaveType2.TabIndex = 81;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.chk_IsDeduct_Le_Ab_EarlByMins);
            this.groupBox4.Controls.Add(this.rbtn_IsMarkHalfDayEarlyBy);
            this.groupBox4.Controls.Add(this.txt_DeductEarlyByLeaveEarlyFor);
            this.groupBox4.Controls.Add(this.drp_DeductEarlyByLeaveDay);
            this.groupBox4.Controls.Add(this.rbtn_IsDeductEarlyByLeave);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.drp_DeductEarlyByLeaveType3);
            this.groupBox4.Controls.Add(this.drp_DeductEarlyByLeaveType1);
            this.groupBox4.Controls.Add(this.txt_EarlyByMin);
            this.groupBox4.Controls.Add(this.drp_DeductEarlyByLeaveType2);
            this.groupBox4.Location = new System.Drawing.Point(7, 134);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(619, 86);
            this.groupBox4.TabIndex = 78;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "                                                             ";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(566, 54);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(37, 16);
            this.label24.TabIndex = 94;
            this.label24.Text = "Mins";
            // 
            // chk_IsDeduct_Le_Ab_EarlByMins
            // 
            this.chk_IsDeduct_Le_Ab_EarlByMins.AutoSize = true;
            this.chk_IsDeduct_Le_Ab_EarlByMins.Location = new System.Drawing.Point(8, 0);
            this.chk_IsDeduct_Le_Ab_EarlByMins.Name = "chk_IsDeduct_Le_Ab_EarlByMins";
            this.chk_IsDeduct_Le_Ab_EarlByMins.Size = new System.Drawing.Size(218, 20);
            this.chk_IsDeduct_Le_Ab_EarlByMins.TabIndex = 44;
            this.chk_IsDeduct_Le_Ab_EarlByMins.Text = "Is Mark\\Deduct Leave Early By";
            this.chk_IsDeduct_Le_Ab_EarlByMins.UseVisualStyleBackColor = true;
            this.chk_IsDeduct_Le_Ab_EarlByMins.CheckedChanged += new System.EventHandler(this.chk_IsDeduct_Le_Ab_EarlyByMins_CheckedChanged);
            // 
            // rbtn_IsMarkHalfDayEarlyBy
            // 
            this.rbtn_IsMarkHalfDayEarlyBy.AutoSize = true;
            this.rbtn_IsMarkHalfDayEarlyBy.Checked = true;
            this.rbtn_IsMarkHalfDayEarlyBy.Enabled = false;
            this.rbtn_IsMarkHalfDayEarlyBy.Location = new System.Drawing.Point(8, 19);
            this.rbtn_IsMarkHalfDayEarlyBy.Name = "rbtn_IsMarkHalfDayEarlyBy";
            this.rbtn_IsMarkHalfDayEarlyBy.Size = new System.Drawing.Size(216, 20);
            this.rbtn_IsMarkHalfDayEarlyBy.TabIndex = 72;
            this.rbtn_IsMarkHalfDayEarlyBy.TabStop = true;
            this.rbtn_IsMarkHalfDayEarlyBy.Text = "Mark Half Day if Early Going by";
            this.rbtn_IsMarkHalfDayEarlyBy.UseVisualStyleBackColor = true;
            this.rbtn_IsMarkHalfDayEarlyBy.CheckedChanged += new System.EventHandler(this.rbtn_IsMarkHalfDayEarlyBy_CheckedChanged);
            // 
            // txt_DeductEarlyByLeaveEarlyFor
            // 
            this.txt_DeductEarlyByLeaveEarlyFor.Enabled = false;
            this.txt_DeductEarlyByLeaveEarlyFor.Location = new System.Drawing.Point(530, 51);
            this.txt_DeductEarlyByLeaveEarlyFor.Mask = "0000";
            this.txt_DeductEarlyByLeaveEarlyFor.Name = "txt_DeductEarlyByLeaveEarlyFor";
            this.txt_DeductEarlyByLeaveEarlyFor.Size = new System.Drawing.Size(33, 24);
            this.txt_DeductEarlyByLeaveEarlyFor.TabIndex = 93;
            this.txt_DeductEarlyByLeaveEarlyFor.ValidatingType = typeof(int);
            // 
            // drp_DeductEarlyByLeaveDay
            // 
            this.drp_DeductEarlyByLeaveDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductEarlyByLeaveDay.Enabled = false;
            this.drp_DeductEarlyByLeaveDay.FormattingEnabled = true;
            this.drp_DeductEarlyByLeaveDay.Items.AddRange(new object[] {
            "Half Day",
            "Full Day"});
            this.drp_DeductEarlyByLeaveDay.Location = new System.Drawing.Point(70, 49);
            this.drp_DeductEarlyByLeaveDay.Name = "drp_DeductEarlyByLeaveDay";
            this.drp_DeductEarlyByLeaveDay.Size = new System.Drawing.Size(67, 24);
            this.drp_DeductEarlyByLeaveDay.TabIndex = 86;
            // 
            // rbtn_IsDeductEarlyByLeave
            // 
            this.rbtn_IsDeductEarlyByLeave.AutoSize = true;
            this.rbtn_IsDeductEarlyByLeave.Enabled = false;
            this.rbtn_IsDeductEarlyByLeave.Location = new System.Drawing.Point(8, 50);
            this.rbtn_IsDeductEarlyByLeave.Name = "rbtn_IsDeductEarlyByLeave";
            this.rbtn_IsDeductEarlyByLeave.Size = new System.Drawing.Size(72, 20);
            this.rbtn_IsDeductEarlyByLeave.TabIndex = 87;
            this.rbtn_IsDeductEarlyByLeave.Text = "Deduct";
            this.rbtn_IsDeductEarlyByLeave.UseVisualStyleBackColor = true;
            this.rbtn_IsDeductEarlyByLeave.CheckedChanged += new System.EventHandler(this.rbtn_IsDeductEarlyByLeave_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(389, 54);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(174, 16);
            this.label25.TabIndex = 92;
            this.label25.Text = "Leave When Early Going by";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(141, 54);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(31, 16);
            this.label26.TabIndex = 89;
            this.label26.Text = "Day";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(220, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 16);
            this.label13.TabIndex = 50;
            this.label13.Text = "Mins";
            // 
            // drp_DeductEarlyByLeaveType3
            // 
            this.drp_DeductEarlyByLeaveType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductEarlyByLeaveType3.Enabled = false;
            this.drp_DeductEarlyByLeaveType3.FormattingEnabled = true;
            this.drp_DeductEarlyByLeaveType3.Location = new System.Drawing.Point(316, 49);
            this.drp_DeductEarlyByLeaveType3.Name = "drp_DeductEarlyByLeaveType3";
            this.drp_DeductEarlyByLeaveType3.Size = new System.Drawing.Size(68, 24);
            this.drp_DeductEarlyByLeaveType3.TabIndex = 91;
            // 
            // drp_DeductEarlyByLeaveType1
            // 
            this.drp_DeductEarlyByLeaveType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductEarlyByLeaveType1.Enabled = false;
            this.drp_DeductEarlyByLeaveType1.FormattingEnabled = true;
            this.drp_DeductEarlyByLeaveType1.Location = new System.Drawing.Point(172, 50);
            this.drp_DeductEarlyByLeaveType1.Name = "drp_DeductEarlyByLeaveType1";
            this.drp_DeductEarlyByLeaveType1.Size = new System.Drawing.Size(68, 24);
            this.drp_DeductEarlyByLeaveType1.TabIndex = 88;
            // 
            // txt_EarlyByMin
            // 
            this.txt_EarlyByMin.Enabled = false;
            this.txt_EarlyByMin.Location = new System.Drawing.Point(180, 18);
            this.txt_EarlyByMin.Mask = "0000";
            this.txt_EarlyByMin.Name = "txt_EarlyByMin";
            this.txt_EarlyByMin.Size = new System.Drawing.Size(37, 24);
            this.txt_EarlyByMin.TabIndex = 40;
            this.txt_EarlyByMin.ValidatingType = typeof(int);
            // 
            // drp_DeductEarlyByLeaveType2
            // 
            this.drp_DeductEarlyByLeaveType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeductEarlyByLeaveType2.Enabled = false;
            this.drp_DeductEarlyByLeaveType2.FormattingEnabled = true;
            this.drp_DeductEarlyByLeaveType2.Location = new System.Drawing.Point(243, 50);
            this.drp_DeductEarlyByLeaveType2.Name = "drp_DeductEarlyByLeaveType2";
            this.drp_DeductEarlyByLeaveType2.Size = new System.Drawing.Size(68, 24);
            this.drp_DeductEarlyByLeaveType2.TabIndex = 90;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(705, 515);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 21);
            this.btn_Save.TabIndex = 41;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(795, 515);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 21);
            this.btn_Close.TabIndex = 42;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frmAddEditCategory
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(898, 543);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Cambria", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEditCategory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add/Edit Category";
            this.Load += new System.EventHandler(this.frmAddEditCategory_Load);
            this.groupBox1.ResumeLayout(false);
            this.tabControl_ContinuousLate.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl_AdvanceDetails.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage_ContiLate.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabControl_LateByEarlyMins.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox drp_RoundOff;
        private System.Windows.Forms.TabControl tabControl_ContinuousLate;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chk_IsCheckTillLastOut;
        private System.Windows.Forms.CheckBox chk_IsConLeaveInSandwitch;
        private System.Windows.Forms.ComboBox drp_TotalDurationFormula;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox drp_WorkDurationFormula;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox drp_FlexibleShiftType;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox drp_ForSinglePunch;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.MaskedTextBox txt_MinOT;
        private System.Windows.Forms.MaskedTextBox txt_MaxOT;
        private System.Windows.Forms.MaskedTextBox txt_PartialDayAbsentMin;
        private System.Windows.Forms.MaskedTextBox txt_PartialHalfDayMin;
        private System.Windows.Forms.MaskedTextBox txt_AbsentDayMin;
        private System.Windows.Forms.MaskedTextBox txt_HalfDayMins;
        private System.Windows.Forms.MaskedTextBox mtxt_GraceTimeEarlyGoing;
        private System.Windows.Forms.MaskedTextBox mtxt_LateGoingGraceTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chk_IsDeductBreakHours;
        private System.Windows.Forms.CheckBox chk_IsConsiderLateGoingPunch;
        private System.Windows.Forms.CheckBox chk_IsConsiderEarlyPunch;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chk_MarkWeeklyOff_HolidayAbsentBoth;
        private System.Windows.Forms.CheckBox chk_IsMarkWeeklyOff_HolidayAbsentSuffix;
        private System.Windows.Forms.CheckBox chk_MarkWeeklyOff_HolidayAbsent;
        private System.Windows.Forms.CheckBox chk_IsPartialAbsent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chk_IsPartialCalculateHalfDay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chk_IsCalculateAbsent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chk_IsCalculateHalfDay;
        private System.Windows.Forms.CheckBox chk_IsWeeklyOff2_5;
        private System.Windows.Forms.CheckBox chk_IsWeeklyOff2_4;
        private System.Windows.Forms.CheckBox chk_IsWeeklyOff2_3;
        private System.Windows.Forms.CheckBox chk_IsWeeklyOff2_2;
        private System.Windows.Forms.CheckBox chk_IsWeeklyOff2_1;
        private System.Windows.Forms.ComboBox drp_WeeklyOff2;
        private System.Windows.Forms.CheckBox chk_IsWeeklyOff2;
        private System.Windows.Forms.ComboBox drp_WeeklyOff1;
        private System.Windows.Forms.CheckBox chk_IsWeeklyOff1;
        private System.Windows.Forms.CheckBox chk_IsConsiderFirstAndLastPunch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chk_IsMaxOT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox drp_OTFormula;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ShortName;
        private System.Windows.Forms.TextBox txt_CategotyName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TabPage tabControl_AdvanceDetails;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox chk_IsConPenaltyDaysInPayDays;
        private System.Windows.Forms.CheckBox chk_IsAbsentERecInPenalty;
        private System.Windows.Forms.CheckBox chk_IsHalfPresentERecInPenalty;
        private System.Windows.Forms.CheckBox chk_IsAbsentLRecInPenalty;
        private System.Windows.Forms.CheckBox chk_IsHalfPresentLRecInPenalty;
        private System.Windows.Forms.CheckBox chk_IsAbsentLessDInPenalty;
        private System.Windows.Forms.CheckBox chk_IsShiftMarkBeforeInPenalty;
        private System.Windows.Forms.CheckBox chk_IsContiEarlyInPenalty;
        private System.Windows.Forms.CheckBox chk_IsHalfPresentLessDInPenalty;
        private System.Windows.Forms.CheckBox chk_IsShiftMarkAfterInPenalty;
        private System.Windows.Forms.CheckBox chk_IsContiLateInPenalty;
        private System.Windows.Forms.CheckBox chk_IsDailyEarlyByMinsInPenalty;
        private System.Windows.Forms.CheckBox chk_IsDailyLateByMinsInPenalty;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chk_IsRoundDownOTtoNearestHour;
        private System.Windows.Forms.TextBox txt_MinAllowedOutDuration;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txt_DailyHrsDuration;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox chk_TotalMonthlyHr;
        private System.Windows.Forms.CheckBox chk_ConsiderWOHODuration;
        private System.Windows.Forms.CheckBox chk_IsCalLateEarlyForHalfPresent;
        private System.Windows.Forms.CheckBox chk_IsAutoGrantCompOff;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.MaskedTextBox txt_CalHalfCompOffNormalOTMins;
        private System.Windows.Forms.MaskedTextBox txt_CalNoCompOffNormalOTMins;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.CheckBox chk_IsCalNoCompOffNormalOT;
        private System.Windows.Forms.CheckBox chk_IsCalHalfCompOffNormalOT;
        private System.Windows.Forms.CheckBox chk_IsConIntrPunchInBreak;
        private System.Windows.Forms.CheckBox chk_IsRoundOTtoNearestHour;
        private System.Windows.Forms.CheckBox chk_NeglectLastPunch;
        private System.Windows.Forms.CheckBox chk_IsLateEarlyInStatus;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.MaskedTextBox txt_AdjustLateComWithEarlyDays;
        private System.Windows.Forms.CheckBox chk_IsAdjustLateComWithEarly;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.MaskedTextBox txt_CalculateHalfCompOffMins;
        private System.Windows.Forms.MaskedTextBox txt_CalculateNoCompOffMins;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chk_CalculateNoCompOff;
        private System.Windows.Forms.CheckBox chk_CalculateHalfCompOff;
        private System.Windows.Forms.CheckBox chk_IsSetMEStatus;
        private System.Windows.Forms.CheckBox chk_IsSetMissedPunchStatus;
        private System.Windows.Forms.CheckBox chk_IsCheckMissPunchForAll;
        private System.Windows.Forms.CheckBox chk_IsConMissPunchInPrAb;
        private System.Windows.Forms.CheckBox chk_IsUseHHmmss;
        private System.Windows.Forms.CheckBox chk_IsMarkWOAHOAforLDur;
        private System.Windows.Forms.CheckBox chk_IsMarkWOPHOP;
        private System.Windows.Forms.CheckBox chk_IsCalLateEarlyForAbsent;
        private System.Windows.Forms.CheckBox chk_IsDeductBreakDuInOTWOHP;
        private System.Windows.Forms.CheckBox Chk_ConsiderWP_HPInOT;
        private System.Windows.Forms.TabPage tabPage_ContiLate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chk_IsContiLateByWithEarlyBy;
        private System.Windows.Forms.CheckBox chk_IsPerformSameConsecutiveLate;
        private System.Windows.Forms.CheckBox chk_IsDeductCon_Le_Ab_LateByDays;
        private System.Windows.Forms.RadioButton rbtn_MarkHalfLateAbsent;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rbtn_DeductLeaveforContinuous;
        private System.Windows.Forms.ComboBox drp_DeductLeaveDayforContinuous;
        private System.Windows.Forms.ComboBox drp_DeductContiLateLeaveLateFor;
        private System.Windows.Forms.ComboBox drp_MarkLateAbsent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox drp_DeductContiLateLeaveType1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox drp_NumberOfDays;
        private System.Windows.Forms.ComboBox drp_DeductContiLateLeaveType3;
        private System.Windows.Forms.ComboBox drp_DeductContiLateLeaveType2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chk_IsPerformSameConsecutiveEarly;
        private System.Windows.Forms.CheckBox chk_IsDeductCon_Le_Ab_EarlyByDays;
        private System.Windows.Forms.RadioButton chk_IsMarkConEarly;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RadioButton rbtn_IsDeductContiEarlyLeave;
        private System.Windows.Forms.ComboBox drp_DeductContiEarlyLeaveDay;
        private System.Windows.Forms.ComboBox drp_DeductContiEarlyLeaveEarlyFor;
        private System.Windows.Forms.ComboBox drp_AbsentTypeConEarly;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox drp_DeductContiEarlyLeaveType1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox drp_ConEarlyDay;
        private System.Windows.Forms.ComboBox drp_DeductContiEarlyLeaveType3;
        private System.Windows.Forms.ComboBox drp_DeductContiEarlyLeaveType2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TabPage tabControl_LateByEarlyMins;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox drp_LateEarlyRecurringType;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chk_IsDeduct_Le_Ab_LateByMins;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton rbtn_IsMarkHalfDayLateBy;
        private System.Windows.Forms.ComboBox drp_DeductLateByLeaveDay;
        private System.Windows.Forms.MaskedTextBox txt_DeductLateByLeaveLateFor;
        private System.Windows.Forms.RadioButton rbtn_IsDeductLateByLeave;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox drp_DeductLateByLeaveType1;
        private System.Windows.Forms.ComboBox drp_DeductLateByLeaveType3;
        private System.Windows.Forms.MaskedTextBox txt_LateByMin;
        private System.Windows.Forms.ComboBox drp_DeductLateByLeaveType2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox chk_IsDeduct_Le_Ab_EarlByMins;
        private System.Windows.Forms.RadioButton rbtn_IsMarkHalfDayEarlyBy;
        private System.Windows.Forms.MaskedTextBox txt_DeductEarlyByLeaveEarlyFor;
        private System.Windows.Forms.ComboBox drp_DeductEarlyByLeaveDay;
        private System.Windows.Forms.RadioButton rbtn_IsDeductEarlyByLeave;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox drp_DeductEarlyByLeaveType3;
        private System.Windows.Forms.ComboBox drp_DeductEarlyByLeaveType1;
        private System.Windows.Forms.MaskedTextBox txt_EarlyByMin;
        private System.Windows.Forms.ComboBox drp_DeductEarlyByLeaveType2;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Close;
    }
}
