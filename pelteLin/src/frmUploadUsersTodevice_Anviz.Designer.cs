namespace pelteLin
{
    partial class frmUploadUsersTodevice_Anviz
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUploadUsersTodevice_Anviz));
            this.panel1 = new System.Windows.Forms.Panel();
            this.drp_EmployeeLocation = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.drp_Departments = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.drp_FilterLocations = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.drp_FilterDevices = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_DeleteUsersFromDevice = new System.Windows.Forms.Button();
            this.chk_ListEmployeesWithBioDetails = new System.Windows.Forms.CheckBox();
            this.chk_Face = new System.Windows.Forms.CheckBox();
            this.btn_Upload = new System.Windows.Forms.Button();
            this.chk_Card = new System.Windows.Forms.CheckBox();
            this.chk_IsFP = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chk_CheckDeviceAll = new System.Windows.Forms.CheckBox();
            this.DG_Devices = new System.Windows.Forms.DataGridView();
            this.DeviceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceVendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chk_clm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DeviceSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConnectionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chk_CheckEmpAll = new System.Windows.Forms.CheckBox();
            this.dg_EmployeesBio = new System.Windows.Forms.DataGridView();
            this.chk_AllEmp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FPIndexes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCodeInDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Department = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailedPrivilege = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsFace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BioPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Privilege = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Devices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_EmployeesBio)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.Controls.Add(this.drp_EmployeeLocation);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.drp_Departments);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.drp_Company);
            this.panel1.Controls.Add(this.lbl_Company);
            this.panel1.Controls.Add(this.btn_Filter);
            this.panel1.Controls.Add(this.txt_EmployeeName);
            this.panel1.Controls.Add(this.txt_EmployeeCode);
            this.panel1.Controls.Add(this.lbl_EmployeeName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.drp_FilterLocations);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.drp_FilterDevices);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1192, 73);
            this.panel1.TabIndex = 0;
            // 
            // drp_EmployeeLocation
            // 
            this.drp_EmployeeLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmployeeLocation.FormattingEnabled = true;
            this.drp_EmployeeLocation.Location = new System.Drawing.Point(1013, 43);
            this.drp_EmployeeLocation.Name = "drp_EmployeeLocation";
            this.drp_EmployeeLocation.Size = new System.Drawing.Size(113, 21);
            this.drp_EmployeeLocation.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(923, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 15);
            this.label5.TabIndex = 25;
            this.label5.Text = "Emp Location";
            // 
            // drp_Departments
            // 
            this.drp_Departments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Departments.FormattingEnabled = true;
            this.drp_Departments.Location = new System.Drawing.Point(791, 44);
            this.drp_Departments.Name = "drp_Departments";
            this.drp_Departments.Size = new System.Drawing.Size(113, 21);
            this.drp_Departments.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(701, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 15);
            this.label3.TabIndex = 23;
            this.label3.Text = "Department";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(555, 44);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(113, 21);
            this.drp_Company.TabIndex = 22;
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Company.ForeColor = System.Drawing.Color.Black;
            this.lbl_Company.Location = new System.Drawing.Point(494, 47);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(59, 15);
            this.lbl_Company.TabIndex = 21;
            this.lbl_Company.Text = "Company";
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(911, 9);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(62, 23);
            this.btn_Filter.TabIndex = 18;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(789, 11);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(113, 20);
            this.txt_EmployeeName.TabIndex = 17;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(555, 12);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(113, 20);
            this.txt_EmployeeCode.TabIndex = 16;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EmployeeName.Location = new System.Drawing.Point(676, 13);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(99, 15);
            this.lbl_EmployeeName.TabIndex = 15;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(474, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "Device  Code";
            // 
            // drp_FilterLocations
            // 
            this.drp_FilterLocations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_FilterLocations.FormattingEnabled = true;
            this.drp_FilterLocations.Location = new System.Drawing.Point(267, 45);
            this.drp_FilterLocations.Name = "drp_FilterLocations";
            this.drp_FilterLocations.Size = new System.Drawing.Size(108, 21);
            this.drp_FilterLocations.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(208, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "Location";
            // 
            // drp_FilterDevices
            // 
            this.drp_FilterDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_FilterDevices.FormattingEnabled = true;
            this.drp_FilterDevices.Location = new System.Drawing.Point(53, 44);
            this.drp_FilterDevices.Name = "drp_FilterDevices";
            this.drp_FilterDevices.Size = new System.Drawing.Size(108, 21);
            this.drp_FilterDevices.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Device";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btn_DeleteUsersFromDevice);
            this.panel2.Controls.Add(this.chk_ListEmployeesWithBioDetails);
            this.panel2.Controls.Add(this.chk_Face);
            this.panel2.Controls.Add(this.btn_Upload);
            this.panel2.Controls.Add(this.chk_Card);
            this.panel2.Controls.Add(this.chk_IsFP);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 468);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1192, 32);
            this.panel2.TabIndex = 0;
            // 
            // btn_DeleteUsersFromDevice
            // 
            this.btn_DeleteUsersFromDevice.Location = new System.Drawing.Point(439, 3);
            this.btn_DeleteUsersFromDevice.Name = "btn_DeleteUsersFromDevice";
            this.btn_DeleteUsersFromDevice.Size = new System.Drawing.Size(191, 23);
            this.btn_DeleteUsersFromDevice.TabIndex = 12;
            this.btn_DeleteUsersFromDevice.Text = "Delete Users from Device";
            this.btn_DeleteUsersFromDevice.UseVisualStyleBackColor = true;
            this.btn_DeleteUsersFromDevice.Click += new System.EventHandler(this.btn_DeleteUsersFromDevice_Click);
            // 
            // chk_ListEmployeesWithBioDetails
            // 
            this.chk_ListEmployeesWithBioDetails.AutoSize = true;
            this.chk_ListEmployeesWithBioDetails.Location = new System.Drawing.Point(19, 7);
            this.chk_ListEmployeesWithBioDetails.Name = "chk_ListEmployeesWithBioDetails";
            this.chk_ListEmployeesWithBioDetails.Size = new System.Drawing.Size(198, 17);
            this.chk_ListEmployeesWithBioDetails.TabIndex = 11;
            this.chk_ListEmployeesWithBioDetails.Text = "List Employees With Bio Details Only";
            this.chk_ListEmployeesWithBioDetails.UseVisualStyleBackColor = true;
            this.chk_ListEmployeesWithBioDetails.CheckedChanged += new System.EventHandler(this.chk_ListEmployeesWithBioDetails_CheckedChanged);
            // 
            // chk_Face
            // 
            this.chk_Face.AutoSize = true;
            this.chk_Face.Checked = true;
            this.chk_Face.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Face.Location = new System.Drawing.Point(873, 7);
            this.chk_Face.Name = "chk_Face";
            this.chk_Face.Size = new System.Drawing.Size(50, 17);
            this.chk_Face.TabIndex = 11;
            this.chk_Face.Text = "Face";
            this.chk_Face.UseVisualStyleBackColor = true;
            // 
            // btn_Upload
            // 
            this.btn_Upload.Location = new System.Drawing.Point(1083, 3);
            this.btn_Upload.Name = "btn_Upload";
            this.btn_Upload.Size = new System.Drawing.Size(75, 23);
            this.btn_Upload.TabIndex = 10;
            this.btn_Upload.Text = "Upload";
            this.btn_Upload.UseVisualStyleBackColor = true;
            this.btn_Upload.Click += new System.EventHandler(this.btn_Upload_Click);
            // 
            // chk_Card
            // 
            this.chk_Card.AutoSize = true;
            this.chk_Card.Checked = true;
            this.chk_Card.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Card.Location = new System.Drawing.Point(1025, 7);
            this.chk_Card.Name = "chk_Card";
            this.chk_Card.Size = new System.Drawing.Size(48, 17);
            this.chk_Card.TabIndex = 1;
            this.chk_Card.Text = "Card";
            this.chk_Card.UseVisualStyleBackColor = true;
            // 
            // chk_IsFP
            // 
            this.chk_IsFP.AutoSize = true;
            this.chk_IsFP.Checked = true;
            this.chk_IsFP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsFP.Location = new System.Drawing.Point(945, 7);
            this.chk_IsFP.Name = "chk_IsFP";
            this.chk_IsFP.Size = new System.Drawing.Size(75, 17);
            this.chk_IsFP.TabIndex = 0;
            this.chk_IsFP.Text = "Fingerprint";
            this.chk_IsFP.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 73);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1192, 395);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.splitContainer1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1192, 395);
            this.panel4.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.chk_CheckDeviceAll);
            this.splitContainer1.Panel1.Controls.Add(this.DG_Devices);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.chk_CheckEmpAll);
            this.splitContainer1.Panel2.Controls.Add(this.dg_EmployeesBio);
            this.splitContainer1.Size = new System.Drawing.Size(1192, 395);
            this.splitContainer1.SplitterDistance = 385;
            this.splitContainer1.TabIndex = 0;
            // 
            // chk_CheckDeviceAll
            // 
            this.chk_CheckDeviceAll.AutoSize = true;
            this.chk_CheckDeviceAll.BackColor = System.Drawing.Color.Transparent;
            this.chk_CheckDeviceAll.Location = new System.Drawing.Point(7, 4);
            this.chk_CheckDeviceAll.Name = "chk_CheckDeviceAll";
            this.chk_CheckDeviceAll.Size = new System.Drawing.Size(15, 14);
            this.chk_CheckDeviceAll.TabIndex = 9;
            this.chk_CheckDeviceAll.UseVisualStyleBackColor = false;
            this.chk_CheckDeviceAll.CheckedChanged += new System.EventHandler(this.chk_CheckAll_CheckedChanged);
            // 
            // DG_Devices
            // 
            this.DG_Devices.AllowUserToAddRows = false;
            this.DG_Devices.AllowUserToDeleteRows = false;
            this.DG_Devices.AllowUserToResizeRows = false;
            this.DG_Devices.BackgroundColor = System.Drawing.Color.White;
            this.DG_Devices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_Devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceId,
            this.DeviceVendor,
            this.chk_clm,
            this.DeviceSName,
            this.IpAddress,
            this.DeviceLocation,
            this.Status,
            this.ConnectionType,
            this.CommKey});
            this.DG_Devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_Devices.Location = new System.Drawing.Point(0, 0);
            this.DG_Devices.MultiSelect = false;
            this.DG_Devices.Name = "DG_Devices";
            this.DG_Devices.RowHeadersVisible = false;
            this.DG_Devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_Devices.Size = new System.Drawing.Size(385, 395);
            this.DG_Devices.TabIndex = 8;
            this.DG_Devices.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DG_Devices_DataError);
            // 
            // DeviceId
            // 
            this.DeviceId.DataPropertyName = "DeviceId";
            this.DeviceId.HeaderText = "DeviceId";
            this.DeviceId.Name = "DeviceId";
            this.DeviceId.ReadOnly = true;
            this.DeviceId.Visible = false;
            // 
            // DeviceVendor
            // 
            this.DeviceVendor.DataPropertyName = "DeviceVendor";
            this.DeviceVendor.HeaderText = "DeviceVendor";
            this.DeviceVendor.Name = "DeviceVendor";
            this.DeviceVendor.ReadOnly = true;
            this.DeviceVendor.Visible = false;
            // 
            // chk_clm
            // 
            this.chk_clm.FalseValue = "0";
            this.chk_clm.HeaderText = "";
            this.chk_clm.Name = "chk_clm";
            this.chk_clm.ToolTipText = "Please select the checkbox in order to upload the users in this device.";
            this.chk_clm.TrueValue = "1";
            this.chk_clm.Width = 25;
            // 
            // DeviceSName
            // 
            this.DeviceSName.DataPropertyName = "DeviceSName";
            this.DeviceSName.HeaderText = "Device Name";
            this.DeviceSName.Name = "DeviceSName";
            this.DeviceSName.ReadOnly = true;
            // 
            // IpAddress
            // 
            this.IpAddress.DataPropertyName = "IpAddress";
            this.IpAddress.HeaderText = "IP Address";
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.ReadOnly = true;
            this.IpAddress.Width = 90;
            // 
            // DeviceLocation
            // 
            this.DeviceLocation.DataPropertyName = "DeviceLocation";
            this.DeviceLocation.HeaderText = "Location";
            this.DeviceLocation.Name = "DeviceLocation";
            this.DeviceLocation.ReadOnly = true;
            this.DeviceLocation.Visible = false;
            this.DeviceLocation.Width = 90;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // ConnectionType
            // 
            this.ConnectionType.DataPropertyName = "ConnectionType";
            this.ConnectionType.HeaderText = "ConnectionType";
            this.ConnectionType.Name = "ConnectionType";
            this.ConnectionType.Visible = false;
            // 
            // CommKey
            // 
            this.CommKey.DataPropertyName = "CommKey";
            this.CommKey.HeaderText = "CommKey";
            this.CommKey.Name = "CommKey";
            this.CommKey.ReadOnly = true;
            this.CommKey.Visible = false;
            // 
            // chk_CheckEmpAll
            // 
            this.chk_CheckEmpAll.AutoSize = true;
            this.chk_CheckEmpAll.BackColor = System.Drawing.Color.Transparent;
            this.chk_CheckEmpAll.Location = new System.Drawing.Point(6, 4);
            this.chk_CheckEmpAll.Name = "chk_CheckEmpAll";
            this.chk_CheckEmpAll.Size = new System.Drawing.Size(15, 14);
            this.chk_CheckEmpAll.TabIndex = 10;
            this.chk_CheckEmpAll.UseVisualStyleBackColor = false;
            this.chk_CheckEmpAll.CheckedChanged += new System.EventHandler(this.chk_CheckEmpAll_CheckedChanged);
            // 
            // dg_EmployeesBio
            // 
            this.dg_EmployeesBio.AllowUserToAddRows = false;
            this.dg_EmployeesBio.AllowUserToDeleteRows = false;
            this.dg_EmployeesBio.AllowUserToResizeRows = false;
            this.dg_EmployeesBio.BackgroundColor = System.Drawing.Color.White;
            this.dg_EmployeesBio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_EmployeesBio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk_AllEmp,
            this.FPIndexes,
            this.EmployeeCodeInDevice,
            this.EmployeeName,
            this.Company,
            this.Department,
            this.DetailedPrivilege,
            this.FPCount,
            this.IsPassword,
            this.IsFace,
            this.CardNumber,
            this.BioPassword,
            this.FPs,
            this.Privilege});
            this.dg_EmployeesBio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_EmployeesBio.Location = new System.Drawing.Point(0, 0);
            this.dg_EmployeesBio.MultiSelect = false;
            this.dg_EmployeesBio.Name = "dg_EmployeesBio";
            this.dg_EmployeesBio.RowHeadersVisible = false;
            this.dg_EmployeesBio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_EmployeesBio.Size = new System.Drawing.Size(803, 395);
            this.dg_EmployeesBio.TabIndex = 9;
            this.dg_EmployeesBio.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_EmployeesBio_DataError);
            // 
            // chk_AllEmp
            // 
            this.chk_AllEmp.HeaderText = "";
            this.chk_AllEmp.Name = "chk_AllEmp";
            this.chk_AllEmp.ToolTipText = "Please select the checkbox in order to upload this user in selected devices.";
            this.chk_AllEmp.Width = 25;
            // 
            // FPIndexes
            // 
            this.FPIndexes.DataPropertyName = "FPIndexes";
            this.FPIndexes.HeaderText = "FPIndexes";
            this.FPIndexes.Name = "FPIndexes";
            this.FPIndexes.ReadOnly = true;
            this.FPIndexes.Visible = false;
            // 
            // EmployeeCodeInDevice
            // 
            this.EmployeeCodeInDevice.DataPropertyName = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.HeaderText = "Device  Code";
            this.EmployeeCodeInDevice.Name = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.ReadOnly = true;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 90;
            // 
            // Company
            // 
            this.Company.DataPropertyName = "Company";
            this.Company.HeaderText = "Company";
            this.Company.Name = "Company";
            this.Company.ReadOnly = true;
            // 
            // Department
            // 
            this.Department.DataPropertyName = "Department";
            this.Department.HeaderText = "Department";
            this.Department.Name = "Department";
            this.Department.ReadOnly = true;
            // 
            // DetailedPrivilege
            // 
            this.DetailedPrivilege.DataPropertyName = "DetailedPrivilege";
            this.DetailedPrivilege.HeaderText = "Privilage";
            this.DetailedPrivilege.Name = "DetailedPrivilege";
            this.DetailedPrivilege.ReadOnly = true;
            this.DetailedPrivilege.Width = 90;
            // 
            // FPCount
            // 
            this.FPCount.DataPropertyName = "FPCount";
            this.FPCount.HeaderText = "FPCount";
            this.FPCount.Name = "FPCount";
            this.FPCount.ReadOnly = true;
            this.FPCount.Width = 50;
            // 
            // IsPassword
            // 
            this.IsPassword.DataPropertyName = "IsPassword";
            this.IsPassword.HeaderText = "IsPassword";
            this.IsPassword.Name = "IsPassword";
            this.IsPassword.ReadOnly = true;
            this.IsPassword.Width = 70;
            // 
            // IsFace
            // 
            this.IsFace.DataPropertyName = "IsFace";
            this.IsFace.HeaderText = "IsFace";
            this.IsFace.Name = "IsFace";
            this.IsFace.ReadOnly = true;
            this.IsFace.Width = 70;
            // 
            // CardNumber
            // 
            this.CardNumber.DataPropertyName = "CardNumber";
            this.CardNumber.HeaderText = "CardNumber";
            this.CardNumber.Name = "CardNumber";
            this.CardNumber.ReadOnly = true;
            // 
            // BioPassword
            // 
            this.BioPassword.DataPropertyName = "BioPassword";
            this.BioPassword.HeaderText = "Password";
            this.BioPassword.Name = "BioPassword";
            this.BioPassword.ReadOnly = true;
            this.BioPassword.Visible = false;
            this.BioPassword.Width = 70;
            // 
            // FPs
            // 
            this.FPs.DataPropertyName = "FPs";
            this.FPs.HeaderText = "FPs";
            this.FPs.Name = "FPs";
            this.FPs.ReadOnly = true;
            this.FPs.Visible = false;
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
            // frmUploadUsersTodevice_Anviz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 500);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUploadUsersTodevice_Hysoon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upload Users To Device";
            this.Load += new System.EventHandler(this.frmUploadUsersTodevice_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_Devices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_EmployeesBio)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView DG_Devices;
        private System.Windows.Forms.DataGridView dg_EmployeesBio;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox drp_FilterLocations;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox drp_FilterDevices;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.CheckBox chk_Card;
        private System.Windows.Forms.CheckBox chk_IsFP;
        private System.Windows.Forms.Button btn_Upload;
        private System.Windows.Forms.CheckBox chk_CheckDeviceAll;
        private System.Windows.Forms.CheckBox chk_CheckEmpAll;
        private System.Windows.Forms.CheckBox chk_Face;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceVendor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_clm;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IpAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConnectionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommKey;
        private System.Windows.Forms.CheckBox chk_ListEmployeesWithBioDetails;
        private System.Windows.Forms.ComboBox drp_Departments;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.ComboBox drp_EmployeeLocation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_DeleteUsersFromDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_AllEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPIndexes;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCodeInDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Company;
        private System.Windows.Forms.DataGridViewTextBoxColumn Department;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailedPrivilege;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsFace;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn BioPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Privilege;
    }
}
