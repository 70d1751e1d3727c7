using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Reports > Employee Details Report items; no file of the repo holds this screen.
    /// </summary>
    public class frm_EmployeeDetailsReport : Form
    {
        public string ReportName;

        public frm_EmployeeDetailsReport()
        {
            this.Text = "Employee Details Report";
        }
    }
}
