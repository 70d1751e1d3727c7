using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Company; no file of the repo holds this screen.
    /// </summary>
    public class frmCompany : Form
    {
        public frmCompany()
        {
            this.Text = "Company";
        }
    }
}
