using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > SMS Logs; no file of the repo holds this screen.
    /// </summary>
    public class frmSMSLogs : Form
    {
        public frmSMSLogs()
        {
            this.Text = "SMS Logs";
        }
    }
}
