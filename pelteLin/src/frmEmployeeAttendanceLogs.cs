using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Attendance Logs; no file of the repo holds this screen.
    /// </summary>
    public class frmEmployeeAttendanceLogs : Form
    {
        public frmEmployeeAttendanceLogs()
        {
            this.Text = "Attendance Logs";
        }
    }
}
