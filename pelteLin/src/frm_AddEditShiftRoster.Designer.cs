namespace pelteLin
{
    partial class frm_AddEditShiftRoster
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.drp_WeeklyOff2Occurence = new System.Windows.Forms.ComboBox();
            this.drp_WeeklyOff2 = new System.Windows.Forms.ComboBox();
            this.chk_WeeklyOff2 = new System.Windows.Forms.CheckBox();
            this.drp_WeeklyOff1 = new System.Windows.Forms.ComboBox();
            this.chk_WeeklyOff1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_Monthly = new System.Windows.Forms.GroupBox();
            this.dg_Monthly = new System.Windows.Forms.DataGridView();
            this.Mon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Thu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtn_Monthly = new System.Windows.Forms.RadioButton();
            this.groupBox_Weekly = new System.Windows.Forms.GroupBox();
            this.drp_Sunday = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.drp_Saturday = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.drp_Friday = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.drp_Thursday = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.drp_Wednesday = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.drp_Tuesday = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.drp_Monday = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rbtn_Weekly = new System.Windows.Forms.RadioButton();
            this.dtp_EndDay = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_BeginDay = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_RotationName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Monthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Monthly)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox_Weekly.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.drp_WeeklyOff2Occurence);
            this.groupBox4.Controls.Add(this.drp_WeeklyOff2);
            this.groupBox4.Controls.Add(this.chk_WeeklyOff2);
            this.groupBox4.Controls.Add(this.drp_WeeklyOff1);
            this.groupBox4.Controls.Add(this.chk_WeeklyOff1);
            this.groupBox4.Location = new System.Drawing.Point(4, 341);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(783, 91);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Weekly Off";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.1F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DarkBlue;
            this.label11.Location = new System.Drawing.Point(4, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(753, 16);
            this.label11.TabIndex = 13;
            this.label11.Text = "Note-The order of the weekly off  will be as:- 1. EmployeeCategory  2. EmployeeShift  3.DepartmentShift  4.ShiftRoster";
            // 
            // drp_WeeklyOff2Occurence
            // 
            this.drp_WeeklyOff2Occurence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_WeeklyOff2Occurence.Enabled = false;
            this.drp_WeeklyOff2Occurence.FormattingEnabled = true;
            this.drp_WeeklyOff2Occurence.Items.AddRange(new object[] {
            "Every",
            "Alt(2,4)",
            "Alt(1,3,5)",
            "1st",
            "2nd",
            "3rd",
            "4th",
            "5th"});
            this.drp_WeeklyOff2Occurence.Location = new System.Drawing.Point(555, 20);
            this.drp_WeeklyOff2Occurence.Name = "drp_WeeklyOff2Occurence";
            this.drp_WeeklyOff2Occurence.Size = new System.Drawing.Size(98, 21);
            this.drp_WeeklyOff2Occurence.TabIndex = 12;
            // 
            // drp_WeeklyOff2
            // 
            this.drp_WeeklyOff2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_WeeklyOff2.Enabled = false;
            this.drp_WeeklyOff2.FormattingEnabled = true;
            this.drp_WeeklyOff2.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.drp_WeeklyOff2.Location = new System.Drawing.Point(418, 20);
            this.drp_WeeklyOff2.Name = "drp_WeeklyOff2";
            this.drp_WeeklyOff2.Size = new System.Drawing.Size(130, 21);
            this.drp_WeeklyOff2.TabIndex = 11;
            // 
            // chk_WeeklyOff2
            // 
            this.chk_WeeklyOff2.AutoSize = true;
            this.chk_WeeklyOff2.Location = new System.Drawing.Point(320, 24);
            this.chk_WeeklyOff2.Name = "chk_WeeklyOff2";
            this.chk_WeeklyOff2.Size = new System.Drawing.Size(88, 17);
            this.chk_WeeklyOff2.TabIndex = 10;
            this.chk_WeeklyOff2.Text = "Weekly Off 2";
            this.chk_WeeklyOff2.UseVisualStyleBackColor = true;
            this.chk_WeeklyOff2.CheckedChanged += new System.EventHandler(this.chk_WeeklyOff2_CheckedChanged);
            // 
            // drp_WeeklyOff1
            // 
            this.drp_WeeklyOff1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_WeeklyOff1.Enabled = false;
            this.drp_WeeklyOff1.FormattingEnabled = true;
            this.drp_WeeklyOff1.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.drp_WeeklyOff1.Location = new System.Drawing.Point(109, 20);
            this.drp_WeeklyOff1.Name = "drp_WeeklyOff1";
            this.drp_WeeklyOff1.Size = new System.Drawing.Size(166, 21);
            this.drp_WeeklyOff1.TabIndex = 9;
            // 
            // chk_WeeklyOff1
            // 
            this.chk_WeeklyOff1.AutoSize = true;
            this.chk_WeeklyOff1.Location = new System.Drawing.Point(11, 24);
            this.chk_WeeklyOff1.Name = "chk_WeeklyOff1";
            this.chk_WeeklyOff1.Size = new System.Drawing.Size(88, 17);
            this.chk_WeeklyOff1.TabIndex = 8;
            this.chk_WeeklyOff1.Text = "Weekly Off 1";
            this.chk_WeeklyOff1.UseVisualStyleBackColor = true;
            this.chk_WeeklyOff1.CheckedChanged += new System.EventHandler(this.chk_WeeklyOff1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox_Monthly);
            this.groupBox1.Controls.Add(this.rbtn_Monthly);
            this.groupBox1.Controls.Add(this.groupBox_Weekly);
            this.groupBox1.Controls.Add(this.rbtn_Weekly);
            this.groupBox1.Location = new System.Drawing.Point(4, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(773, 298);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rotation Master Occurrence";
            // 
            // groupBox_Monthly
            // 
            this.groupBox_Monthly.Controls.Add(this.dg_Monthly);
            this.groupBox_Monthly.Location = new System.Drawing.Point(351, 54);
            this.groupBox_Monthly.Name = "groupBox_Monthly";
            this.groupBox_Monthly.Size = new System.Drawing.Size(366, 223);
            this.groupBox_Monthly.TabIndex = 3;
            this.groupBox_Monthly.TabStop = false;
            this.groupBox_Monthly.Text = "Monthly";
            // 
            // dg_Monthly
            // 
            this.dg_Monthly.AllowUserToAddRows = false;
            this.dg_Monthly.AllowUserToDeleteRows = false;
            this.dg_Monthly.AllowUserToOrderColumns = true;
            this.dg_Monthly.AllowUserToResizeColumns = false;
            this.dg_Monthly.AllowUserToResizeRows = false;
            this.dg_Monthly.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Monthly.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mon,
            this.Tue,
            this.Wed,
            this.Thu,
            this.Fri,
            this.Sat,
            this.Sun});
            this.dg_Monthly.ContextMenuStrip = this.contextMenuStrip1;
            this.dg_Monthly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Monthly.Enabled = false;
            this.dg_Monthly.EnableHeadersVisualStyles = false;
            this.dg_Monthly.Location = new System.Drawing.Point(3, 16);
            this.dg_Monthly.Name = "dg_Monthly";
            this.dg_Monthly.RowHeadersVisible = false;
            this.dg_Monthly.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg_Monthly.ShowCellErrors = false;
            this.dg_Monthly.ShowEditingIcon = false;
            this.dg_Monthly.ShowRowErrors = false;
            this.dg_Monthly.Size = new System.Drawing.Size(360, 204);
            this.dg_Monthly.TabIndex = 0;
            // 
            // Mon
            // 
            this.Mon.DataPropertyName = "Mon";
            this.Mon.HeaderText = "Mon";
            this.Mon.Name = "Mon";
            this.Mon.ReadOnly = true;
            this.Mon.Width = 45;
            // 
            // Tue
            // 
            this.Tue.DataPropertyName = "Tue";
            this.Tue.HeaderText = "Tue";
            this.Tue.Name = "Tue";
            this.Tue.ReadOnly = true;
            this.Tue.Width = 45;
            // 
            // Wed
            // 
            this.Wed.DataPropertyName = "Wed";
            this.Wed.HeaderText = "Wed";
            this.Wed.Name = "Wed";
            this.Wed.ReadOnly = true;
            this.Wed.Width = 45;
            // 
            // Thu
            // 
            this.Thu.DataPropertyName = "Thu";
            this.Thu.HeaderText = "Thu";
            this.Thu.Name = "Thu";
            this.Thu.ReadOnly = true;
            this.Thu.Width = 45;
            // 
            // Fri
            // 
            this.Fri.DataPropertyName = "Fri";
            this.Fri.HeaderText = "Fri";
            this.Fri.Name = "Fri";
            this.Fri.ReadOnly = true;
            this.Fri.Width = 45;
            // 
            // Sat
            // 
            this.Sat.DataPropertyName = "Sat";
            this.Sat.HeaderText = "Sat";
            this.Sat.Name = "Sat";
            this.Sat.ReadOnly = true;
            this.Sat.Width = 45;
            // 
            // Sun
            // 
            this.Sun.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Sun.DataPropertyName = "Sun";
            this.Sun.HeaderText = "Sun";
            this.Sun.Name = "Sun";
            this.Sun.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectShiftToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(133, 26);
            this.contextMenuStrip1.Text = "Select Shift";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // selectShiftToolStripMenuItem
            // 
            this.selectShiftToolStripMenuItem.Name = "selectShiftToolStripMenuItem";
            this.selectShiftToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.selectShiftToolStripMenuItem.Text = "Select Shift";
            this.selectShiftToolStripMenuItem.Click += new System.EventHandler(this.selectShiftToolStripMenuItem_Click);
            // 
            // rbtn_Monthly
            // 
            this.rbtn_Monthly.AutoSize = true;
            this.rbtn_Monthly.Location = new System.Drawing.Point(351, 24);
            this.rbtn_Monthly.Name = "rbtn_Monthly";
            this.rbtn_Monthly.Size = new System.Drawing.Size(62, 17);
            this.rbtn_Monthly.TabIndex = 2;
            this.rbtn_Monthly.Text = "Monthly";
            this.rbtn_Monthly.UseVisualStyleBackColor = true;
            this.rbtn_Monthly.CheckedChanged += new System.EventHandler(this.rbtn_Monthly_CheckedChanged);
            // 
            // groupBox_Weekly
            // 
            this.groupBox_Weekly.Controls.Add(this.drp_Sunday);
            this.groupBox_Weekly.Controls.Add(this.label10);
            this.groupBox_Weekly.Controls.Add(this.drp_Saturday);
            this.groupBox_Weekly.Controls.Add(this.label9);
            this.groupBox_Weekly.Controls.Add(this.drp_Friday);
            this.groupBox_Weekly.Controls.Add(this.label8);
            this.groupBox_Weekly.Controls.Add(this.drp_Thursday);
            this.groupBox_Weekly.Controls.Add(this.label7);
            this.groupBox_Weekly.Controls.Add(this.drp_Wednesday);
            this.groupBox_Weekly.Controls.Add(this.label6);
            this.groupBox_Weekly.Controls.Add(this.drp_Tuesday);
            this.groupBox_Weekly.Controls.Add(this.label5);
            this.groupBox_Weekly.Controls.Add(this.drp_Monday);
            this.groupBox_Weekly.Controls.Add(this.label4);
            this.groupBox_Weekly.Location = new System.Drawing.Point(21, 54);
            this.groupBox_Weekly.Name = "groupBox_Weekly";
            this.groupBox_Weekly.Size = new System.Drawing.Size(277, 223);
            this.groupBox_Weekly.TabIndex = 1;
            this.groupBox_Weekly.TabStop = false;
            this.groupBox_Weekly.Text = "Weekly";
            // 
            // drp_Sunday
            // 
            this.drp_Sunday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Sunday.FormattingEnabled = true;
            this.drp_Sunday.Location = new System.Drawing.Point(70, 192);
            this.drp_Sunday.Name = "drp_Sunday";
            this.drp_Sunday.Size = new System.Drawing.Size(184, 21);
            this.drp_Sunday.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 197);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Sunday";
            // 
            // drp_Saturday
            // 
            this.drp_Saturday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Saturday.FormattingEnabled = true;
            this.drp_Saturday.Location = new System.Drawing.Point(70, 164);
            this.drp_Saturday.Name = "drp_Saturday";
            this.drp_Saturday.Size = new System.Drawing.Size(184, 21);
            this.drp_Saturday.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 168);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Saturday";
            // 
            // drp_Friday
            // 
            this.drp_Friday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Friday.FormattingEnabled = true;
            this.drp_Friday.Location = new System.Drawing.Point(70, 136);
            this.drp_Friday.Name = "drp_Friday";
            this.drp_Friday.Size = new System.Drawing.Size(184, 21);
            this.drp_Friday.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Friday";
            // 
            // drp_Thursday
            // 
            this.drp_Thursday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Thursday.FormattingEnabled = true;
            this.drp_Thursday.Location = new System.Drawing.Point(70, 108);
            this.drp_Thursday.Name = "drp_Thursday";
            this.drp_Thursday.Size = new System.Drawing.Size(184, 21);
            this.drp_Thursday.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Thursday";
            // 
            // drp_Wednesday
            // 
            this.drp_Wednesday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Wednesday.FormattingEnabled = true;
            this.drp_Wednesday.Location = new System.Drawing.Point(70, 80);
            this.drp_Wednesday.Name = "drp_Wednesday";
            this.drp_Wednesday.Size = new System.Drawing.Size(184, 21);
            this.drp_Wednesday.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Wednesday";
            // 
            // drp_Tuesday
            // 
            this.drp_Tuesday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Tuesday.FormattingEnabled = true;
            this.drp_Tuesday.Location = new System.Drawing.Point(70, 52);
            this.drp_Tuesday.Name = "drp_Tuesday";
            this.drp_Tuesday.Size = new System.Drawing.Size(184, 21);
            this.drp_Tuesday.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Tuesday";
            // 
            // drp_Monday
            // 
            this.drp_Monday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Monday.FormattingEnabled = true;
            this.drp_Monday.Location = new System.Drawing.Point(70, 24);
            this.drp_Monday.Name = "drp_Monday";
            this.drp_Monday.Size = new System.Drawing.Size(184, 21);
            this.drp_Monday.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Monday";
            // 
            // rbtn_Weekly
            // 
            this.rbtn_Weekly.AutoSize = true;
            this.rbtn_Weekly.Checked = true;
            this.rbtn_Weekly.Location = new System.Drawing.Point(21, 24);
            this.rbtn_Weekly.Name = "rbtn_Weekly";
            this.rbtn_Weekly.Size = new System.Drawing.Size(61, 17);
            this.rbtn_Weekly.TabIndex = 0;
            this.rbtn_Weekly.TabStop = true;
            this.rbtn_Weekly.Text = "Weekly";
            this.rbtn_Weekly.UseVisualStyleBackColor = true;
            this.rbtn_Weekly.CheckedChanged += new System.EventHandler(this.rbtn_Weekly_CheckedChanged);
            // 
            // dtp_EndDay
            // 
            this.dtp_EndDay.CustomFormat = "dd-MMM-yyyy";
            this.dtp_EndDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_EndDay.Location = new System.Drawing.Point(592, 8);
            this.dtp_EndDay.Name = "dtp_EndDay";
            this.dtp_EndDay.Size = new System.Drawing.Size(118, 20);
            this.dtp_EndDay.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(539, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "End Day";
            // 
            // dtp_BeginDay
            // 
            this.dtp_BeginDay.CustomFormat = "dd-MMM-yyyy";
            this.dtp_BeginDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_BeginDay.Location = new System.Drawing.Point(405, 7);
            this.dtp_BeginDay.Name = "dtp_BeginDay";
            this.dtp_BeginDay.Size = new System.Drawing.Size(107, 20);
            this.dtp_BeginDay.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(342, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Begin Day";
            // 
            // txt_RotationName
            // 
            this.txt_RotationName.Location = new System.Drawing.Point(95, 5);
            this.txt_RotationName.Name = "txt_RotationName";
            this.txt_RotationName.Size = new System.Drawing.Size(207, 20);
            this.txt_RotationName.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Rotation Name";
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(712, 438);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 20;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(628, 439);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 21;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // frm_AddEditShiftRoster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 468);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dtp_EndDay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_BeginDay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_RotationName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_AddEditShiftRoster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shift Roster";
            this.Load += new System.EventHandler(this.frm_ShiftRoster_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Monthly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Monthly)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox_Weekly.ResumeLayout(false);
            this.groupBox_Weekly.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox drp_WeeklyOff2Occurence;
        private System.Windows.Forms.ComboBox drp_WeeklyOff2;
        private System.Windows.Forms.CheckBox chk_WeeklyOff2;
        private System.Windows.Forms.ComboBox drp_WeeklyOff1;
        private System.Windows.Forms.CheckBox chk_WeeklyOff1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_Monthly;
        private System.Windows.Forms.DataGridView dg_Monthly;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Wed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Thu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fri;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sun;
        private System.Windows.Forms.RadioButton rbtn_Monthly;
        private System.Windows.Forms.GroupBox groupBox_Weekly;
        private System.Windows.Forms.ComboBox drp_Sunday;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox drp_Saturday;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox drp_Friday;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox drp_Thursday;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox drp_Wednesday;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox drp_Tuesday;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox drp_Monday;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbtn_Weekly;
        private System.Windows.Forms.DateTimePicker dtp_EndDay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_BeginDay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_RotationName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectShiftToolStripMenuItem;
        private System.Windows.Forms.Label label11;
    }
}
