using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Windows > Customize Status Code; no file of the repo holds this screen.
    /// </summary>
    public class frmCustomizeStatusCode : Form
    {
        public frmCustomizeStatusCode()
        {
            this.Text = "Customize Status Code";
        }
    }
}
