/*
 * Device Logs window with one button that opens the manual entry dialog. The designer method
 * creates the button and wires its click handler, and Dispose releases the designer container
 * along with the form.
 */
using System;
using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Utilities > Device Logs; no file of the repo holds this screen. Its
    /// Manual Entry button opens frmAssignEmployeeManualEntry, which writes punches to the logs.
    /// </summary>
    public class frmEmployeeDeviceLogs : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btn_ManualEntry;

        public frmEmployeeDeviceLogs()
        {
            InitializeComponent();
        }

        private void btn_ManualEntry_Click(object sender, EventArgs e)
        {
            frmAssignEmployeeManualEntry frm = new frmAssignEmployeeManualEntry();
            // ShowDialog blocks until the dialog closes, and no result from it is read here.
            frm.ShowDialog();
        }

        private void InitializeComponent()
        {
            this.btn_ManualEntry = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // btn_ManualEntry
            //
            this.btn_ManualEntry.Location = new System.Drawing.Point(12, 12);
            this.btn_ManualEntry.Name = "btn_ManualEntry";
            this.btn_ManualEntry.Size = new System.Drawing.Size(130, 25);
            this.btn_ManualEntry.TabIndex = 0;
            this.btn_ManualEntry.Text = "Manual Entry";
            this.btn_ManualEntry.Click += new System.EventHandler(this.btn_ManualEntry_Click);
            //
            // frmEmployeeDeviceLogs
            //
            this.ClientSize = new System.Drawing.Size(784, 439);
            this.Controls.Add(this.btn_ManualEntry);
            this.Name = "frmEmployeeDeviceLogs";
            this.Text = "Device Logs";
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
