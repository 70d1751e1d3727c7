using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Reports > Log Report; no file of the repo holds this screen.
    /// </summary>
    public class frm_LogReport : Form
    {
        public frm_LogReport()
        {
            this.Text = "Log Report";
        }
    }
}
