using System.Windows.Forms;

namespace pelteLin.IndigoFace
{
    /// <summary>
    /// Plain form: opened by Utilities > Devices (device type Smart5); no file of the repo holds this screen.
    /// </summary>
    public class frmDevices_Indigo : Form
    {
        public frmDevices_Indigo()
        {
            this.Text = "Devices";
        }
    }
}
