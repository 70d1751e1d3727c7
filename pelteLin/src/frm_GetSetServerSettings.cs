/*
 * Reads and writes the server address stored in one device. Get and Set each first open a network
 * connection through TestConnection, using the public IPAddress and ComKey fields. Nothing in this
 * form assigns those fields, so the code that opens the form must set them before either button is
 * clicked. Get Current IP only fills the host box from local name resolution and contacts no
 * device.
 */
using System;
using System.Windows.Forms;
using System.Net;
using pelteLin_Library;
using TorroTec;

namespace pelteLin
{
    public partial class frm_GetSetServerSettings : Form
    {
        public string IPAddress;
        public string ComKey;
        public frm_GetSetServerSettings()
        {
            InitializeComponent();
        }

        private void frm_GetSetServerSettings_Load(object sender, EventArgs e)
        {

        }
        private void btn_Get_Click(object sender, EventArgs e)
        {
            if (TestConnection() == true)
            {
                string serverAdd = ""; int port = 0; int timeout = 0;
                // The text boxes change only when this call returns 1; on any other result they
                // keep their old text, and the returned timeout is never used.
                if (FKAttendDLL.FK_GetServerNetInfo(1, ref serverAdd, ref port, ref timeout) == 1)
                {
                    txt_serverHost.Text = serverAdd;
                    txt_serverPort.Text = Convert.ToString(port);
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (TestConnection() == true)
            {
                // The port box is not read here: 9999 is always sent. FK_EnableDevice then runs
                // whatever FK_SetServerNetInfo returned.
                string serverAdd = txt_serverHost.Text.Trim(); int port = 9999;
                FKAttendDLL.FK_SetServerNetInfo(1, serverAdd, port, 1);
                FKAttendDLL.FK_EnableDevice(1, 1);
            }
        }

        private void btn_GetCurrentIP_Click(object sender, EventArgs e)
        {
            txt_serverHost.Text = GetIP();
        }

        protected string GetIP()
        {
            // Takes the first entry of the resolved address list, so a machine with several
            // addresses shows only one of them.
            return System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
        }
        private Boolean TestConnection()
        {
            int loStatus = 0;

            // A blank key counts as 0, while non-numeric text stops here with a message before any
            // connection is tried.
            if (ComKey.Trim() != "")
            {
                if (!CommonFunction.IsValidNumeric(ComKey))
                {
                    MessageBox.Show("Please enter valid numeric value in Comm Key");
                    return false;
                }
            }

            loStatus = FKAttendDLL.FK_ConnectNet(1, IPAddress, 5005, 5000, 0, ComKey.Trim() == "" ? 0 : Convert.ToInt32(ComKey.Trim()), 1261);

            if (loStatus == 1) // Indicates Successfull Connection
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to Connected Error Code - " + loStatus.ToString(), "Add/Edit Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
