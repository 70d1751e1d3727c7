using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Multi Shift > Department Multi Shift; no file of the repo holds this screen.
    /// </summary>
    public class frmDepartmentMultiShift : Form
    {
        public frmDepartmentMultiShift()
        {
            this.Text = "Department Multi Shift";
        }
    }
}
