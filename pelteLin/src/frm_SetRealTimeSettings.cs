/*
 * Sets the web server address and port that devices are given, and stores them under
 * MasterSettings2. The load handler shows the saved values, and the buttons help pick the local IP
 * and a free port, save both, push them to every matching device, and restart a Windows service.
 * The device writers read the saved settings, not the text boxes, so Save must come before Set, as
 * the button numbering shows. During Set, IPAddress and ComKey are overwritten for each device row
 * and act as shared state for TestConnection and SendData.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using pelteLin_Library;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using pelteLin_Library.Data_Access_Layler;
using System.ServiceProcess;
using TorroTec;

namespace pelteLin
{
    public partial class frm_SetRealTimeSettings : Form
    {
        /// <summary>
        /// After a Set loop these hold the last device row processed, not any value assigned from
        /// outside.
        /// </summary>
        public string IPAddress;
        public string ComKey;
        /// <summary>
        /// One client serves every device: SendData calls Start again for each row.
        /// </summary>
        public IndigoFace.SocKetClient socKetClient = new IndigoFace.SocKetClient();
        public frm_SetRealTimeSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A missing setting reads as "", so the boxes start empty. The port box is disabled, so
        /// only this handler and Get Free Port change it.
        /// </summary>
        private void frm_GetSetServerSettings_Load(object sender, EventArgs e)
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            string serverIP = objSettingsDAL.GetSettingsScalerStr("MasterSettings2", "WebServerIP", "");
            string serverPort = objSettingsDAL.GetSettingsScalerStr("MasterSettings2", "WebServerPort", "");
            txt_serverHost.Text = serverIP;
            txt_serverPort.Text = serverPort;
        }
        /// <summary>
        /// The Get button is hidden in the layout, so this handler runs only if that button is made
        /// visible.
        /// </summary>
        private void btn_Get_Click(object sender, EventArgs e)
        {
            if (TestConnection() == true)
            {
                string serverAdd = ""; int port = 0; int timeout = 0;
                if (FKAttendDLL.FK_GetServerNetInfo(1, ref serverAdd, ref port, ref timeout) == 1)
                {
                    txt_serverHost.Text = serverAdd;
                    txt_serverPort.Text = Convert.ToString(port);
                }
            }
        }
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Only "Smart2" and "Smart5" lead to any work; any other device type does nothing and
            // shows no message.
            string deviceType = new SettingsDAL().GetDeviceType("");
            if (deviceType == "Smart2")
            {
                SetWebIPAndPortInNSeries();
            }
            else if (deviceType == "Smart5")
            {
                SetWebIPAndPortInIndigoFace();
            }
        }
        private void SetWebIPAndPortInNSeries()
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            string serverIP = objSettingsDAL.GetSettingsScalerStr("MasterSettings2", "WebServerIP", "");
            string serverPort = objSettingsDAL.GetSettingsScalerStr("MasterSettings2", "WebServerPort", "");
            short parsedPort;
            // For example, a saved "6012" passes, but "" or "70000" fails and stops here before
            // any device is contacted.
            if (!Int16.TryParse(serverPort, out parsedPort))
            {
                MessageBox.Show("Please save a valid WebServer Port");
                return;
            }
            // Only rows with a DeviceId above 5 and this model are updated.
            string where = "DeviceId>5 and DeviceModel='Smart2'";
            DataGridDAL loDataGridDAL = new DataGridDAL();
            DataTable loDT = loDataGridDAL.getDataGridRecords("Device", where, "", "", "");
            foreach (DataRow dr in loDT.Rows)
            {
                // A null IP falls back to a fixed address. A null key becomes "0", which passes
                // the numeric check and converts to 0.
                IPAddress = dr["IPAddress"] == DBNull.Value ? "192.168.1.1" : dr["IPAddress"].ToString();
                ComKey = dr["CommKey"] == DBNull.Value ? "0" : dr["CommKey"].ToString();
                string deviceName = dr["DeviceSName"] == DBNull.Value ? "0" : dr["DeviceSName"].ToString();
                lbl_Message.Text = "Setting WebServerIP and WebServer Port in Device-" + deviceName;
                // A failed connection shows its own error box and skips this device; the loop goes
                // on to the next row.
                if (TestConnection() == true)
                {
                    // The saved port was checked above to parse as Int16. The free-port scan only
                    // yields 6000–6500, which fits.
                    if (FKAttendDLL.FK_SetServerNetInfo(1, serverIP, Convert.ToInt16(serverPort), 1) == 1)
                    {
                        MessageBox.Show("Set Successfully for Device-." + deviceName);
                    }
                    else
                    {
                        MessageBox.Show("Not Supported for Device-." + deviceName);
                    }
                }

            }
        }
        private void SetWebIPAndPortInIndigoFace()
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            string serverIP = objSettingsDAL.GetSettingsScalerStr("MasterSettings2", "WebServerIP", "");
            string serverPort = objSettingsDAL.GetSettingsScalerStr("MasterSettings2", "WebServerPort", "");
            string where = "DeviceId>5 and DeviceModel='Smart5'";
            DataGridDAL loDataGridDAL = new DataGridDAL();
            DataTable loDT = loDataGridDAL.getDataGridRecords("Device", where, "", "", "");
            foreach (DataRow dr in loDT.Rows)
            {

                IPAddress = dr["IPAddress"] == DBNull.Value ? "192.168.1.1" : dr["IPAddress"].ToString();
                ComKey = dr["CommKey"] == DBNull.Value ? "0" : dr["CommKey"].ToString();
                string deviceName = dr["DeviceSName"] == DBNull.Value ? "" : dr["DeviceSName"].ToString();
                lbl_Message.Text = "Setting WebServerIP and WebServer Port in Device-" + deviceName;

                string methodName = "SetDeviceSetting";
                // The saved IP and port string are each passed twice, with the port left as
                // unparsed text.
                IndigoFace.ParameterInfo objeParameterInfo = new IndigoFace.ParameterInfo(null, null, serverIP, serverPort, serverIP, serverPort, null, null, null, null, null, null, null, null, null, null, null, null);
                // The builder is passed by ref because SendData swaps it for a new one holding the
                // device's reply.
                StringBuilder jsonStringBuilder = new StringBuilder(JsonConvert.SerializeObject(new IndigoFace._DeviceCmd<IndigoFace.ParameterInfo>(methodName, objeParameterInfo)));

                SendData(ref jsonStringBuilder);

                // Success is judged only by the reply text containing ":0", as in a reply like
                // {"result":0}. After a failed send the builder is empty, so the message shows
                // just the device name.
                if (jsonStringBuilder.ToString().Contains(":0"))
                {
                    MessageBox.Show("Set Successfuly for Device - " + deviceName);
                }
                else
                {
                    MessageBox.Show(jsonStringBuilder.ToString() + "for Device - " + deviceName);
                }
            }
        }
        private void SendData(ref StringBuilder jsonStringBuilder)
        {
            // A blank ComKey is 0, as in TestConnection; other text must be numeric, or
            // Convert.ToInt32 throws. If Start returns 0 or less, the builder still holds the
            // request JSON when control returns.
            int loDeviceStatus = socKetClient.Start(IPAddress, 5005, ComKey.Trim() == "" ? 0 : Convert.ToInt32(ComKey.Trim()), null);
            if (loDeviceStatus > 0)
            {
                byte[] data = Encoding.UTF8.GetBytes(jsonStringBuilder.ToString());

                // A fresh builder is used so that the reply is not appended after the request
                // JSON.
                jsonStringBuilder = new StringBuilder("");
                var sendByteStatus = socKetClient.SendData(socKetClient.GetSendBuff(data), ref jsonStringBuilder);
                if (sendByteStatus < 0)
                {
                    MessageBox.Show("Command  Failed!");
                    jsonStringBuilder = new StringBuilder("");
                }
            }

        }
        private void btn_GetCurrentIP_Click(object sender, EventArgs e)
        {
            txt_serverHost.Text = GetIP();
        }
        protected string GetIP()
        {
            return System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
        }
        private Boolean TestConnection()
        {
            int loStatus = 0;

            // This check is the same as in the server-settings form: a blank key counts as 0, and
            // non-numeric text stops before FK_ConnectNet.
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

        private void btn_GetFreePort_Click(object sender, EventArgs e)
        {
            // Ports are tried in order, and the first one on which a listener for the host text
            // starts is written to the box. For example, if 6000 is taken, Start throws, 6001
            // succeeds and the box shows "6001". If every port fails, the box is left unchanged.
            for (int port = 6000; port <= 6500; port++)
            {
                try
                {
                    HttpListener serverTest = new HttpListener();
                    // The host text is used as typed, so an empty or bad host makes every attempt
                    // throw and no port is found.
                    String prefix = String.Format("http://{0}:{1}/", txt_serverHost.Text, port);
                    serverTest.Prefixes.Add(prefix);
                    serverTest.Start();
                    serverTest.Stop();
                    txt_serverPort.Text = port.ToString();
                }
                catch (Exception)
                {
                    continue;
                }
                break;
            }
        }

        private void btn_SaveSettings_Click(object sender, EventArgs e)
        {
            SettingsDAL objSettingsDAL = new SettingsDAL();
            // Both values are saved without checks; only the Smart2 path later rejects a port that
            // does not parse as Int16.
            objSettingsDAL.UpdateSettingsScaler("MasterSettings2", "WebServerIP", txt_serverHost.Text, "");
            objSettingsDAL.UpdateSettingsScaler("MasterSettings2", "WebServerPort", txt_serverPort.Text, "");
            MessageBox.Show("Success");
        }

        private void btn_RestartNonPushService_Click(object sender, EventArgs e)
        {
            string serviceName = "SmartOfficeNonPushDataCollector";

            // Errors from Stop, such as the service already being stopped, are swallowed so Start
            // is still tried. WaitForStatus is called with no timeout, so the handler blocks until
            // each state is reached.
            using (ServiceController service = new ServiceController(serviceName))
            {
                try
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped);
                }
                catch (Exception)
                {

                }
                try
                {
                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running);
                    MessageBox.Show("Service Restarted");
                }
                catch (Exception ex)
                {
                    // A Start failure is rethrown with the original exception as its inner
                    // exception, and nothing in this handler catches it.
                    throw new Exception("Can not restart the Windows Service. Please Restart it manually by going to services.msc and Search for   " + serviceName, ex);
                }
            }
        }
    }
}
