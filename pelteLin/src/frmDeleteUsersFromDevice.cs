using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Delete Users From Device; no file of the repo holds this screen.
    /// </summary>
    public class frmDeleteUsersFromDevice : Form
    {
        public frmDeleteUsersFromDevice()
        {
            this.Text = "Delete Users From Device";
        }
    }
}
