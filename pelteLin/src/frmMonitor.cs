using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Monitor; no file of the repo holds this screen.
    /// </summary>
    public class frmMonitor : Form
    {
        public frmMonitor()
        {
            this.Text = "Monitor";
        }
    }
}
