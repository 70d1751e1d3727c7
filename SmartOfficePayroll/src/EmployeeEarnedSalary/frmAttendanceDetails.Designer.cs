namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    partial class frmAttendanceDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DG_AttendanceDetails = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DG_AttendanceDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // DG_AttendanceDetails
            // 
            this.DG_AttendanceDetails.AllowUserToAddRows = false;
            this.DG_AttendanceDetails.AllowUserToDeleteRows = false;
            this.DG_AttendanceDetails.BackgroundColor = System.Drawing.Color.White;
            this.DG_AttendanceDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_AttendanceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_AttendanceDetails.Location = new System.Drawing.Point(0, 0);
            this.DG_AttendanceDetails.Name = "DG_AttendanceDetails";
            this.DG_AttendanceDetails.ReadOnly = true;
            this.DG_AttendanceDetails.RowHeadersVisible = false;
            this.DG_AttendanceDetails.Size = new System.Drawing.Size(784, 411);
            this.DG_AttendanceDetails.TabIndex = 0;
            // 
            // frmAttendanceDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 411);
            this.Controls.Add(this.DG_AttendanceDetails);
            this.Name = "frmAttendanceDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attendance Details";
            this.Load += new System.EventHandler(this.frmAttendanceDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG_AttendanceDetails)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView DG_AttendanceDetails;
    }
}
