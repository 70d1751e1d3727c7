using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Multi Shift > Multi Shift; no file of the repo holds this screen.
    /// </summary>
    public class frmMultiShift : Form
    {
        public frmMultiShift()
        {
            this.Text = "Multi Shift";
        }
    }
}
