namespace pelteLin
{
    partial class frmMessageSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageSettings));
            this.txt_FirstInText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1_FirstIn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariableToolStripMenuItem_FirstIn = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_SendTestSMS = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Sav = new System.Windows.Forms.Button();
            this.groupBox_MessageSettings = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_LateByText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_Present = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariableToolStripMenuItem_Present = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_SuccessStatus = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_AbsentText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_Absent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariableToolStripMenuItem_Absent = new System.Windows.Forms.ToolStripMenuItem();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_PresentText = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_AllInOutText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_AllInOut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariableToolStripMenuItem_AllInOut = new System.Windows.Forms.ToolStripMenuItem();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_NoPunchesText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_NoPunches = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariableToolStripMenuItem_NoPunches = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_LastOutText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_LastOut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariableToolStripMenuItem_LastOut = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_SMSURL = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chk_IsSMSRequired = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip_LateBy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariabletoolStripMenuItem_LateBy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1_FirstIn.SuspendLayout();
            this.groupBox_MessageSettings.SuspendLayout();
            this.contextMenuStrip_Present.SuspendLayout();
            this.contextMenuStrip_Absent.SuspendLayout();
            this.contextMenuStrip_AllInOut.SuspendLayout();
            this.contextMenuStrip_NoPunches.SuspendLayout();
            this.contextMenuStrip_LastOut.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStrip_LateBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_FirstInText
            // 
            this.txt_FirstInText.ContextMenuStrip = this.contextMenuStrip1_FirstIn;
            this.txt_FirstInText.Location = new System.Drawing.Point(105, 79);
            this.txt_FirstInText.Name = "txt_FirstInText";
            this.txt_FirstInText.Size = new System.Drawing.Size(579, 20);
            this.txt_FirstInText.TabIndex = 5;
            // 
            // contextMenuStrip1_FirstIn
            // 
            this.contextMenuStrip1_FirstIn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariableToolStripMenuItem_FirstIn});
            this.contextMenuStrip1_FirstIn.Name = "contextMenuStrip1";
            this.contextMenuStrip1_FirstIn.Size = new System.Drawing.Size(141, 26);
            // 
            // addVariableToolStripMenuItem_FirstIn
            // 
            this.addVariableToolStripMenuItem_FirstIn.Name = "addVariableToolStripMenuItem_FirstIn";
            this.addVariableToolStripMenuItem_FirstIn.Size = new System.Drawing.Size(140, 22);
            this.addVariableToolStripMenuItem_FirstIn.Text = "Add Variable";
            this.addVariableToolStripMenuItem_FirstIn.Click += new System.EventHandler(this.addVariableToolStripMenuItem_Click);
            // 
            // btn_SendTestSMS
            // 
            this.btn_SendTestSMS.Location = new System.Drawing.Point(13, 368);
            this.btn_SendTestSMS.Name = "btn_SendTestSMS";
            this.btn_SendTestSMS.Size = new System.Drawing.Size(110, 23);
            this.btn_SendTestSMS.TabIndex = 1;
            this.btn_SendTestSMS.Text = "Send test SMS";
            this.btn_SendTestSMS.UseVisualStyleBackColor = true;
            this.btn_SendTestSMS.Click += new System.EventHandler(this.btn_SendTestMail_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(648, 367);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Sav
            // 
            this.btn_Sav.Location = new System.Drawing.Point(564, 367);
            this.btn_Sav.Name = "btn_Sav";
            this.btn_Sav.Size = new System.Drawing.Size(75, 23);
            this.btn_Sav.TabIndex = 4;
            this.btn_Sav.Text = "Save";
            this.btn_Sav.UseVisualStyleBackColor = true;
            this.btn_Sav.Click += new System.EventHandler(this.btn_Sav_Click);
            // 
            // groupBox_MessageSettings
            // 
            this.groupBox_MessageSettings.Controls.Add(this.label2);
            this.groupBox_MessageSettings.Controls.Add(this.txt_LateByText);
            this.groupBox_MessageSettings.Controls.Add(this.txt_SuccessStatus);
            this.groupBox_MessageSettings.Controls.Add(this.label7);
            this.groupBox_MessageSettings.Controls.Add(this.label11);
            this.groupBox_MessageSettings.Controls.Add(this.txt_AbsentText);
            this.groupBox_MessageSettings.Controls.Add(this.label10);
            this.groupBox_MessageSettings.Controls.Add(this.txt_PresentText);
            this.groupBox_MessageSettings.Controls.Add(this.label9);
            this.groupBox_MessageSettings.Controls.Add(this.txt_AllInOutText);
            this.groupBox_MessageSettings.Controls.Add(this.label8);
            this.groupBox_MessageSettings.Controls.Add(this.txt_NoPunchesText);
            this.groupBox_MessageSettings.Controls.Add(this.label6);
            this.groupBox_MessageSettings.Controls.Add(this.txt_LastOutText);
            this.groupBox_MessageSettings.Controls.Add(this.label1);
            this.groupBox_MessageSettings.Controls.Add(this.txt_FirstInText);
            this.groupBox_MessageSettings.Controls.Add(this.txt_SMSURL);
            this.groupBox_MessageSettings.Controls.Add(this.label5);
            this.groupBox_MessageSettings.Enabled = false;
            this.groupBox_MessageSettings.Location = new System.Drawing.Point(12, 33);
            this.groupBox_MessageSettings.Name = "groupBox_MessageSettings";
            this.groupBox_MessageSettings.Size = new System.Drawing.Size(746, 313);
            this.groupBox_MessageSettings.TabIndex = 6;
            this.groupBox_MessageSettings.TabStop = false;
            this.groupBox_MessageSettings.Text = "Message Settings";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "LateBy Text";
            this.label2.Visible = false;
            // 
            // txt_LateByText
            // 
            this.txt_LateByText.ContextMenuStrip = this.contextMenuStrip_LateBy;
            this.txt_LateByText.Location = new System.Drawing.Point(107, 212);
            this.txt_LateByText.Name = "txt_LateByText";
            this.txt_LateByText.Size = new System.Drawing.Size(579, 20);
            this.txt_LateByText.TabIndex = 30;
            this.txt_LateByText.Visible = false;
            // 
            // contextMenuStrip_Present
            // 
            this.contextMenuStrip_Present.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariableToolStripMenuItem_Present});
            this.contextMenuStrip_Present.Name = "contextMenuStrip1";
            this.contextMenuStrip_Present.Size = new System.Drawing.Size(141, 26);
            // 
            // addVariableToolStripMenuItem_Present
            // 
            this.addVariableToolStripMenuItem_Present.Name = "addVariableToolStripMenuItem_Present";
            this.addVariableToolStripMenuItem_Present.Size = new System.Drawing.Size(140, 22);
            this.addVariableToolStripMenuItem_Present.Text = "Add Variable";
            this.addVariableToolStripMenuItem_Present.Click += new System.EventHandler(this.addVariableToolStripMenuItem_Present_Click);
            // 
            // txt_SuccessStatus
            // 
            this.txt_SuccessStatus.Location = new System.Drawing.Point(105, 47);
            this.txt_SuccessStatus.Name = "txt_SuccessStatus";
            this.txt_SuccessStatus.Size = new System.Drawing.Size(206, 20);
            this.txt_SuccessStatus.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Success Status";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(12, 284);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "Absent Text";
            this.label11.Visible = false;
            // 
            // txt_AbsentText
            // 
            this.txt_AbsentText.ContextMenuStrip = this.contextMenuStrip_Absent;
            this.txt_AbsentText.Enabled = false;
            this.txt_AbsentText.Location = new System.Drawing.Point(108, 280);
            this.txt_AbsentText.Name = "txt_AbsentText";
            this.txt_AbsentText.Size = new System.Drawing.Size(579, 20);
            this.txt_AbsentText.TabIndex = 26;
            this.txt_AbsentText.Visible = false;
            // 
            // contextMenuStrip_Absent
            // 
            this.contextMenuStrip_Absent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariableToolStripMenuItem_Absent});
            this.contextMenuStrip_Absent.Name = "contextMenuStrip1";
            this.contextMenuStrip_Absent.Size = new System.Drawing.Size(141, 26);
            // 
            // addVariableToolStripMenuItem_Absent
            // 
            this.addVariableToolStripMenuItem_Absent.Name = "addVariableToolStripMenuItem_Absent";
            this.addVariableToolStripMenuItem_Absent.Size = new System.Drawing.Size(140, 22);
            this.addVariableToolStripMenuItem_Absent.Text = "Add Variable";
            this.addVariableToolStripMenuItem_Absent.Click += new System.EventHandler(this.addVariableToolStripMenuItem_Absent_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(8, 248);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Present Text";
            this.label10.Visible = false;
            // 
            // txt_PresentText
            // 
            this.txt_PresentText.ContextMenuStrip = this.contextMenuStrip_Present;
            this.txt_PresentText.Enabled = false;
            this.txt_PresentText.Location = new System.Drawing.Point(108, 246);
            this.txt_PresentText.Name = "txt_PresentText";
            this.txt_PresentText.Size = new System.Drawing.Size(579, 20);
            this.txt_PresentText.TabIndex = 24;
            this.txt_PresentText.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 180);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "All InOut Text";
            // 
            // txt_AllInOutText
            // 
            this.txt_AllInOutText.ContextMenuStrip = this.contextMenuStrip_AllInOut;
            this.txt_AllInOutText.Location = new System.Drawing.Point(107, 177);
            this.txt_AllInOutText.Name = "txt_AllInOutText";
            this.txt_AllInOutText.Size = new System.Drawing.Size(579, 20);
            this.txt_AllInOutText.TabIndex = 22;
            // 
            // contextMenuStrip_AllInOut
            // 
            this.contextMenuStrip_AllInOut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariableToolStripMenuItem_AllInOut});
            this.contextMenuStrip_AllInOut.Name = "contextMenuStrip1";
            this.contextMenuStrip_AllInOut.Size = new System.Drawing.Size(141, 26);
            // 
            // addVariableToolStripMenuItem_AllInOut
            // 
            this.addVariableToolStripMenuItem_AllInOut.Name = "addVariableToolStripMenuItem_AllInOut";
            this.addVariableToolStripMenuItem_AllInOut.Size = new System.Drawing.Size(140, 22);
            this.addVariableToolStripMenuItem_AllInOut.Text = "Add Variable";
            this.addVariableToolStripMenuItem_AllInOut.Click += new System.EventHandler(this.addVariableToolStripMenuItem_AllInOut_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(14, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "NoPunches";
            // 
            // txt_NoPunchesText
            // 
            this.txt_NoPunchesText.ContextMenuStrip = this.contextMenuStrip_NoPunches;
            this.txt_NoPunchesText.Location = new System.Drawing.Point(106, 144);
            this.txt_NoPunchesText.Name = "txt_NoPunchesText";
            this.txt_NoPunchesText.Size = new System.Drawing.Size(579, 20);
            this.txt_NoPunchesText.TabIndex = 20;
            // 
            // contextMenuStrip_NoPunches
            // 
            this.contextMenuStrip_NoPunches.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariableToolStripMenuItem_NoPunches});
            this.contextMenuStrip_NoPunches.Name = "contextMenuStrip1";
            this.contextMenuStrip_NoPunches.Size = new System.Drawing.Size(141, 26);
            // 
            // addVariableToolStripMenuItem_NoPunches
            // 
            this.addVariableToolStripMenuItem_NoPunches.Name = "addVariableToolStripMenuItem_NoPunches";
            this.addVariableToolStripMenuItem_NoPunches.Size = new System.Drawing.Size(140, 22);
            this.addVariableToolStripMenuItem_NoPunches.Text = "Add Variable";
            this.addVariableToolStripMenuItem_NoPunches.Click += new System.EventHandler(this.addVariableToolStripMenuItem_NoPunches_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(4, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "LastOut Text";
            // 
            // txt_LastOutText
            // 
            this.txt_LastOutText.ContextMenuStrip = this.contextMenuStrip_LastOut;
            this.txt_LastOutText.Location = new System.Drawing.Point(105, 112);
            this.txt_LastOutText.Name = "txt_LastOutText";
            this.txt_LastOutText.Size = new System.Drawing.Size(579, 20);
            this.txt_LastOutText.TabIndex = 16;
            // 
            // contextMenuStrip_LastOut
            // 
            this.contextMenuStrip_LastOut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariableToolStripMenuItem_LastOut});
            this.contextMenuStrip_LastOut.Name = "contextMenuStrip1";
            this.contextMenuStrip_LastOut.Size = new System.Drawing.Size(141, 26);
            // 
            // addVariableToolStripMenuItem_LastOut
            // 
            this.addVariableToolStripMenuItem_LastOut.Name = "addVariableToolStripMenuItem_LastOut";
            this.addVariableToolStripMenuItem_LastOut.Size = new System.Drawing.Size(140, 22);
            this.addVariableToolStripMenuItem_LastOut.Text = "Add Variable";
            this.addVariableToolStripMenuItem_LastOut.Click += new System.EventHandler(this.addVariableToolStripMenuItem_LastOut_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "FirstIn Text";
            // 
            // txt_SMSURL
            // 
            this.txt_SMSURL.Location = new System.Drawing.Point(105, 20);
            this.txt_SMSURL.Name = "txt_SMSURL";
            this.txt_SMSURL.Size = new System.Drawing.Size(635, 20);
            this.txt_SMSURL.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(22, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "URL";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chk_IsSMSRequired);
            this.groupBox3.Location = new System.Drawing.Point(7, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(768, 355);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "                        ";
            // 
            // chk_IsSMSRequired
            // 
            this.chk_IsSMSRequired.AutoSize = true;
            this.chk_IsSMSRequired.Location = new System.Drawing.Point(13, 0);
            this.chk_IsSMSRequired.Name = "chk_IsSMSRequired";
            this.chk_IsSMSRequired.Size = new System.Drawing.Size(106, 17);
            this.chk_IsSMSRequired.TabIndex = 8;
            this.chk_IsSMSRequired.Text = "Is SMS Required";
            this.chk_IsSMSRequired.UseVisualStyleBackColor = true;
            this.chk_IsSMSRequired.CheckedChanged += new System.EventHandler(this.chk_IsSMSRequired_CheckedChanged);
            // 
            // contextMenuStrip_LateBy
            // 
            this.contextMenuStrip_LateBy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariabletoolStripMenuItem_LateBy});
            this.contextMenuStrip_LateBy.Name = "contextMenuStrip1";
            this.contextMenuStrip_LateBy.Size = new System.Drawing.Size(141, 26);
            // 
            // addVariabletoolStripMenuItem_LateBy
            // 
            this.addVariabletoolStripMenuItem_LateBy.Name = "addVariabletoolStripMenuItem_LateBy";
            this.addVariabletoolStripMenuItem_LateBy.Size = new System.Drawing.Size(140, 22);
            this.addVariabletoolStripMenuItem_LateBy.Text = "Add Variable";
            this.addVariabletoolStripMenuItem_LateBy.Click += new System.EventHandler(this.addVariabletoolStripMenuItem_LateBy_Click);
            // 
            // frmMessageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(787, 410);
            this.Controls.Add(this.groupBox_MessageSettings);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_SendTestSMS);
            this.Controls.Add(this.btn_Sav);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMS Settings";
            this.Load += new System.EventHandler(this.frmMailSettings_Load);
            this.contextMenuStrip1_FirstIn.ResumeLayout(false);
            this.groupBox_MessageSettings.ResumeLayout(false);
            this.groupBox_MessageSettings.PerformLayout();
            this.contextMenuStrip_Present.ResumeLayout(false);
            this.contextMenuStrip_Absent.ResumeLayout(false);
            this.contextMenuStrip_AllInOut.ResumeLayout(false);
            this.contextMenuStrip_NoPunches.ResumeLayout(false);
            this.contextMenuStrip_LastOut.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuStrip_LateBy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txt_MailId;
        private System.Windows.Forms.Button btn_SendTestSMS;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Sav;
        private System.Windows.Forms.TextBox txt_FirstInText;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1_FirstIn;
        private System.Windows.Forms.ToolStripMenuItem addVariableToolStripMenuItem_FirstIn;
        private System.Windows.Forms.GroupBox groupBox_MessageSettings;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chk_IsSMSRequired;
        private System.Windows.Forms.TextBox txt_SMSURL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_LastOutText;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_PresentText;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_AllInOutText;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_NoPunchesText;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_AbsentText;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_LastOut;
        private System.Windows.Forms.ToolStripMenuItem addVariableToolStripMenuItem_LastOut;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_AllInOut;
        private System.Windows.Forms.ToolStripMenuItem addVariableToolStripMenuItem_AllInOut;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_NoPunches;
        private System.Windows.Forms.ToolStripMenuItem addVariableToolStripMenuItem_NoPunches;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Present;
        private System.Windows.Forms.ToolStripMenuItem addVariableToolStripMenuItem_Present;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Absent;
        private System.Windows.Forms.ToolStripMenuItem addVariableToolStripMenuItem_Absent;
        private System.Windows.Forms.TextBox txt_SuccessStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_LateByText;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_LateBy;
        private System.Windows.Forms.ToolStripMenuItem addVariabletoolStripMenuItem_LateBy;
    }
}
