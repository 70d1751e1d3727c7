/*
 * A dialog that saves one entered leave balance for several employees. The opener sets the public
 * fields before showing it. Load copies LeaveBalance into the text box. Update checks the text,
 * then calls the data layer once per employee id, paired with the leave type id at the same index.
 */
using System;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;

namespace pelteLin
{
    /// <summary>
    /// Sets one leave balance for the employees picked in the leave summary grid.
    /// </summary>
    public class UpdateEmployeeLeaveBalance : Form
    {
        /// <summary>Comma-separated employee ids, set by the opener.</summary>
        public string EmployeeIds = string.Empty;
        /// <summary>Comma-separated leave type ids, one for each entry of EmployeeIds, set by the opener.</summary>
        public string LeaveTypeId = "0";
        public double LeaveBalance = 0;
        public string Year = string.Empty;
        /// <summary>
        /// Stays true until a balance is saved; the opener reloads its grid only when it is false.
        /// </summary>
        public bool isDirtyLoad = true;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txt_LeaveBalance;
        private Button btn_Update;
        private Button btn_Close;

        public UpdateEmployeeLeaveBalance()
        {
            InitializeComponent();
        }

        private void UpdateEmployeeLeaveBalance_Load(object sender, EventArgs e)
        {
            txt_LeaveBalance.Text = LeaveBalance.ToString();
        }

        private void btn_Update_Click(object sender, EventArgs e)
        {
            // If the text is not numeric, the dialog stays open and nothing is saved.
            if (!CommonFunction.IsValidNumeric(txt_LeaveBalance.Text))
            {
                MessageBox.Show("Please enter Leave Balance as a valid numeric value.", "Update Employee Leave Balance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_LeaveBalance.Focus();
                return;
            }
            LeaveBalance = Convert.ToDouble(txt_LeaveBalance.Text);
            // Ids are paired by position, so "5,7" with "2,3" updates employee 5 with type 2 and
            // employee 7 with type 3. LeaveTypeId needs at least as many entries as EmployeeIds,
            // or LeaveTypeIds[i] throws.
            string[] LeaveTypeIds = LeaveTypeId.Split(',');
            string[] Ids = EmployeeIds.Split(',');
            for (int i = 0; i < Ids.Length; i++)
                new EmployeeLeaveEntryDAL().UpdateEmployeeLeaveBalanceByEmployeeIds(Ids[i], LeaveTypeIds[i], LeaveBalance, Year);
            // This is reached only after every update call has returned. If a call throws, the
            // flag stays true.
            isDirtyLoad = false;
            MessageBox.Show("Employee Leave Balance Updated Successfully.", "Update Employee Leave Balance", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_LeaveBalance = new System.Windows.Forms.TextBox();
            this.btn_Update = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Leave Balance";
            //
            // txt_LeaveBalance
            //
            this.txt_LeaveBalance.Location = new System.Drawing.Point(100, 14);
            this.txt_LeaveBalance.Name = "txt_LeaveBalance";
            this.txt_LeaveBalance.Size = new System.Drawing.Size(160, 20);
            this.txt_LeaveBalance.TabIndex = 0;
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
            // UpdateEmployeeLeaveBalance
            //
            this.AcceptButton = this.btn_Update;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(280, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_LeaveBalance);
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateEmployeeLeaveBalance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Employee Leave Balance";
            this.Load += new System.EventHandler(this.UpdateEmployeeLeaveBalance_Load);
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
