/*
 * Lists the Devices rows above id 5 and, for the chosen FK terminal, reads the terminal's user
 * list into a DataTable that the users screen then shows. The users screen is created first and
 * given the address, connection type and CommKey. Reading starts only after its TestConnection
 * returns true. The server-settings button passes the address and the raw CommKey text onward, and
 * the real-time button ignores the selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Device list for the FK (Hysoon) terminals: lists the Devices rows and shows the users held
    /// by the selected terminal, its push-server address, and the real-time settings.
    /// </summary>
    public class frmDevices_Hysoon : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DG_Devices;
        private Button btn_UsersInDevice;
        private Button btn_ServerSettings;
        private Button btn_RealTimeSettings;
        private Button btn_Close;

        public frmDevices_Hysoon()
        {
            InitializeComponent();
        }

        private void frmDevices_Hysoon_Load(object sender, EventArgs e)
        {
            // Devices 1 to 5 are the suite's own entry points (manual entry and the like), not
            // terminals.
            DG_Devices.DataSource = new DataGridDAL().getDataGridRecords("Device", "DeviceId>5", "", "", "");
        }

        /// <summary>
        /// The Devices row of the grid's current row, or null (with a message) when none is chosen.
        /// </summary>
        private DataRow SelectedDevice()
        {
            if (DG_Devices.CurrentRow == null || !(DG_Devices.CurrentRow.DataBoundItem is DataRowView))
            {
                MessageBox.Show("Please select a device.", "Devices", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return ((DataRowView)DG_Devices.CurrentRow.DataBoundItem).Row;
        }

        /// <summary>
        /// Connects to the selected terminal, reads its users and shows them; the users screen
        /// works on this connection (handle 1) and closes it.
        /// </summary>
        private void btn_UsersInDevice_Click(object sender, EventArgs e)
        {
            DataRow drDevice = SelectedDevice();
            if (drDevice == null)
            {
                return;
            }
            frmUsersInDevice_Hysoon frm = new frmUsersInDevice_Hysoon();
            frm.ipAddress = drDevice["IpAddress"].ToString();
            frm.ConnectionType = drDevice["ConnectionType"].ToString();
            int CommKey;
            // TryParse leaves CommKey at 0 when the stored text is not a whole number, so a bad
            // key reaches TestConnection as 0.
            int.TryParse(drDevice["CommKey"].ToString(), out CommKey);
            frm.CommKey = CommKey;
            // On failure the method returns before any FK read, and the users screen is never
            // shown.
            if (!frm.TestConnection())
            {
                MessageBox.Show("Unable to connect to the device.", "Users in Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // FPCount is typed int so that backups can be added to it, and IsFace is typed bool.
            // The other columns hold strings.
            DataTable objDeviceUserDataTable = new DataTable();
            objDeviceUserDataTable.Columns.Add("EmployeeCodeInDevice");
            objDeviceUserDataTable.Columns.Add("EmployeeName");
            objDeviceUserDataTable.Columns.Add("Privilege");
            objDeviceUserDataTable.Columns.Add("DetailedPrivilege");
            objDeviceUserDataTable.Columns.Add("FPCount", typeof(int));
            objDeviceUserDataTable.Columns.Add("IsPassword");
            objDeviceUserDataTable.Columns.Add("CardNumber");
            objDeviceUserDataTable.Columns.Add("IsFace", typeof(bool));
            // Keying the table on EmployeeCodeInDevice lets Rows.Find below merge every backup of
            // one enroll number into a single row. Adding a second row with the same code would
            // throw a constraint error.
            objDeviceUserDataTable.PrimaryKey = new DataColumn[] { objDeviceUserDataTable.Columns["EmployeeCodeInDevice"] };

            // The device lists one enrolled backup per call: 0-9 fingers, 10 password, 11 card,
            // 12 face; a user is one row however many backups it holds.
            FKAttendDLL.FK_ReadAllUserID(1);
            string EnrollNumber = "";
            int BackupNumber = 0, Privilege = 0, EnableFlag = 0;
            // The loop ends on the first return other than 1, so a device with no users leaves the
            // table empty. The ref variables carry each entry out of the call.
            while (FKAttendDLL.FK_GetAllUserID_StringID(1, ref EnrollNumber, ref BackupNumber, ref Privilege, ref EnableFlag) == 1)
            {
                DataRow drUser = objDeviceUserDataTable.Rows.Find(EnrollNumber);
                if (drUser == null)
                {
                    string EmployeeName = "";
                    FKAttendDLL.FK_GetUserName_StringID(1, EnrollNumber, ref EmployeeName);
                    // The name is fetched only on a user's first backup. A new row starts with
                    // FPCount 0, IsPassword "No", an empty card field and no face. Privilege 0
                    // shows as Common User and any other value as Administrator, so 3 shows as
                    // Administrator.
                    drUser = objDeviceUserDataTable.Rows.Add(EnrollNumber, EmployeeName, Privilege, Privilege == 0 ? "Common User" : "Administrator", 0, "No", "", false);
                }
                // For example, backups 0, 3 and 10 for user 7 give one row with FPCount 2 and
                // IsPassword "Yes". A backup number above 12 adds the row but sets no flag.
                if (BackupNumber <= 9)
                {
                    drUser["FPCount"] = Convert.ToInt32(drUser["FPCount"]) + 1;
                }
                else if (BackupNumber == 10)
                {
                    drUser["IsPassword"] = "Yes";
                }
                else if (BackupNumber == 11)
                {
                    // The card column receives only a "Yes" marker, not the card number.
                    drUser["CardNumber"] = "Yes";
                }
                else if (BackupNumber == 12)
                {
                    drUser["IsFace"] = true;
                }
            }
            // The users screen receives the filled table before ShowDialog, so every row is
            // present when it loads.
            frm.objDeviceUserDataTable = objDeviceUserDataTable;
            frm.ShowDialog();
        }

        private void btn_ServerSettings_Click(object sender, EventArgs e)
        {
            DataRow drDevice = SelectedDevice();
            if (drDevice == null)
            {
                return;
            }
            frm_GetSetServerSettings frm = new frm_GetSetServerSettings();
            frm.IPAddress = drDevice["IpAddress"].ToString();
            // ComKey receives the CommKey text as stored, unparsed, unlike the users path above,
            // which turns it into an int.
            frm.ComKey = drDevice["CommKey"].ToString();
            frm.ShowDialog();
        }

        private void btn_RealTimeSettings_Click(object sender, EventArgs e)
        {
            // The settings screen pushes to every Smart2 terminal in Devices itself.
            new frm_SetRealTimeSettings().ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.DG_Devices = new System.Windows.Forms.DataGridView();
            this.btn_UsersInDevice = new System.Windows.Forms.Button();
            this.btn_ServerSettings = new System.Windows.Forms.Button();
            this.btn_RealTimeSettings = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Devices)).BeginInit();
            this.SuspendLayout();
            //
            // DG_Devices
            //
            this.DG_Devices.AllowUserToAddRows = false;
            this.DG_Devices.AllowUserToDeleteRows = false;
            this.DG_Devices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DG_Devices.Location = new System.Drawing.Point(12, 12);
            this.DG_Devices.MultiSelect = false;
            this.DG_Devices.Name = "DG_Devices";
            this.DG_Devices.ReadOnly = true;
            this.DG_Devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_Devices.Size = new System.Drawing.Size(760, 380);
            this.DG_Devices.TabIndex = 0;
            //
            // btn_UsersInDevice
            //
            this.btn_UsersInDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UsersInDevice.Location = new System.Drawing.Point(12, 402);
            this.btn_UsersInDevice.Name = "btn_UsersInDevice";
            this.btn_UsersInDevice.Size = new System.Drawing.Size(130, 25);
            this.btn_UsersInDevice.TabIndex = 1;
            this.btn_UsersInDevice.Text = "Users in Device";
            this.btn_UsersInDevice.Click += new System.EventHandler(this.btn_UsersInDevice_Click);
            //
            // btn_ServerSettings
            //
            this.btn_ServerSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ServerSettings.Location = new System.Drawing.Point(152, 402);
            this.btn_ServerSettings.Name = "btn_ServerSettings";
            this.btn_ServerSettings.Size = new System.Drawing.Size(130, 25);
            this.btn_ServerSettings.TabIndex = 2;
            this.btn_ServerSettings.Text = "Server Settings";
            this.btn_ServerSettings.Click += new System.EventHandler(this.btn_ServerSettings_Click);
            //
            // btn_RealTimeSettings
            //
            this.btn_RealTimeSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_RealTimeSettings.Location = new System.Drawing.Point(292, 402);
            this.btn_RealTimeSettings.Name = "btn_RealTimeSettings";
            this.btn_RealTimeSettings.Size = new System.Drawing.Size(130, 25);
            this.btn_RealTimeSettings.TabIndex = 3;
            this.btn_RealTimeSettings.Text = "Real-Time Settings";
            this.btn_RealTimeSettings.Click += new System.EventHandler(this.btn_RealTimeSettings_Click);
            //
            // btn_Close
            //
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(687, 402);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frmDevices_Hysoon
            //
            this.ClientSize = new System.Drawing.Size(784, 439);
            this.Controls.Add(this.DG_Devices);
            this.Controls.Add(this.btn_UsersInDevice);
            this.Controls.Add(this.btn_ServerSettings);
            this.Controls.Add(this.btn_RealTimeSettings);
            this.Controls.Add(this.btn_Close);
            this.Name = "frmDevices_Hysoon";
            this.Text = "Devices";
            this.Load += new System.EventHandler(this.frmDevices_Hysoon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG_Devices)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
