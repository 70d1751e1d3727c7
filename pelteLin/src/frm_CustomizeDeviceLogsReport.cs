using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Export to Excel > Customize Device Logs Report; no file of the repo holds this screen.
    /// </summary>
    public class frm_CustomizeDeviceLogsReport : Form
    {
        public frm_CustomizeDeviceLogsReport()
        {
            this.Text = "Customize Device Logs Report";
        }
    }
}
