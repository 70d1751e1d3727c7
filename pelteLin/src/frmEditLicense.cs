using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by frmLogin's licence checks; no file of the repo holds this screen.
    /// </summary>
    public class frmEditLicense : Form
    {
        public frmEditLicense()
        {
            this.Text = "License Key";
        }
    }
}
