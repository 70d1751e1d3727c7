using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Master Settings; no file of the repo holds this screen.
    /// </summary>
    public class frmMasterSettings : Form
    {
        public frmMasterSettings()
        {
            this.Text = "Master Settings";
        }
    }
}
