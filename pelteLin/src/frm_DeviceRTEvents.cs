using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Device RT Events; no file of the repo holds this screen.
    /// </summary>
    public class frm_DeviceRTEvents : Form
    {
        public frm_DeviceRTEvents()
        {
            this.Text = "Device RT Events";
        }
    }
}
