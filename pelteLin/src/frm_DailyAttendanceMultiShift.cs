using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Master > Multi Shift > Reports items; no file of the repo holds this screen.
    /// </summary>
    public class frm_DailyAttendanceMultiShift : Form
    {
        public string ReportType;

        public frm_DailyAttendanceMultiShift()
        {
            this.Text = "Daily Multi Shift Report";
        }
    }
}
