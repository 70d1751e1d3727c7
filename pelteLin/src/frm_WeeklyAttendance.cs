using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Weekly Attendance Report; no file of the repo holds this screen.
    /// </summary>
    public class frm_WeeklyAttendance : Form
    {
        public frm_WeeklyAttendance()
        {
            this.Text = "Weekly Attendance Report";
        }
    }
}
