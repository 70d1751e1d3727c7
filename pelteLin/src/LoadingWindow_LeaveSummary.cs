/*
 * A fixed dialog with no control box, kept on top, centered and out of the taskbar; its only
 * content is one label that fills it, so the code that shows it must also close it.
 */
using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Shown by the leave summary while it builds a page, and closed when the page is bound.
    /// </summary>
    public class LoadingWindow_LeaveSummary : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbl_Loading;

        public LoadingWindow_LeaveSummary()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Loading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lbl_Loading
            //
            this.lbl_Loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Loading.Name = "lbl_Loading";
            this.lbl_Loading.Text = "Loading leave summary, please wait...";
            this.lbl_Loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // LoadingWindow_LeaveSummary
            //
            this.ClientSize = new System.Drawing.Size(300, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Loading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LoadingWindow_LeaveSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Leave Summary";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
