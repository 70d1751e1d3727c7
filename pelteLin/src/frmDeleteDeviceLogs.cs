using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Delete Device Logs; no file of the repo holds this screen.
    /// </summary>
    public class frmDeleteDeviceLogs : Form
    {
        public frmDeleteDeviceLogs()
        {
            this.Text = "Delete Device Logs";
        }
    }
}
