using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Shift Group; no file of the repo holds this screen.
    /// </summary>
    public class frmShiftGroup : Form
    {
        public frmShiftGroup()
        {
            this.Text = "Shift Group";
        }
    }
}
