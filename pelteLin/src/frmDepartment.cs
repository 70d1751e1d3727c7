using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Department; no file of the repo holds this screen.
    /// </summary>
    public class frmDepartment : Form
    {
        public frmDepartment()
        {
            this.Text = "Department";
        }
    }
}
