using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Holiday Group; no file of the repo holds this screen.
    /// </summary>
    public class frmHolidayGroup : Form
    {
        public frmHolidayGroup()
        {
            this.Text = "Holiday Group";
        }
    }
}
