namespace SmartOfficePayroll.AdditionalEarningListFiles
{
    partial class frmadditionalEarningList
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
            this.lbl_AdditionalEarningName = new System.Windows.Forms.Label();
            this.txt_AdditionalEarningName = new System.Windows.Forms.TextBox();
            this.btn_Create = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.DG_AdditionalEarning = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DG_AdditionalEarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_AdditionalEarningName
            // 
            this.lbl_AdditionalEarningName.AutoSize = true;
            this.lbl_AdditionalEarningName.Location = new System.Drawing.Point(12, 15);
            this.lbl_AdditionalEarningName.Name = "lbl_AdditionalEarningName";
            this.lbl_AdditionalEarningName.Size = new System.Drawing.Size(122, 13);
            this.lbl_AdditionalEarningName.TabIndex = 0;
            this.lbl_AdditionalEarningName.Text = "Additional Earning Name";
            // 
            // txt_AdditionalEarningName
            // 
            this.txt_AdditionalEarningName.Location = new System.Drawing.Point(145, 12);
            this.txt_AdditionalEarningName.Name = "txt_AdditionalEarningName";
            this.txt_AdditionalEarningName.Size = new System.Drawing.Size(200, 20);
            this.txt_AdditionalEarningName.TabIndex = 1;
            // 
            // btn_Create
            // 
            this.btn_Create.Location = new System.Drawing.Point(355, 10);
            this.btn_Create.Name = "btn_Create";
            this.btn_Create.Size = new System.Drawing.Size(75, 23);
            this.btn_Create.TabIndex = 2;
            this.btn_Create.Text = "Create";
            this.btn_Create.UseVisualStyleBackColor = true;
            this.btn_Create.Click += new System.EventHandler(this.btn_Create_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(436, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // DG_AdditionalEarning
            // 
            this.DG_AdditionalEarning.AllowUserToAddRows = false;
            this.DG_AdditionalEarning.AllowUserToDeleteRows = false;
            this.DG_AdditionalEarning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DG_AdditionalEarning.BackgroundColor = System.Drawing.Color.White;
            this.DG_AdditionalEarning.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_AdditionalEarning.Location = new System.Drawing.Point(12, 45);
            this.DG_AdditionalEarning.Name = "DG_AdditionalEarning";
            this.DG_AdditionalEarning.ReadOnly = true;
            this.DG_AdditionalEarning.RowHeadersVisible = false;
            this.DG_AdditionalEarning.Size = new System.Drawing.Size(600, 300);
            this.DG_AdditionalEarning.TabIndex = 4;
            // 
            // frmadditionalEarningList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 357);
            this.Controls.Add(this.DG_AdditionalEarning);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Create);
            this.Controls.Add(this.txt_AdditionalEarningName);
            this.Controls.Add(this.lbl_AdditionalEarningName);
            this.Name = "frmadditionalEarningList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Additional Earning List";
            this.Load += new System.EventHandler(this.frmadditionalEarningList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG_AdditionalEarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_AdditionalEarningName;
        private System.Windows.Forms.TextBox txt_AdditionalEarningName;
        private System.Windows.Forms.Button btn_Create;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.DataGridView DG_AdditionalEarning;
    }
}
