using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by frmLogin while the login runs; no file of the repo holds this screen.
    /// </summary>
    public class LoadingWindow : Form
    {
        public LoadingWindow()
        {
            this.Text = "Loading";
        }
    }
}
