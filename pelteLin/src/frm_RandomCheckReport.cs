using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Random Check Report; no file of the repo holds this screen.
    /// </summary>
    public class frm_RandomCheckReport : Form
    {
        public frm_RandomCheckReport()
        {
            this.Text = "Random Check Report";
        }
    }
}
