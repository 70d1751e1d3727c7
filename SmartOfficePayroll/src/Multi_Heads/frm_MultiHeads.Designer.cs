namespace SmartOfficePayroll.Multi_Heads
{
    partial class frm_MultiHeads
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.cbox_emp = new System.Windows.Forms.ComboBox();
            this.cbox_salarystrucure = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DG_empAdDetails = new System.Windows.Forms.DataGridView();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryMonthYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryPayDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DG_empAdDetails)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(741, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 29);
            this.button1.TabIndex = 25;
            this.button1.Text = "Multi Heads";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbox_emp
            // 
            this.cbox_emp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_emp.FormattingEnabled = true;
            this.cbox_emp.Location = new System.Drawing.Point(310, 8);
            this.cbox_emp.Name = "cbox_emp";
            this.cbox_emp.Size = new System.Drawing.Size(175, 21);
            this.cbox_emp.TabIndex = 23;
            this.cbox_emp.SelectedIndexChanged += new System.EventHandler(this.cbox_emp_SelectedIndexChanged);
            // 
            // cbox_salarystrucure
            // 
            this.cbox_salarystrucure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_salarystrucure.FormattingEnabled = true;
            this.cbox_salarystrucure.Location = new System.Drawing.Point(99, 7);
            this.cbox_salarystrucure.Name = "cbox_salarystrucure";
            this.cbox_salarystrucure.Size = new System.Drawing.Size(132, 21);
            this.cbox_salarystrucure.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(245, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Employee";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Salary Structure";
            // 
            // DG_empAdDetails
            // 
            this.DG_empAdDetails.AllowUserToAddRows = false;
            this.DG_empAdDetails.AllowUserToDeleteRows = false;
            this.DG_empAdDetails.AllowUserToResizeRows = false;
            this.DG_empAdDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DG_empAdDetails.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DG_empAdDetails.BackgroundColor = System.Drawing.Color.White;
            this.DG_empAdDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_empAdDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmployeeId,
            this.SalaryMonthYear,
            this.SalaryPayDays,
            this.PresentDays});
            this.DG_empAdDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_empAdDetails.Location = new System.Drawing.Point(0, 39);
            this.DG_empAdDetails.MultiSelect = false;
            this.DG_empAdDetails.Name = "DG_empAdDetails";
            this.DG_empAdDetails.ReadOnly = true;
            this.DG_empAdDetails.RowHeadersVisible = false;
            this.DG_empAdDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_empAdDetails.Size = new System.Drawing.Size(857, 455);
            this.DG_empAdDetails.TabIndex = 37;
            // 
            // EmployeeId
            // 
            this.EmployeeId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EmployeeId.DataPropertyName = "EmployeeId";
            dataGridViewCellStyle1.Format = "MMM-yyyy";
            this.EmployeeId.DefaultCellStyle = dataGridViewCellStyle1;
            this.EmployeeId.HeaderText = "EmployeeId";
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.ReadOnly = true;
            this.EmployeeId.Visible = false;
            // 
            // SalaryMonthYear
            // 
            this.SalaryMonthYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SalaryMonthYear.DataPropertyName = "SalaryMonthYear";
            dataGridViewCellStyle2.Format = "MMM-yyyy";
            this.SalaryMonthYear.DefaultCellStyle = dataGridViewCellStyle2;
            this.SalaryMonthYear.HeaderText = "SalaryMonthYear";
            this.SalaryMonthYear.Name = "SalaryMonthYear";
            this.SalaryMonthYear.ReadOnly = true;
            // 
            // SalaryPayDays
            // 
            this.SalaryPayDays.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SalaryPayDays.DataPropertyName = "SalaryPayDays";
            this.SalaryPayDays.HeaderText = "SalaryPayDays";
            this.SalaryPayDays.Name = "SalaryPayDays";
            this.SalaryPayDays.ReadOnly = true;
            // 
            // PresentDays
            // 
            this.PresentDays.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PresentDays.DataPropertyName = "PresentDays";
            this.PresentDays.HeaderText = "PresentDays";
            this.PresentDays.Name = "PresentDays";
            this.PresentDays.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.txt_EmployeeName);
            this.panel1.Controls.Add(this.lbl_EmployeeName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(857, 39);
            this.panel1.TabIndex = 36;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.cbox_emp);
            this.panel2.Controls.Add(this.cbox_salarystrucure);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(857, 39);
            this.panel2.TabIndex = 2;
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(127, 10);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(183, 20);
            this.txt_EmployeeName.TabIndex = 1;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(36, 13);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(84, 13);
            this.lbl_EmployeeName.TabIndex = 0;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // frm_MultiHeads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 494);
            this.Controls.Add(this.DG_empAdDetails);
            this.Controls.Add(this.panel1);
            this.Name = "frm_MultiHeads";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Multi Heads";
            this.Load += new System.EventHandler(this.frm_MultiHeads_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG_empAdDetails)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cbox_emp;
        private System.Windows.Forms.ComboBox cbox_salarystrucure;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView DG_empAdDetails;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryMonthYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryPayDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentDays;
    }
}
