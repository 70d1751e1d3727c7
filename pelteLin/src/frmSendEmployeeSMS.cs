using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Send Employee SMS - Manually; no file of the repo holds this screen.
    /// </summary>
    public class frmSendEmployeeSMS : Form
    {
        public frmSendEmployeeSMS()
        {
            this.Text = "Send Employee SMS - Manually";
        }
    }
}
