using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Category; no file of the repo holds this screen.
    /// </summary>
    public class frmCategory : Form
    {
        public frmCategory()
        {
            this.Text = "Category";
        }
    }
}
