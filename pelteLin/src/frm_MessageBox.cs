/*
 * Callers set Title and message before ShowDialog. Load copies them into the caption and a
 * read-only text box that scrolls both ways, and OK, Enter or Escape closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Shows a long, several-line result (one line per employee) under the given title.
    /// </summary>
    public class frm_MessageBox : Form
    {
        public string message = string.Empty;
        public string Title = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private TextBox txt_Message;
        private Button btn_OK;

        public frm_MessageBox()
        {
            InitializeComponent();
        }

        private void frm_MessageBox_Load(object sender, EventArgs e)
        {
            this.Text = Title;
            // The results are joined with Environment.NewLine, which a multiline TextBox shows as
            // separate lines.
            txt_Message.Text = message;
            // Sets the selection length to zero with the caret at the start, so the text is not
            // shown highlighted and the box opens at its first line.
            txt_Message.Select(0, 0);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.txt_Message = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // txt_Message
            //
            this.txt_Message.Location = new System.Drawing.Point(12, 12);
            this.txt_Message.Multiline = true;
            this.txt_Message.Name = "txt_Message";
            this.txt_Message.ReadOnly = true;
            this.txt_Message.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Message.Size = new System.Drawing.Size(460, 250);
            this.txt_Message.TabIndex = 1;
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(387, 272);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // frm_MessageBox
            //
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(484, 309);
            this.Controls.Add(this.txt_Message);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_MessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frm_MessageBox_Load);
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
