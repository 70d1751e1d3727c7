using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Leave Management > Employee Leave Credit History; no file of the repo holds this screen.
    /// </summary>
    public class frmEmployeeLeaveCreditHistory : Form
    {
        public frmEmployeeLeaveCreditHistory()
        {
            this.Text = "Employee Leave Credit History";
        }
    }
}
