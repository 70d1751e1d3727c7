namespace SmartOfficePayroll.EmployeeSalarySheetFiles
{
    partial class frmEmployeeSalarySheetDailyWage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_EffectiveFrom = new System.Windows.Forms.DateTimePicker();
            this.btn_Save = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_DeductionSalaryHead1 = new System.Windows.Forms.Label();
            this.txt_DeductionSalaryHead1 = new System.Windows.Forms.TextBox();
            this.lbl_DeductionSalaryHead2 = new System.Windows.Forms.Label();
            this.txt_DeductionSalaryHead2 = new System.Windows.Forms.TextBox();
            this.lbl_DeductionSalaryHead3 = new System.Windows.Forms.Label();
            this.txt_DeductionSalaryHead3 = new System.Windows.Forms.TextBox();
            this.lbl_DeductionSalaryHead4 = new System.Windows.Forms.Label();
            this.txt_DeductionSalaryHead4 = new System.Windows.Forms.TextBox();
            this.lbl_DeductionSalaryHead5 = new System.Windows.Forms.Label();
            this.txt_DeductionSalaryHead5 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txt_EarningSalaryHead8 = new System.Windows.Forms.TextBox();
            this.txt_EarningSalaryHead10 = new System.Windows.Forms.TextBox();
            this.txt_EarningSalaryHead9 = new System.Windows.Forms.TextBox();
            this.lbl_EarningSalaryHead1 = new System.Windows.Forms.Label();
            this.txt_EarningSalaryHead1 = new System.Windows.Forms.TextBox();
            this.lbl_EarningSalaryHead2 = new System.Windows.Forms.Label();
            this.txt_EarningSalaryHead2 = new System.Windows.Forms.TextBox();
            this.lbl_EarningSalaryHead3 = new System.Windows.Forms.Label();
            this.txt_EarningSalaryHead3 = new System.Windows.Forms.TextBox();
            this.lbl_EarningSalaryHead4 = new System.Windows.Forms.Label();
            this.txt_EarningSalaryHead4 = new System.Windows.Forms.TextBox();
            this.txt_EarningSalaryHead5 = new System.Windows.Forms.TextBox();
            this.txt_EarningSalaryHead7 = new System.Windows.Forms.TextBox();
            this.txt_EarningSalaryHead6 = new System.Windows.Forms.TextBox();
            this.lbl_EarningSalaryHead6 = new System.Windows.Forms.Label();
            this.lbl_EarningSalaryHead7 = new System.Windows.Forms.Label();
            this.lbl_EarningSalaryHead8 = new System.Windows.Forms.Label();
            this.lbl_EarningSalaryHead9 = new System.Windows.Forms.Label();
            this.lbl_EarningSalaryHead5 = new System.Windows.Forms.Label();
            this.lbl_EarningSalaryHead10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.drp_EmployeeCodeWithName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.dtp_EffectiveFrom);
            this.groupBox1.Controls.Add(this.btn_Save);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.drp_EmployeeCodeWithName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(767, 373);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // dtp_EffectiveFrom
            // 
            this.dtp_EffectiveFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtp_EffectiveFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_EffectiveFrom.Location = new System.Drawing.Point(557, 12);
            this.dtp_EffectiveFrom.Name = "dtp_EffectiveFrom";
            this.dtp_EffectiveFrom.Size = new System.Drawing.Size(103, 20);
            this.dtp_EffectiveFrom.TabIndex = 21;
            this.dtp_EffectiveFrom.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(623, 320);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(111, 31);
            this.btn_Save.TabIndex = 7;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Controls.Add(this.lbl_DeductionSalaryHead1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txt_DeductionSalaryHead1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_DeductionSalaryHead2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txt_DeductionSalaryHead2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_DeductionSalaryHead3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txt_DeductionSalaryHead3, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_DeductionSalaryHead4, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txt_DeductionSalaryHead4, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_DeductionSalaryHead5, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.txt_DeductionSalaryHead5, 4, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 250);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(722, 51);
            this.tableLayoutPanel2.TabIndex = 20;
            // 
            // lbl_DeductionSalaryHead1
            // 
            this.lbl_DeductionSalaryHead1.AutoSize = true;
            this.lbl_DeductionSalaryHead1.Location = new System.Drawing.Point(3, 7);
            this.lbl_DeductionSalaryHead1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_DeductionSalaryHead1.Name = "lbl_DeductionSalaryHead1";
            this.lbl_DeductionSalaryHead1.Size = new System.Drawing.Size(0, 13);
            this.lbl_DeductionSalaryHead1.TabIndex = 20;
            // 
            // txt_DeductionSalaryHead1
            // 
            this.txt_DeductionSalaryHead1.Location = new System.Drawing.Point(3, 28);
            this.txt_DeductionSalaryHead1.Name = "txt_DeductionSalaryHead1";
            this.txt_DeductionSalaryHead1.Size = new System.Drawing.Size(138, 20);
            this.txt_DeductionSalaryHead1.TabIndex = 0;
            // 
            // lbl_DeductionSalaryHead2
            // 
            this.lbl_DeductionSalaryHead2.AutoSize = true;
            this.lbl_DeductionSalaryHead2.Location = new System.Drawing.Point(147, 7);
            this.lbl_DeductionSalaryHead2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_DeductionSalaryHead2.Name = "lbl_DeductionSalaryHead2";
            this.lbl_DeductionSalaryHead2.Size = new System.Drawing.Size(0, 13);
            this.lbl_DeductionSalaryHead2.TabIndex = 21;
            // 
            // txt_DeductionSalaryHead2
            // 
            this.txt_DeductionSalaryHead2.Location = new System.Drawing.Point(147, 28);
            this.txt_DeductionSalaryHead2.Name = "txt_DeductionSalaryHead2";
            this.txt_DeductionSalaryHead2.Size = new System.Drawing.Size(138, 20);
            this.txt_DeductionSalaryHead2.TabIndex = 1;
            // 
            // lbl_DeductionSalaryHead3
            // 
            this.lbl_DeductionSalaryHead3.AutoSize = true;
            this.lbl_DeductionSalaryHead3.Location = new System.Drawing.Point(291, 7);
            this.lbl_DeductionSalaryHead3.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_DeductionSalaryHead3.Name = "lbl_DeductionSalaryHead3";
            this.lbl_DeductionSalaryHead3.Size = new System.Drawing.Size(0, 13);
            this.lbl_DeductionSalaryHead3.TabIndex = 22;
            // 
            // txt_DeductionSalaryHead3
            // 
            this.txt_DeductionSalaryHead3.Location = new System.Drawing.Point(291, 28);
            this.txt_DeductionSalaryHead3.Name = "txt_DeductionSalaryHead3";
            this.txt_DeductionSalaryHead3.Size = new System.Drawing.Size(138, 20);
            this.txt_DeductionSalaryHead3.TabIndex = 2;
            // 
            // lbl_DeductionSalaryHead4
            // 
            this.lbl_DeductionSalaryHead4.AutoSize = true;
            this.lbl_DeductionSalaryHead4.Location = new System.Drawing.Point(435, 7);
            this.lbl_DeductionSalaryHead4.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_DeductionSalaryHead4.Name = "lbl_DeductionSalaryHead4";
            this.lbl_DeductionSalaryHead4.Size = new System.Drawing.Size(0, 13);
            this.lbl_DeductionSalaryHead4.TabIndex = 23;
            // 
            // txt_DeductionSalaryHead4
            // 
            this.txt_DeductionSalaryHead4.Location = new System.Drawing.Point(435, 28);
            this.txt_DeductionSalaryHead4.Name = "txt_DeductionSalaryHead4";
            this.txt_DeductionSalaryHead4.Size = new System.Drawing.Size(138, 20);
            this.txt_DeductionSalaryHead4.TabIndex = 3;
            // 
            // lbl_DeductionSalaryHead5
            // 
            this.lbl_DeductionSalaryHead5.AutoSize = true;
            this.lbl_DeductionSalaryHead5.Location = new System.Drawing.Point(579, 7);
            this.lbl_DeductionSalaryHead5.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_DeductionSalaryHead5.Name = "lbl_DeductionSalaryHead5";
            this.lbl_DeductionSalaryHead5.Size = new System.Drawing.Size(0, 13);
            this.lbl_DeductionSalaryHead5.TabIndex = 24;
            // 
            // txt_DeductionSalaryHead5
            // 
            this.txt_DeductionSalaryHead5.Location = new System.Drawing.Point(579, 28);
            this.txt_DeductionSalaryHead5.Name = "txt_DeductionSalaryHead5";
            this.txt_DeductionSalaryHead5.Size = new System.Drawing.Size(140, 20);
            this.txt_DeductionSalaryHead5.TabIndex = 4;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 223);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 13);
            this.label27.TabIndex = 19;
            this.label27.Text = "Deduction";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead8, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead10, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead9, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead5, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead7, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txt_EarningSalaryHead6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead7, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead8, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead9, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_EarningSalaryHead10, 4, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 72);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(722, 109);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // txt_EarningSalaryHead8
            // 
            this.txt_EarningSalaryHead8.Location = new System.Drawing.Point(291, 75);
            this.txt_EarningSalaryHead8.Name = "txt_EarningSalaryHead8";
            this.txt_EarningSalaryHead8.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead8.TabIndex = 25;
            // 
            // txt_EarningSalaryHead10
            // 
            this.txt_EarningSalaryHead10.Location = new System.Drawing.Point(579, 75);
            this.txt_EarningSalaryHead10.Name = "txt_EarningSalaryHead10";
            this.txt_EarningSalaryHead10.Size = new System.Drawing.Size(140, 20);
            this.txt_EarningSalaryHead10.TabIndex = 26;
            // 
            // txt_EarningSalaryHead9
            // 
            this.txt_EarningSalaryHead9.Location = new System.Drawing.Point(435, 75);
            this.txt_EarningSalaryHead9.Name = "txt_EarningSalaryHead9";
            this.txt_EarningSalaryHead9.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead9.TabIndex = 28;
            // 
            // lbl_EarningSalaryHead1
            // 
            this.lbl_EarningSalaryHead1.AutoSize = true;
            this.lbl_EarningSalaryHead1.Location = new System.Drawing.Point(3, 7);
            this.lbl_EarningSalaryHead1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead1.Name = "lbl_EarningSalaryHead1";
            this.lbl_EarningSalaryHead1.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead1.TabIndex = 0;
            // 
            // txt_EarningSalaryHead1
            // 
            this.txt_EarningSalaryHead1.Location = new System.Drawing.Point(3, 27);
            this.txt_EarningSalaryHead1.Name = "txt_EarningSalaryHead1";
            this.txt_EarningSalaryHead1.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead1.TabIndex = 3;
            // 
            // lbl_EarningSalaryHead2
            // 
            this.lbl_EarningSalaryHead2.AutoSize = true;
            this.lbl_EarningSalaryHead2.Location = new System.Drawing.Point(147, 7);
            this.lbl_EarningSalaryHead2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead2.Name = "lbl_EarningSalaryHead2";
            this.lbl_EarningSalaryHead2.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead2.TabIndex = 21;
            // 
            // txt_EarningSalaryHead2
            // 
            this.txt_EarningSalaryHead2.Location = new System.Drawing.Point(147, 27);
            this.txt_EarningSalaryHead2.Name = "txt_EarningSalaryHead2";
            this.txt_EarningSalaryHead2.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead2.TabIndex = 1;
            // 
            // lbl_EarningSalaryHead3
            // 
            this.lbl_EarningSalaryHead3.AutoSize = true;
            this.lbl_EarningSalaryHead3.Location = new System.Drawing.Point(291, 7);
            this.lbl_EarningSalaryHead3.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead3.Name = "lbl_EarningSalaryHead3";
            this.lbl_EarningSalaryHead3.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead3.TabIndex = 22;
            // 
            // txt_EarningSalaryHead3
            // 
            this.txt_EarningSalaryHead3.Location = new System.Drawing.Point(291, 27);
            this.txt_EarningSalaryHead3.Name = "txt_EarningSalaryHead3";
            this.txt_EarningSalaryHead3.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead3.TabIndex = 2;
            // 
            // lbl_EarningSalaryHead4
            // 
            this.lbl_EarningSalaryHead4.AutoSize = true;
            this.lbl_EarningSalaryHead4.Location = new System.Drawing.Point(435, 7);
            this.lbl_EarningSalaryHead4.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead4.Name = "lbl_EarningSalaryHead4";
            this.lbl_EarningSalaryHead4.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead4.TabIndex = 23;
            // 
            // txt_EarningSalaryHead4
            // 
            this.txt_EarningSalaryHead4.Location = new System.Drawing.Point(435, 27);
            this.txt_EarningSalaryHead4.Name = "txt_EarningSalaryHead4";
            this.txt_EarningSalaryHead4.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead4.TabIndex = 3;
            // 
            // txt_EarningSalaryHead5
            // 
            this.txt_EarningSalaryHead5.Location = new System.Drawing.Point(579, 27);
            this.txt_EarningSalaryHead5.Name = "txt_EarningSalaryHead5";
            this.txt_EarningSalaryHead5.Size = new System.Drawing.Size(140, 20);
            this.txt_EarningSalaryHead5.TabIndex = 4;
            // 
            // txt_EarningSalaryHead7
            // 
            this.txt_EarningSalaryHead7.Location = new System.Drawing.Point(147, 75);
            this.txt_EarningSalaryHead7.Name = "txt_EarningSalaryHead7";
            this.txt_EarningSalaryHead7.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead7.TabIndex = 29;
            // 
            // txt_EarningSalaryHead6
            // 
            this.txt_EarningSalaryHead6.Location = new System.Drawing.Point(3, 75);
            this.txt_EarningSalaryHead6.Name = "txt_EarningSalaryHead6";
            this.txt_EarningSalaryHead6.Size = new System.Drawing.Size(138, 20);
            this.txt_EarningSalaryHead6.TabIndex = 27;
            // 
            // lbl_EarningSalaryHead6
            // 
            this.lbl_EarningSalaryHead6.AutoSize = true;
            this.lbl_EarningSalaryHead6.Location = new System.Drawing.Point(3, 55);
            this.lbl_EarningSalaryHead6.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead6.Name = "lbl_EarningSalaryHead6";
            this.lbl_EarningSalaryHead6.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead6.TabIndex = 30;
            // 
            // lbl_EarningSalaryHead7
            // 
            this.lbl_EarningSalaryHead7.AutoSize = true;
            this.lbl_EarningSalaryHead7.Location = new System.Drawing.Point(147, 55);
            this.lbl_EarningSalaryHead7.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead7.Name = "lbl_EarningSalaryHead7";
            this.lbl_EarningSalaryHead7.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead7.TabIndex = 31;
            // 
            // lbl_EarningSalaryHead8
            // 
            this.lbl_EarningSalaryHead8.AutoSize = true;
            this.lbl_EarningSalaryHead8.Location = new System.Drawing.Point(291, 55);
            this.lbl_EarningSalaryHead8.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead8.Name = "lbl_EarningSalaryHead8";
            this.lbl_EarningSalaryHead8.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead8.TabIndex = 32;
            // 
            // lbl_EarningSalaryHead9
            // 
            this.lbl_EarningSalaryHead9.AutoSize = true;
            this.lbl_EarningSalaryHead9.Location = new System.Drawing.Point(435, 55);
            this.lbl_EarningSalaryHead9.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead9.Name = "lbl_EarningSalaryHead9";
            this.lbl_EarningSalaryHead9.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead9.TabIndex = 33;
            // 
            // lbl_EarningSalaryHead5
            // 
            this.lbl_EarningSalaryHead5.AutoSize = true;
            this.lbl_EarningSalaryHead5.Location = new System.Drawing.Point(3, 103);
            this.lbl_EarningSalaryHead5.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead5.Name = "lbl_EarningSalaryHead5";
            this.lbl_EarningSalaryHead5.Size = new System.Drawing.Size(0, 6);
            this.lbl_EarningSalaryHead5.TabIndex = 24;
            // 
            // lbl_EarningSalaryHead10
            // 
            this.lbl_EarningSalaryHead10.AutoSize = true;
            this.lbl_EarningSalaryHead10.Location = new System.Drawing.Point(579, 55);
            this.lbl_EarningSalaryHead10.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbl_EarningSalaryHead10.Name = "lbl_EarningSalaryHead10";
            this.lbl_EarningSalaryHead10.Size = new System.Drawing.Size(0, 13);
            this.lbl_EarningSalaryHead10.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Earning";
            // 
            // drp_EmployeeCodeWithName
            // 
            this.drp_EmployeeCodeWithName.FormattingEnabled = true;
            this.drp_EmployeeCodeWithName.Location = new System.Drawing.Point(94, 12);
            this.drp_EmployeeCodeWithName.Name = "drp_EmployeeCodeWithName";
            this.drp_EmployeeCodeWithName.Size = new System.Drawing.Size(350, 21);
            this.drp_EmployeeCodeWithName.TabIndex = 1;
            this.drp_EmployeeCodeWithName.SelectedIndexChanged += new System.EventHandler(this.drp_EmployeeCodeWithName_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(478, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "EffectiveFrom\t";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "EmployeeCode-";
            // 
            // frmEmployeeSalarySheetDailyWage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 373);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmployeeSalarySheetDailyWage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Employee Salary SheetDaily Wage";
            this.Load += new System.EventHandler(this.frmEmployeeSalarySheetDailyWage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lbl_DeductionSalaryHead1;
        private System.Windows.Forms.TextBox txt_DeductionSalaryHead1;
        private System.Windows.Forms.Label lbl_DeductionSalaryHead2;
        private System.Windows.Forms.TextBox txt_DeductionSalaryHead2;
        private System.Windows.Forms.Label lbl_DeductionSalaryHead3;
        private System.Windows.Forms.TextBox txt_DeductionSalaryHead3;
        private System.Windows.Forms.Label lbl_DeductionSalaryHead4;
        private System.Windows.Forms.TextBox txt_DeductionSalaryHead4;
        private System.Windows.Forms.Label lbl_DeductionSalaryHead5;
        private System.Windows.Forms.TextBox txt_DeductionSalaryHead5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead1;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead2;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead3;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead4;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead5;
        private System.Windows.Forms.Label lbl_EarningSalaryHead5;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead10;
        private System.Windows.Forms.Label lbl_EarningSalaryHead4;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead9;
        private System.Windows.Forms.Label lbl_EarningSalaryHead3;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead8;
        private System.Windows.Forms.Label lbl_EarningSalaryHead2;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead7;
        private System.Windows.Forms.Label lbl_EarningSalaryHead1;
        private System.Windows.Forms.TextBox txt_EarningSalaryHead6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox drp_EmployeeCodeWithName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_EarningSalaryHead6;
        private System.Windows.Forms.Label lbl_EarningSalaryHead7;
        private System.Windows.Forms.Label lbl_EarningSalaryHead8;
        private System.Windows.Forms.Label lbl_EarningSalaryHead9;
        private System.Windows.Forms.Label lbl_EarningSalaryHead10;
        private System.Windows.Forms.DateTimePicker dtp_EffectiveFrom;

    }
}
