using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Help > Rest API; no file of the repo holds this screen.
    /// </summary>
    public class frm_RestAPI : Form
    {
        public frm_RestAPI()
        {
            this.Text = "Rest API";
        }
    }
}
