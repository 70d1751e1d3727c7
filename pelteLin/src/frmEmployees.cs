using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Employees; no file of the repo holds this screen.
    /// </summary>
    public class frmEmployees : Form
    {
        public frmEmployees()
        {
            this.Text = "Employees";
        }
    }
}
