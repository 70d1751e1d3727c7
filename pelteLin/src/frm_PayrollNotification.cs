using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by frmLogin when the licence service names a notification; no file of the repo holds this screen.
    /// </summary>
    public class frm_PayrollNotification : Form
    {
        public string PopupNotificationURL;

        public frm_PayrollNotification()
        {
            this.Text = "Payroll Notification";
        }
    }
}
