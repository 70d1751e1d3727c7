using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Location; no file of the repo holds this screen.
    /// </summary>
    public class frmLocation : Form
    {
        public frmLocation()
        {
            this.Text = "Location";
        }
    }
}
