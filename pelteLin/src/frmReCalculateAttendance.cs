using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Recalculate Attendance; no file of the repo holds this screen.
    /// </summary>
    public class frmReCalculateAttendance : Form
    {
        public frmReCalculateAttendance()
        {
            this.Text = "Recalculate Attendance";
        }
    }
}
