namespace pelteLin
{
    partial class frmUsersInDevice_Hysoon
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsersInDevice_Hysoon));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dg_EmployeesBio = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatePrivilegeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncDatabaseNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.downloadUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EmployeeCodeInDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailedPrivilege = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Privilege = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsFace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_EmployeesBio)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_Refresh);
            this.panel1.Controls.Add(this.btn_Filter);
            this.panel1.Controls.Add(this.txt_EmployeeName);
            this.panel1.Controls.Add(this.txt_EmployeeCode);
            this.panel1.Controls.Add(this.lbl_EmployeeName);
            this.panel1.Controls.Add(this.lbl_EmployeeCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(876, 56);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(601, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "Export to Excel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btn_ExportToExcel_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(713, 8);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(75, 23);
            this.btn_Refresh.TabIndex = 21;
            this.btn_Refresh.Text = "Refresh";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Visible = false;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(508, 6);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(75, 23);
            this.btn_Filter.TabIndex = 18;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(331, 8);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(171, 20);
            this.txt_EmployeeName.TabIndex = 17;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(104, 8);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(108, 20);
            this.txt_EmployeeCode.TabIndex = 16;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EmployeeName.Location = new System.Drawing.Point(229, 11);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(99, 15);
            this.lbl_EmployeeName.TabIndex = 15;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(4, 10);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(97, 15);
            this.lbl_EmployeeCode.TabIndex = 14;
            this.lbl_EmployeeCode.Text = "Employee  Code";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dg_EmployeesBio);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(876, 419);
            this.panel2.TabIndex = 2;
            // 
            // dg_EmployeesBio
            // 
            this.dg_EmployeesBio.AllowUserToAddRows = false;
            this.dg_EmployeesBio.AllowUserToDeleteRows = false;
            this.dg_EmployeesBio.AllowUserToResizeRows = false;
            this.dg_EmployeesBio.BackgroundColor = System.Drawing.Color.White;
            this.dg_EmployeesBio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_EmployeesBio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmployeeCodeInDevice,
            this.EmployeeName,
            this.DetailedPrivilege,
            this.FPCount,
            this.IsPassword,
            this.CardNumber,
            this.Privilege,
            this.IsFace});
            this.dg_EmployeesBio.ContextMenuStrip = this.contextMenuStrip1;
            this.dg_EmployeesBio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_EmployeesBio.Location = new System.Drawing.Point(0, 0);
            this.dg_EmployeesBio.Name = "dg_EmployeesBio";
            this.dg_EmployeesBio.RowHeadersVisible = false;
            this.dg_EmployeesBio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_EmployeesBio.Size = new System.Drawing.Size(876, 419);
            this.dg_EmployeesBio.TabIndex = 10;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.updatePrivilegeToolStripMenuItem,
            this.syncDatabaseNameToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(189, 70);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // updatePrivilegeToolStripMenuItem
            // 
            this.updatePrivilegeToolStripMenuItem.Name = "updatePrivilegeToolStripMenuItem";
            this.updatePrivilegeToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.updatePrivilegeToolStripMenuItem.Text = "Update Privilege";
            this.updatePrivilegeToolStripMenuItem.Click += new System.EventHandler(this.updatePrivilegeToolStripMenuItem_Click);
            // 
            // syncDatabaseNameToolStripMenuItem
            // 
            this.syncDatabaseNameToolStripMenuItem.Name = "syncDatabaseNameToolStripMenuItem";
            this.syncDatabaseNameToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.syncDatabaseNameToolStripMenuItem.Text = "Sync Database Name ";
            this.syncDatabaseNameToolStripMenuItem.Click += new System.EventHandler(this.syncDatabaseNameToolStripMenuItem_Click);
            // 
            // downloadUserToolStripMenuItem
            // 
            this.downloadUserToolStripMenuItem.Name = "downloadUserToolStripMenuItem";
            this.downloadUserToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.downloadUserToolStripMenuItem.Text = "Download User";
            // 
            // EmployeeCodeInDevice
            // 
            this.EmployeeCodeInDevice.DataPropertyName = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.HeaderText = "Employee Code";
            this.EmployeeCodeInDevice.Name = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.ReadOnly = true;
            this.EmployeeCodeInDevice.Width = 150;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 150;
            // 
            // DetailedPrivilege
            // 
            this.DetailedPrivilege.DataPropertyName = "DetailedPrivilege";
            this.DetailedPrivilege.HeaderText = "Privilage";
            this.DetailedPrivilege.Name = "DetailedPrivilege";
            this.DetailedPrivilege.ReadOnly = true;
            this.DetailedPrivilege.Width = 150;
            // 
            // FPCount
            // 
            this.FPCount.DataPropertyName = "FPCount";
            this.FPCount.HeaderText = "FPCount";
            this.FPCount.Name = "FPCount";
            this.FPCount.ReadOnly = true;
            this.FPCount.Width = 70;
            // 
            // IsPassword
            // 
            this.IsPassword.DataPropertyName = "IsPassword";
            this.IsPassword.HeaderText = "IsPassword";
            this.IsPassword.Name = "IsPassword";
            this.IsPassword.ReadOnly = true;
            // 
            // CardNumber
            // 
            this.CardNumber.DataPropertyName = "CardNumber";
            this.CardNumber.HeaderText = "CardNumber";
            this.CardNumber.Name = "CardNumber";
            this.CardNumber.ReadOnly = true;
            this.CardNumber.Width = 150;
            // 
            // Privilege
            // 
            this.Privilege.DataPropertyName = "Privilege";
            this.Privilege.HeaderText = "Privilege";
            this.Privilege.Name = "Privilege";
            this.Privilege.ReadOnly = true;
            this.Privilege.Visible = false;
            this.Privilege.Width = 90;
            // 
            // IsFace
            // 
            this.IsFace.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IsFace.DataPropertyName = "IsFace";
            this.IsFace.HeaderText = "Face";
            this.IsFace.Name = "IsFace";
            this.IsFace.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(803, 15);
            this.label1.TabIndex = 23;
            this.label1.Text = "Note – This window will only show the list of users of whom bio data is available like Finger, Card, Password, Face, and Palm";
            // 
            // frmUsersInDevice_Hysoon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 475);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUsersInDevice_Hysoon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Users In Device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUsersInDevice_FormClosing);
            this.Load += new System.EventHandler(this.frmUsersInDevice_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_EmployeesBio)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dg_EmployeesBio;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updatePrivilegeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncDatabaseNameToolStripMenuItem;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem downloadUserToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCodeInDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailedPrivilege;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Privilege;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsFace;
        private System.Windows.Forms.Label label1;
    }
}
