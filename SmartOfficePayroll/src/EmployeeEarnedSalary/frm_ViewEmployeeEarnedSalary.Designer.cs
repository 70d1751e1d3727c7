namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    partial class frm_ViewEmployeeEarnedSalary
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
            this.lbl_Employee = new System.Windows.Forms.Label();
            this.txt_Earnings = new System.Windows.Forms.TextBox();
            this.txt_Deductions = new System.Windows.Forms.TextBox();
            this.lbl_GrossTotal = new System.Windows.Forms.Label();
            this.lbl_DeductionTotal = new System.Windows.Forms.Label();
            this.lbl_NetIncome = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Employee
            // 
            this.lbl_Employee.AutoSize = true;
            this.lbl_Employee.Location = new System.Drawing.Point(12, 12);
            this.lbl_Employee.Name = "lbl_Employee";
            this.lbl_Employee.Size = new System.Drawing.Size(0, 13);
            this.lbl_Employee.TabIndex = 0;
            // 
            // txt_Earnings
            // 
            this.txt_Earnings.Location = new System.Drawing.Point(15, 36);
            this.txt_Earnings.Multiline = true;
            this.txt_Earnings.Name = "txt_Earnings";
            this.txt_Earnings.ReadOnly = true;
            this.txt_Earnings.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Earnings.Size = new System.Drawing.Size(220, 200);
            this.txt_Earnings.TabIndex = 1;
            // 
            // txt_Deductions
            // 
            this.txt_Deductions.Location = new System.Drawing.Point(245, 36);
            this.txt_Deductions.Multiline = true;
            this.txt_Deductions.Name = "txt_Deductions";
            this.txt_Deductions.ReadOnly = true;
            this.txt_Deductions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Deductions.Size = new System.Drawing.Size(220, 200);
            this.txt_Deductions.TabIndex = 2;
            // 
            // lbl_GrossTotal
            // 
            this.lbl_GrossTotal.AutoSize = true;
            this.lbl_GrossTotal.Location = new System.Drawing.Point(12, 245);
            this.lbl_GrossTotal.Name = "lbl_GrossTotal";
            this.lbl_GrossTotal.Size = new System.Drawing.Size(0, 13);
            this.lbl_GrossTotal.TabIndex = 3;
            // 
            // lbl_DeductionTotal
            // 
            this.lbl_DeductionTotal.AutoSize = true;
            this.lbl_DeductionTotal.Location = new System.Drawing.Point(242, 245);
            this.lbl_DeductionTotal.Name = "lbl_DeductionTotal";
            this.lbl_DeductionTotal.Size = new System.Drawing.Size(0, 13);
            this.lbl_DeductionTotal.TabIndex = 4;
            // 
            // lbl_NetIncome
            // 
            this.lbl_NetIncome.AutoSize = true;
            this.lbl_NetIncome.Location = new System.Drawing.Point(12, 270);
            this.lbl_NetIncome.Name = "lbl_NetIncome";
            this.lbl_NetIncome.Size = new System.Drawing.Size(0, 13);
            this.lbl_NetIncome.TabIndex = 5;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(390, 265);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frm_ViewEmployeeEarnedSalary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_NetIncome);
            this.Controls.Add(this.lbl_DeductionTotal);
            this.Controls.Add(this.lbl_GrossTotal);
            this.Controls.Add(this.txt_Deductions);
            this.Controls.Add(this.txt_Earnings);
            this.Controls.Add(this.lbl_Employee);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_ViewEmployeeEarnedSalary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Employee Earned Salary";
            this.Load += new System.EventHandler(this.frm_ViewEmployeeEarnedSalary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Employee;
        private System.Windows.Forms.TextBox txt_Earnings;
        private System.Windows.Forms.TextBox txt_Deductions;
        private System.Windows.Forms.Label lbl_GrossTotal;
        private System.Windows.Forms.Label lbl_DeductionTotal;
        private System.Windows.Forms.Label lbl_NetIncome;
        private System.Windows.Forms.Button btn_Close;
    }
}
