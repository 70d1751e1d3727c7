using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Fetch Controller Logs; no file of the repo holds this screen.
    /// </summary>
    public class frmFetchControllerLogs : Form
    {
        public frmFetchControllerLogs()
        {
            this.Text = "Fetch Controller Logs";
        }
    }
}
