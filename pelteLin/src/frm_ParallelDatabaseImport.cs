using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > ParallelDatabaseImport; no file of the repo holds this screen.
    /// </summary>
    public class frm_ParallelDatabaseImport : Form
    {
        public frm_ParallelDatabaseImport()
        {
            this.Text = "ParallelDatabaseImport";
        }
    }
}
