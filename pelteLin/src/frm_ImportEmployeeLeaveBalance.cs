/*
 * Reads the chosen sheet into a DataTable and walks its rows. Each row's leave type code is
 * resolved to an id, and valid rows are passed to EmployeeLeaveEntryDAL with the year from
 * drp_Year and the override flag. Rows with a blank employee code, a leave type code that resolves
 * to an empty id, or a non-numeric balance are listed instead of imported. A frm_MessageBox then
 * shows the imported count followed by the skipped rows. Load must fill drp_Year first, because
 * its Text is the year sent with every row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;

namespace pelteLin
{
    /// <summary>
    /// Imports leave balances for a year from an Excel (.xlsx) sheet whose first row names the
    /// columns EmployeeCode, LeaveTypeCode and LeaveBalance.
    /// </summary>
    public class frm_ImportEmployeeLeaveBalance : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txt_FilePath;
        private Button btn_Browse;
        private Label label2;
        private ComboBox drp_Year;
        private CheckBox chk_IsOverride;
        private Button btn_Import;
        private Button btn_Close;

        public frm_ImportEmployeeLeaveBalance()
        {
            InitializeComponent();
        }

        private void frm_ImportEmployeeLeaveBalance_Load(object sender, EventArgs e)
        {
            // drp_Year is a DropDownList, so its Text can only be one of the items LoadYear puts
            // here.
            CommonFunction.LoadYear(ref drp_Year);
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog objOpenFileDialog = new OpenFileDialog();
            objOpenFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
            if (objOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                txt_FilePath.Text = objOpenFileDialog.FileName;
            }
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            // Only an empty or blank path is caught here; whether the file exists and can be read
            // is left to ReadXLSXFile_DataTable.
            if (txt_FilePath.Text.Trim() == "")
            {
                MessageBox.Show("Please select the file to import.", "Import Employee Leave Balance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable dtBalance = CommonFunction.ReadXLSXFile_DataTable(txt_FilePath.Text.Trim());
            EmployeeLeaveEntryDAL objEmployeeLeaveEntryDAL = new EmployeeLeaveEntryDAL();
            LeaveTypeDAL objLeaveTypeDAL = new LeaveTypeDAL();
            int imported = 0;
            string Message = "";
            foreach (DataRow dr in dtBalance.Rows)
            {
                string EmployeeCode = Convert.ToString(dr["EmployeeCode"]).Trim();
                // The lookup runs before the checks below, so it is made even for rows that are
                // then skipped.
                string LeaveTypeId = objLeaveTypeDAL.GetLeaveTypeIdByLeaveTypeCode(Convert.ToString(dr["LeaveTypeCode"]).Trim());
                // Example: a row with EmployeeCode "E01" and LeaveBalance "abc" adds "Row skipped
                // for Employee-E01" and is not counted, while a blank code adds "Row skipped for
                // Employee-".
                if (EmployeeCode == "" || LeaveTypeId == "" || !CommonFunction.IsValidNumeric(Convert.ToString(dr["LeaveBalance"])))
                {
                    Message += "Row skipped for Employee-" + EmployeeCode + Environment.NewLine;
                    continue;
                }
                objEmployeeLeaveEntryDAL.ImportEmployeeLeaveBalance(EmployeeCode, LeaveTypeId, Convert.ToDouble(dr["LeaveBalance"]), drp_Year.Text, chk_IsOverride.Checked);
                imported++;
            }
            frm_MessageBox objfrm_MessageBox = new frm_MessageBox();
            objfrm_MessageBox.Title = "Import Employee Leave Balance";
            // The count comes first, then one line per skipped row; when nothing was skipped, the
            // text ends with the newline after the count.
            objfrm_MessageBox.message = imported + " Leave Balance rows Imported Successfully." + Environment.NewLine + Message;
            objfrm_MessageBox.ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.drp_Year = new System.Windows.Forms.ComboBox();
            this.chk_IsOverride = new System.Windows.Forms.CheckBox();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "File";
            //
            // txt_FilePath
            //
            this.txt_FilePath.Location = new System.Drawing.Point(70, 14);
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.Size = new System.Drawing.Size(280, 20);
            this.txt_FilePath.TabIndex = 0;
            //
            // btn_Browse
            //
            this.btn_Browse.Location = new System.Drawing.Point(360, 12);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 24);
            this.btn_Browse.TabIndex = 1;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Text = "Year";
            //
            // drp_Year
            //
            this.drp_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Year.Location = new System.Drawing.Point(70, 46);
            this.drp_Year.Name = "drp_Year";
            this.drp_Year.Size = new System.Drawing.Size(90, 21);
            this.drp_Year.TabIndex = 2;
            //
            // chk_IsOverride
            //
            this.chk_IsOverride.AutoSize = true;
            this.chk_IsOverride.Location = new System.Drawing.Point(180, 48);
            this.chk_IsOverride.Name = "chk_IsOverride";
            this.chk_IsOverride.TabIndex = 3;
            this.chk_IsOverride.Text = "Override existing balance";
            //
            // btn_Import
            //
            this.btn_Import.Location = new System.Drawing.Point(265, 84);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(80, 25);
            this.btn_Import.TabIndex = 4;
            this.btn_Import.Text = "Import";
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            //
            // btn_Close
            //
            this.btn_Close.Location = new System.Drawing.Point(355, 84);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 25);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frm_ImportEmployeeLeaveBalance
            //
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(450, 122);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_FilePath);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.drp_Year);
            this.Controls.Add(this.chk_IsOverride);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_ImportEmployeeLeaveBalance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Employee Leave Balance";
            this.Load += new System.EventHandler(this.frm_ImportEmployeeLeaveBalance_Load);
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
