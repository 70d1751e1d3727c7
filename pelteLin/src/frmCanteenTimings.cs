using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Canteen > Canteen Timings; no file of the repo holds this screen.
    /// </summary>
    public class frmCanteenTimings : Form
    {
        public frmCanteenTimings()
        {
            this.Text = "Canteen Timings";
        }
    }
}
