namespace SmartOfficePayroll.EmployeeAdditionalEarningFiles
{
    partial class editadditionalearning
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
            this.cbox_To = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbox_Formula = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbox_from = new System.Windows.Forms.ComboBox();
            this.txt_amount = new System.Windows.Forms.TextBox();
            this.lbl_amoount = new System.Windows.Forms.Label();
            this.cbox_paymonth = new System.Windows.Forms.ComboBox();
            this.lbl_PayMonth = new System.Windows.Forms.Label();
            this.cbox_additionl = new System.Windows.Forms.ComboBox();
            this.lbl_additionalearning = new System.Windows.Forms.Label();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btn_Reset);
            this.groupBox1.Controls.Add(this.cbox_To);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_amount);
            this.groupBox1.Controls.Add(this.cbox_Formula);
            this.groupBox1.Controls.Add(this.lbl_amoount);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbox_paymonth);
            this.groupBox1.Controls.Add(this.cbox_from);
            this.groupBox1.Controls.Add(this.lbl_PayMonth);
            this.groupBox1.Controls.Add(this.cbox_additionl);
            this.groupBox1.Controls.Add(this.lbl_additionalearning);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(435, 163);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cbox_To
            // 
            this.cbox_To.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_To.FormattingEnabled = true;
            this.cbox_To.Location = new System.Drawing.Point(293, 38);
            this.cbox_To.Name = "cbox_To";
            this.cbox_To.Size = new System.Drawing.Size(121, 21);
            this.cbox_To.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(267, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "To";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(240, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Formula ";
            // 
            // cbox_Formula
            // 
            this.cbox_Formula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_Formula.FormattingEnabled = true;
            this.cbox_Formula.Location = new System.Drawing.Point(293, 65);
            this.cbox_Formula.Name = "cbox_Formula";
            this.cbox_Formula.Size = new System.Drawing.Size(121, 21);
            this.cbox_Formula.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "From";
            // 
            // cbox_from
            // 
            this.cbox_from.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_from.FormattingEnabled = true;
            this.cbox_from.Location = new System.Drawing.Point(293, 14);
            this.cbox_from.Name = "cbox_from";
            this.cbox_from.Size = new System.Drawing.Size(121, 21);
            this.cbox_from.TabIndex = 24;
            // 
            // txt_amount
            // 
            this.txt_amount.Location = new System.Drawing.Point(115, 66);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.Size = new System.Drawing.Size(121, 20);
            this.txt_amount.TabIndex = 34;
            // 
            // lbl_amoount
            // 
            this.lbl_amoount.AutoSize = true;
            this.lbl_amoount.Location = new System.Drawing.Point(61, 69);
            this.lbl_amoount.Name = "lbl_amoount";
            this.lbl_amoount.Size = new System.Drawing.Size(43, 13);
            this.lbl_amoount.TabIndex = 33;
            this.lbl_amoount.Text = "Amount\t";
            // 
            // cbox_paymonth
            // 
            this.cbox_paymonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_paymonth.FormattingEnabled = true;
            this.cbox_paymonth.Location = new System.Drawing.Point(115, 39);
            this.cbox_paymonth.Name = "cbox_paymonth";
            this.cbox_paymonth.Size = new System.Drawing.Size(121, 21);
            this.cbox_paymonth.TabIndex = 32;
            // 
            // lbl_PayMonth
            // 
            this.lbl_PayMonth.AutoSize = true;
            this.lbl_PayMonth.Location = new System.Drawing.Point(54, 42);
            this.lbl_PayMonth.Name = "lbl_PayMonth";
            this.lbl_PayMonth.Size = new System.Drawing.Size(55, 13);
            this.lbl_PayMonth.TabIndex = 31;
            this.lbl_PayMonth.Text = "PayMonth";
            // 
            // cbox_additionl
            // 
            this.cbox_additionl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_additionl.FormattingEnabled = true;
            this.cbox_additionl.Location = new System.Drawing.Point(115, 12);
            this.cbox_additionl.Name = "cbox_additionl";
            this.cbox_additionl.Size = new System.Drawing.Size(121, 21);
            this.cbox_additionl.TabIndex = 29;
            // 
            // lbl_additionalearning
            // 
            this.lbl_additionalearning.AutoSize = true;
            this.lbl_additionalearning.Location = new System.Drawing.Point(8, 15);
            this.lbl_additionalearning.Name = "lbl_additionalearning";
            this.lbl_additionalearning.Size = new System.Drawing.Size(101, 13);
            this.lbl_additionalearning.TabIndex = 28;
            this.lbl_additionalearning.Text = "Additional Earning   ";
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(258, 118);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(75, 23);
            this.btn_Reset.TabIndex = 13;
            this.btn_Reset.Text = "Save";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(339, 118);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 35;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // editadditionalearning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 187);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "editadditionalearning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Additional Earning";
            this.Load += new System.EventHandler(this.editadditionalearning_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbox_To;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_amount;
        private System.Windows.Forms.ComboBox cbox_Formula;
        private System.Windows.Forms.Label lbl_amoount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbox_paymonth;
        private System.Windows.Forms.ComboBox cbox_from;
        private System.Windows.Forms.Label lbl_PayMonth;
        private System.Windows.Forms.ComboBox cbox_additionl;
        private System.Windows.Forms.Label lbl_additionalearning;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_Reset;
    }
}
