/*
 * Lists the people stored on a time-attendance device through the TimeAttendance.AnvizNew API,
 * joins each with its database record, and lets the user filter, export, delete, change privilege
 * or push the database name back to the device. On load the form registers with the device at
 * ipAddress and, if that succeeds, PopulateEmployees reads the device's person list into a
 * DataTable bound to the grid and fills listedPersons. The context-menu actions read the selected
 * grid rows and look up each person's full record in listedPersons, so they depend on a listing
 * having run first. Filtering works only on the loaded table, Refresh reads the device again, and
 * closing the form disconnects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using TimeAttendance;

namespace pelteLin
{
    public partial class frmUsersInDevice_Anviz : Form
    {
        public int CommKey;
        private int[] IDS;

        /// <summary>
        /// Each listed person's whole record as the device holds it, by device code, so that a
        /// change of privilege or name sends every other field back unchanged.
        /// </summary>
        private Dictionary<string, TimeAttendance.AnvizNew.PERSONINFO> listedPersons = new Dictionary<string, TimeAttendance.AnvizNew.PERSONINFO>();

        TimeAttendance.AnvizNew.CLOCKINGRECORD clocking = new TimeAttendance.AnvizNew.CLOCKINGRECORD();




        /// <summary>
        /// Each RtlMoveMemory overload copies Length bytes from the unmanaged address in Source
        /// into the given struct, int or byte array; PopulateEmployees uses the PERSONINFO overload
        /// to read records out of the buffer the device library hands back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CharSet = CharSet.None, ExactSpelling = false)]
        public static extern bool RtlMoveMemory(ref TimeAttendance.AnvizNew.CLOCKINGRECORD Destination, int Source, int Length);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CharSet = CharSet.None, ExactSpelling = false)]
        public static extern bool RtlMoveMemory(ref TimeAttendance.AnvizNew.PERSONINFO Destination, int Source, int Length);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CharSet = CharSet.None, ExactSpelling = false)]
        public static extern bool RtlMoveMemory(ref TimeAttendance.AnvizNew.PERSONINFOEX Destination, int Source, int Length);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CharSet = CharSet.None, ExactSpelling = false)]
        public static extern bool RtlMoveMemory(ref int Destination, int Source, int Length);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CharSet = CharSet.None, ExactSpelling = false)]
        public static extern bool RtlMoveMemory(Byte[] Destination, int Source, int Length);


        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CharSet = CharSet.None, ExactSpelling = false)]
        public static extern void GetLocalTime(ref TimeAttendance.AnvizNew.SYSTEMTIME lpSystemTime);



        /// <summary>
        /// Must be set by the caller before the form loads, because Load registers with the device
        /// at this address; left empty, registration is attempted with an empty string.
        /// </summary>
        public string ipAddress = string.Empty;
        public string ConnectionType = string.Empty;

        public frmUsersInDevice_Anviz()
        {
            InitializeComponent();
        }

        private void frmUsersInDevice_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer's columns appear, each filled from the
            // DataTable column named in its DataPropertyName.
            dg_EmployeesBio.AutoGenerateColumns = false;
           
            // If registration fails the grid stays unbound and empty, but the custom label texts
            // are still applied.
            if (TestConnection())
            {
                PopulateEmployees("");
            }
            SetCustomText();
        }
        /// <summary>
        /// Among the designer headers only "Employee Code" matches a replacement; the name column's
        /// header is "Name". A missing setting gives an empty label and removes the matched text
        /// from the header, since String.Replace with a null replacement deletes it.
        /// </summary>
        void SetCustomText()
        {
            lbl_EmployeeName.Text = ConfigurationManager.AppSettings["EmployeeNameCustomText"];
            lbl_EmployeeCode.Text = ConfigurationManager.AppSettings["EmployeeCodeCustomText"];

            foreach (DataGridViewColumn col in dg_EmployeesBio.Columns)
            {
                col.HeaderText = col.HeaderText.Replace("Employee Code", ConfigurationManager.AppSettings["EmployeeCodeCustomText"]);
                col.HeaderText = col.HeaderText.Replace("Employee Name", ConfigurationManager.AppSettings["EmployeeNameCustomText"]);
            }
          
        }
       


        /// <summary>
        /// filterExpression only narrows the database query used for lookups; every device person
        /// with a non-negative ID is still listed.
        /// </summary>
        public void PopulateEmployees(string filterExpression)
        {
            System.Data.DataTable dtEmployee = new System.Data.DataTable();

            // These names must equal the grid columns' DataPropertyName values, or the bound
            // columns show nothing.
            dtEmployee.Columns.Add("EmployeeCodeInDevice");
            dtEmployee.Columns.Add("EmployeeName");
            dtEmployee.Columns.Add("NameInDB");
            dtEmployee.Columns.Add("Privilege");
            dtEmployee.Columns.Add("DetailedPrivilege");
            dtEmployee.Columns.Add("FPCount");
            dtEmployee.Columns.Add("IsPassword");
            dtEmployee.Columns.Add("CardNumber");
            dtEmployee.Columns.Add("BioPassword");
            dtEmployee.Columns.Add("FPs");
            dtEmployee.Columns.Add("FPIndexes");
            dtEmployee.Columns.Add("BioVersion");

            pelteLin_Library.Data_Access_Layler.DataGridDAL dataGridDAL = new pelteLin_Library.Data_Access_Layler.DataGridDAL();
            // Used below only to find NameInDB and to count fingerprint rows for each device code.
            System.Data.DataTable dtAllEmployees = dataGridDAL.getDataGridRecords("UserInDevice", filterExpression, "", "", "");


            int step = 0;
            int value = 0;
            int total = 0;
            int Encase = 0;
            int rtn = 0;

            int Result = 0;
            TimeAttendance.AnvizNew.PERSONINFO ppInfo = new TimeAttendance.AnvizNew.PERSONINFO();
            int nodeSize;

            int Total = 0;
            // Encase is the handle the progress calls need; any return other than 1 skips the
            // listing and leaves the table empty.
            rtn = TimeAttendance.AnvizNew.CKT_ListPersonInfoEx(0, ref Encase);
            if (rtn == 1)
            {
                // Each progress call returns in Result the address of a block of total PERSONINFO
                // records; the loop keeps asking while the call returns 2, stops on any other
                // non-zero value, and simply asks again after a 0.
                for (int i = 1; ; i++)
                {
                    value = TimeAttendance.AnvizNew.CKT_ListPersonProgress(Encase, ref step, ref total, ref Result);
                    if (value != 0)
                    {
                        nodeSize = Marshal.SizeOf(ppInfo);
                        // The block's start address is kept so it can be freed after Result has
                        // been advanced through the block.
                        Total = (int)Result;
                        for (int x = 0; x < total; x++)
                        {
                            // Record x starts at the block start plus x times nodeSize, so each
                            // copy is followed by a step of one struct size.
                            RtlMoveMemory(ref ppInfo, (int)Result, nodeSize);
                            Result += nodeSize;
                            // Records with a negative PersonID are skipped and never reach
                            // listedPersons or the table.
                            if (ppInfo.PersonID >= 0)
                            {

                                string EmployeeCode = ppInfo.PersonID.ToString().Replace("Í", "").Replace("\0", "");
                                // A repeated code overwrites the earlier entry, so the last record
                                // read is the one later written back.
                                listedPersons[EmployeeCode] = ppInfo;
                                string Name = System.Text.Encoding.Default.GetString(ppInfo.Name).ToString().Trim().Replace("Í", "").Replace("\0", "");//Unable to fetch the employee name with spaces so used Encoding from the system.
                                string password = System.Text.Encoding.Default.GetString(ppInfo.Password).ToString().Trim().Replace("Í", "").Replace("\0", "");
                                string cardnumber = ppInfo.CardNo.ToString().Trim().Replace("Í", "").Replace("\0", "");
                                string group = ppInfo.Group.ToString().Trim().Replace("Í", "").Replace("\0", "");
                                string admin = ppInfo.Admin.ToString().Trim().Replace("Í", "").Replace("\0", "");
                                string FPMark = ppInfo.FPMark.ToString().Trim().Replace("Í", "").Replace("\0", "");
                                string KQOption = ppInfo.KQOption.ToString().Trim().Replace("Í", "").Replace("\0", "");


                                System.Data.DataRow[] dr;
                                if (EmployeeCode != "")
                                    dr = dtAllEmployees.Select("EmployeeCodeInDevice='" + EmployeeCode.ToString() + "'");
                                else
                                    dr = dtAllEmployees.Select("EmployeeCodeInDevice='" + EmployeeCode.ToString() + "'");

                                System.Data.DataRow drnewrow = dtEmployee.NewRow();

                                string detailedPrivilege = "";

                                // Any Admin value other than 0 is shown as Administrator; the raw
                                // value stays in the hidden Privilege column.
                                if (admin.ToString() == "0")
                                {
                                    detailedPrivilege = "Common User";
                                }

                                else

                                {
                                    detailedPrivilege = "Administrator";
                                }




                                drnewrow["EmployeeCodeInDevice"] = EmployeeCode;
                                drnewrow["EmployeeName"] = Name;
                                drnewrow["NameInDB"] = (dr.Length > 0 ? dr[0]["NameInDB"].ToString() : "");
                                drnewrow["Privilege"] = admin;
                                drnewrow["DetailedPrivilege"] = detailedPrivilege;
                                // Counts matching database rows whose BioId is not -1: rows for
                                // one code with BioId 0, 3 and -1 give 2.
                                drnewrow["FPCount"] = dr.Where(objDataRow => objDataRow["BioId"].ToString() != "-1").Count();
                                drnewrow["IsPassword"] = (password == "" ? "No" : "Yes");
                                drnewrow["CardNumber"] = cardnumber;
                                drnewrow["BioPassword"] = password;
                                drnewrow["FPs"] = "";
                                drnewrow["FPIndexes"] = "";
                                drnewrow["BioVersion"] = "";

                                dtEmployee.Rows.Add(drnewrow);
                            }
                        }

                        if (Total != 0)
                        {
                            // Frees from the saved start address, since Result now points past the
                            // last record.
                            TimeAttendance.AnvizNew.CKT_FreeMemory((int)Total);
                        }




                        if (value != 2)
                        {
                            break;
                        }
                    }
                }


                


            }

            // Bound even when the listing failed, giving an empty grid; the filter handler expects
            // this DataSource to be a DataTable.
            dg_EmployeesBio.DataSource = dtEmployee;
        }

        private void btn_Filter_Click(object sender, EventArgs e)
        {
            string expression = "";
            if (txt_EmployeeCode.Text.Trim() != "")
            {
                // With code 12 and name Ann this builds " EmployeeCodeInDevice like '%12%' and
                // EmployeeName like '%Ann%'  ".
                expression = " EmployeeCodeInDevice like '%" + frmUsersInDevice_Hysoon.EscapeFilterValue(txt_EmployeeCode.Text.Trim()) + "%' and ";
            }
            if (txt_EmployeeName.Text.Trim() != "")
            {
                expression = expression + " EmployeeName like '%" + frmUsersInDevice_Hysoon.EscapeFilterValue(txt_EmployeeName.Text.Trim()) + "%'  ";
            }
            // Drops the dangling "and " when only a code was given, so " EmployeeCodeInDevice like
            // '%12%' and " ends as " EmployeeCodeInDevice like '%12%' ".
            if (expression.EndsWith("and "))
            {
                expression = expression.Remove(expression.LastIndexOf("and "));
            }
            DataTable dtGridSource = dg_EmployeesBio.DataSource as DataTable;
            if (dtGridSource != null)
            {
                // An empty expression clears any earlier filter; the device is not read again.
                dtGridSource.DefaultView.RowFilter = expression;
            }

        }

        /// <summary>
        /// Returns true only when CKT_RegisterNet returns 1 for ipAddress.
        /// </summary>
        public bool TestConnection()
        {
            int Comkay = TimeAttendance.AnvizNew.CKT_RegisterNet(0, ipAddress);
            if (Comkay == 1)
            {
                return true;
            }
            else
                return false;
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
            {
                // Each selected row is deleted on the device by its code; rows with a blank code
                // are passed over.
                foreach (DataGridViewRow item in dg_EmployeesBio.SelectedRows)
                {
                    string EmployeeCodeInDevice = item.Cells["EmployeeCodeInDevice"].Value.ToString();

                    if (!string.IsNullOrWhiteSpace(EmployeeCodeInDevice))
                    {
                        // The code came from the integer PersonID, so it parses back to the same
                        // ID.
                        TimeAttendance.AnvizNew.CKT_DeletePersonInfo(0, Convert.ToInt32(EmployeeCodeInDevice), 0xff);
                    }


                }

                // The grid is not reloaded here, so deleted users stay listed until Refresh.
                MessageBox.Show("Users Deleted Successfully.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void updatePrivilegeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUpdatePrivilege frm_update_privilege = new frmUpdatePrivilege();
            frm_update_privilege.ShowDialog();
            // A privilege of -1 from the dialog skips the update; any other value becomes Admin
            // for every selected person.
            if (frm_update_privilege.privilege != -1)
            {


                foreach (DataGridViewRow item in dg_EmployeesBio.SelectedRows)
                {
                    // The listedPersons lookup throws for a code it lacks, so the selected rows
                    // must come from the latest PopulateEmployees.
                    string EmployeeCodeInDevice = item.Cells["EmployeeCodeInDevice"].Value.ToString();
                    string Privilege = frm_update_privilege.privilege.ToString();

                    // The listed record goes back whole (name, password, card, group), with only
                    // Admin changed.
                    TimeAttendance.AnvizNew.PERSONINFO pInfo = listedPersons[EmployeeCodeInDevice];
                    pInfo.Admin = Convert.ToInt32(Privilege);
                   

                    TimeAttendance.AnvizNew.CKT_ModifyPersonInfo(0, ref pInfo);
                }
                MessageBox.Show("Users Privilege Updated Successfully.", "Update Privilege", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes each selected row's database name into the device record, keeping every other
        /// field as listed.
        /// </summary>
        private void syncDatabaseNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dg_EmployeesBio.SelectedRows)
            {
                string EmployeeCodeInDevice = item.Cells["EmployeeCodeInDevice"].Value.ToString();
                string EmployeeName = item.Cells["EmployeeName"].Value.ToString();
                string NameInDB = item.Cells["NameInDB"].Value.ToString();


                TimeAttendance.AnvizNew.PERSONINFO pInfo = listedPersons[EmployeeCodeInDevice];


                // The name is cut or zero-padded to 12 bytes: "ALI" gives three bytes then nine
                // zeros, a 15-byte name keeps its first 12, and an empty NameInDB leaves all 12
                // bytes zero.
                byte[] arr = System.Text.Encoding.Default.GetBytes(NameInDB);
                pInfo.Name = new byte[12];
                for (int x =0;x<12;x++)
                {
                    if (x < arr.Length)
                    {
                        pInfo.Name[x] = arr[x];
                    }
                    else
                        pInfo.Name[x] = 0;
                }
                // The grid still shows the old device name until Refresh reads the device again.
                TimeAttendance.AnvizNew.CKT_ModifyPersonInfo(0, ref pInfo);
            }
            MessageBox.Show("Users Name Synchronized Successfully.", "Synchronize Name", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            PopulateEmployees("");
        }

       

        /// <summary>
        /// Packs the values into a Hashtable keyed by the names of the grid's data columns plus
        /// BioId and Bio, and passes it to DeviceDAL.AddEmployeeBio to store.
        /// </summary>
        public void AddUsersBio(string EmployeeCodeInDevice, string EmployeeName, string Password, string CardNumber, string BioVersion, int Privilege, int bioId, string Bio)
        {
            pelteLin_Library.Data_Access_Layler.DeviceDAL deviceDal = new pelteLin_Library.Data_Access_Layler.DeviceDAL();

            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();

            hashtable.Add("EmployeeCodeInDevice", EmployeeCodeInDevice);
            hashtable.Add("EmployeeName", EmployeeName);
            hashtable.Add("BioPassword", Password);
            hashtable.Add("CardNumber", CardNumber);
            hashtable.Add("BioVersion", BioVersion);
            hashtable.Add("BioId", bioId);
            hashtable.Add("Bio", Bio);
            hashtable.Add("Privilege", Privilege);

            deviceDal.AddEmployeeBio(hashtable);
        }

        private void btn_ExportToExcel_Click(object sender, EventArgs e)
        {
            // The CSV holds six of the grid's columns, taken from the cell values as displayed, so
            // FP Count is the database-based count.
            StringBuilder sb = new StringBuilder();
            string header = "Employee Code, Employee Name, Privilege, FP  Count, Is Password, Card Number";
            sb.AppendLine(header);
            // The grid's rows follow the bound table's default view, so a filter in force limits
            // the export to the rows shown.
            foreach (DataGridViewRow row in dg_EmployeesBio.Rows)
            {
                sb.AppendLine(row.Cells["EmployeeCodeInDevice"].Value.ToString() + "," + row.Cells["EmployeeName"].Value.ToString() + "," + row.Cells["DetailedPrivilege"].Value.ToString() + "," + row.Cells["FPCount"].Value.ToString() + "," + row.Cells["IsPassword"].Value.ToString() + "," + row.Cells["CardNumber"].Value.ToString());
            }
            // The text is built before the folder prompt, so cancelling discards it; an existing
            // DeviceUsers.csv in the chosen folder is overwritten.
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.File.WriteAllText(folderBrowserDialog1.SelectedPath + "\\DeviceUsers.csv", sb.ToString());
                MessageBox.Show("Users Exported Successfully.", "Export Device Users", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        

        /// <summary>
        /// Pairs with the CKT_RegisterNet call made at load, ending the device session when the
        /// form closes.
        /// </summary>
        private void frmUsersInDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            TimeAttendance.AnvizNew.CKT_Disconnect();
            
        }
    }
}
