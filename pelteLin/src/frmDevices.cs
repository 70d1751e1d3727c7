/*
 * Binds a grid to the Devices rows above id 5 and turns the grid's current row into the settings
 * each device screen needs. SelectedDevice is the one gate: when no data row is current, each
 * users button returns quietly after its message. Each users button copies IpAddress,
 * ConnectionType and a parsed CommKey from that row onto the chosen screen before ShowDialog, so
 * the screen has them when it loads. The upload button ignores the selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Device list for the device types that have no screen of their own (ZKTeco, and the Anviz
    /// terminals of the older SDK): lists the Devices rows and opens the users screens for the
    /// selected device.
    /// </summary>
    public class frmDevices : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DG_Devices;
        private Button btn_UsersInDevice;
        private Button btn_UsersInDeviceAnviz;
        private Button btn_UploadUsersAnviz;
        private Button btn_Close;

        public frmDevices()
        {
            InitializeComponent();
        }

        private void frmDevices_Load(object sender, EventArgs e)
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
            // An empty grid with no current row, and a row not bound to a DataRowView, both count
            // as no selection, so callers need only a null check.
            if (DG_Devices.CurrentRow == null || !(DG_Devices.CurrentRow.DataBoundItem is DataRowView))
            {
                MessageBox.Show("Please select a device.", "Devices", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return ((DataRowView)DG_Devices.CurrentRow.DataBoundItem).Row;
        }

        private void btn_UsersInDevice_Click(object sender, EventArgs e)
        {
            DataRow drDevice = SelectedDevice();
            if (drDevice == null)
            {
                return;
            }
            int CommKey;
            // TryParse leaves CommKey at 0 when the text is not a whole number (for example "abc"
            // gives 0), so the screen gets key 0 rather than an error.
            int.TryParse(drDevice["CommKey"].ToString(), out CommKey);
            frmUsersInDevice frm = new frmUsersInDevice();
            frm.ipAddress = drDevice["IpAddress"].ToString();
            frm.CommKey = CommKey;
            frm.ConnectionType = drDevice["ConnectionType"].ToString();
            frm.ShowDialog();
        }

        private void btn_UsersInDeviceAnviz_Click(object sender, EventArgs e)
        {
            DataRow drDevice = SelectedDevice();
            if (drDevice == null)
            {
                return;
            }
            int CommKey;
            int.TryParse(drDevice["CommKey"].ToString(), out CommKey);
            // This copies the same three values as the button above, only onto the Anviz users
            // screen.
            frmUsersInDevice_Anviz frm = new frmUsersInDevice_Anviz();
            frm.ipAddress = drDevice["IpAddress"].ToString();
            frm.CommKey = CommKey;
            frm.ConnectionType = drDevice["ConnectionType"].ToString();
            frm.ShowDialog();
        }

        private void btn_UploadUsersAnviz_Click(object sender, EventArgs e)
        {
            // The upload screen lists the devices itself and takes each address from its own grid.
            new frmUploadUsersTodevice_Anviz().ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// AutoGenerateColumns keeps its default of true here, so the grid shows every column the
        /// data layer returns. The handlers read their fields by name from the bound DataRow, not
        /// from grid cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.DG_Devices = new System.Windows.Forms.DataGridView();
            this.btn_UsersInDevice = new System.Windows.Forms.Button();
            this.btn_UsersInDeviceAnviz = new System.Windows.Forms.Button();
            this.btn_UploadUsersAnviz = new System.Windows.Forms.Button();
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
            // btn_UsersInDeviceAnviz
            //
            this.btn_UsersInDeviceAnviz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UsersInDeviceAnviz.Location = new System.Drawing.Point(152, 402);
            this.btn_UsersInDeviceAnviz.Name = "btn_UsersInDeviceAnviz";
            this.btn_UsersInDeviceAnviz.Size = new System.Drawing.Size(160, 25);
            this.btn_UsersInDeviceAnviz.TabIndex = 2;
            this.btn_UsersInDeviceAnviz.Text = "Users in Device (Anviz)";
            this.btn_UsersInDeviceAnviz.Click += new System.EventHandler(this.btn_UsersInDeviceAnviz_Click);
            //
            // btn_UploadUsersAnviz
            //
            this.btn_UploadUsersAnviz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UploadUsersAnviz.Location = new System.Drawing.Point(322, 402);
            this.btn_UploadUsersAnviz.Name = "btn_UploadUsersAnviz";
            this.btn_UploadUsersAnviz.Size = new System.Drawing.Size(160, 25);
            this.btn_UploadUsersAnviz.TabIndex = 3;
            this.btn_UploadUsersAnviz.Text = "Upload Users (Anviz)";
            this.btn_UploadUsersAnviz.Click += new System.EventHandler(this.btn_UploadUsersAnviz_Click);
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
            // frmDevices
            //
            this.ClientSize = new System.Drawing.Size(784, 439);
            this.Controls.Add(this.DG_Devices);
            this.Controls.Add(this.btn_UsersInDevice);
            this.Controls.Add(this.btn_UsersInDeviceAnviz);
            this.Controls.Add(this.btn_UploadUsersAnviz);
            this.Controls.Add(this.btn_Close);
            this.Name = "frmDevices";
            this.Text = "Devices";
            this.Load += new System.EventHandler(this.frmDevices_Load);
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
