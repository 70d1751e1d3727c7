using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Employee Shift; no file of the repo holds this screen.
    /// </summary>
    public class frmEmployeeShifts : Form
    {
        public frmEmployeeShifts()
        {
            this.Text = "Employee Shift";
        }
    }
}
