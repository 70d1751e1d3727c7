using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Admin > Option Settings; no file of the repo holds this screen.
    /// </summary>
    public class frm_OptionsSettings : Form
    {
        public frm_OptionsSettings()
        {
            this.Text = "Option Settings";
        }
    }
}
