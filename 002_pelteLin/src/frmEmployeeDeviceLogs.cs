using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Device Logs; no file of the repo holds this screen.
    /// </summary>
    public class frmEmployeeDeviceLogs : Form
    {
        public frmEmployeeDeviceLogs()
        {
            this.Text = "Device Logs";
        }
    }
}
