using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Employment Master > Employment Type; no file of the repo holds this screen.
    /// </summary>
    public class frmEmploymentType : Form
    {
        public frmEmploymentType()
        {
            this.Text = "Employment Type";
        }
    }
}
