using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > FlatFileFormat; no file of the repo holds this screen.
    /// </summary>
    public class frm_FlatFileFormat : Form
    {
        public frm_FlatFileFormat()
        {
            this.Text = "FlatFileFormat";
        }
    }
}
