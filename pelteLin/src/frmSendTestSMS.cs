using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by frmMessageSettings > Send test SMS; no file of the repo holds this screen.
    /// </summary>
    public class frmSendTestSMS : Form
    {
        public frmSendTestSMS()
        {
            this.Text = "Send test SMS";
        }
    }
}
