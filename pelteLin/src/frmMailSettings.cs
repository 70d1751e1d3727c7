using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Admin > Mail Settings; no file of the repo holds this screen.
    /// </summary>
    public class frmMailSettings : Form
    {
        public frmMailSettings()
        {
            this.Text = "Mail Settings";
        }
    }
}
