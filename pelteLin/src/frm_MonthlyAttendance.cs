using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Reports > Monthly Attendance Report items; no file of the repo holds this screen.
    /// </summary>
    public class frm_MonthlyAttendance : Form
    {
        public string ReportType;

        public frm_MonthlyAttendance()
        {
            this.Text = "Monthly Attendance Report";
        }
    }
}
