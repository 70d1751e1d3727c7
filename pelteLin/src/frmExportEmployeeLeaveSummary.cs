/*
 * Displays text supplied by the opener in a read-only text box and writes that text unchanged to a
 * .csv file the user picks. The opener must set ExportEmployeeLeaveSummary before the form loads,
 * because the Load handler copies it into the box only once. Save writes the field, not the box's
 * text, so the file keeps the "\n" line breaks.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace pelteLin
{
    /// <summary>
    /// Shows the leave summary page as comma-separated text and saves it to a .csv file.
    /// </summary>
    public class frmExportEmployeeLeaveSummary : Form
    {
        /// <summary>
        /// The text to export, set by the opener: a header line, then one line per grid row.
        /// </summary>
        public string ExportEmployeeLeaveSummary = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private TextBox txt_Data;
        private Button btn_Save;
        private Button btn_Close;

        public frmExportEmployeeLeaveSummary()
        {
            InitializeComponent();
        }

        private void frmExportEmployeeLeaveSummary_Load(object sender, EventArgs e)
        {
            // The lines are joined with "\n"; the text box needs "\r\n" to show them apart.
            txt_Data.Text = ExportEmployeeLeaveSummary.Replace("\n", Environment.NewLine);
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSaveFileDialog = new SaveFileDialog();
            // The filter offers only .csv files, and the suggested file name is filled in.
            objSaveFileDialog.Filter = "CSV files (*.csv)|*.csv";
            objSaveFileDialog.FileName = "EmployeeLeaveSummary.csv";
            if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // WriteAllText overwrites a file that already exists, and the success message runs
                // only after it returns.
                File.WriteAllText(objSaveFileDialog.FileName, ExportEmployeeLeaveSummary);
                MessageBox.Show("Employee Leave Summary Exported Successfully.", "Export Employee Leave Summary", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.txt_Data = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // txt_Data
            //
            this.txt_Data.Location = new System.Drawing.Point(12, 12);
            this.txt_Data.Multiline = true;
            this.txt_Data.Name = "txt_Data";
            this.txt_Data.ReadOnly = true;
            this.txt_Data.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Data.Size = new System.Drawing.Size(660, 330);
            this.txt_Data.TabIndex = 2;
            this.txt_Data.WordWrap = false;
            //
            // btn_Save
            //
            this.btn_Save.Location = new System.Drawing.Point(492, 352);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(85, 25);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            //
            // btn_Close
            //
            this.btn_Close.Location = new System.Drawing.Point(587, 352);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frmExportEmployeeLeaveSummary
            //
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(684, 389);
            this.Controls.Add(this.txt_Data);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportEmployeeLeaveSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Employee Leave Summary";
            this.Load += new System.EventHandler(this.frmExportEmployeeLeaveSummary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// components stays null in this form, so only the base disposal runs.
        /// </summary>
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
