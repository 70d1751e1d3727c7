using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Backup and Clear Log Records; no file of the repo holds this screen.
    /// </summary>
    public class frmBackupLogRecords : Form
    {
        public frmBackupLogRecords()
        {
            this.Text = "Backup and Clear Log Records";
        }
    }
}
