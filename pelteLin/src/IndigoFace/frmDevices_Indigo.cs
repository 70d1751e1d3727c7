using System;
using System.Windows.Forms;

namespace pelteLin.IndigoFace
{
    /// <summary>
    /// Plain form: opened by Utilities > Devices (device type Smart5); no file of the repo holds this screen.
    /// It opens the real-time settings screen, which pushes to every Smart5 terminal in Devices itself.
    /// </summary>
    public class frmDevices_Indigo : Form
    {
        private Button btn_RealTimeSettings;

        public frmDevices_Indigo()
        {
            InitializeComponent();
        }

        private void btn_RealTimeSettings_Click(object sender, EventArgs e)
        {
            new frm_SetRealTimeSettings().ShowDialog();
        }

        private void InitializeComponent()
        {
            this.btn_RealTimeSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // btn_RealTimeSettings
            //
            this.btn_RealTimeSettings.Location = new System.Drawing.Point(12, 12);
            this.btn_RealTimeSettings.Name = "btn_RealTimeSettings";
            this.btn_RealTimeSettings.Size = new System.Drawing.Size(130, 25);
            this.btn_RealTimeSettings.TabIndex = 0;
            this.btn_RealTimeSettings.Text = "Real-Time Settings";
            this.btn_RealTimeSettings.Click += new System.EventHandler(this.btn_RealTimeSettings_Click);
            //
            // frmDevices_Indigo
            //
            this.Controls.Add(this.btn_RealTimeSettings);
            this.Name = "frmDevices_Indigo";
            this.Text = "Devices";
            this.ResumeLayout(false);
        }
    }
}
