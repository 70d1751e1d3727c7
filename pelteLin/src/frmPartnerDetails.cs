using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > Partner Details; no file of the repo holds this screen.
    /// </summary>
    public class frmPartnerDetails : Form
    {
        public frmPartnerDetails()
        {
            this.Text = "Partner Details";
        }
    }
}
