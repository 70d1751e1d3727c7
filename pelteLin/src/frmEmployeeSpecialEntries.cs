using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Employee OutDoor Entries; no file of the repo holds this screen.
    /// </summary>
    public class frmEmployeeSpecialEntries : Form
    {
        public frmEmployeeSpecialEntries()
        {
            this.Text = "Employee OutDoor Entries";
        }
    }
}
