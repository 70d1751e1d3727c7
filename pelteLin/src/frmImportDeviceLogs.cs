using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Import Device Logs; no file of the repo holds this screen.
    /// </summary>
    public class frmImportDeviceLogs : Form
    {
        public frmImportDeviceLogs()
        {
            this.Text = "Import Device Logs";
        }
    }
}
