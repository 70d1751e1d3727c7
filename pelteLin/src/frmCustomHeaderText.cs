using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Custom Header Text; no file of the repo holds this screen.
    /// </summary>
    public class frmCustomHeaderText : Form
    {
        public frmCustomHeaderText()
        {
            this.Text = "Custom Header Text";
        }
    }
}
