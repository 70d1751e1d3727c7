using System.Windows.Forms;

namespace pelteLin.Reports
{
    /// <summary>
    /// Plain form: opened by Reports > Daily Customized Report; no file of the repo holds this screen.
    /// </summary>
    public class frm_DailyCustomizedAttendance : Form
    {
        public frm_DailyCustomizedAttendance()
        {
            this.Text = "Daily Customized Report";
        }
    }
}
