using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Shift Register; no file of the repo holds this screen.
    /// </summary>
    public class frmShiftRegister : Form
    {
        public frmShiftRegister()
        {
            this.Text = "Shift Register";
        }
    }
}
