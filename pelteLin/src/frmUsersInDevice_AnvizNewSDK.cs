/*
 * Shows the users stored on one device reached through the AnvizNew SDK, and lets the operator
 * filter, delete and export them. Requests to the device (list, delete) are sent without waiting
 * for the answer; the form's timer then calls GetDeviceEntries, which reads replies from
 * CChex_Update until it returns 0, turns user records into grid rows and reports delete results in
 * the status bar. The public anviz_handle and DeviceIdx are used by every SDK call and must be set
 * before the form loads. Employee codes travel as 5-byte big-endian numbers, decoded into text for
 * display and re-encoded by string_to_byte for deletion.
 */
using AnvizDemo;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace pelteLin
{
    public partial class frmUsersInDevice_AnvizNewSDK : Form
    {
        /// <summary>
        /// Event type that CChex_Update reports in nEvent[0] when the buffer holds one user record.
        /// </summary>
        private const int DATA_TYPE_USER = 9;

        /// <summary>
        /// Event type of the reply to a CChex_DeletePersonInfo request; the buffer then holds a
        /// CCHEX_RET_COMMON_STRU.
        /// </summary>
        private const int DATA_TYPE_DELETE_PERSON_INFO = 31;

        /// <summary>
        /// Compared only against the low byte of DevType to choose how a user record is decoded.
        /// </summary>
        private const uint DEVICE_TYPE_BS2K = 64;

        private const uint DEVICE_TYPE_GLBIOS10 = 2;

        /// <summary>
        /// Sent as the operation field of every delete request.
        /// </summary>
        private const byte DELETE_OPERATION_ALL = 255;

        private DataTable objEmployeeBioDatatable = new DataTable();

        /// <summary>
        /// Device index passed to every SDK call; must be set before Load, which sends the first
        /// list request with it.
        /// </summary>
        public int DeviceIdx;

        private uint DevType;

        /// <summary>
        /// SDK handle shared by all calls; while it is IntPtr.Zero, GetDeviceEntries returns
        /// without polling.
        /// </summary>
        public IntPtr anviz_handle;

        public frmUsersInDevice_AnvizNewSDK()
        {
            InitializeComponent();
        }

        private void frmUsersInDevice_Load(object sender, EventArgs e)
        {
            // Keeps the grid to its five designer columns, whose order the Rows.Add calls below
            // depend on.
            dg_EmployeesBio.AutoGenerateColumns = false;
            objEmployeeBioDatatable.Columns.Add("EmployeeCodeInDevice");
            objEmployeeBioDatatable.Columns.Add("EmployeeName");
            objEmployeeBioDatatable.Columns.Add("Privilege");
            objEmployeeBioDatatable.Columns.Add("CardNumber");
            objEmployeeBioDatatable.Columns.Add("BioPassword");
            // Polling starts before the request so the replies it produces are picked up on the
            // next ticks.
            timer1.Start();
            // Only sends the request; the user records come back one at a time through
            // GetDeviceEntries.
            AnvizNew.CChex_ListPersonInfo(anviz_handle, DeviceIdx);
        }

        private void GetDeviceEntries()
        {
            int EmployeeIdx = 0;
            int[] nEvent = new int[1];
            int[] nIdx = new int[1];
            IntPtr ptr;
            // Starting buffer size in bytes; it doubles whenever the SDK reports the buffer is too
            // small.
            int EmployeeLimit = 2048;
            while (true)
            {
                // Checked on every pass, so a cleared handle stops the loop even when replies are
                // still pending.
                if (anviz_handle == IntPtr.Zero) break;
                ptr = Marshal.AllocHGlobal(EmployeeLimit);
                // Returns a positive count when a reply was copied into ptr, 0 when nothing is
                // pending, and a negative value when the buffer was too small.
                EmployeeIdx = AnvizNew.CChex_Update(anviz_handle, nIdx, nEvent, ptr, EmployeeLimit);
                int Nidx = nIdx[0];
                if (EmployeeIdx <= 0)
                {
                    // Freed here because the continue and break below skip the free at the bottom
                    // of the loop.
                    Marshal.FreeHGlobal(ptr);
                    if (EmployeeIdx == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (0 > EmployeeIdx)
                        {
                            // The same reply is fetched again with a larger buffer, e.g. 2048,
                            // then 4096, then 8192 bytes.
                            EmployeeLimit *= 2;

                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    int nType = nEvent[0];
                    switch (nType)
                    {
                        case DATA_TYPE_USER:

                            // Only the low byte of DevType picks the layout: 64 reads the code as
                            // text, 2 and every other value read it as a 5-byte number.
                            if ((DevType & 0xFF) == DEVICE_TYPE_BS2K)
                            {
                                AnvizNew.CCHEX_RET_PERSON_INFO_STRU personInfo =
                                    (AnvizNew.CCHEX_RET_PERSON_INFO_STRU)Marshal.PtrToStructure(ptr, typeof(AnvizNew.CCHEX_RET_PERSON_INFO_STRU));

                                #region <<<<<<<<<<<<<<<<<<<<<<<<<EMPLOYEE DETAILS>>>>>>>>>>>>>>>>>>>>

                                string EMPLOYEECODE = byte_to_unicode_string(personInfo.EmployeeId);

                                string EMPLOYEENAME = byte_to_unicode_string(personInfo.EmployeeName);

                                // 1048575 is 0xFFFFF, the all-ones 20-bit value, and is shown as a
                                // blank password.
                                string EMPLOYEEPASSWORD = personInfo.password == 1048575 ? "" : personInfo.password.ToString();

                                string CARD_ID = "";
                                // Both the 24-bit and 32-bit all-ones card values are shown as
                                // blank.
                                if (personInfo.card_id == 0xFFFFFF)    //0xFFFFFF
                                {
                                    CARD_ID = "";
                                }
                                else if (personInfo.card_id == 0xFFFFFFFF)
                                {
                                    CARD_ID = "";
                                }
                                else
                                {
                                    CARD_ID = personInfo.card_id.ToString();
                                }
                                
                                // A record is skipped when a filter box has text that is not a
                                // case-sensitive substring of the code or name; e.g. code filter
                                // "12" keeps "1203" and "512". Empty boxes let every record
                                // through.
                                if (((!string.IsNullOrWhiteSpace(txt_EmployeeCode.Text)) && (EMPLOYEECODE != null) && (!EMPLOYEECODE.Contains(txt_EmployeeCode.Text.Trim())) )
                                    ||
                                        ((!string.IsNullOrWhiteSpace(txt_EmployeeName.Text)) && (EMPLOYEENAME != null) && (!EMPLOYEENAME.Contains(txt_EmployeeName.Text.Trim()))))
                                {
                                }
                                else
                                {
                                    // Arguments follow the grid column order: code, name,
                                    // privilege, password, card number.
                                    dg_EmployeesBio.Rows.Add(EMPLOYEECODE, EMPLOYEENAME, personInfo.Special.ToString(), EMPLOYEEPASSWORD, CARD_ID);
                                    dg_EmployeesBio.Refresh();
                                }
                                #endregion

                            }
                            else if ((DevType & 0xFF) == DEVICE_TYPE_GLBIOS10)
                            {
                                #region <<<<<<<<<<<<<<<<<<<<<GLBioS10>>>>>>>>>>>>>>>>>>>>>>>>>>>>
                                AnvizNew.CCHEX_RET_PERSON_INFO_STRU personInfo =
                                    (AnvizNew.CCHEX_RET_PERSON_INFO_STRU)Marshal.PtrToStructure(ptr, typeof(AnvizNew.CCHEX_RET_PERSON_INFO_STRU));

                                byte[] value = new byte[8];
                                // Reverses the five big-endian code bytes into the low end of an
                                // 8-byte buffer so BitConverter can read them on a little-endian
                                // machine; e.g. bytes 00 00 00 01 02 become 02 01 00 00 00 00 00
                                // 00, giving 258.
                                for (int i = 0; i < 5; i++)
                                {
                                    value[4 - i] = personInfo.EmployeeId[i];
                                }
                                Int64 EMPLOYEECODE_LONG = BitConverter.ToInt64(value, 0);
                                string EMPLOYEECODE = EMPLOYEECODE_LONG.ToString();

                                string EMPLOYEENAME = byte_to_unicode_string(personInfo.EmployeeName);
                                string EMPLOYEEPASSWORD = personInfo.password == 1048575 ? "" : personInfo.password.ToString();
                                string CARD_ID = "";
                                if (personInfo.card_id == 0xFFFFFF)    //0xFFFFFF
                                {
                                    CARD_ID = "";
                                }
                                else if (personInfo.card_id == 0xFFFFFFFF)
                                {
                                    CARD_ID = "";
                                }
                                else
                                {
                                    CARD_ID = personInfo.card_id.ToString();
                                }
                                if (((!string.IsNullOrWhiteSpace(txt_EmployeeCode.Text)) && (EMPLOYEECODE != null) && (!EMPLOYEECODE.Contains(txt_EmployeeCode.Text.Trim())))
                                    ||
                                        ((!string.IsNullOrWhiteSpace(txt_EmployeeName.Text)) && (EMPLOYEENAME != null) && (!EMPLOYEENAME.Contains(txt_EmployeeName.Text.Trim()))))
                                {
                                }
                                else
                                {
                                    dg_EmployeesBio.Rows.Add(EMPLOYEECODE, EMPLOYEENAME, personInfo.Special.ToString(), EMPLOYEEPASSWORD, CARD_ID);
                                    dg_EmployeesBio.Refresh();
                                }
                                #endregion
                            }
                            else
                            {
                                #region <<<<<<<<<<<S10,S7,S5,S7 lite>>>>>>>>>>>>>>>>
                                AnvizNew.CCHEX_RET_PERSON_INFO_STRU personInfo =
                                                                            (AnvizNew.CCHEX_RET_PERSON_INFO_STRU)Marshal.PtrToStructure(ptr, typeof(AnvizNew.CCHEX_RET_PERSON_INFO_STRU));

                                byte[] value = new byte[8];
                                for (int i = 0; i < 5; i++)
                                {
                                    value[4 - i] = personInfo.EmployeeId[i];
                                }

                                Int64 EMPLOYEECODE_LONG = BitConverter.ToInt64(value, 0);
                                string EMPLOYEECODE = EMPLOYEECODE_LONG.ToString();
                                string EMPLOYEENAME = byte_to_unicode_string(personInfo.EmployeeName);
                                // Question marks are stripped from names for these devices only.
                                EMPLOYEENAME = EMPLOYEENAME.Replace("?", "");
                                string EMPLOYEEPASSWORD = personInfo.password.ToString();
                                string CARD_ID = personInfo.card_id.ToString();
                                // Here only the 32-bit all-ones card value (4294967295) is
                                // blanked, compared as text rather than as a number.
                                if (CARD_ID == "4294967295")
                                {
                                    CARD_ID = "";
                                }
                                if (EMPLOYEEPASSWORD == "1048575")
                                {
                                    EMPLOYEEPASSWORD = "";
                                }
                                string EMPLOYEEGROUP = personInfo.GroupId.ToString();
                                if (((!string.IsNullOrWhiteSpace(txt_EmployeeCode.Text)) && (EMPLOYEECODE != null) && (!EMPLOYEECODE.Contains(txt_EmployeeCode.Text.Trim())))
                                       ||
                                           ((!string.IsNullOrWhiteSpace(txt_EmployeeName.Text)) && (EMPLOYEENAME != null) && (!EMPLOYEENAME.Contains(txt_EmployeeName.Text.Trim()))))
                                {
                                }
                                else
                                {
                                    dg_EmployeesBio.Rows.Add(EMPLOYEECODE, EMPLOYEENAME, personInfo.Special.ToString(), EMPLOYEEPASSWORD, CARD_ID);
                                    dg_EmployeesBio.Refresh();
                                }
                                #endregion
                            }
                            break;
                        case DATA_TYPE_DELETE_PERSON_INFO:
                            AnvizNew.CCHEX_RET_COMMON_STRU delete = (AnvizNew.CCHEX_RET_COMMON_STRU)Marshal.PtrToStructure(ptr, typeof(AnvizNew.CCHEX_RET_COMMON_STRU));
                            // Only a zero result updates the status bar; the deleted row stays in
                            // the grid until the list is requested again with Filter.
                            if (delete.Result == 0)
                            {
                                toolStripStatusLabel1.Text = " User Deleting Successfully ";
                            }
                            break;
                    }

                }
                Marshal.FreeHGlobal(ptr);
            }
        }

        private string byte_to_unicode_string(byte[] StringData)
        {
            // Swaps each byte pair in place, turning big-endian UTF-16 into the little-endian
            // order Encoding.Unicode reads; e.g. 00 41 00 42 becomes 41 00 42 00, which decodes to
            // "AB". The caller's array is changed, and an array of odd length throws at its last
            // pair.
            for (int i = 0; i < StringData.Length; i += 2)
            {
                byte[] byte_tmp1 = StringData;
                byte by_tmp0 = byte_tmp1[i];
                byte_tmp1[i] = byte_tmp1[i + 1];
                byte_tmp1[i + 1] = by_tmp0;
            }

            // Trailing padding in fixed-size fields decodes to NUL characters, which are removed.
            return Encoding.Unicode.GetString(StringData).Replace("\0", "");
        }

        private void btn_Filter_Click(object sender, EventArgs e)
        {
            // Filtering works by requesting the full list again; the filter boxes are applied as
            // each record arrives, so the rows of the previous list are cleared first.
            dg_EmployeesBio.Rows.Clear();
            AnvizNew.CChex_ListPersonInfo(anviz_handle, DeviceIdx);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult illStartDataProcess = MessageBox.Show("Are you sure you want to delete", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            AnvizNew.CCHEX_DEL_PERSON_INFO_STRU PDel = new AnvizNew.CCHEX_DEL_PERSON_INFO_STRU();
            string EMPLOYEECODE;

            if (illStartDataProcess == DialogResult.Yes)
            {
                // Each selected row sends its own delete request; results arrive later through the
                // timer's polling.
                foreach (DataGridViewRow dr in dg_EmployeesBio.SelectedRows)
                {
                    EMPLOYEECODE = dr.Cells["EmployeeCodeInDevice"].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(EMPLOYEECODE))
                    {
                        PDel.EmployeeId = new byte[5];
                        // The displayed code must parse as an unsigned number, otherwise
                        // Convert.ToUInt64 in string_to_byte throws.
                        string_to_byte(EMPLOYEECODE, PDel.EmployeeId, 5);
                        PDel.operation = DELETE_OPERATION_ALL;
                        AnvizNew.CChex_DeletePersonInfo(anviz_handle, DeviceIdx, ref PDel);
                    }
                }
            }
        }

        private void string_to_byte(string str, byte[] value, byte len)
        {
            // Writes the number big-endian into the first len bytes; e.g. "258" with len 5 gives
            // 00 00 00 01 02, the reverse of the decoding in GetDeviceEntries. Bits above 8 * len
            // are dropped.
            ulong value_l = Convert.ToUInt64(str);
            for (int i = 0; i < len; i++)
            {
                value[i] = (byte)((value_l & (0xffUL << (8 * (len - i - 1)))) >> 8 * (len - i - 1));
            }
        }

        private void btn_ExportToExcel_Click(object sender, EventArgs e)
        {
            StringBuilder data = new StringBuilder();
            //Taking the column names.
            string columnNames = "Employee Code, Employee Name, Privilege,Password, Card Number";
            data.AppendLine(columnNames);

            // Values are joined with commas as they are, with no quoting, so a comma inside a name
            // shifts the later columns of that line.
            foreach (DataGridViewRow dr in dg_EmployeesBio.Rows)
            {
                data.AppendLine(dr.Cells["EmployeeCodeInDevice"].Value.ToString() + "," + dr.Cells["EmployeeName"].Value.ToString() + "," + dr.Cells["DetailedPrivilege"].Value.ToString() + "," + dr.Cells["BioPassword"].Value.ToString() + "," + dr.Cells["CardNumber"].Value.ToString());

            }
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // WriteAllText replaces any existing DeviceUsers.csv in the chosen folder.
                System.IO.File.WriteAllText(folderBrowserDialog1.SelectedPath + "\\DeviceUsers.csv", data.ToString());
                MessageBox.Show("Users Exported Successfully.", "Export Device Users", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void frmUsersInDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer raises Tick on the UI thread, which is why GetDeviceEntries can read the
            // text boxes and add grid rows directly.
            GetDeviceEntries();
        }

        private void frmUsersInDevice_AnvizNewSDK_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the polling so no further CChex_Update calls are made with this form's handle
            // after it closes.
            timer1.Stop();
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }
    }
}
