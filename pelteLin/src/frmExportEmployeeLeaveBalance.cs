using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Import/Export > Export Employee Leave Balance; no file of the repo holds this screen.
    /// </summary>
    public class frmExportEmployeeLeaveBalance : Form
    {
        public frmExportEmployeeLeaveBalance()
        {
            this.Text = "Export Employee Leave Balance";
        }
    }
}
