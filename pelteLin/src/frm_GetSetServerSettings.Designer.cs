namespace pelteLin
{
    partial class frm_GetSetServerSettings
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
            this.SuspendLayout();
            // 
            // txt_serverPort
            // 
            this.txt_serverPort.Enabled = false;
            this.txt_serverPort.Location = new System.Drawing.Point(147, 70);
            this.txt_serverPort.Name = "txt_serverPort";
            this.txt_serverPort.Size = new System.Drawing.Size(344, 22);
            this.txt_serverPort.TabIndex = 11;
            // 
            // serverPort
            // 
            this.serverPort.AutoSize = true;
            this.serverPort.Location = new System.Drawing.Point(21, 75);
            this.serverPort.Name = "serverPort";
            this.serverPort.Size = new System.Drawing.Size(74, 17);
            this.serverPort.TabIndex = 10;
            this.serverPort.Text = "serverPort";
            // 
            // txt_serverHost
            // 
            this.txt_serverHost.Location = new System.Drawing.Point(147, 32);
            this.txt_serverHost.Name = "txt_serverHost";
            this.txt_serverHost.Size = new System.Drawing.Size(344, 22);
            this.txt_serverHost.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "serverHost";
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(179, 138);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Set.TabIndex = 14;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_GetCurrentIP
            // 
            this.btn_GetCurrentIP.Location = new System.Drawing.Point(321, 138);
            this.btn_GetCurrentIP.Name = "btn_GetCurrentIP";
            this.btn_GetCurrentIP.Size = new System.Drawing.Size(120, 23);
            this.btn_GetCurrentIP.TabIndex = 13;
            this.btn_GetCurrentIP.Text = "Get Current IP";
            this.btn_GetCurrentIP.UseVisualStyleBackColor = true;
            this.btn_GetCurrentIP.Click += new System.EventHandler(this.btn_GetCurrentIP_Click);
            // 
            // btn_Get
            // 
            this.btn_Get.Location = new System.Drawing.Point(76, 138);
            this.btn_Get.Name = "btn_Get";
            this.btn_Get.Size = new System.Drawing.Size(75, 23);
            this.btn_Get.TabIndex = 12;
            this.btn_Get.Text = "Get";
            this.btn_Get.UseVisualStyleBackColor = true;
            this.btn_Get.Click += new System.EventHandler(this.btn_Get_Click);
            // 
            // frm_GetSetServerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(516, 299);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.btn_GetCurrentIP);
            this.Controls.Add(this.btn_Get);
            this.Controls.Add(this.txt_serverPort);
            this.Controls.Add(this.serverPort);
            this.Controls.Add(this.txt_serverHost);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_GetSetServerSettings";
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
    }
}
