using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > Help Manual; no file of the repo holds this screen.
    /// </summary>
    public class frmHelpManual : Form
    {
        public frmHelpManual()
        {
            this.Text = "Help Manual";
        }
    }
}
