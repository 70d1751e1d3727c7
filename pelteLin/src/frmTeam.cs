using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Employment Master > Team; no file of the repo holds this screen.
    /// </summary>
    public class frmTeam : Form
    {
        public frmTeam()
        {
            this.Text = "Team";
        }
    }
}
