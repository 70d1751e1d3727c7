using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Reports > Export to Excel items; no file of the repo holds this screen.
    /// </summary>
    public class frm_ExportToExcel : Form
    {
        public string ReportName;

        public frm_ExportToExcel()
        {
            this.Text = "Export to Excel";
        }
    }
}
