/*
 * Shows the device users held in objDeviceUserDataTable, which the caller must set before the form
 * loads, and lets the operator filter, export and change those users on the device. Load binds the
 * table to the grid, and the filter button and Refresh change which rows that bound table shows.
 * The context-menu actions read the selected grid rows and call FKAttendDLL functions, always
 * passing 1 as the first argument. Each action first asks FK_GetIsSupportStringID whether to send
 * the code as a string or as a UInt32. FK_DisConnect(1) runs when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    public partial class frmUsersInDevice_Hysoon : Form
    {
        public frmUsersInDevice_Hysoon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed to FK_ConnectNet by TestConnection, together with ipAddress.
        /// </summary>
        public int CommKey= 0;
        public string ipAddress = string.Empty;
        public string ConnectionType = string.Empty;
        /// <summary>
        /// Must be assigned before Load, and it needs EmployeeCodeInDevice and EmployeeName
        /// columns, because both the grid columns and the filters refer to them.
        /// </summary>
        public DataTable objDeviceUserDataTable;

        private void frmUsersInDevice_Load(object sender, EventArgs e)
        {
            // Turning off auto-generation means only the designer's columns, matched by
            // DataPropertyName, are shown; any other table columns stay hidden.
            dg_EmployeesBio.AutoGenerateColumns = false;
            PopulateEmployees("");
        }

        /// <summary>
        /// A blank expression binds the shared table itself. Otherwise Select applies DataTable
        /// filter syntax and the matches are copied into a new table. CopyToDataTable throws when
        /// there are no rows, so an empty Clone with the same schema is bound instead.
        /// </summary>
        public void PopulateEmployees(string filterExpression)
        {
            DataTable filteredDataTable = new DataTable();

            if (string.IsNullOrWhiteSpace(filterExpression))
            {
                filteredDataTable = objDeviceUserDataTable;
            }
            else
            {
                DataRow[] filteredRows = objDeviceUserDataTable.Select(filterExpression);
                filteredDataTable = filteredRows.Length > 0 ? filteredRows.CopyToDataTable() : objDeviceUserDataTable.Clone();
            }
            dg_EmployeesBio.DataSource =filteredDataTable;
        }

        /// <summary>
        /// Each non-blank box adds a LIKE clause. For code "12" and an empty name, the text "
        /// EmployeeCodeInDevice like '%12%' and " has its trailing "and " removed. Filling both
        /// boxes joins the clauses with "and". When both boxes are empty, the filter is "", which
        /// clears it.
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            string filter = "";
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                filter = " EmployeeCodeInDevice like '%" + EscapeFilterValue(txt_EmployeeCode.Text.Trim()) + "%' and ";
            }
            if (txt_EmployeeName.Text.Trim() != "")
            {
                filter += " EmployeeName like '%" + EscapeFilterValue(txt_EmployeeName.Text.Trim()) + "%'  ";
            }

            if (filter.EndsWith("and "))
            {
                filter = filter.Remove(filter.LastIndexOf("and "));
            }

            // The filter is set on the bound table's DefaultView, not by rebinding. After an
            // unfiltered load, that table is objDeviceUserDataTable itself.
            DataTable dtMain = dg_EmployeesBio.DataSource as DataTable;
            dtMain.DefaultView.RowFilter = filter;
        }

        /// <summary>
        /// LIKE treats '*' and '%' as wildcards, so these and the brackets are wrapped in brackets
        /// to match them literally. Quotes are doubled so the literal stays closed. For example,
        /// "O'B%" becomes "O''B[%]".
        /// </summary>
        internal static string EscapeFilterValue(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                {
                    escaped.Append('[').Append(ch).Append(']');
                }
                else if (ch == '\'')
                {
                    escaped.Append("''");
                }
                else
                {
                    escaped.Append(ch);
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Returns true only when FK_ConnectNet returns 1.
        /// </summary>
        public Boolean TestConnection()
        {
            if (FKAttendDLL.FK_ConnectNet(1, ipAddress, 5005, 5000, 0, CommKey, 1261) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // 1 means the device takes string IDs, so the _StringID calls are used. Otherwise
                // the code goes through Convert.ToUInt32, which throws for non-numeric codes.
                int isstring = FKAttendDLL.FK_GetIsSupportStringID(1);

                foreach (DataGridViewRow dr in dg_EmployeesBio.SelectedRows)
                {
                    string EmployeeCodeInDevice = dr.Cells["EmployeeCodeInDevice"].Value.ToString();
                    // Rows with a blank code are skipped. For the others, the delete call is made
                    // for each index from 0 to 14.
                    if (!string.IsNullOrWhiteSpace(EmployeeCodeInDevice))
                    {
                        if (isstring == 1)
                        {
                            for (int fing = 0; fing < 15; fing++)
                            {
                                FKAttendDLL.FK_DeleteEnrollData_StringID(1, EmployeeCodeInDevice, fing);
                            }
                        }
                        else
                        {
                            for (int fing = 0; fing < 15; fing++)
                            {
                                FKAttendDLL.FK_DeleteEnrollData(1, Convert.ToUInt32(EmployeeCodeInDevice), fing);
                            }
                        }
                    }
                }
                // Shown once the loop finishes, without looking at what the delete calls returned.
                MessageBox.Show("Users Deleted Successfully.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void updatePrivilegeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUpdatePrivilege _objfrmUpdatePrivilege = new frmUpdatePrivilege();
            _objfrmUpdatePrivilege.ShowDialog();

            int isstring = FKAttendDLL.FK_GetIsSupportStringID(1);

            // -1 means no privilege was chosen in the dialog, so nothing is sent.
            if (_objfrmUpdatePrivilege.privilege != -1)//if user update privilege option
            {
                foreach (DataGridViewRow dr in dg_EmployeesBio.SelectedRows)
                {
                    string EmployeeCodeInDevice = dr.Cells["EmployeeCodeInDevice"].Value.ToString();
                    // The chosen privilege is turned into a string here and then back into Int16
                    // for each call, across indices 0 to 14.
                    string Privilege = _objfrmUpdatePrivilege.privilege.ToString();

                    if (isstring == 1)
                    {
                        for (int fing = 0; fing < 15; fing++)
                        {
                            FKAttendDLL.FK_ModifyPrivilege_StringID(1, EmployeeCodeInDevice, fing, Convert.ToInt16(Privilege));
                        }
                    }
                    else
                    {
                        for (int fing = 0; fing < 15; fing++)
                        {
                            FKAttendDLL.FK_ModifyPrivilege(1, Convert.ToUInt32(EmployeeCodeInDevice), fing, Convert.ToInt16(Privilege));
                        }
                    }
                }
                MessageBox.Show("Users Privilege Updated Successfully.", "Update Privilege", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// Writes the name shown in the grid for each selected row to the device. Unlike delete,
        /// blank codes are not skipped.
        /// </summary>
        private void syncDatabaseNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int isstring = FKAttendDLL.FK_GetIsSupportStringID(1);

            foreach (DataGridViewRow dr in dg_EmployeesBio.SelectedRows)
            {
                string EmployeeCodeInDevice = dr.Cells["EmployeeCodeInDevice"].Value.ToString();
                string EmployeeName = dr.Cells["EmployeeName"].Value.ToString();
                Int16 Privilege = Convert.ToInt16(dr.Cells["Privilege"].Value);

                if (isstring == 1)
                {
                    FKAttendDLL.FK_SetUserName_StringID(1, EmployeeCodeInDevice, EmployeeName);
                }
                else
                {
                    FKAttendDLL.FK_SetUserName(1, Convert.ToUInt32(EmployeeCodeInDevice), EmployeeName);
                }
            }
            MessageBox.Show("Users Name Synchronized Successfully.", "Synchronize Name", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            // Clears any filter left on the shared table's view by the filter button before
            // rebinding the full table.
            objDeviceUserDataTable.DefaultView.RowFilter = "";
            PopulateEmployees("");
        }

        /// <summary>
        /// Packs the values into a Hashtable for DeviceDAL.AddEmployeeBio. Note that Password is
        /// stored under the key "BioPassword".
        /// </summary>
        public void AddUsersBio(string EmployeeCodeInDevice, string EmployeeName, string Password, string CardNumber, string BioVersion, int Privilege, int bioId, string Bio)
        {

            DeviceDAL _objDAL = new DeviceDAL();
            System.Collections.Hashtable _hashTable = new System.Collections.Hashtable();
            _hashTable.Add("EmployeeCodeInDevice", EmployeeCodeInDevice);
            _hashTable.Add("EmployeeName", EmployeeName);
            _hashTable.Add("BioPassword", Password);
            _hashTable.Add("CardNumber", CardNumber);
            _hashTable.Add("BioVersion", BioVersion);//This is bio standard version for e.g fp version, face version etc
            _hashTable.Add("BioId", bioId);
            _hashTable.Add("Bio", Bio);
            _hashTable.Add("Privilege", Privilege);
            _objDAL.AddEmployeeBio(_hashTable);
        }

        private void btn_ExportToExcel_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            // The header has six fields, matching the six cells written for each row; the Face
            // column is not exported.
            var headers = "Employee Code, Employee Name, Privilege, FP  Count, Is Password, Card Number";
            sb.AppendLine(headers);

            // The grid rows are the ones currently bound and filtered, so only visible users are
            // exported. Values are joined with bare commas and are not quoted.
            foreach (DataGridViewRow dr in dg_EmployeesBio.Rows)
            {
                sb.AppendLine(dr.Cells["EmployeeCodeInDevice"].Value.ToString() + "," + dr.Cells["EmployeeName"].Value.ToString() + "," + dr.Cells["DetailedPrivilege"].Value.ToString() + "," + dr.Cells["FPCount"].Value.ToString() + "," + dr.Cells["IsPassword"].Value.ToString() + "," + dr.Cells["CardNumber"].Value.ToString());
            }

            // The text is built before the folder is chosen. Cancelling discards it, and OK writes
            // DeviceUsers.csv, replacing any existing file of that name.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(folderBrowserDialog1.SelectedPath + @"\DeviceUsers.csv", sb.ToString());
                MessageBox.Show("Users Exported Successfully.", "Export Device Users", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void frmUsersInDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether or not TestConnection was called.
            FKAttendDLL.FK_DisConnect(1);
        }
    }
}
