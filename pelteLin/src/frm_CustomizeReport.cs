using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Customize Report; no file of the repo holds this screen.
    /// </summary>
    public class frm_CustomizeReport : Form
    {
        public frm_CustomizeReport()
        {
            this.Text = "Customize Report";
        }
    }
}
