using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Admin > System User; no file of the repo holds this screen.
    /// </summary>
    public class frmUsers : Form
    {
        public frmUsers()
        {
            this.Text = "System User";
        }
    }
}
