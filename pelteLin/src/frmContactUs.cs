using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > Contact Us; no file of the repo holds this screen.
    /// </summary>
    public class frmContactUs : Form
    {
        public frmContactUs()
        {
            this.Text = "Contact Us";
        }
    }
}
