using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Device Logs with AttPhoto; no file of the repo holds this screen.
    /// </summary>
    public class frmDeviceLogsWithAttPhoto : Form
    {
        public frmDeviceLogsWithAttPhoto()
        {
            this.Text = "Device Logs with AttPhoto";
        }
    }
}
