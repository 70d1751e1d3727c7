using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Daily Log Report Matrix; no file of the repo holds this screen.
    /// </summary>
    public class frm_DailyLogReportMatrix : Form
    {
        public frm_DailyLogReportMatrix()
        {
            this.Text = "Daily Log Report Matrix";
        }
    }
}
