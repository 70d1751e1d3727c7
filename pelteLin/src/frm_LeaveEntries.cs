using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Reports > entries report items; no file of the repo holds this screen.
    /// </summary>
    public class frm_LeaveEntries : Form
    {
        public string ReportName;

        public frm_LeaveEntries()
        {
            this.Text = "Leave Entries Report";
        }
    }
}
