using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Restore Log Records; no file of the repo holds this screen.
    /// </summary>
    public class frmRestoreLogRecords : Form
    {
        public frmRestoreLogRecords()
        {
            this.Text = "Restore Log Records";
        }
    }
}
