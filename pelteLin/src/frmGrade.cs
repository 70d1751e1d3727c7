using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Employment Master > Grade; no file of the repo holds this screen.
    /// </summary>
    public class frmGrade : Form
    {
        public frmGrade()
        {
            this.Text = "Grade";
        }
    }
}
