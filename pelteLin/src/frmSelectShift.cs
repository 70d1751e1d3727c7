/*
 * Modal picker that fills a drop-down of shifts on load. On Select, it copies the chosen value and
 * display text into public fields for the opener to read after the dialog closes. Closing with the
 * Close button, Escape or the window's close box keeps the defaults: SelectedShiftId "0" and an
 * empty code.
 */
using System;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Picks one shift for the selected days of a monthly roster. IsDirty stays true unless a
    /// shift is chosen with Select, so closing the dialog leaves the roster as it was.
    /// </summary>
    public class frmSelectShift : Form
    {
        public bool IsDirty = true;
        public string SelectedShiftId = "0";
        public string SelectedShiftCode = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox drp_Shift;
        private Button btn_Select;
        private Button btn_Close;

        public frmSelectShift()
        {
            InitializeComponent();
        }

        private void frmSelectShift_Load(object sender, EventArgs e)
        {
            // The same list the roster's weekday boxes use.
            new ListDAL().GetItems_ComboBox("ShiftWithWeeklyOff", drp_Shift, "", false, true, "", false);
        }

        private void btn_Select_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null SelectedValue into an empty string, so an empty list
            // gives an empty id rather than "0".
            SelectedShiftId = Convert.ToString(drp_Shift.SelectedValue);
            SelectedShiftCode = drp_Shift.Text;
            IsDirty = false;
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.drp_Shift = new System.Windows.Forms.ComboBox();
            this.btn_Select = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Shift";
            //
            // drp_Shift
            //
            this.drp_Shift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift.Location = new System.Drawing.Point(80, 14);
            this.drp_Shift.Name = "drp_Shift";
            this.drp_Shift.Size = new System.Drawing.Size(180, 21);
            this.drp_Shift.TabIndex = 0;
            //
            // btn_Select
            //
            this.btn_Select.Location = new System.Drawing.Point(80, 50);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(85, 25);
            this.btn_Select.TabIndex = 1;
            this.btn_Select.Text = "Select";
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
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
            // frmSelectShift
            //
            this.AcceptButton = this.btn_Select;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(280, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.drp_Shift);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectShift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Shift";
            this.Load += new System.EventHandler(this.frmSelectShift_Load);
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
