using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Leave Type; no file of the repo holds this screen.
    /// </summary>
    public class frmLeaveTypes : Form
    {
        public frmLeaveTypes()
        {
            this.Text = "Leave Type";
        }
    }
}
