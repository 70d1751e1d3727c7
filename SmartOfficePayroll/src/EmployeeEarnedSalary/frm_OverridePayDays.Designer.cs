namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    partial class frm_OverridePayDays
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

        private void InitializeComponent()
        {
            this.lbl_PayrollMonth = new System.Windows.Forms.Label();
            this.lbl_PayrollMonthValue = new System.Windows.Forms.Label();
            this.lbl_PayDays = new System.Windows.Forms.Label();
            this.txt_PayDays = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_PayrollMonth
            // 
            this.lbl_PayrollMonth.AutoSize = true;
            this.lbl_PayrollMonth.Location = new System.Drawing.Point(12, 15);
            this.lbl_PayrollMonth.Name = "lbl_PayrollMonth";
            this.lbl_PayrollMonth.Size = new System.Drawing.Size(73, 13);
            this.lbl_PayrollMonth.TabIndex = 0;
            this.lbl_PayrollMonth.Text = "Payroll Month";
            // 
            // lbl_PayrollMonthValue
            // 
            this.lbl_PayrollMonthValue.AutoSize = true;
            this.lbl_PayrollMonthValue.Location = new System.Drawing.Point(100, 15);
            this.lbl_PayrollMonthValue.Name = "lbl_PayrollMonthValue";
            this.lbl_PayrollMonthValue.Size = new System.Drawing.Size(0, 13);
            this.lbl_PayrollMonthValue.TabIndex = 1;
            // 
            // lbl_PayDays
            // 
            this.lbl_PayDays.AutoSize = true;
            this.lbl_PayDays.Location = new System.Drawing.Point(12, 45);
            this.lbl_PayDays.Name = "lbl_PayDays";
            this.lbl_PayDays.Size = new System.Drawing.Size(52, 13);
            this.lbl_PayDays.TabIndex = 2;
            this.lbl_PayDays.Text = "Pay Days";
            // 
            // txt_PayDays
            // 
            this.txt_PayDays.Location = new System.Drawing.Point(100, 42);
            this.txt_PayDays.Name = "txt_PayDays";
            this.txt_PayDays.Size = new System.Drawing.Size(100, 20);
            this.txt_PayDays.TabIndex = 3;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(44, 80);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 4;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(125, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // frm_OverridePayDays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 121);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.txt_PayDays);
            this.Controls.Add(this.lbl_PayDays);
            this.Controls.Add(this.lbl_PayrollMonthValue);
            this.Controls.Add(this.lbl_PayrollMonth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_OverridePayDays";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Override Pay Days";
            this.Load += new System.EventHandler(this.frm_OverridePayDays_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_PayrollMonth;
        private System.Windows.Forms.Label lbl_PayrollMonthValue;
        private System.Windows.Forms.Label lbl_PayDays;
        private System.Windows.Forms.TextBox txt_PayDays;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
