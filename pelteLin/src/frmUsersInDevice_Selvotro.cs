/*
 * A Windows Forms window shows a table of device users in a grid, filters it by code and name,
 * exports the grid rows to a CSV file and deletes selected users through PersonService. The caller
 * must set objDeviceUserDataTable, and usually ipAddress and CommKey, before the form loads,
 * because Load binds the grid straight to that table. Filtering sets the bound table's
 * DefaultView.RowFilter, so the grid and the export show only matching rows. Before the delete
 * call, TestConnection copies the address and key into the shared GlobalData fields.
 */
using pelteLin.IndigoFace;
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using UniversalOfflineSDK;

namespace pelteLin
{
    public class frmUsersInDevice_Selvotro : Form
    {
       
        /// <summary>
        /// Source of the grid rows; PopulateEmployees reads it with no null check. Its
        /// EmployeeCodeInDevice and EmployeeName columns match the grid columns' DataPropertyName
        /// values.
        /// </summary>
        public DataTable objDeviceUserDataTable;
        private IContainer components;
        private Panel panel1;
        private Button btn_Filter;
        private TextBox txt_EmployeeName;
        private TextBox txt_EmployeeCode;
        private Label lbl_EmployeeName;
        private Label lbl_EmployeeCode;
        private Panel panel2;
        private DataGridView dg_EmployeesBio;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private Button btn_Refresh;
        private Button button1;
        private FolderBrowserDialog folderBrowserDialog1;
        private ToolStripMenuItem downloadUserToolStripMenuItem;
        private DataGridViewTextBoxColumn EmployeeCodeInDevice;
        private DataGridViewTextBoxColumn EmployeeName;
        public string ipAddress = string.Empty;
        public string ConnectionType = string.Empty;
        /// <summary>
        /// Copied into GlobalData.Pass by TestConnection whenever a delete goes ahead.
        /// </summary>
        public string CommKey = "0000";
        public SocKetClient socKetClient = new SocKetClient();
        public frmUsersInDevice_Selvotro()
        {
            InitializeComponent();
        }

        private void frmUsersInDevice_Load(object sender, EventArgs e)
        {
            dg_EmployeesBio.AutoGenerateColumns = false;
            PopulateEmployees("");
        }
        /// <summary>
        /// Only stores ipAddress and CommKey in GlobalData and returns true; no device is contacted
        /// here.
        /// </summary>
        public bool TestConnection()
        {
            GlobalData.DeviceIP = ipAddress;
            GlobalData.Pass = CommKey.ToString();
            return true;
        }   
        /// <summary>
        /// A blank filter binds the shared source table itself. Any other expression copies the
        /// matching rows into a new table, and CopyToDataTable throws when no row matches.
        /// </summary>
        public void PopulateEmployees(string filterExpression)
        {
            DataTable dtEmployees = new DataTable();
            if (string.IsNullOrWhiteSpace(filterExpression))
            {
                dtEmployees = objDeviceUserDataTable;
            }
            else
            {

                dtEmployees = objDeviceUserDataTable.Select(filterExpression).CopyToDataTable();
            }

            dg_EmployeesBio.DataSource = dtEmployees;
        }

        private void btn_Filter_Click(object sender, EventArgs e)
        {

            string strFilter = "";
            // Example: code "12" and name "Ann" give " EmployeeCodeInDevice like '%12%' and
            // EmployeeName like '%Ann%'  ", which matches codes and names containing those parts.
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                strFilter = " EmployeeCodeInDevice like '%" + frmUsersInDevice_Hysoon.EscapeFilterValue(txt_EmployeeCode.Text.Trim()) + "%' and ";
            }
            if (txt_EmployeeName.Text.Trim() != "")
            {
                strFilter += " EmployeeName like '%" + frmUsersInDevice_Hysoon.EscapeFilterValue(txt_EmployeeName.Text.Trim()) + "%'  ";
            }
            // With only the code filled in, the string ends in "and ", and Remove cuts from there
            // to keep the expression valid. With both boxes empty the filter is "", which shows
            // every row.
            if (strFilter.EndsWith("and "))
            {
                strFilter = strFilter.Remove(strFilter.LastIndexOf("and "));
            }

            (dg_EmployeesBio.DataSource as DataTable).DefaultView.RowFilter = strFilter;
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> lstdeletePersons = new List<string>();

            if (MessageBox.Show("Are you sure you want to delete", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // FullRowSelect makes SelectedRows the highlighted rows. Their device codes are
                // gathered into one list so a single PersonDelete call covers them all. The grid
                // rows stay in place afterwards.
                foreach (DataGridViewRow dr in dg_EmployeesBio.SelectedRows)
                {
                    string PersonId = dr.Cells["EmployeeCodeInDevice"].Value.ToString();
                    lstdeletePersons.Add(PersonId);

                }
                // GlobalData is filled before PersonService is created and PersonDelete is called.
                if (TestConnection())
                {
                    PersonService uniSdk = new PersonService();
                    uniSdk.PersonDelete(lstdeletePersons);
                    MessageBox.Show("Users Deleted Successfully.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            
        }

        /// <summary>
        /// Clears any row filter on the source table and rebinds the grid to it. The designer hides
        /// this button.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            objDeviceUserDataTable.DefaultView.RowFilter = "";
            PopulateEmployees("");
        }

        /// <summary>
        /// Packs one user's credential and biometric fields into a Hashtable keyed by column name
        /// and passes it to DeviceDAL.AddEmployeeBio.
        /// </summary>
        public void AddUsersBio(string EmployeeCodeInDevice, string EmployeeName, string Password, string CardNumber, string BioVersion, int Privilege, int bioId, string Bio)
        {
            DeviceDAL objDeviceDAL = new DeviceDAL();
            Hashtable objHashTable = new Hashtable();
            objHashTable.Add("EmployeeCodeInDevice", EmployeeCodeInDevice);
            objHashTable.Add("EmployeeName", EmployeeName);
            objHashTable.Add("BioPassword", Password);
            objHashTable.Add("CardNumber", CardNumber);
            objHashTable.Add("BioVersion", BioVersion);
            objHashTable.Add("BioId", bioId);
            objHashTable.Add("Bio", Bio);
            objHashTable.Add("Privilege", Privilege);
            objDeviceDAL.AddEmployeeBio(objHashTable);
        }

        private void btn_ExportToExcel_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            string headerRow = "Employee Code, Employee Name";
            sb.AppendLine(headerRow);

            // Walks the grid rows, which are only those passing the current filter, and writes
            // each as "code,name" below the header line.
            foreach (DataGridViewRow dr in dg_EmployeesBio.Rows)
            {
                sb.AppendLine(dr.Cells["EmployeeCodeInDevice"].Value.ToString() + "," + dr.Cells["EmployeeName"].Value.ToString());
            }
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
              
                // Saves DeviceUsers.csv in the chosen folder, and WriteAllText replaces a file of
                // that name if one exists. Cancelling the dialog writes nothing.
                System.IO.File.WriteAllText(folderBrowserDialog1.SelectedPath + "\\DeviceUsers.csv", sb.ToString());
             
                MessageBox.Show("Users Exported Successfully.", "Export Device Users", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void frmUsersInDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
         
        }

        /// <summary>
        /// Disposes the components container, which holds the context menu, and then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a filter strip docked to the top above a read-only grid filling the
        /// rest. The grid's right-click menu offers Delete.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUsersInDevice_Selvotro));
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.btn_Refresh = new Button();
            this.btn_Filter = new Button();
            this.txt_EmployeeName = new TextBox();
            this.txt_EmployeeCode = new TextBox();
            this.lbl_EmployeeName = new Label();
            this.lbl_EmployeeCode = new Label();
            this.panel2 = new Panel();
            this.dg_EmployeesBio = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.downloadUserToolStripMenuItem = new ToolStripMenuItem();
            this.EmployeeCodeInDevice = new DataGridViewTextBoxColumn();
            this.EmployeeName = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dg_EmployeesBio).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.GradientActiveCaption;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_Refresh);
            this.panel1.Controls.Add(this.btn_Filter);
            this.panel1.Controls.Add(this.txt_EmployeeName);
            this.panel1.Controls.Add(this.txt_EmployeeCode);
            this.panel1.Controls.Add(this.lbl_EmployeeName);
            this.panel1.Controls.Add(this.lbl_EmployeeCode);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(876, 56);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new Point(601, 7);
            this.button1.Name = "button1";
            this.button1.Size = new Size(88, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "Export to Excel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.btn_ExportToExcel_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new Point(713, 8);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new Size(75, 23);
            this.btn_Refresh.TabIndex = 21;
            this.btn_Refresh.Text = "Refresh";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Visible = false;
            this.btn_Refresh.Click += new EventHandler(this.btn_Refresh_Click);
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new Point(508, 6);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new Size(75, 23);
            this.btn_Filter.TabIndex = 18;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new EventHandler(this.btn_Filter_Click);
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new Point(331, 8);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new Size(171, 20);
            this.txt_EmployeeName.TabIndex = 17;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new Point(104, 8);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new Size(108, 20);
            this.txt_EmployeeCode.TabIndex = 16;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EmployeeName.Location = new Point(229, 11);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new Size(99, 15);
            this.lbl_EmployeeName.TabIndex = 15;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EmployeeCode.Location = new Point(4, 10);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new Size(97, 15);
            this.lbl_EmployeeCode.TabIndex = 14;
            this.lbl_EmployeeCode.Text = "Employee  Code";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dg_EmployeesBio);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(876, 419);
            this.panel2.TabIndex = 2;
            // 
            // dg_EmployeesBio
            // 
            this.dg_EmployeesBio.AllowUserToAddRows = false;
            this.dg_EmployeesBio.AllowUserToDeleteRows = false;
            this.dg_EmployeesBio.AllowUserToResizeRows = false;
            this.dg_EmployeesBio.BackgroundColor = Color.White;
            this.dg_EmployeesBio.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_EmployeesBio.Columns.AddRange(new DataGridViewColumn[] {
            this.EmployeeCodeInDevice,
            this.EmployeeName});
            this.dg_EmployeesBio.ContextMenuStrip = this.contextMenuStrip1;
            this.dg_EmployeesBio.Dock = DockStyle.Fill;
            this.dg_EmployeesBio.Location = new Point(0, 0);
            this.dg_EmployeesBio.Name = "dg_EmployeesBio";
            this.dg_EmployeesBio.RowHeadersVisible = false;
            this.dg_EmployeesBio.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dg_EmployeesBio.Size = new Size(876, 419);
            this.dg_EmployeesBio.TabIndex = 10;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(181, 48);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size(180, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // downloadUserToolStripMenuItem
            // 
            this.downloadUserToolStripMenuItem.Name = "downloadUserToolStripMenuItem";
            this.downloadUserToolStripMenuItem.Size = new Size(188, 22);
            this.downloadUserToolStripMenuItem.Text = "Download User";
            // 
            // EmployeeCodeInDevice
            // 
            this.EmployeeCodeInDevice.DataPropertyName = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.HeaderText = "Employee Code";
            this.EmployeeCodeInDevice.Name = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.ReadOnly = true;
            this.EmployeeCodeInDevice.Width = 350;
            // 
            // EmployeeName
            // 
            this.EmployeeName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            // 
            // frmUsersInDevice_Selvotro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(876, 475);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUsersInDevice_Indigo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Users In Device";
            this.FormClosing += new FormClosingEventHandler(this.frmUsersInDevice_FormClosing);
            this.Load += new EventHandler(this.frmUsersInDevice_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.dg_EmployeesBio).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
