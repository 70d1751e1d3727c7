using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Admin > Memo Settings; no file of the repo holds this screen.
    /// </summary>
    public class frmMemoSettings : Form
    {
        public frmMemoSettings()
        {
            this.Text = "Memo Settings";
        }
    }
}
