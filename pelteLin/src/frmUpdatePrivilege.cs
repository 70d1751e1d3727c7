/*
 * Lets the user pick one of four device privilege levels and hands the choice back through the
 * public privilege field. Load preselects the first item, so Update always has an index from 0 to
 * 3. Update copies that index into privilege before closing. Close, Escape (the CancelButton) and
 * the title-bar close all leave privilege as it was.
 */
using System;
using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Asks for the device privilege to give the selected users. The device screens read
    /// privilege after the dialog closes; it stays -1 when the dialog is closed without Update.
    /// </summary>
    public class frmUpdatePrivilege : Form
    {
        public int privilege = -1;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox drp_Privilege;
        private Button btn_Update;
        private Button btn_Close;

        public frmUpdatePrivilege()
        {
            InitializeComponent();
        }

        private void frmUpdatePrivilege_Load(object sender, EventArgs e)
        {
            // A DropDownList combo box starts with SelectedIndex -1, so without this line Update
            // could store -1 and look the same as a cancel to the caller.
            drp_Privilege.SelectedIndex = 0;
        }

        private void btn_Update_Click(object sender, EventArgs e)
        {
            // The item index is the device's privilege number: 0 Common User ... 3 Super Administrator.
            privilege = drp_Privilege.SelectedIndex;
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.drp_Privilege = new System.Windows.Forms.ComboBox();
            this.btn_Update = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Privilege";
            //
            // drp_Privilege
            //
            this.drp_Privilege.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Privilege.Items.AddRange(new object[] {
            "Common User",
            "Enroller",
            "Administrator",
            "Super Administrator"});
            this.drp_Privilege.Location = new System.Drawing.Point(80, 14);
            this.drp_Privilege.Name = "drp_Privilege";
            this.drp_Privilege.Size = new System.Drawing.Size(180, 21);
            this.drp_Privilege.TabIndex = 0;
            //
            // btn_Update
            //
            this.btn_Update.Location = new System.Drawing.Point(80, 50);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(85, 25);
            this.btn_Update.TabIndex = 1;
            this.btn_Update.Text = "Update";
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            //
            // btn_Close
            //
            this.btn_Close.Location = new System.Drawing.Point(175, 50);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frmUpdatePrivilege
            //
            this.AcceptButton = this.btn_Update;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(280, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.drp_Privilege);
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdatePrivilege";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Privilege";
            this.Load += new System.EventHandler(this.frmUpdatePrivilege_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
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
