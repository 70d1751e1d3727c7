namespace pelteLin
{
    partial class frm_SetRealTimeSettings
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
            this.txt_serverPort = new System.Windows.Forms.TextBox();
            this.serverPort = new System.Windows.Forms.Label();
            this.txt_serverHost = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_GetCurrentIP = new System.Windows.Forms.Button();
            this.btn_Get = new System.Windows.Forms.Button();
            this.btn_GetFreePort = new System.Windows.Forms.Button();
            this.btn_SaveSettings = new System.Windows.Forms.Button();
            this.btn_RestartNonPushService = new System.Windows.Forms.Button();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_serverPort
            // 
            this.txt_serverPort.Enabled = false;
            this.txt_serverPort.Location = new System.Drawing.Point(147, 102);
            this.txt_serverPort.Name = "txt_serverPort";
            this.txt_serverPort.Size = new System.Drawing.Size(210, 22);
            this.txt_serverPort.TabIndex = 11;
            // 
            // serverPort
            // 
            this.serverPort.AutoSize = true;
            this.serverPort.Location = new System.Drawing.Point(21, 107);
            this.serverPort.Name = "serverPort";
            this.serverPort.Size = new System.Drawing.Size(108, 17);
            this.serverPort.TabIndex = 10;
            this.serverPort.Text = "Web Sever Port";
            // 
            // txt_serverHost
            // 
            this.txt_serverHost.Location = new System.Drawing.Point(147, 32);
            this.txt_serverHost.Name = "txt_serverHost";
            this.txt_serverHost.Size = new System.Drawing.Size(356, 22);
            this.txt_serverHost.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Web Server IP";
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(235, 156);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(269, 23);
            this.btn_Set.TabIndex = 14;
            this.btn_Set.Text = "4. Set Sever IP and Port In Device";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_GetCurrentIP
            // 
            this.btn_GetCurrentIP.Location = new System.Drawing.Point(509, 32);
            this.btn_GetCurrentIP.Name = "btn_GetCurrentIP";
            this.btn_GetCurrentIP.Size = new System.Drawing.Size(141, 23);
            this.btn_GetCurrentIP.TabIndex = 13;
            this.btn_GetCurrentIP.Text = "1. Get Current IP";
            this.btn_GetCurrentIP.UseVisualStyleBackColor = true;
            this.btn_GetCurrentIP.Click += new System.EventHandler(this.btn_GetCurrentIP_Click);
            // 
            // btn_Get
            // 
            this.btn_Get.Location = new System.Drawing.Point(343, 196);
            this.btn_Get.Name = "btn_Get";
            this.btn_Get.Size = new System.Drawing.Size(75, 23);
            this.btn_Get.TabIndex = 12;
            this.btn_Get.Text = "Get";
            this.btn_Get.UseVisualStyleBackColor = true;
            this.btn_Get.Visible = false;
            this.btn_Get.Click += new System.EventHandler(this.btn_Get_Click);
            // 
            // btn_GetFreePort
            // 
            this.btn_GetFreePort.Location = new System.Drawing.Point(509, 103);
            this.btn_GetFreePort.Name = "btn_GetFreePort";
            this.btn_GetFreePort.Size = new System.Drawing.Size(141, 23);
            this.btn_GetFreePort.TabIndex = 15;
            this.btn_GetFreePort.Text = "2. Get Free Port";
            this.btn_GetFreePort.UseVisualStyleBackColor = true;
            this.btn_GetFreePort.Click += new System.EventHandler(this.btn_GetFreePort_Click);
            // 
            // btn_SaveSettings
            // 
            this.btn_SaveSettings.Location = new System.Drawing.Point(45, 156);
            this.btn_SaveSettings.Name = "btn_SaveSettings";
            this.btn_SaveSettings.Size = new System.Drawing.Size(161, 23);
            this.btn_SaveSettings.TabIndex = 16;
            this.btn_SaveSettings.Text = "3. Save Settings";
            this.btn_SaveSettings.UseVisualStyleBackColor = true;
            this.btn_SaveSettings.Click += new System.EventHandler(this.btn_SaveSettings_Click);
            // 
            // btn_RestartNonPushService
            // 
            this.btn_RestartNonPushService.Location = new System.Drawing.Point(45, 196);
            this.btn_RestartNonPushService.Name = "btn_RestartNonPushService";
            this.btn_RestartNonPushService.Size = new System.Drawing.Size(269, 23);
            this.btn_RestartNonPushService.TabIndex = 17;
            this.btn_RestartNonPushService.Text = "5. Restart NonPush Service";
            this.btn_RestartNonPushService.UseVisualStyleBackColor = true;
            this.btn_RestartNonPushService.Click += new System.EventHandler(this.btn_RestartNonPushService_Click);
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = true;
            this.lbl_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Message.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbl_Message.Location = new System.Drawing.Point(21, 234);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(0, 24);
            this.lbl_Message.TabIndex = 18;
            this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label2.Location = new System.Drawing.Point(125, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(379, 17);
            this.label2.TabIndex = 19;
            this.label2.Text = "Make Sure your sytem is not on DHCP it should be on fix IP";
            // 
            // frm_SetRealTimeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(742, 299);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_RestartNonPushService);
            this.Controls.Add(this.btn_SaveSettings);
            this.Controls.Add(this.btn_GetFreePort);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.btn_GetCurrentIP);
            this.Controls.Add(this.btn_Get);
            this.Controls.Add(this.txt_serverPort);
            this.Controls.Add(this.serverPort);
            this.Controls.Add(this.txt_serverHost);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_SetRealTimeSettings";
            this.Text = "Get/Set ServerSettings";
            this.Load += new System.EventHandler(this.frm_GetSetServerSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_serverPort;
        private System.Windows.Forms.Label serverPort;
        private System.Windows.Forms.TextBox txt_serverHost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_GetCurrentIP;
        private System.Windows.Forms.Button btn_Get;
        private System.Windows.Forms.Button btn_GetFreePort;
        private System.Windows.Forms.Button btn_SaveSettings;
        private System.Windows.Forms.Button btn_RestartNonPushService;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.Label label2;
    }
}
