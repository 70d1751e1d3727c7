using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Canteen > Canteen Item; no file of the repo holds this screen.
    /// </summary>
    public class frmCanteenItem : Form
    {
        public frmCanteenItem()
        {
            this.Text = "Canteen Item";
        }
    }
}
