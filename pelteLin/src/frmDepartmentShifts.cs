using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Department Shift; no file of the repo holds this screen.
    /// </summary>
    public class frmDepartmentShifts : Form
    {
        public frmDepartmentShifts()
        {
            this.Text = "Department Shift";
        }
    }
}
