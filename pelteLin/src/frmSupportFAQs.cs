using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > Support FAQ's; no file of the repo holds this screen.
    /// </summary>
    public class frmSupportFAQs : Form
    {
        public frmSupportFAQs()
        {
            this.Text = "Support FAQ's";
        }
    }
}
