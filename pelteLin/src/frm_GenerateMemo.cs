using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Generate Memo; no file of the repo holds this screen.
    /// </summary>
    public class frm_GenerateMemo : Form
    {
        public frm_GenerateMemo()
        {
            this.Text = "Generate Memo";
        }
    }
}
