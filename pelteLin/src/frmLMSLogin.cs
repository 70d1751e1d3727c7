using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > LMS Login; no file of the repo holds this screen.
    /// </summary>
    public class frmLMSLogin : Form
    {
        public frmLMSLogin()
        {
            this.Text = "LMS Login";
        }
    }
}
