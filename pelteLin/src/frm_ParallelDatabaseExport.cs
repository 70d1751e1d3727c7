using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Parallel Database Export; no file of the repo holds this screen.
    /// </summary>
    public class frm_ParallelDatabaseExport : Form
    {
        public frm_ParallelDatabaseExport()
        {
            this.Text = "Parallel Database Export";
        }
    }
}
