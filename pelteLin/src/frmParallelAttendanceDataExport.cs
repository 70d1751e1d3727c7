/*
 * Edits stored settings for exporting attendance data to an external SQL Server or Oracle
 * database: the connection details, plus the name of the target column for each attendance value,
 * with time formats and default values. On Load the form preselects the first database type and
 * authentication, then LoadParallelAttDatabaseSettings fills every control from the single record
 * returned by SettingsDAL. Save gathers the controls into a Hashtable keyed by setting name and
 * passes it to SettingsDAL.UpdateSettings. ConnectToDB builds an OLE DB connection string from the
 * values currently on screen, saved or not, and Test Connection uses it only to report success or
 * the error. The change handlers enable or disable controls to match the chosen database type and
 * checkboxes.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    public partial class frmParallelAttendanceDataExport : Form
    {
        public frmParallelAttendanceDataExport()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Copies each property of the stored ParallelAttExport record into its control. Flags are
        /// turned into checkbox states with Convert.ToBoolean; Save writes them back as 1 or 0.
        /// </summary>
        private void LoadParallelAttDatabaseSettings()
        {
            ParallelAttExport UPODetails = new SettingsDAL().GetParallelAttExportDetails();

            chk_IsParallelAttDataExport.Checked = Convert.ToBoolean(UPODetails.IsParallelAttExport);
            // Setting Text selects the matching dropdown item. If this changes the selection from
            // the "SQL Server" preset made in Load, drp_DatabaseType_SelectedIndexChanged runs and
            // enables the fields for that type.
            drp_DatabaseType.Text = UPODetails.DatabaseType;
            drp_Authentication.Text = UPODetails.Authentication;
            txt_DatabaseServer.Text = UPODetails.DatabaseServer;
            txt_DatabaseName.Text = UPODetails.DatabaseName;
            txt_UserName.Text = UPODetails.UserName;
            txt_Password.Text = UPODetails.DatabasePassword;
            txt_ServiceName.Text = UPODetails.ServiceName;
            txt_PortNumber.Text = UPODetails.PortNumber;

            //Table Name Field

            txt_TableName.Text = UPODetails.TableNameMappedField;

            txt_EmployeeCode.Text = UPODetails.EmployeeCodeMappedField;
            // The prefix length goes in and out through the NumericUpDown's Text as a string. The
            // control itself limits it to 1..50.
            txt_EmployeeCodePrefixLength.Text = UPODetails.EmployeeCodeLength;
            // Checking the box here fires chk_EmployeeCodePrefixText_CheckedChanged, which enables
            // the prefix text and length controls that the designer leaves disabled.
            chk_EmployeeCodePrefixText.Checked = Convert.ToBoolean(UPODetails.IsEmployeeCodePrefix);
            txt_EmployeeCodePrefixText.Text = UPODetails.EmployeeCodePrefixText;


            #region Mapped Field
            txt_ReservedField1.Text = UPODetails.ReservedField1MappedField;
            txt_ReservedField1Value.Text = UPODetails.ReservedField1MappedFieldValue;

            txt_ReservedField2.Text = UPODetails.ReservedField2MappedField;
            txt_ReservedField2Value.Text = UPODetails.ReservedField2MappedFieldValue;

            txt_ReservedField3.Text = UPODetails.ReservedField3MappedField;
            txt_ReservedField3Value.Text = UPODetails.ReservedField3MappedFieldValue;

            txt_AttendanceDate.Text = UPODetails.AttendanceDateMappedField;

            txt_ShiftCode.Text = UPODetails.ShiftCodeMappedField;
            txt_ShiftBeginTime.Text = UPODetails.ShiftBeginTimeMappedField;
            txt_ShiftEndTime.Text = UPODetails.ShiftEndTimeMappedField;

            txt_Status.Text = UPODetails.StatusMappedField;
            txt_StatusCode.Text = UPODetails.StatusCodeMappedField;

            txt_TotalDuration.Text = UPODetails.TotalDurationMappedField;
            txt_WorkDuration.Text = UPODetails.WorkDurationMappedField;



            txt_InTime.Text = UPODetails.InTimeMappedField;
            txt_OutTime.Text = UPODetails.OutTimeMappedField;
            txt_LateBy.Text = UPODetails.LateByMappedField;
            txt_EarlyBy.Text = UPODetails.EarlyByMappedField;
            txt_OverTime.Text = UPODetails.OverTimeMappedField;
            
            // When a stored flag is true, the box changes state and its CheckedChanged handler
            // enables the matching date-format dropdown.
            chk_IsOutTimeDataTime.Checked =Convert.ToBoolean( UPODetails.IsOutTimeDataTime);
            chk_IsInTimeDataTime.Checked = Convert.ToBoolean(UPODetails.IsInTimeDataTime);
            drp_OutTimeDateFormat.Text= UPODetails.OutTimeDateFormat;
            drp_InTimeDateFormat.Text = UPODetails.InTimeDateFormat;

            txt_InTimeNullValue.Text = UPODetails.InTimeNullValue;
            txt_OutTimeNullValue.Text = UPODetails.OutTimeNullValue;
            drp_LateByFormat.Text = UPODetails.LateByFormat;
            drp_EarlyByFormat.Text = UPODetails.EarlyByFormat;
            drp_TotalDurationFormat.Text = UPODetails.TotalDurationFormat;
            drp_WorkDurationFormat.Text = UPODetails.WorkDurationFormat;
            drp_OverTimeFormat.Text = UPODetails.OverTimeFormat;
            #endregion
        }

        /// <summary>
        /// Checks the prefix first and writes only if it passes. The one-character limit applies
        /// only while the prefix box is checked: "AB" with the box checked is rejected and nothing
        /// is saved; "A" passes; "AB" with the box unchecked is saved as is.
        /// </summary>
        private void SaveParallelDatabaseSettings()
        {
            if (chk_EmployeeCodePrefixText.Checked && txt_EmployeeCodePrefixText.Text.Length > 1)
            {
                MessageBox.Show("Prefix Text cannot be more than 1 character long for EmployeeCode.");
                return;
            }
            // Each key is a setting name that UpdateSettings stores. Hashtable.Add throws
            // ArgumentException on a repeated key, so every key must be added exactly once.
            // Checkbox states are stored as 1 or 0.
            Hashtable htUPO = new Hashtable();
            htUPO.Add("IsParallelAttExport", Convert.ToInt32(chk_IsParallelAttDataExport.Checked));
            htUPO.Add("DatabaseType", drp_DatabaseType.Text);
            htUPO.Add("Authentication", drp_Authentication.Text);
            htUPO.Add("DatabaseServer", txt_DatabaseServer.Text);
            htUPO.Add("DatabaseName", txt_DatabaseName.Text);
            htUPO.Add("UserName", txt_UserName.Text);
            htUPO.Add("DatabasePassword", txt_Password.Text);
            htUPO.Add("ServiceName", txt_ServiceName.Text);
            htUPO.Add("PortNumber", txt_PortNumber.Text);
            htUPO.Add("TableNameMappedField", txt_TableName.Text);
            htUPO.Add("EmployeeCodeMappedField", txt_EmployeeCode.Text);
            // Saved as the NumericUpDown's text, not its Value, matching how Load sets it.
            htUPO.Add("EmployeeCodeLength", txt_EmployeeCodePrefixLength.Text);
            htUPO.Add("IsEmployeeCodePrefix", Convert.ToInt32(chk_EmployeeCodePrefixText.Checked));
            htUPO.Add("EmployeeCodePrefixText", txt_EmployeeCodePrefixText.Text);

            #region Mapped Field
            htUPO.Add("ReservedField1MappedField", txt_ReservedField1.Text);
            htUPO.Add("ReservedField1MappedFieldValue", txt_ReservedField1Value.Text);

            htUPO.Add("ReservedField2MappedField", txt_ReservedField2.Text);
            htUPO.Add("ReservedField2MappedFieldValue", txt_ReservedField2Value.Text);

            htUPO.Add("ReservedField3MappedField", txt_ReservedField3.Text);
            htUPO.Add("ReservedField3MappedFieldValue", txt_ReservedField3Value.Text);

            htUPO.Add("AttendanceDateMappedField", txt_AttendanceDate.Text);

            htUPO.Add("ShiftCodeMappedField", txt_ShiftCode.Text);
            htUPO.Add("ShiftBeginTimeMappedField", txt_ShiftBeginTime.Text);
            htUPO.Add("ShiftEndTimeMappedField", txt_ShiftEndTime.Text);

            htUPO.Add("InTimeMappedField", txt_InTime.Text);
            htUPO.Add("OutTimeMappedField", txt_OutTime.Text);
            htUPO.Add("LateByMappedField", txt_LateBy.Text);
            htUPO.Add("EarlyByMappedField", txt_EarlyBy.Text);
            htUPO.Add("TotalDurationMappedField", txt_TotalDuration.Text);
            htUPO.Add("WorkDurationMappedField", txt_WorkDuration.Text);
            htUPO.Add("OverTimeMappedField", txt_OverTime.Text);

            htUPO.Add("StatusCodeMappedField", txt_StatusCode.Text);
            htUPO.Add("StatusMappedField", txt_Status.Text);


            // The ternary gives the same 1 or 0 that Convert.ToInt32 gives for the checkboxes
            // above.
            htUPO.Add("IsOutTimeDataTime", chk_IsOutTimeDataTime.Checked?1:0);
            // The dropdown's text is saved even while it is disabled because its IsDataTime box is
            // unchecked.
            htUPO.Add("OutTimeDateFormat", drp_OutTimeDateFormat.Text);
            htUPO.Add("IsInTimeDataTime", chk_IsInTimeDataTime.Checked ? 1 : 0);
            htUPO.Add("InTimeDateFormat", drp_InTimeDateFormat.Text);

            htUPO.Add("InTimeNullValue", txt_InTimeNullValue.Text);
            htUPO.Add("OutTimeNullValue", txt_OutTimeNullValue.Text);
            htUPO.Add("LateByFormat", drp_LateByFormat.Text);
            htUPO.Add("EarlyByFormat", drp_EarlyByFormat.Text);
            htUPO.Add("TotalDurationFormat", drp_TotalDurationFormat.Text);
            htUPO.Add("WorkDurationFormat", drp_WorkDurationFormat.Text);
            htUPO.Add("OverTimeFormat", drp_OverTimeFormat.Text);
            #endregion

           

            // All settings are written in one call, grouped under the "ParallelAttExportDetails"
            // name.
            new SettingsDAL().UpdateSettings(htUPO, "ParallelAttExportDetails");

            // This message appears only if UpdateSettings returned without throwing.
            MessageBox.Show("Parallel Attendance Export Settings Saved Successfully.");
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Setting index 0 changes the selection from none, so
        /// drp_DatabaseType_SelectedIndexChanged runs and enables the SQL Server fields. It also
        /// leaves "SQL Server" and "Windows Authentication" selected when the stored values are
        /// empty. The load that follows overrides these presets.
        /// </summary>
        private void frmParallelAttendanceDataExport_Load(object sender, EventArgs e)
        {
            drp_DatabaseType.SelectedIndex = 0;
            drp_Authentication.SelectedIndex = 0;

            LoadParallelAttDatabaseSettings();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            SaveParallelDatabaseSettings();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tests with the values now on screen, so unsaved edits can be checked before Save. Any
        /// exception from building or opening the connection is shown as its message.
        /// </summary>
        private void btn_TestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                this.ConnectToDB();
               MessageBox.Show("Connection established successfully.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns an open OleDbConnection built from the form's controls. The locals start with
        /// defaults that stay in use only when the type text matches neither dropdown item.
        /// </summary>
        public OleDbConnection ConnectToDB()
        {
            string ConnectionString = string.Empty;
            string DBType = "SQL Server";
            string DBServer = "Localhost";
            string DBName = "";
            string UserName = "";
            string Password = "";
            string Auth = "Windows Authentication";
            string ServiceName = "XE";

            // Both branches copy the same fields and differ only in DBType. With any other type
            // text the defaults stand: SQL Server on "Localhost" with Windows authentication and
            // an empty database name.
            if (drp_DatabaseType.Text.Equals("SQL Server"))
            {
                DBType = "SQL Server";
                DBServer = txt_DatabaseServer.Text;
                DBName = txt_DatabaseName.Text;
                UserName = txt_UserName.Text;
                Password = txt_Password.Text;
                Auth = drp_Authentication.Text;
                ServiceName = txt_ServiceName.Text;
            }
            else if (drp_DatabaseType.Text.Equals("Oracle"))
            {
                DBType = "Oracle";
                DBServer = txt_DatabaseServer.Text;
                DBName = txt_DatabaseName.Text;
                UserName = txt_UserName.Text;
                Password = txt_Password.Text;
                Auth = drp_Authentication.Text;
                ServiceName = txt_ServiceName.Text;
            }
            if (DBType == "SQL Server")
            {
                // If Auth matches neither case, ConnectionString stays empty and the Open call
                // below fails, which Test Connection shows as an error.
                switch (Auth)
                {
                    case "Windows Authentication":
                        // Integrated security uses the Windows account running the program, so the
                        // user name and password are ignored here.
                        ConnectionString = "Provider=SQLOLEDB;Data Source=" + DBServer + ";Initial Catalog=" + DBName + ";Integrated Security=SSPI;";
                        break;
                    case "SQL Server Authentication":
                        ConnectionString = "Provider=SQLOLEDB;Data Source=" + DBServer + ";Initial Catalog=" + DBName + ";User ID=" + UserName + ";Password=" + Password + ";";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                string host = DBServer;
                string port = txt_PortNumber.Text;
                // Oracle uses a full descriptor in Data Source built from the server, port and
                // service name; the database name and authentication are not used. Example: server
                // "db1", port "1521", service "XE" gives (HOST = db1)(PORT = 1521)...(SERVICE_NAME
                // = XE).
                ConnectionString = "Provider=MSDAORA.1;Data Source=(DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = " + host + ")(PORT = " + port + ")))(CONNECT_DATA = (SERVER = DEDICATED)(SERVICE_NAME = " + ServiceName + "))); User Id =" + UserName + "; Password = " + Password + ";";
            }

            // Open throws on a bad string or an unreachable server. The caller receives the open
            // connection.
            OleDbConnection Connection = new OleDbConnection(ConnectionString);
            Connection.Open();
            return Connection;
        }

        #endregion Events

        /// <summary>
        /// The prefix text and its length are editable only while the prefix box is checked.
        /// </summary>
        private void chk_EmployeeCodePrefixText_CheckedChanged(object sender, EventArgs e)
        {
            txt_EmployeeCodePrefixText.Enabled = chk_EmployeeCodePrefixText.Checked;
            txt_EmployeeCodePrefixLength.Enabled = chk_EmployeeCodePrefixText.Checked;
        }

        /// <summary>
        /// Disables every connection field first, then re-enables those the chosen type uses, so
        /// switching types never leaves the other type's fields editable. SQL Server gets
        /// authentication, server, database name, user and password. Oracle gets server, user,
        /// password, service name and port. Both date-format dropdowns are disabled on every type
        /// change whatever their IsDataTime boxes show, and for Oracle those boxes are disabled
        /// too, keeping their checked state.
        /// </summary>
        private void drp_DatabaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            drp_Authentication.Enabled = false;
            txt_DatabaseServer.Enabled = false;
            txt_DatabaseName.Enabled = false;
            txt_UserName.Enabled = false;
            txt_Password.Enabled = false;
            txt_ServiceName.Enabled = false;
            txt_PortNumber.Enabled = false;
            drp_InTimeDateFormat.Enabled = false;
            drp_OutTimeDateFormat.Enabled = false;
            if (drp_DatabaseType.Text == "SQL Server")
            {
                drp_Authentication.Enabled = true;
                txt_DatabaseServer.Enabled = true;
                txt_DatabaseName.Enabled = true;
                txt_UserName.Enabled = true;
                txt_Password.Enabled = true;
                chk_IsInTimeDataTime.Enabled = true;
                chk_IsOutTimeDataTime.Enabled = true;
            }
            else if (drp_DatabaseType.Text == "Oracle")
            {
                txt_DatabaseServer.Enabled = true;
                txt_UserName.Enabled = true;
                txt_Password.Enabled = true;
                txt_ServiceName.Enabled = true;
                txt_PortNumber.Enabled = true;
                chk_IsInTimeDataTime.Enabled = false;
                chk_IsOutTimeDataTime.Enabled = false;
            }
        }

        /// <summary>
        /// The in-time date format can be picked only while its IsDataTime box is checked.
        /// </summary>
        private void chk_IsInTimeDataTime_CheckedChanged(object sender, EventArgs e)
        {
            if(chk_IsInTimeDataTime.Checked)
            {
                drp_InTimeDateFormat.Enabled = true;
            }
            else
            {
                drp_InTimeDateFormat.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the in-time handler, for the out-time date format.
        /// </summary>
        private void chk_IsOutTimeDataTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_IsOutTimeDataTime.Checked)
            {
                drp_OutTimeDateFormat.Enabled = true;
            }
            else
            {
                drp_OutTimeDateFormat.Enabled = false;
            }
        }
    }
}
