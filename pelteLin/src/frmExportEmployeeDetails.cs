using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Import/Export > Export Employee items; no file of the repo holds this screen.
    /// </summary>
    public class frmExportEmployeeDetails : Form
    {
        public string ActionName;

        public frmExportEmployeeDetails()
        {
            this.Text = "Export Employee Details";
        }
    }
}
