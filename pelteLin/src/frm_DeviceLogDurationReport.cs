using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Device Log Duration Report; no file of the repo holds this screen.
    /// </summary>
    public class frm_DeviceLogDurationReport : Form
    {
        public frm_DeviceLogDurationReport()
        {
            this.Text = "Device Log Duration Report";
        }
    }
}
