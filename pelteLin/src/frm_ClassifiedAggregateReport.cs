using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > ClassifiedAggregateReport; no file of the repo holds this screen.
    /// </summary>
    public class frm_ClassifiedAggregateReport : Form
    {
        public frm_ClassifiedAggregateReport()
        {
            this.Text = "ClassifiedAggregateReport";
        }
    }
}
