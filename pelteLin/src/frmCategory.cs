/*
 * Every path that changes categories runs a modal frmAddEditCategory and then rereads the grid
 * through PopulateDataGrid. The grid therefore shows only what the data layer returns and never
 * holds a local edit. Edit hands the dialog the selected row's CategoryId before showing it, while
 * Add hands it nothing. The grid is read-only, allows a single selection and is bound only to its
 * three declared columns.
 */
using System;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by Master > Category; no file of the repo holds this screen. Lists the
    /// active categories and opens frmAddEditCategory to add one or edit the selected one.
    /// </summary>
    public class frmCategory : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DG_Category;
        private DataGridViewTextBoxColumn CategoryId;
        private DataGridViewTextBoxColumn CategoryName;
        private DataGridViewTextBoxColumn CategorySName;
        private Button btn_Add;
        private Button btn_Edit;
        private Button btn_Close;

        public frmCategory()
        {
            InitializeComponent();
        }

        private void frmCategory_Load(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void PopulateDataGrid()
        {
            DG_Category.DataSource = new DataGridDAL().getDataGridRecords("Category", "");
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            frmAddEditCategory frm = new frmAddEditCategory();
            // ShowDialog blocks until the dialog closes, so the reload below sees whatever the
            // dialog saved. The dialog result is not checked, so a cancel also reloads.
            frm.ShowDialog();
            PopulateDataGrid();
        }

        private void btn_Edit_Click(object sender, EventArgs e)
        {
            if (DG_Category.SelectedRows.Count > 0)
            {
                // The initializer sets CategoryId before ShowDialog, so the id is already in place
                // when the dialog loads.
                frmAddEditCategory frm = new frmAddEditCategory()
                {
                    CategoryId = Convert.ToInt32(DG_Category.SelectedRows[0].Cells["CategoryId"].Value)
                };
                frm.ShowDialog();
                PopulateDataGrid();
            }
            else
            {
                MessageBox.Show("Please select a row.", "Category", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.DG_Category = new System.Windows.Forms.DataGridView();
            this.CategoryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategorySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Category)).BeginInit();
            this.SuspendLayout();
            //
            // DG_Category
            //
            this.DG_Category.AllowUserToAddRows = false;
            this.DG_Category.AllowUserToDeleteRows = false;
            this.DG_Category.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DG_Category.AutoGenerateColumns = false;
            this.DG_Category.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.CategoryId, this.CategoryName, this.CategorySName });
            this.DG_Category.Location = new System.Drawing.Point(12, 12);
            this.DG_Category.MultiSelect = false;
            this.DG_Category.Name = "DG_Category";
            this.DG_Category.ReadOnly = true;
            this.DG_Category.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_Category.Size = new System.Drawing.Size(560, 300);
            this.DG_Category.TabIndex = 0;
            //
            // CategoryId
            //
            this.CategoryId.DataPropertyName = "CategoryId";
            this.CategoryId.HeaderText = "Category Id";
            this.CategoryId.Name = "CategoryId";
            //
            // CategoryName
            //
            this.CategoryName.DataPropertyName = "CategoryName";
            this.CategoryName.HeaderText = "Category Name";
            this.CategoryName.Name = "CategoryName";
            this.CategoryName.Width = 250;
            //
            // CategorySName
            //
            this.CategorySName.DataPropertyName = "CategorySName";
            this.CategorySName.HeaderText = "Short Name";
            this.CategorySName.Name = "CategorySName";
            //
            // btn_Add
            //
            this.btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Add.Location = new System.Drawing.Point(12, 322);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(85, 25);
            this.btn_Add.TabIndex = 1;
            this.btn_Add.Text = "Add";
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            //
            // btn_Edit
            //
            this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Edit.Location = new System.Drawing.Point(107, 322);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(85, 25);
            this.btn_Edit.TabIndex = 2;
            this.btn_Edit.Text = "Edit";
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            //
            // btn_Close
            //
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(487, 322);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frmCategory
            //
            this.ClientSize = new System.Drawing.Size(584, 359);
            this.Controls.Add(this.DG_Category);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_Edit);
            this.Controls.Add(this.btn_Close);
            this.Name = "frmCategory";
            this.Text = "Category";
            this.Load += new System.EventHandler(this.frmCategory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG_Category)).EndInit();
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
