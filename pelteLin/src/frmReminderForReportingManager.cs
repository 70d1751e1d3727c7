using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Reminder for Reporting Manager; no file of the repo holds this screen.
    /// </summary>
    public class frmReminderForReportingManager : Form
    {
        public frmReminderForReportingManager()
        {
            this.Text = "Reminder for Reporting Manager";
        }
    }
}
