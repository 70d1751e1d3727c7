using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Reports > Daily Attendance Report items; no file of the repo holds this screen.
    /// </summary>
    public class frm_DailyAttendance : Form
    {
        public string ReportType;
        public string Status;

        public frm_DailyAttendance()
        {
            this.Text = "Daily Attendance Report";
        }
    }
}
