/*
 * Lists the Devices rows above id 5 and, for the chosen device, runs one SDK session around the
 * modal users screen: init, start, connect, show, disconnect, stop. The handle and the device
 * index live only inside that click handler. They reach frmUsersInDevice_AnvizNewSDK through its
 * properties, so that screen works inside the session and ends with it. Uploading opens a separate
 * screen that makes its own connections.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AnvizDemo;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Device list for Anviz terminals of the new SDK: lists the Devices rows, shows the users of
    /// the selected device and opens the upload screen.
    /// </summary>
    public class frmDevices_AnvizNewSDK : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DG_Devices;
        private Button btn_UsersInDevice;
        private Button btn_UploadUsers;
        private Button btn_Close;

        public frmDevices_AnvizNewSDK()
        {
            InitializeComponent();
        }

        private void frmDevices_AnvizNewSDK_Load(object sender, EventArgs e)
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
        /// Connects to the selected device through the SDK and shows its users; the users screen
        /// needs the started SDK handle and the device index of the connection.
        /// </summary>
        private void btn_UsersInDevice_Click(object sender, EventArgs e)
        {
            DataRow drDevice = SelectedDevice();
            if (drDevice == null)
            {
                return;
            }
            // Init comes before Start, and the connect call needs the handle that Start returns.
            // The address goes to the SDK as bytes in the system default code page, together with
            // the fixed port 5010.
            AnvizNew.CChex_Init();
            IntPtr anviz_handle = AnvizNew.CChex_Start();
            // The SDK gives the connected device's index, which every later call names.
            int DevIdx = AnvizNew.CCHex_ClientConnect(anviz_handle, Encoding.Default.GetBytes(drDevice["IpAddress"].ToString()), 5010);
            // A negative index marks a failed connect, and no disconnect is made then. The handle
            // is still stopped after the if, so both paths release the session.
            if (DevIdx < 0)
            {
                MessageBox.Show("Unable to connect to the device.", "Users in Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                frmUsersInDevice_AnvizNewSDK frm = new frmUsersInDevice_AnvizNewSDK();
                frm.anviz_handle = anviz_handle;
                frm.DeviceIdx = DevIdx;
                frm.ShowDialog();
                // ShowDialog returns only when the users screen closes, so the disconnect follows
                // everything that screen did with the index. Disconnecting earlier would leave the
                // screen without a connection.
                AnvizNew.CCHex_ClientDisconnect(anviz_handle, DevIdx);
            }
            AnvizNew.CChex_Stop(anviz_handle);
        }

        /// <summary>
        /// The selection in this grid plays no part in uploading.
        /// </summary>
        private void btn_UploadUsers_Click(object sender, EventArgs e)
        {
            // The upload screen lists the devices itself and connects to those ticked there.
            new frmUploadUsersTodevice_AnvizNewSDK().ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.DG_Devices = new System.Windows.Forms.DataGridView();
            this.btn_UsersInDevice = new System.Windows.Forms.Button();
            this.btn_UploadUsers = new System.Windows.Forms.Button();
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
            // btn_UploadUsers
            //
            this.btn_UploadUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UploadUsers.Location = new System.Drawing.Point(152, 402);
            this.btn_UploadUsers.Name = "btn_UploadUsers";
            this.btn_UploadUsers.Size = new System.Drawing.Size(130, 25);
            this.btn_UploadUsers.TabIndex = 2;
            this.btn_UploadUsers.Text = "Upload Users";
            this.btn_UploadUsers.Click += new System.EventHandler(this.btn_UploadUsers_Click);
            //
            // btn_Close
            //
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(687, 402);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frmDevices_AnvizNewSDK
            //
            this.ClientSize = new System.Drawing.Size(784, 439);
            this.Controls.Add(this.DG_Devices);
            this.Controls.Add(this.btn_UsersInDevice);
            this.Controls.Add(this.btn_UploadUsers);
            this.Controls.Add(this.btn_Close);
            this.Name = "frmDevices_AnvizNewSDK";
            this.Text = "Devices";
            this.Load += new System.EventHandler(this.frmDevices_AnvizNewSDK_Load);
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
