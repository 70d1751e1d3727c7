using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Employment Master > Designation; no file of the repo holds this screen.
    /// </summary>
    public class frmDesignation : Form
    {
        public frmDesignation()
        {
            this.Text = "Designation";
        }
    }
}
