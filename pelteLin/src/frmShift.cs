using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Shifts; no file of the repo holds this screen.
    /// </summary>
    public class frmShift : Form
    {
        public frmShift()
        {
            this.Text = "Shifts";
        }
    }
}
