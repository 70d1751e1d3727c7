using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Data Collector Service; no file of the repo holds this screen.
    /// </summary>
    public class frm_DataCollectorService : Form
    {
        public frm_DataCollectorService()
        {
            this.Text = "Data Collector Service";
        }
    }
}
