using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by the Import/Export > Import items; no file of the repo holds this screen.
    /// </summary>
    public class frm_ImportDetails : Form
    {
        public string ActionName;

        public frm_ImportDetails()
        {
            this.Text = "Import Employee Details";
        }
    }
}
