using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Admin > Change Password; no file of the repo holds this screen.
    /// </summary>
    public class frmChangePassword : Form
    {
        public frmChangePassword()
        {
            this.Text = "Change Password";
        }
    }
}
