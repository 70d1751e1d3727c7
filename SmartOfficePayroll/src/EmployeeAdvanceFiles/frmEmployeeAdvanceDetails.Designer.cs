namespace SmartOfficePayroll.EmployeeAdvanceFiles
{
    partial class frmEmployeeAdvanceDetails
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_recoverfrom = new System.Windows.Forms.DateTimePicker();
            this.dtp_issuedate = new System.Windows.Forms.DateTimePicker();
            this.lbl_installmment = new System.Windows.Forms.Label();
            this.lbl_RateOfInterest = new System.Windows.Forms.Label();
            this.lbl_RecoverFrom = new System.Windows.Forms.Label();
            this.lbl_Remarks = new System.Windows.Forms.Label();
            this.txt_noofinstallment = new System.Windows.Forms.TextBox();
            this.txt_rateofintrest = new System.Windows.Forms.TextBox();
            this.txt_remarks = new System.Windows.Forms.TextBox();
            this.txt_limpsum = new System.Windows.Forms.TextBox();
            this.txt_pricncipleamount = new System.Windows.Forms.TextBox();
            this.cbox_advance = new System.Windows.Forms.ComboBox();
            this.chbox_isnottorecover = new System.Windows.Forms.CheckBox();
            this.lbl_lumpsum = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.lbl_principleAmount = new System.Windows.Forms.Label();
            this.lbl_issuedate = new System.Windows.Forms.Label();
            this.lbl_Advance = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtp_recoverfrom);
            this.groupBox1.Controls.Add(this.dtp_issuedate);
            this.groupBox1.Controls.Add(this.lbl_installmment);
            this.groupBox1.Controls.Add(this.lbl_RateOfInterest);
            this.groupBox1.Controls.Add(this.lbl_RecoverFrom);
            this.groupBox1.Controls.Add(this.lbl_Remarks);
            this.groupBox1.Controls.Add(this.txt_noofinstallment);
            this.groupBox1.Controls.Add(this.txt_rateofintrest);
            this.groupBox1.Controls.Add(this.txt_remarks);
            this.groupBox1.Controls.Add(this.txt_limpsum);
            this.groupBox1.Controls.Add(this.txt_pricncipleamount);
            this.groupBox1.Controls.Add(this.cbox_advance);
            this.groupBox1.Controls.Add(this.chbox_isnottorecover);
            this.groupBox1.Controls.Add(this.lbl_lumpsum);
            this.groupBox1.Controls.Add(this.btn_Cancel);
            this.groupBox1.Controls.Add(this.btn_Save);
            this.groupBox1.Controls.Add(this.lbl_principleAmount);
            this.groupBox1.Controls.Add(this.lbl_issuedate);
            this.groupBox1.Controls.Add(this.lbl_Advance);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Location = new System.Drawing.Point(16, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(916, 281);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // dtp_recoverfrom
            // 
            this.dtp_recoverfrom.CustomFormat = "MMM-yyyy";
            this.dtp_recoverfrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_recoverfrom.Location = new System.Drawing.Point(601, 23);
            this.dtp_recoverfrom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtp_recoverfrom.Name = "dtp_recoverfrom";
            this.dtp_recoverfrom.Size = new System.Drawing.Size(261, 22);
            this.dtp_recoverfrom.TabIndex = 6;
            // 
            // dtp_issuedate
            // 
            this.dtp_issuedate.CustomFormat = "MMM-yyyy";
            this.dtp_issuedate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_issuedate.Location = new System.Drawing.Point(139, 59);
            this.dtp_issuedate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtp_issuedate.Name = "dtp_issuedate";
            this.dtp_issuedate.Size = new System.Drawing.Size(285, 22);
            this.dtp_issuedate.TabIndex = 2;
            // 
            // lbl_installmment
            // 
            this.lbl_installmment.AutoSize = true;
            this.lbl_installmment.Location = new System.Drawing.Point(468, 102);
            this.lbl_installmment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_installmment.Name = "lbl_installmment";
            this.lbl_installmment.Size = new System.Drawing.Size(124, 17);
            this.lbl_installmment.TabIndex = 0;
            this.lbl_installmment.Text = "No Of Installement\t";
            // 
            // lbl_RateOfInterest
            // 
            this.lbl_RateOfInterest.AutoSize = true;
            this.lbl_RateOfInterest.Location = new System.Drawing.Point(472, 70);
            this.lbl_RateOfInterest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_RateOfInterest.Name = "lbl_RateOfInterest";
            this.lbl_RateOfInterest.Size = new System.Drawing.Size(108, 17);
            this.lbl_RateOfInterest.TabIndex = 0;
            this.lbl_RateOfInterest.Text = "Rate Of Interest";
            this.lbl_RateOfInterest.Visible = false;
            // 
            // lbl_RecoverFrom
            // 
            this.lbl_RecoverFrom.AutoSize = true;
            this.lbl_RecoverFrom.Location = new System.Drawing.Point(472, 32);
            this.lbl_RecoverFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_RecoverFrom.Name = "lbl_RecoverFrom";
            this.lbl_RecoverFrom.Size = new System.Drawing.Size(97, 17);
            this.lbl_RecoverFrom.TabIndex = 0;
            this.lbl_RecoverFrom.Text = "Recover From\t";
            // 
            // lbl_Remarks
            // 
            this.lbl_Remarks.AutoSize = true;
            this.lbl_Remarks.Location = new System.Drawing.Point(25, 193);
            this.lbl_Remarks.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Remarks.Name = "lbl_Remarks";
            this.lbl_Remarks.Size = new System.Drawing.Size(64, 17);
            this.lbl_Remarks.TabIndex = 0;
            this.lbl_Remarks.Text = "Remarks";
            // 
            // txt_noofinstallment
            // 
            this.txt_noofinstallment.Location = new System.Drawing.Point(601, 94);
            this.txt_noofinstallment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_noofinstallment.Name = "txt_noofinstallment";
            this.txt_noofinstallment.Size = new System.Drawing.Size(261, 22);
            this.txt_noofinstallment.TabIndex = 8;
            // 
            // txt_rateofintrest
            // 
            this.txt_rateofintrest.Location = new System.Drawing.Point(601, 62);
            this.txt_rateofintrest.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_rateofintrest.Name = "txt_rateofintrest";
            this.txt_rateofintrest.Size = new System.Drawing.Size(261, 22);
            this.txt_rateofintrest.TabIndex = 7;
            this.txt_rateofintrest.Visible = false;
            // 
            // txt_remarks
            // 
            this.txt_remarks.Location = new System.Drawing.Point(139, 155);
            this.txt_remarks.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_remarks.Multiline = true;
            this.txt_remarks.Name = "txt_remarks";
            this.txt_remarks.Size = new System.Drawing.Size(285, 104);
            this.txt_remarks.TabIndex = 5;
            // 
            // txt_limpsum
            // 
            this.txt_limpsum.Location = new System.Drawing.Point(139, 123);
            this.txt_limpsum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_limpsum.Name = "txt_limpsum";
            this.txt_limpsum.Size = new System.Drawing.Size(285, 22);
            this.txt_limpsum.TabIndex = 4;
            // 
            // txt_pricncipleamount
            // 
            this.txt_pricncipleamount.Location = new System.Drawing.Point(139, 91);
            this.txt_pricncipleamount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_pricncipleamount.Name = "txt_pricncipleamount";
            this.txt_pricncipleamount.Size = new System.Drawing.Size(285, 22);
            this.txt_pricncipleamount.TabIndex = 3;
            // 
            // cbox_advance
            // 
            this.cbox_advance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_advance.FormattingEnabled = true;
            this.cbox_advance.Location = new System.Drawing.Point(139, 26);
            this.cbox_advance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbox_advance.Name = "cbox_advance";
            this.cbox_advance.Size = new System.Drawing.Size(285, 24);
            this.cbox_advance.TabIndex = 1;
            // 
            // chbox_isnottorecover
            // 
            this.chbox_isnottorecover.AutoSize = true;
            this.chbox_isnottorecover.Enabled = false;
            this.chbox_isnottorecover.Location = new System.Drawing.Point(601, 158);
            this.chbox_isnottorecover.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chbox_isnottorecover.Name = "chbox_isnottorecover";
            this.chbox_isnottorecover.Size = new System.Drawing.Size(144, 21);
            this.chbox_isnottorecover.TabIndex = 9;
            this.chbox_isnottorecover.Text = "Is Not To Recover";
            this.chbox_isnottorecover.UseVisualStyleBackColor = true;
            // 
            // lbl_lumpsum
            // 
            this.lbl_lumpsum.AutoSize = true;
            this.lbl_lumpsum.Location = new System.Drawing.Point(25, 134);
            this.lbl_lumpsum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_lumpsum.Name = "lbl_lumpsum";
            this.lbl_lumpsum.Size = new System.Drawing.Size(71, 17);
            this.lbl_lumpsum.TabIndex = 0;
            this.lbl_lumpsum.Text = "LumpSum";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(783, 220);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(100, 28);
            this.btn_Cancel.TabIndex = 11;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(675, 220);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(100, 28);
            this.btn_Save.TabIndex = 10;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // lbl_principleAmount
            // 
            this.lbl_principleAmount.AutoSize = true;
            this.lbl_principleAmount.Location = new System.Drawing.Point(25, 102);
            this.lbl_principleAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_principleAmount.Name = "lbl_principleAmount";
            this.lbl_principleAmount.Size = new System.Drawing.Size(110, 17);
            this.lbl_principleAmount.TabIndex = 0;
            this.lbl_principleAmount.Text = "PrincipalAmount";
            // 
            // lbl_issuedate
            // 
            this.lbl_issuedate.AutoSize = true;
            this.lbl_issuedate.Location = new System.Drawing.Point(25, 70);
            this.lbl_issuedate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_issuedate.Name = "lbl_issuedate";
            this.lbl_issuedate.Size = new System.Drawing.Size(75, 17);
            this.lbl_issuedate.TabIndex = 0;
            this.lbl_issuedate.Text = "Issue Date\t";
            // 
            // lbl_Advance
            // 
            this.lbl_Advance.AutoSize = true;
            this.lbl_Advance.Location = new System.Drawing.Point(25, 32);
            this.lbl_Advance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Advance.Name = "lbl_Advance";
            this.lbl_Advance.Size = new System.Drawing.Size(63, 17);
            this.lbl_Advance.TabIndex = 0;
            this.lbl_Advance.Text = "Advance";
            // 
            // frmEmployeeAdvanceDetails
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(948, 320);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmployeeAdvanceDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Employee Advance Details";
            this.Load += new System.EventHandler(this.frmEmployeeAdvanceDetails_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtp_recoverfrom;
        private System.Windows.Forms.DateTimePicker dtp_issuedate;
        private System.Windows.Forms.Label lbl_installmment;
        private System.Windows.Forms.Label lbl_RateOfInterest;
        private System.Windows.Forms.Label lbl_RecoverFrom;
        private System.Windows.Forms.Label lbl_Remarks;
        private System.Windows.Forms.TextBox txt_noofinstallment;
        private System.Windows.Forms.TextBox txt_rateofintrest;
        private System.Windows.Forms.TextBox txt_remarks;
        private System.Windows.Forms.TextBox txt_limpsum;
        private System.Windows.Forms.TextBox txt_pricncipleamount;
        private System.Windows.Forms.ComboBox cbox_advance;
        private System.Windows.Forms.CheckBox chbox_isnottorecover;
        private System.Windows.Forms.Label lbl_lumpsum;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label lbl_principleAmount;
        private System.Windows.Forms.Label lbl_issuedate;
        private System.Windows.Forms.Label lbl_Advance;
    }
}
