using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by frmMessageSettings > Add Variable; no file of the repo holds this screen.
    /// </summary>
    public class frmSMSVariables : Form
    {
        public string variableName;

        public frmSMSVariables()
        {
            this.Text = "Add Variable";
        }
    }
}
