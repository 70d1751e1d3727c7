using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > About SmartOffice; no file of the repo holds this screen.
    /// </summary>
    public class frmAboutSmartOffice : Form
    {
        public frmAboutSmartOffice()
        {
            this.Text = "About SmartOffice";
        }
    }
}
