using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Work Code; no file of the repo holds this screen.
    /// </summary>
    public class frmWorkCode : Form
    {
        public frmWorkCode()
        {
            this.Text = "Work Code";
        }
    }
}
