using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > Query Triggering; no file of the repo holds this screen.
    /// </summary>
    public class frmQueryTriggering : Form
    {
        public frmQueryTriggering()
        {
            this.Text = "Query Triggering";
        }
    }
}
