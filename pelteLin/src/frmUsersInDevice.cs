/*
 * Lists the users stored on a biometric device (reached over USB or the network through the
 * AxCZKEM control) and lets the operator act on the selected grid rows. Load connects using the
 * three public fields, then PopulateEmployees reads every device user, joins each one to database
 * rows by EmployeeCodeInDevice, and binds the result to the grid; Filter then narrows that bound
 * table in memory. The context-menu actions write to the device (delete, privilege, name) or copy
 * fingerprint templates into the database through AddUsersBio. The device connection opened on
 * Load is shared by all these handlers and is closed when the form closes.
 */
using Axzkemkeeper;
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace pelteLin
{
    public partial class frmUsersInDevice : Form
    {
        /// <summary>
        /// Connection settings read by TestConnection during Load, so the caller must set them
        /// after construction and before the form is shown; ConnectionType "USB" selects USB, and
        /// any other value selects the network path to ipAddress.
        /// </summary>
        public int CommKey = 0;
        public string ipAddress = string.Empty;
        public string ConnectionType = string.Empty;

        public frmUsersInDevice()
        {
            InitializeComponent();
        }

        private void frmUsersInDevice_Load(object sender, EventArgs e)
        {
            // With auto-generation off, the grid shows only the designer columns, each bound to
            // the DataTable column named in its DataPropertyName.
            dg_EmployeesBio.AutoGenerateColumns = false;
            ax_SmartOffice.Visible = false;
            // If the device cannot be reached, the grid is left unbound and empty, but the label
            // and header text are still customised.
            if (TestConnection())
            {
                PopulateEmployees("");
            }
            SetCustomText();
        }

        private void SetCustomText()
        {
            // A missing setting yields null; the label then shows no text, and String.Replace with
            // a null replacement removes the matched phrase from the header.
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];
            foreach (DataGridViewColumn column in dg_EmployeesBio.Columns)
            {
                // Of the designer headers, only the "Employee Code" header contains either phrase,
                // so the name column header ("Name") is left unchanged.
                column.HeaderText = column.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                column.HeaderText = column.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            }
        }

        public void PopulateEmployees(string filterExpression)
        {
            // Column names must match the grid's DataPropertyName values and the cell names read
            // by the menu handlers and the CSV export.
            DataTable dtReturn = new DataTable();
            dtReturn.Columns.Add("EmployeeCodeInDevice");
            dtReturn.Columns.Add("EmployeeName");
            dtReturn.Columns.Add("NameInDB");
            dtReturn.Columns.Add("Privilege");
            dtReturn.Columns.Add("DetailedPrivilege");
            dtReturn.Columns.Add("FPCount");
            dtReturn.Columns.Add("IsPassword");
            dtReturn.Columns.Add("CardNumber");
            dtReturn.Columns.Add("BioPassword");
            dtReturn.Columns.Add("FPs");
            dtReturn.Columns.Add("FPIndexes");
            dtReturn.Columns.Add("BioVersion");
            // The database rows for device users, filtered by filterExpression; one employee can
            // have several rows, one per stored BioId, which is why FPCount below counts matches
            // rather than testing for one.
            DataTable dtEmployees = new DataGridDAL().getDataGridRecords("UserInDevice", filterExpression, "", "", "");
            // The loop below fetches one user per call after this read and ends at the first call
            // that returns false, so this call has to come first.
            ax_SmartOffice.ReadAllUserID(1);
            while (true)
            {
                string EmployeeCodeInDevice = "";
                Int32 DWEnrollNumber = 0;
                string EmployeeName = "";
                string Password = "";
                Int32 Privilage = 0;
                bool Enabled = false;
                string CardNumber = "";
                bool res = false;

                // Each machine type has its own fetch: the SSR call returns the code as a string
                // and leaves DWEnrollNumber at 0, while the other call fills DWEnrollNumber and
                // leaves EmployeeCodeInDevice as "".
                if (ax_SmartOffice.IsTFTMachine(1))
                {
                    res = ax_SmartOffice.SSR_GetAllUserInfo(1, out EmployeeCodeInDevice, out EmployeeName, out Password, out Privilage, out Enabled);
                }
                else
                {
                    res = ax_SmartOffice.GetAllUserInfo(1, ref DWEnrollNumber, ref EmployeeName, ref Password, ref Privilage, ref Enabled);
                }

                // The card number is fetched right after each user record, before the end-of-list
                // check, so it belongs to the record just read.
                ax_SmartOffice.GetStrCardNumber(out CardNumber);

                if (res == false)
                {
                    break;
                }
                DataRow[] drEmployees;
                // Because only one of the two identifiers is filled, the lookup key comes from
                // whichever call ran, e.g. enroll number 25 gives the filter
                // EmployeeCodeInDevice='25'.
                if (EmployeeCodeInDevice != "")
                {
                    drEmployees = dtEmployees.Select("EmployeeCodeInDevice='" + EmployeeCodeInDevice.ToString() + "'");

                }
                else
                {
                    drEmployees = dtEmployees.Select("EmployeeCodeInDevice='" + DWEnrollNumber.ToString() + "'");
                }


                DataRow drRows = dtReturn.NewRow();
                string lsPrivilege = "";
                // Values 0 to 3 get a label; any other privilege value leaves DetailedPrivilege
                // empty while the raw number is still kept in the hidden Privilege column.
                if (Privilage.ToString() == "0") lsPrivilege = "Common User";
                else if (Privilage.ToString() == "1") lsPrivilege = "Enroller";
                else if (Privilage.ToString() == "2") lsPrivilege = "Administrator";
                else if (Privilage.ToString() == "3") lsPrivilege = "Super Administrator";

                // The same either-or rule as the lookup: enroll number 25 shows "25", and for the
                // string path (number 0) the device's string code is shown.
                drRows["EmployeeCodeInDevice"] = DWEnrollNumber != 0 ? DWEnrollNumber.ToString() : EmployeeCodeInDevice;
                drRows["EmployeeName"] = EmployeeName;
                // With no matching database row, NameInDB is empty, and "Sync Database Name" would
                // then write an empty name to the device.
                drRows["NameInDB"] = drEmployees.Length != 0 ? drEmployees[0]["NameInDB"].ToString() : "";
                drRows["Privilege"] = Privilage;
                drRows["DetailedPrivilege"] = lsPrivilege;
                // Rows saved with BioId -1 (a user downloaded with no fingerprint) are not
                // counted; a user with database rows for BioIds 0, 1 and -1 shows 2.
                drRows["FPCount"] = drEmployees.Where(objDataRow => objDataRow["BioId"].ToString() != "-1").Count();
                drRows["IsPassword"] = Password == "" ? "No" : "Yes";
                drRows["CardNumber"] = CardNumber;
                drRows["BioPassword"] = Password;
                drRows["FPs"] = "";
                drRows["FPIndexes"] = "";
                drRows["BioVersion"] = "";
                dtReturn.Rows.Add(drRows);

            }
            dg_EmployeesBio.DataSource = dtReturn;
        }

        /// <summary>
        /// Filters the already-loaded table in memory through its DefaultView, without contacting
        /// the device or the database again.
        /// </summary>
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            string filterExpression = "";

            if (txt_EmployeeCode.Text.Trim() != "")
            {
                // Code "12" alone gives " EmployeeCodeInDevice like '%12%' and ", and the trailing
                // "and " is cut off below; with a name "Ann" as well, the two parts stay joined by
                // "and".
                filterExpression = " EmployeeCodeInDevice like '%" + frmUsersInDevice_Hysoon.EscapeFilterValue(txt_EmployeeCode.Text.Trim()) + "%' and ";
            }
            if (txt_EmployeeName.Text.Trim() != "")
            {
                filterExpression = filterExpression + " EmployeeName like '%" + frmUsersInDevice_Hysoon.EscapeFilterValue(txt_EmployeeName.Text.Trim())
                    + "%'  ";
            }

            // When both boxes are empty the expression stays "" and setting it clears any earlier
            // filter.
            if (filterExpression.EndsWith("and "))
            {
                filterExpression = filterExpression.Remove(filterExpression.LastIndexOf("and "));
            }

            // The cast gives null before the grid is first populated, for example after a failed
            // connection, and then nothing is filtered.
            DataTable dtGridSource = dg_EmployeesBio.DataSource as DataTable;
            if (dtGridSource != null)
            {
                dtGridSource.DefaultView.RowFilter = filterExpression;
            }
        }
        public bool TestConnection()
        {
            bool bIsConnected = false;

            if (ConnectionType == "USB")
            {
                bIsConnected = ax_SmartOffice.Connect_USB(1);
            }
            else
            {
                // The communication key is set only when it is non-zero, and it must be set before
                // Connect_Net for the connection to use it.
                if (CommKey != 0)
                    ax_SmartOffice.SetCommPassword(Convert.ToInt32(CommKey));

                bIsConnected = ax_SmartOffice.Connect_Net(ipAddress, 4370);
            }

            return bIsConnected;
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The grid is not reloaded after deleting; Refresh re-reads the device to show the
                // result.
                foreach (DataGridViewRow drEmployee in dg_EmployeesBio.SelectedRows)
                {
                    string EmployeeCodeInDevice = drEmployee.Cells["EmployeeCodeInDevice"].Value.ToString();
                    if (ax_SmartOffice.IsTFTMachine(1))
                    {
                        ax_SmartOffice.SSR_DeleteEnrollData(1, EmployeeCodeInDevice, 12);
                        ax_SmartOffice.RefreshData(1);
                    }
                    else
                    {
                        // This branch converts the code to an integer, so a non-numeric code
                        // throws a FormatException and ends the loop at that row.
                        ax_SmartOffice.DeleteEnrollData(1, Convert.ToInt32(EmployeeCodeInDevice), 1, 12);
                        ax_SmartOffice.RefreshData(1);
                    }
                }
                MessageBox.Show("Users Deleted Successfully.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void updatePrivilegeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A privilege of -1 after the dialog closes means none was chosen, and then no row is
            // changed.
            frmUpdatePrivilege frmUpdatePrivilege = new frmUpdatePrivilege();
            frmUpdatePrivilege.ShowDialog();
            if (frmUpdatePrivilege.privilege != -1)
            {
                foreach (DataGridViewRow drEmployee in dg_EmployeesBio.SelectedRows)
                {
                    string EmployeeCodeInDevice = drEmployee.Cells["EmployeeCodeInDevice"].Value.ToString();
                    string EmployeeName = drEmployee.Cells["EmployeeName"].Value.ToString();
                    string Password = drEmployee.Cells["BioPassword"].Value.ToString();
                    string Privilege = drEmployee.Cells["Privilege"].Value.ToString();
                    if (ax_SmartOffice.IsTFTMachine(1))
                    {
                        // Name and password are read back from the grid row and written unchanged,
                        // so only the privilege differs on the device.
                        ax_SmartOffice.SSR_SetUserInfo(1, EmployeeCodeInDevice, EmployeeName, Password, frmUpdatePrivilege.privilege, true);
                        ax_SmartOffice.RefreshData(1);
                    }
                    else
                    {
                        ax_SmartOffice.SetUserInfo(1, Convert.ToInt32(EmployeeCodeInDevice), EmployeeName, Password, frmUpdatePrivilege.privilege, true);
                        ax_SmartOffice.RefreshData(1);
                    }
                }
                MessageBox.Show("Users Privilege Updated Successfully.", "Update Privilege", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Overwrites each selected user's name on the device with NameInDB, keeping the password
        /// and privilege held in the hidden grid columns.
        /// </summary>
        private void syncDatabaseNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow drEmployee in dg_EmployeesBio.SelectedRows)
            {
                string EmployeeCodeInDevice = drEmployee.Cells["EmployeeCodeInDevice"].Value.ToString();
                string EmployeeName = drEmployee.Cells["EmployeeName"].Value.ToString();
                string DBName = drEmployee.Cells["NameInDB"].Value.ToString();
                string Password = drEmployee.Cells["BioPassword"].Value.ToString();
                Int16 Privilege = Convert.ToInt16(drEmployee.Cells["Privilege"].Value);
                if (ax_SmartOffice.IsTFTMachine(1))
                {
                    ax_SmartOffice.SSR_SetUserInfo(1, EmployeeCodeInDevice, DBName, Password, Privilege, true);
                    ax_SmartOffice.RefreshData(1);
                }
                else
                {
                    ax_SmartOffice.SetUserInfo(1, Convert.ToInt32(EmployeeCodeInDevice), DBName, Password, Privilege, true);
                    ax_SmartOffice.RefreshData(1);
                }
            }
            MessageBox.Show("Users Name Synchronized Successfully.", "Synchronize Name", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            PopulateEmployees("");
        }

        private void downloadUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads all user IDs and templates once before the per-row loop; the template getters
            // below then run for each selected user.
            ax_SmartOffice.ReadAllUserID(1);
            ax_SmartOffice.ReadAllTemplate(1);
            foreach (DataGridViewRow drEmployee in dg_EmployeesBio.SelectedRows)
            {
                string EmployeeCodeInDevice = drEmployee.Cells["EmployeeCodeInDevice"].Value.ToString();
                string EmployeeName = drEmployee.Cells["EmployeeName"].Value.ToString();
                string DBName = drEmployee.Cells["NameInDB"].Value.ToString();
                string Password = drEmployee.Cells["BioPassword"].Value.ToString();
                Int16 Privilege = Convert.ToInt16(drEmployee.Cells["Privilege"].Value);
                string CardNumber = drEmployee.Cells["CardNumber"].Value.ToString();
                string BioVersion = "";

                // BioVersion is read for each row and stored with every record that AddUsersBio
                // saves for that user.
                ax_SmartOffice.GetSysOption(1, "~ZKFPVersion", out BioVersion);

                bool IsTFT = false;
                IsTFT = ax_SmartOffice.IsTFTMachine(1);
                string firmware_Ver = "6.50";
                if (IsTFT && ax_SmartOffice.GetFirmwareVersion(1, ref firmware_Ver))
                {
                    double FirmwaveVer = Convert.ToDouble(firmware_Ver.Replace("Ver ", "").Substring(0, 4));
                }

                int idwFingerIndex;
                string sTmpData = "";
                int iTmpLength = 0;
                int idwFlag = 0;
                bool bEnabled = false;

                // Tries finger indexes 0 to 9. Each finger whose template is fetched by either
                // getter becomes its own database record, with the finger index as BioId.
                for (idwFingerIndex = 0; idwFingerIndex < 10; idwFingerIndex++)
                {
                    bool GetUserTmpExStr_Flag = false;

                    if (IsTFT == false)
                    {
                        // Non-TFT machines try the integer-code getter first and fall back to the
                        // extended string getter; TFT machines below use the opposite order.
                        if (ax_SmartOffice.GetUserTmpStr(1, Convert.ToInt32(EmployeeCodeInDevice), idwFingerIndex, ref sTmpData, ref iTmpLength))
                        {
                            GetUserTmpExStr_Flag = true;
                        }
                        else if (ax_SmartOffice.GetUserTmpExStr(1, EmployeeCodeInDevice.ToString(), idwFingerIndex, out idwFlag, out sTmpData, out iTmpLength))
                        {
                            GetUserTmpExStr_Flag = true;
                        }
                    }
                    else
                    {
                        if (ax_SmartOffice.GetUserTmpExStr(1, EmployeeCodeInDevice, idwFingerIndex, out idwFlag, out sTmpData, out iTmpLength))
                        {
                            GetUserTmpExStr_Flag = true;
                        }
                        else
                            if (ax_SmartOffice.SSR_GetUserTmpStr(1, EmployeeCodeInDevice, idwFingerIndex, out sTmpData, out iTmpLength))
                        {
                            GetUserTmpExStr_Flag = true;
                        }
                    }

                    if (GetUserTmpExStr_Flag)
                    {
                        if (IsTFT == false)
                        {
                            AddUsersBio(EmployeeCodeInDevice, EmployeeName, Password, CardNumber, BioVersion, Privilege, idwFingerIndex, sTmpData);
                        }
                        else
                        {
                            AddUsersBio(EmployeeCodeInDevice, EmployeeName, Password, CardNumber, BioVersion, Privilege, idwFingerIndex, sTmpData);
                        }
                        bEnabled = true;
                    }
                }

                // A user with no template at any of the ten indexes is still saved as one record
                // with BioId -1 and an empty Bio, which PopulateEmployees leaves out of FPCount.
                if (!bEnabled)
                {
                    AddUsersBio(EmployeeCodeInDevice, EmployeeName, Password, CardNumber, BioVersion, Privilege, -1, "");
                }
            }
            MessageBox.Show("User Downloaded Successfully.", "Download User", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Packs one user or fingerprint record into a Hashtable keyed by column name and hands it
        /// to DeviceDAL.AddEmployeeBio; Hashtable.Add throws on a repeated key, so each key is
        /// added once.
        /// </summary>
        public void AddUsersBio(string EmployeeCodeInDevice, string EmployeeName, string Password,
            string CardNumber, string BioVersion, Int32 Privilege, Int32 bioId, string Bio)
        {
            DeviceDAL deviceDALul = new DeviceDAL();
            Hashtable htRecord = new Hashtable();
            htRecord.Add("EmployeeCodeInDevice", EmployeeCodeInDevice);
            htRecord.Add("EmployeeName", EmployeeName);
            htRecord.Add("BioPassword", Password);
            htRecord.Add("CardNumber", CardNumber);
            htRecord.Add("BioVersion", BioVersion);
            htRecord.Add("BioId", bioId);
            htRecord.Add("Bio", Bio);
            htRecord.Add("Privilege", Privilege);
            deviceDALul.AddEmployeeBio(htRecord);
        }

        private void btn_ExportToExcel_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            string header = "Employee Code, Employee Name, Privilege, FP  Count, Is Password, Card Number";
            sb.AppendLine(header);

            // The grid is bound through the table's DefaultView, so Rows holds only the rows that
            // pass the current filter, and the export follows what is shown.
            foreach (DataGridViewRow row in dg_EmployeesBio.Rows)
            {
                // The six values follow the header order, joined by commas with no quoting.
                sb.AppendLine(row.Cells["EmployeeCodeInDevice"].Value.ToString() + ","
                    + row.Cells["EmployeeName"].Value.ToString() + "," + row.Cells["DetailedPrivilege"].Value.ToString()
                    + "," + row.Cells["FPCount"].Value.ToString() + "," + row.Cells["IsPassword"].Value.ToString()
                    + "," + row.Cells["CardNumber"].Value.ToString()
                   );
            }
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The file name is fixed, so WriteAllText replaces any DeviceUsers.csv already in
                // the chosen folder.
                File.WriteAllText(folderBrowserDialog1.SelectedPath + "\\DeviceUsers.csv", sb.ToString());
                MessageBox.Show("Users Exported Successfully.", "Export Device Users", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void frmUsersInDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the device connection that TestConnection opened during Load.
            ax_SmartOffice.Disconnect();
        }

    }
}
