using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Attendance Register; no file of the repo holds this screen.
    /// </summary>
    public class frmEmployeeAttendanceRegister : Form
    {
        public frmEmployeeAttendanceRegister()
        {
            this.Text = "Attendance Register";
        }
    }
}
