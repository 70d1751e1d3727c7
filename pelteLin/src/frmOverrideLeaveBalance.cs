using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Override Leave Balance; no file of the repo holds this screen.
    /// </summary>
    public class frmOverrideLeaveBalance : Form
    {
        public frmOverrideLeaveBalance()
        {
            this.Text = "Override Leave Balance";
        }
    }
}
