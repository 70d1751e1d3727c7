using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Public Holiday; no file of the repo holds this screen.
    /// </summary>
    public class frmHolidays : Form
    {
        public frmHolidays()
        {
            this.Text = "Public Holiday";
        }
    }
}
