using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Multi Shift > Shift Group; no file of the repo holds this screen.
    /// </summary>
    public class frmMultiShiftGroup : Form
    {
        public frmMultiShiftGroup()
        {
            this.Text = "Shift Group";
        }
    }
}
