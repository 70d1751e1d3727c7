/*
 * Copies employees with their companies, departments and categories, device punch logs, outdoor
 * entries and leave entries from an external database into the program's own database. ConnectToDB
 * builds an OLE DB connection to the source from the form's settings, ConnectTosmartDB opens the
 * destination, and the Import button runs ImportFromThirdPartyFormat on a BackgroundWorker. That
 * method works through each ticked phase in a fixed order. It looks up each referenced company,
 * department, category, device or leave type in the destination by short name or code, inserts it
 * when absent, then copies the rows that depend on it. Failed rows are collected per phase and
 * reported in one message at the end, while the worker thread updates the status label and
 * progress bar directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using pelteLin_Library.ClassObj;
using System.Collections;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    public partial class MigrationeThirdPartyFormat : Form
    {
        #region GlobalVariables
        /// <summary>
        /// Destination connection string, rewritten on each ConnectTosmartDB call; ConnectToDB
        /// builds its source string in a local of the same name and leaves this field alone.
        /// </summary>
        string strConnectionString = string.Empty;
        #endregion

        #region Function
        /// <summary>
        /// Builds the controls from the designer; the dropdown selections are set later, in Load.
        /// </summary>
        public MigrationeThirdPartyFormat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads and prepares it for both the connection test and the
        /// background import.
        /// </summary>
        private void MigrationeThirdPartyFormat_Load(object sender, EventArgs e)
        {
            // Turns off the cross-thread check so ImportFromThirdPartyFormat, running on the
            // BackgroundWorker thread, can change the status label and progress bar without
            // Windows Forms throwing InvalidOperationException for cross-thread access.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Both lists use DropDownList style, so selecting index 0 makes their Text exactly
            // "Windows Authentication" and "SQL Server", the strings ConnectToDB compares against.
            drp_AuthticationType.SelectedIndex = 0;
            // Moving the selection from none to index 0 raises SelectedIndexChanged, which enables
            // the server, name, login and authentication fields and disables the file path
            // controls before the user sees the form.
            drp_DatabaseType.SelectedIndex = 0;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Convert.ToString turns null and DBNull into an empty string, so empty
        /// source columns are written as ''.
        /// </summary>
        private static string EscapeQuotes(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds an OLE DB connection string for the source database from the form fields and
        /// returns the connection already open. The caller owns it; a wrong path, server or login
        /// surfaces as the exception thrown by Open.
        /// </summary>
        public OleDbConnection ConnectToDB()
        {
            // Shadows the class field of the same name, so building the source string never
            // touches the destination string held in the field.
            string strConnectionString = string.Empty;
            string strDatabaseType = "";
            // Normalises the dropdown text into strDatabaseType; any other text leaves it empty
            // and falls through to the final else branch.
            if (drp_DatabaseType.Text == "MS Access")
            {
                strDatabaseType = "MS Access";
            }
            else if (drp_DatabaseType.Text == "SQL Server")
            {
                strDatabaseType = "SQL Server";
            }

            // All inputs are read regardless of type; only those the chosen branch concatenates
            // end up in the string.
            string strMSAccessDBPath = txt_FilePath.Text;
            string strDatabaseServer = txt_DatabaseServer.Text;
            string strDatabaseName = txt_DatabaseName.Text;
            string strSQLUser = txt_SQLUser.Text;
            string strSQLPass = txt_SQLPass.Text;
            string strAuthenticationType = drp_AuthticationType.Text;
            // With HasPassword set to false here, the Access branch builds the Jet string without
            // a database password.
            Boolean HasPassword = false;
            string strDBPassword = "";

            if (strDatabaseType == "MS Access")
            {
                // Example: a path of C:\data\att.mdb gives "Provider=Microsoft.Jet.OLEDB.4.0;Data
                // Source=C:\data\att.mdb".
                if (!HasPassword)
                    strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                      + strMSAccessDBPath;
                else
                    strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                      + strMSAccessDBPath + ";Jet OLEDB:Database Password=" + strDBPassword;
            }
            else if (strDatabaseType == "SQL Server")
            {
                // The case labels must match the dropdown items word for word; a text matching
                // neither would leave the string empty, and Open would then throw.
                switch (strAuthenticationType)
                {
                    case "Windows Authentication":
                        // Integrated Security=SSPI logs in as the Windows account running the
                        // program, so the user name and password boxes play no part here.
                        strConnectionString = "Provider=SQLOLEDB;Data Source=" + strDatabaseServer
                          + ";Initial Catalog=" + strDatabaseName + ";Integrated Security=SSPI;";
                        break;

                    case "SQL Server Authentication":
                        // Example: server SRV1, database Att, user u1 and password pw give
                        // "Provider=SQLOLEDB;Data Source=SRV1;Initial Catalog=Att;User
                        // ID=u1;Password=pw;".
                        strConnectionString = "Provider=SQLOLEDB;Data Source=" + strDatabaseServer +
                        ";Initial Catalog=" + strDatabaseName + ";User ID=" + strSQLUser + ";Password=" +
                          strSQLPass + ";";
                        break;
                }
            }
            else
            {
                // Reached for any type other than the two above, building an Oracle OLE DB string
                // from the same server, name and login fields.
                strConnectionString = "Provider=OraOLEDB.Oracle;Data Source=" + strDatabaseServer + ";Initial Catalog=" + strDatabaseName + ";User Id=" + strSQLUser + ";Password=" + strSQLPass;
            }
            // Opening here means a normal return proves the settings work;
            // btn_TestConnection_Click relies on exactly that.
            OleDbConnection cn = new OleDbConnection(strConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Starts the import on the worker thread so the form stays responsive; BackgroundWorker
        /// throws InvalidOperationException if this is clicked again while a run is still busy.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Opens the program's own database, through the connection string every other screen
        /// uses (DatabaseSettings.txt, a blank path meaning SmartOffice.mdb beside the program).
        /// The caller closes it.
        /// </summary>
        public OleDbConnection ConnectTosmartDB()
        {
            // Stores the string in the class field before opening; the returned connection is the
            // destination for every lookup and insert in ImportFromThirdPartyFormat.
            strConnectionString = new DatabaseSettingsDAL().GetConnectionstring();
            OleDbConnection cn = new OleDbConnection(strConnectionString);
            cn.Open();
            return cn;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reports whether the source settings open a connection, showing the provider's error text
        /// when they do not.
        /// </summary>
        private void btn_TestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // The returned connection is not kept; only whether Open threw decides which
                // message appears.
                ConnectToDB();
                MessageBox.Show("Connection established successfully.", "Database Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception obEx)
            {
                MessageBox.Show(obEx.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Keeps only the inputs that fit the chosen source type editable: server, database, login
        /// and authentication for SQL Server, the file path and browse button for anything else.
        /// </summary>
        private void drp_DatabaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All inputs are disabled first, so each branch below only has to enable its own
            // group.
            drp_AuthticationType.Enabled = false;
            txt_DatabaseServer.Enabled = false;
            txt_DatabaseName.Enabled = false;
            txt_SQLUser.Enabled = false;
            txt_SQLPass.Enabled = false;
            txt_FilePath.Enabled = false;
            btn_FilePath.Enabled = false;
            if (drp_DatabaseType.Text == "SQL Server")
            {
                drp_AuthticationType.Enabled = true;
                txt_DatabaseServer.Enabled = true;
                txt_DatabaseName.Enabled = true;
                txt_SQLUser.Enabled = true;
                txt_SQLPass.Enabled = true;
            }
            else
            {
                txt_FilePath.Enabled = true;
                btn_FilePath.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. An exception not caught inside the import ends the work and
        /// is handed by BackgroundWorker to its completion event instead of being shown here.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ImportFromThirdPartyFormat();
        }

        /// <summary>
        /// Migrates the ticked data in the order employees, device logs, outdoor entries, leave
        /// entries. The outdoor and leave phases look up destination employees by code, so they
        /// find only employees already in the destination, from this run or an earlier one.
        /// </summary>
        private void ImportFromThirdPartyFormat()
        {
            // Opened before anything else, so a bad source setting stops the whole import before
            // any phase runs.
            OleDbConnection cn = ConnectToDB();
            DataTable dtEmployee = new DataTable();
            DataTable dtCompanies = new DataTable();
            DataTable dtCategories = new DataTable();
            DataTable dtDepartments = new DataTable();
            DataTable dtDeviceLogs = new DataTable();
            DataTable dtDevices = new DataTable();
            DataTable dtSpecialEntries = new DataTable();
            DataTable dtLeaveEntries = new DataTable();
            DataTable dtLeaveTypes = new DataTable();
            // One error collector per phase, for employees, device logs, outdoor entries and leave
            // entries; all four are joined into the final message.
            StringBuilder strBuilder = new StringBuilder();
            StringBuilder strDeviceBuilder = new StringBuilder();
            StringBuilder strOutDoorBuilder = new StringBuilder();
            StringBuilder strLeaveBuilder = new StringBuilder();
            // One reader variable reused by the lookups below, which close it before the next
            // command on cnSmart opens another.
            OleDbDataReader dr;
            int progress = 0;
            int totalCount = 0;
            // Type of the destination database, not the source; it decides the monthly log table
            // names, the date literal syntax and the CREATE TABLE dialect in the device log phase.
            string strDatabaseType = new DatabaseSettingsDAL().GetDatabaseType();
            // The destination connection stays open for the whole run and is shared by all four
            // phases.
            OleDbConnection cnSmart = ConnectTosmartDB();
            if (chk_Employee.Checked)
            {
                // Whole source tables are loaded into memory so each employee's company,
                // department and category can be found with DataTable.Select rather than a query
                // per row.
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Employees", cn))
                {
                    da.Fill(dtEmployee);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Companies", cn))
                {
                    da.Fill(dtCompanies);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Categories", cn))
                {
                    da.Fill(dtCategories);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Departments", cn))
                {
                    da.Fill(dtDepartments);
                }
                // Set directly from the worker thread, which Load's cross-thread setting permits.
                lbl_MigrationStatus.Text = "Migrating… Employee, Company, Department, Category";
                toolStripProgressBar1.Value = 0;
                // Each employee runs in its own try, so one bad row is logged and the loop moves
                // on to the next.
                foreach (DataRow drEmployee in dtEmployee.Rows)
                {
                    try
                    {
                        // "0" remains only if the re-read after an insert finds nothing; the
                        // employee is then written with that id.
                        string strCompanyId = "0", strCategoryId = "0", strDepartmentId = "0";
                        //Company Start
                        DataRow drCompany = dtCompanies.Select("CompanyId=" + drEmployee["CompanyId"].ToString()).First();
                        // Companies are matched across the two databases by short name, not id,
                        // since the destination assigns its own ids. The First() call above throws
                        // when the employee's CompanyId has no source company, and the outer catch
                        // logs the employee.
                        using (OleDbCommand cmd = new OleDbCommand("Select * from Companies where CompanySName='" + EscapeQuotes(drCompany["CompanySName"]) + "'", cnSmart))
                        {
                            dr = cmd.ExecuteReader();
                        }
                        // An existing company is reused as it stands; none of its fields are
                        // updated from the source.
                        if (dr.HasRows)
                        {
                            dr.Read();
                            strCompanyId = dr["CompanyId"].ToString();
                        }
                        else
                        {
                            // Inserts the company with ZoneId fixed at 1 and CompanyIsVisible
                            // turned from a boolean into 0 or 1, then reads it back by the same
                            // short name to learn the id the destination assigned.
                            using (OleDbCommand cmd = new OleDbCommand("insert into Companies(CompanyFName,CompanySName,CompanyAddress,CompanyIsVisible,CompanyeMail,CompanyWebsite,RecordStatus,ZoneId) values('" + EscapeQuotes(drCompany["CompanyFName"]) + "','" + EscapeQuotes(drCompany["CompanySName"]) + "','" + EscapeQuotes(drCompany["CompanyAddress"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCompany["CompanyIsVisible"])) + "','" + EscapeQuotes(drCompany["CompanyeMail"]) + "','" + EscapeQuotes(drCompany["CompanyWebsite"]) + "','" + EscapeQuotes(drCompany["RecordStatus"]) + "',1)", cnSmart))
                            {
                                cmd.ExecuteNonQuery();
                            }
                            using (OleDbCommand cmd = new OleDbCommand("Select * from Companies where CompanySName='" + EscapeQuotes(drCompany["CompanySName"]) + "'", cnSmart))
                            {
                                dr = cmd.ExecuteReader();
                            }
                            if (dr.Read())
                            {
                                strCompanyId = dr["CompanyId"].ToString();
                            }
                        }
                        // Closed on both paths before the department lookup opens a new reader on
                        // the same connection.
                        dr.Close();
                        //Company End
                        //Department Start
                        DataRow drDepartment = dtDepartments.Select("DepartmentId=" + drEmployee["DepartmentId"].ToString()).First();
                        // Same find-or-insert as for companies, keyed on DepartmentSName.
                        using (OleDbCommand cmd = new OleDbCommand("Select * from Departments where DepartmentSName='" + EscapeQuotes(drDepartment["DepartmentSName"]) + "'", cnSmart))
                        {
                            dr = cmd.ExecuteReader();
                        }
                        if (dr.HasRows)
                        {
                            dr.Read();
                            strDepartmentId = dr["DepartmentId"].ToString();
                        }
                        else
                        {
                            // Copies full name, short name, description and record status; the new
                            // id is again found by re-reading on the short name.
                            using (OleDbCommand cmd = new OleDbCommand("insert into Departments(DepartmentFName,DepartmentSName,Description,RecordStatus) values('" + EscapeQuotes(drDepartment["DepartmentFName"]) + "','" + EscapeQuotes(drDepartment["DepartmentSName"]) + "','" + EscapeQuotes(drDepartment["Description"]) + "','" + EscapeQuotes(drDepartment["RecordStatus"]) + "')", cnSmart))
                            {
                                cmd.ExecuteNonQuery();
                            }
                            using (OleDbCommand cmd = new OleDbCommand("Select * from Departments where DepartmentSName='" + EscapeQuotes(drDepartment["DepartmentSName"]) + "'", cnSmart))
                            {
                                dr = cmd.ExecuteReader();
                            }
                            if (dr.Read())
                            {
                                strDepartmentId = dr["DepartmentId"].ToString();
                            }
                        }
                        dr.Close();
                        //Department End
                        //Category Start
                        DataRow drCategory = dtCategories.Select("CategoryId=" + drEmployee["CategoryId"].ToString()).First();
                        // Same find-or-insert, keyed on CategorySName; only a category missing
                        // from the destination takes the long insert below.
                        using (OleDbCommand cmd = new OleDbCommand("Select * from Categories where CategorySName='" + EscapeQuotes(drCategory["CategorySName"]) + "'", cnSmart))
                        {
                            dr = cmd.ExecuteReader();
                        }
                        if (dr.HasRows)
                        {
                            dr.Read();
                            strCategoryId = dr["CategoryId"].ToString();
                        }
                        else
                        {
                            // IsMaxOT is derived from MaxOT: a MaxOT of 120 gives 1, a MaxOT of 0
                            // gives 0.
                            int maxOt = 0;
                            if (Convert.ToInt32(drCategory["MaxOT"]) > 0)
                            {
                                maxOt = 1;
                            }
                            // Maps source columns onto the destination's: SundayWeeklyOff to
                            // IsWeeklyOff1, SaturdayWeeklyOff to IsWeeklyOff2, WhichSaturday to
                            // WeeklyOff2days, and CalculateHalfDay with HalfDayMins also fills the
                            // late-by and early-going half-day pairs. Empty EarlyGoingGraceTime
                            // and ContiousLateDay become "0", empty HalfDayMins becomes "0" in
                            // those two pairs, an empty AbsentDayType becomes "Half Day", and
                            // IsMark is written as 0.
                            using (OleDbCommand cmd = new OleDbCommand("Insert into Categories(CategoryName,CategorySName,OTFormula,MinOT,IsMaxOT,MaxOT,IsConsiderFirstAndLastPunch,GraceTimeForLateComing,GracetimeForEarlyGoing,IsNeglectLastInPunch,IsWeeklyOff1,WeeklyOff1Day,IsWeeklyOff2,WeeklyOff2Day,WeeklyOff2days,IsConsiderEarlyComingPunch,IsConsiderLateGoingPunch,IsCHalfForLessD,CHalfForLessDMins,IsCAbsentDisLessThan,CAbsentDisLessThanMins,IsDeductBreakHourFromD,CHalfForLessDMins_P,IsCAbsentDisLessThan_P,CAbsentDisLessThanMins_P,IsPrefixMarkWOAndHAbsent,IsSuffixMarkWOAndHAbsent,IsBothMarkWOAndHAbsent,IsMark,AbsentType,LateDay,IsMarkHalfDay_LateBy,MarkHalfDay_LateByMins,IsMarkHalfDay_EarlyGoing,MarkHalfDay_EarlyGoing,RecordStatus)values('" + EscapeQuotes(drCategory["CategoryFName"]) + "','" + EscapeQuotes(drCategory["CategorySName"]) + "','" + EscapeQuotes(drCategory["OTFormula"]) + "','" + EscapeQuotes(drCategory["MinOT"]) + "','" + maxOt + "','" + EscapeQuotes(drCategory["MaxOT"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["ConsiderFirstLastPunch"])) + "','" + EscapeQuotes(drCategory["GraceTime"]) + "','" + EscapeQuotes(drCategory["EarlyGoingGraceTime"].ToString() == "" ? "0" : drCategory["EarlyGoingGraceTime"].ToString()) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["ForMissedPunch"])) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["SundayWeeklyOff"])) + "','" + EscapeQuotes(drCategory["WeeklyOff1"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["SaturdayWeeklyOff"])) + "','" + EscapeQuotes(drCategory["WeeklyOff2"]) + "','" + EscapeQuotes(drCategory["WhichSaturday"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["ConsiderEarlyPunch"])) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["ConsiderLatePunch"])) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["CalculateHalfDay"])) + "','" + EscapeQuotes(drCategory["HalfDayMins"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["CalculateAbsentDay"])) + "','" + EscapeQuotes(drCategory["AbsentDayMins"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["PCalculateHalfDay"])) + "','" + EscapeQuotes(drCategory["PHalfDayMins"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["PCalculateAbsentDay"])) + "','" + EscapeQuotes(drCategory["PAbsentDayMins"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["MarkWOandHAsPreDayAbsent"])) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["MarkWOandHAsAbsent"])) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["MarkWOandHAsBothDayAbsent"])) + "','0','" + EscapeQuotes(drCategory["AbsentDayType"].ToString() == "" ? "Half Day" : drCategory["AbsentDayType"]) + "','" + EscapeQuotes(drCategory["ContiousLateDay"].ToString() == "" ? "0" : drCategory["ContiousLateDay"]) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["CalculateHalfDay"])) + "','" + EscapeQuotes(drCategory["HalfDayMins"].ToString() == "" ? "0" : drCategory["HalfDayMins"].ToString()) + "','" + Convert.ToInt32(Convert.ToBoolean(drCategory["CalculateHalfDay"])) + "','" + EscapeQuotes(drCategory["HalfDayMins"].ToString() == "" ? "0" : drCategory["HalfDayMins"].ToString()) + "','" + EscapeQuotes(drCategory["RecordStatus"]) + "')", cnSmart))
                            {
                                cmd.ExecuteNonQuery();
                            }
                            using (OleDbCommand cmd = new OleDbCommand("Select * from Categories where CategorySName='" + EscapeQuotes(drCategory["CategorySName"]) + "'", cnSmart))
                            {
                                dr = cmd.ExecuteReader();
                            }
                            if (dr.Read())
                            {
                                strCategoryId = dr["CategoryId"].ToString();
                            }
                        }
                        // Closed before the employee lookup reuses the reader variable.
                        dr.Close();
                        //Category End

                        using (OleDbCommand cmd = new OleDbCommand("Select * from Employees where EmployeeCode='" + EscapeQuotes(drEmployee["EmployeeCode"]) + "'", cnSmart))
                        {
                            dr = cmd.ExecuteReader();
                        }
                        // Only an employee whose EmployeeCode is not yet in the destination is
                        // inserted; an existing one is left unchanged, so running the import twice
                        // adds no second copy of an employee.
                        if (!dr.HasRows)
                        {
                            // Writes the resolved destination company, department and category
                            // ids, dates as yyyy-MM-dd, an empty LoginPassword, a fixed ShiftType,
                            // and IsRecieveNotification as 0 or 1 with an empty value taken as 0.
                            // Convert.ToDateTime throws on a DBNull DOJ, DOC, DOR or DOB while the
                            // text is built, and the outer catch logs the employee.
                            using (OleDbCommand cmdEmployee = new OleDbCommand("insert into Employees(EmployeeName,EmployeeCode,StringCode,NumericCode,Gender,CompanyId,DepartmentId,Designation,CategoryId,DOJ,DOC,DOR,EmployeeCodeInDevice,EmployeeRFIDNumber,EmployementType,Status,EmployeeDevicePassword,EmployeeDeviceGroup,FatherName,MotherName,ResidentialAddress,PermanentAddress,ContactNo,Email,DOB,PlaceOfBirth,Nomenee1,Nomenee2,Remarks,RecordStatus,Location,BLOODGROUP,WorkPlace,ExtensionNo,LoginName,LoginPassword,Grade,Team,IsRecieveNotification,LastModifiedBy,ShiftType) values('" + EscapeQuotes(drEmployee["EmployeeName"]) + "','" + EscapeQuotes(drEmployee["EmployeeCode"]) + "','" + EscapeQuotes(drEmployee["StringCode"]) + "','" + EscapeQuotes(drEmployee["NumericCode"]) + "','" + EscapeQuotes(drEmployee["Gender"]) + "','" + strCompanyId + "','" + strDepartmentId + "','" + EscapeQuotes(drEmployee["Designation"]) + "','" + strCategoryId + "','" + Convert.ToDateTime(drEmployee["DOJ"]).ToString("yyyy-MM-dd") + "','" + Convert.ToDateTime(drEmployee["DOC"]).ToString("yyyy-MM-dd") + "','" + Convert.ToDateTime(drEmployee["DOR"]).ToString("yyyy-MM-dd") + "','" + EscapeQuotes(drEmployee["EmployeeCodeInDevice"]) + "','" + EscapeQuotes(drEmployee["EmployeeRFIDNumber"]) + "','" + EscapeQuotes(drEmployee["EmployementType"]) + "','" + EscapeQuotes(drEmployee["Status"]) + "','" + EscapeQuotes(drEmployee["EmployeeDevicePassword"]) + "','" + EscapeQuotes(drEmployee["EmployeeDeviceGroup"]) + "','" + EscapeQuotes(drEmployee["FatherName"]) + "','" + EscapeQuotes(drEmployee["MotherName"]) + "','" + EscapeQuotes(drEmployee["ResidentialAddress"]) + "','" + EscapeQuotes(drEmployee["PermanentAddress"]) + "','" + EscapeQuotes(drEmployee["ContactNo"]) + "','" + EscapeQuotes(drEmployee["Email"]) + "','" + Convert.ToDateTime(drEmployee["DOB"]).ToString("yyyy-MM-dd") + "','" + EscapeQuotes(drEmployee["PlaceOfBirth"]) + "','" + EscapeQuotes(drEmployee["Nomenee1"]) + "','" + EscapeQuotes(drEmployee["Nomenee2"]) + "','" + EscapeQuotes(drEmployee["Remarks"]) + "','" + EscapeQuotes(drEmployee["RecordStatus"]) + "','" + EscapeQuotes(drEmployee["Location"]) + "','" + EscapeQuotes(drEmployee["BLOODGROUP"]) + "','" + EscapeQuotes(drEmployee["WorkPlace"]) + "','" + EscapeQuotes(drEmployee["ExtensionNo"]) + "','" + EscapeQuotes(drEmployee["LoginName"]) + "','','" + EscapeQuotes(drEmployee["Grade"]) + "','" + EscapeQuotes(drEmployee["Team"]) + "','" + (drEmployee["IsRecieveNotification"].ToString() != "" ? Convert.ToInt32(Convert.ToBoolean(drEmployee["IsRecieveNotification"])).ToString() : "0") + "','" + EscapeQuotes(drEmployee["LastModifiedBy"]) + "','Single Shift in a Day')", cnSmart))
                            {
                                // An insert failure caught here is added to strBuilder, and
                                // progress still advances for that employee.
                                try
                                {
                                    cmdEmployee.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    strBuilder.AppendLine("EmployeeCode-" + drEmployee["EmployeeCode"]?.ToString() + ",Error-" + ex.Message);
                                }
                            }
                        }
                        // Only employees that reach here advance the count; one logged by the
                        // outer catch does not move the bar.
                        dr.Close();
                        totalCount = totalCount + 1;
                        // Percentage of employees processed, truncated: 3 of 8 gives 37.5, stored
                        // as 37.
                        progress = (int)(((double)totalCount / (double)dtEmployee.Rows.Count) * 100);
                        // A percentage of at most 100 fits the bar's default range of 0 to 100;
                        // the Increment call that follows adds progress again and is capped at
                        // Maximum.
                        toolStripProgressBar1.Value = progress;
                        toolStripProgressBar1.Increment(progress);
                    }
                    catch (Exception ex)
                    {
                        // Catches failures in this employee's lookups and inserts, such as a
                        // missing source company, so the remaining employees still migrate.
                        strBuilder.AppendLine("EmployeeCode-" + drEmployee["EmployeeCode"]?.ToString() + ",Error-" + ex.Message);
                    }
                }
                // Runs once after the loop and touches every destination employee with Status
                // 'Working', not only those just copied, setting DOR to 3000-01-01.
                using (OleDbCommand cmd = new OleDbCommand("update Employees set DOR='3000-01-01 00:00' where Status='Working'", cnSmart))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            #region DeviceLogs
            // Source logs may sit in one DeviceLogs table and in monthly tables; all are gathered
            // into dtDeviceLogs before any device is copied.
            if (chk_DeviceLogs.Checked)
            {
                lbl_MigrationStatus.Text = "Migrating… DeviceLogs";
                totalCount = 0;
                toolStripProgressBar1.Value = 0;
                // Fixes the column order of dtDeviceLogs, which the Rows.Add values below follow
                // position by position, including AttDirection in two positions.
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection,AttDirection,WorkCode from DeviceLogs", cn))
                {
                    da.Fill(dtDeviceLogs);
                }
                // Tries one monthly table per month, from January 2010 up to three months after
                // the current date.
                DateTime dtFromMonthDate = Convert.ToDateTime("2010-01-01");
                DateTime dt = DateTime.Now.AddMonths(3);
                while (dtFromMonthDate <= dt)
                {
                    // The month is not zero-padded: March 2024 gives DeviceLogs_3_2024, the same
                    // form as the "M_yyyy" names used for the destination below.
                    var DeviceLogsTable = "DeviceLogs_" + dtFromMonthDate.Month + "_" + dtFromMonthDate.Year;
                    DataTable dtMonth = new DataTable();
                    // A month with no table in the source throws here and is skipped by the empty
                    // catch.
                    try
                    {
                        using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from " + DeviceLogsTable, cn))
                        {
                            da.Fill(dtMonth);
                        }
                        foreach (DataRow drRow in dtMonth.Rows)
                        {
                            // Copies each monthly row into dtDeviceLogs by position, converting
                            // DeviceId to int and both dates to DateTime.
                            dtDeviceLogs.Rows.Add(new object[] { Convert.ToDateTime(drRow["DownloadDate"]), Convert.ToInt32(drRow["DeviceId"]), Convert.ToString(drRow["UserId"]), Convert.ToDateTime(drRow["LogDate"]), Convert.ToString(drRow["Direction"]), Convert.ToString(drRow["AttDirection"]), Convert.ToString(drRow["AttDirection"]), Convert.ToString(drRow["WorkCode"]) });
                        }
                        // The monthly table is also merged in; repeated rows are skipped later by
                        // the count check made before each insert.
                        dtDeviceLogs.Merge(dtMonth);
                    }
                    catch (Exception) { }
                    dtFromMonthDate = dtFromMonthDate.AddMonths(1);
                }

                // Logs are copied device by device, so a log whose DeviceId matches no source
                // device is not copied.
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Devices", cn))
                {
                    da.Fill(dtDevices);
                }
                foreach (DataRow drDevice in dtDevices.Rows)
                {
                    try
                    {
                        // The source id selects this device's logs below; the destination id is
                        // what each copied log carries.
                        String strFromSourceDeviceId = "0";
                        strFromSourceDeviceId = drDevice["DeviceId"].ToString();
                        string strDestinationDeviceId = "0";
                        if (drDevice != null)
                        {
                            // Devices are matched by short name and inserted when absent, as with
                            // companies.
                            using (OleDbCommand cmd = new OleDbCommand("Select * from Devices where DeviceSName='" + EscapeQuotes(drDevice["DeviceSName"]) + "'", cnSmart))
                            {
                                dr = cmd.ExecuteReader();
                            }
                            if (dr.HasRows)
                            {
                                dr.Read();
                                strDestinationDeviceId = dr["DeviceId"].ToString();
                            }
                            else
                            {
                                // A source direction of "altinout" is stored as "Alternate In\Out
                                // Device" (one backslash once C# escaping applies); other values
                                // are copied unchanged. LastLogDownloadDate starts at 1900-01-01.
                                using (OleDbCommand cmd = new OleDbCommand("insert into Devices(DeviceFName,DeviceSName,DeviceDirection,SerialNumber,ConnectionType,IpAddress,LastLogDownloadDate) values('" + EscapeQuotes(drDevice["DeviceFName"]) + "','" + EscapeQuotes(drDevice["DeviceSName"]) + "','" + EscapeQuotes(drDevice["DeviceDirection"].ToString() == "altinout" ? "Alternate In\\Out Device" : drDevice["DeviceDirection"].ToString()) + "','" + EscapeQuotes(drDevice["SerialNumber"]) + "','" + EscapeQuotes(drDevice["ConnectionType"]) + "','" + EscapeQuotes(drDevice["IpAddress"]) + "','1900-01-01')", cnSmart))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                using (OleDbCommand cmd = new OleDbCommand("Select * from Devices where DeviceSName='" + EscapeQuotes(drDevice["DeviceSName"]) + "'", cnSmart))
                                {
                                    dr = cmd.ExecuteReader();
                                }
                                if (dr.Read())
                                {
                                    strDestinationDeviceId = dr["DeviceId"].ToString();
                                }
                            }
                            dr.Close();
                            // DeviceId is numeric, so the filter is unquoted: source id 4 gives
                            // "DeviceId=4".
                            DataRow[] drDeviceLogs = dtDeviceLogs.Select("DeviceId=" + strFromSourceDeviceId);
                            string cmdText = "";
                            string cmdCountText = "";
                            string tblName = "";
                            foreach (DataRow drDeviceLog in drDeviceLogs)
                            {
                                try
                                {
                                    // Picks the destination monthly table from the log's own date:
                                    // a LogDate in March 2024 gives DeviceLogs_3_2024, with a dbo.
                                    // prefix on SQL Server.
                                    if (strDatabaseType == "SQL Server")
                                        tblName = "dbo.DeviceLogs_" + Convert.ToDateTime(drDeviceLog["LogDate"]).ToString("M_yyyy");
                                    else
                                        tblName = "DeviceLogs_" + Convert.ToDateTime(drDeviceLog["LogDate"]).ToString("M_yyyy");

                                    // The destination DeviceId is written here, not the source
                                    // one. AttDirection fills both AttDirection and
                                    // AlternateAttDirection. WorkCode fills both StatusCode and
                                    // WorkCode. Built first, so that the catch below can run it
                                    // once it has made a missing month table.
                                    cmdText = "Insert into " + tblName + "(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection,AlternateAttDirection,StatusCode,WorkCode) values('" + Convert.ToDateTime(drDeviceLog["DownloadDate"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + strDestinationDeviceId + "','" + EscapeQuotes(drDeviceLog["UserId"]) + "','" + Convert.ToDateTime(drDeviceLog["LogDate"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeQuotes(drDeviceLog["Direction"]) + "','" + EscapeQuotes(drDeviceLog["AttDirection"]) + "','" + EscapeQuotes(drDeviceLog["AttDirection"]) + "','" + EscapeQuotes(drDeviceLog["WorkCode"]) + "','" + EscapeQuotes(drDeviceLog["WorkCode"]) + "')";

                                    // Checks for the same UserId and LogDate already in the
                                    // destination. SQL Server takes the date as a quoted string,
                                    // Access as a #-delimited literal, both from Convert.ToString
                                    // in the current culture's format. When the monthly table does
                                    // not exist yet, this count query throws and control goes to
                                    // the catch below.
                                    if (strDatabaseType == "SQL Server")
                                        cmdCountText = "Select count(*) from " + tblName + " where LogDate='" + Convert.ToString(drDeviceLog["LogDate"]) + "' and UserId='" + EscapeQuotes(drDeviceLog["UserId"]) + "'";
                                    else
                                        cmdCountText = "Select count(*) from " + tblName + " where LogDate=#" + Convert.ToString(drDeviceLog["LogDate"]) + "# and UserId='" + EscapeQuotes(drDeviceLog["UserId"]) + "'";
                                    int nRecordCount = 0;
                                    using (OleDbCommand cmd = new OleDbCommand(cmdCountText, cnSmart))
                                    {
                                        nRecordCount = Convert.ToInt32(cmd.ExecuteScalar());
                                    }
                                    // A log already present is not inserted again, so rerunning
                                    // the import does not repeat logs.
                                    if (nRecordCount == 0)
                                    {
                                        using (OleDbCommand cmd = new OleDbCommand(cmdText, cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A missing monthly table is detected only by the provider's
                                    // error text, so each branch depends on the exact message
                                    // wording of its database. After creating the table and
                                    // indexes, the insert in cmdText is run.
                                    if (ex.Message.Contains("Invalid object name 'dbo.DeviceLogs_") && strDatabaseType == "SQL Server")
                                    {
                                        // Creates the missing SQL Server monthly table; tblName
                                        // carries the dbo. prefix.
                                        using (OleDbCommand cmd = new OleDbCommand("CREATE TABLE " + tblName + "(DeviceLogId int IDENTITY(1,1) NOT NULL,AttenndanceMarkingType varchar(50) Null,	DownloadDate datetime NOT NULL,DeviceId int NOT NULL,UserId varchar(50) NOT NULL,LogDate datetime NOT NULL,Direction varchar(10) NOT NULL,AttDirection varchar(10) NOT NULL,AlternateAttDirection varchar(10) NULL,StatusCode varchar(10) NULL,WorkCode varchar(10) NULL,Duration int NULL,Remarks varchar(500) NULL,SMSFlag int NULL,VerificationMode varchar(50) NULL,IsApproved int NULL,LogRecordLocation nvarchar(1000) NULL,ManagerRemarks varchar(1000) NULL,AttMarkAndroidIMEINo varchar(50) NULL,Lattitude varchar(50),Longitude varchar(50),Temperature float,TemperatureState int,GeoFenceLocationId int)", cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Index names drop "dbo." so each monthly table gets its
                                        // own, e.g. IX_LogDate_UserId_DeviceId_DeviceLogs_3_2024.
                                        using (OleDbCommand cmd = new OleDbCommand("CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + tblName.Replace("dbo.", "") + " ON " + tblName + " (UserId ASC,LogDate ASC,IsApproved ASC,DeviceId ASC) INCLUDE ([AttDirection],[AttenndanceMarkingType],[Temperature])", cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Unique on UserId and LogDate with IGNORE_DUP_KEY = ON,
                                        // so SQL Server drops a repeated pair with a warning
                                        // instead of failing the insert.
                                        using (OleDbCommand cmd = new OleDbCommand("CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + tblName.Replace("dbo.", "") + " ON " + tblName + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)", cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Runs the insert that failed, now that the table exists.
                                        using (OleDbCommand cmd = new OleDbCommand(cmdText, cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    else if (ex.Message.Contains("cannot find the input table or query 'DeviceLogs_") || ex.Message.Contains("Could not find output table 'DeviceLogs_"))
                                    {
                                        // Matches the Jet error texts for a missing table, but
                                        // creates the table only when the destination is Access.
                                        if (strDatabaseType == "MS Access")
                                        {
                                            using (OleDbCommand cmd = new OleDbCommand("CREATE TABLE " + tblName + " (DeviceLogId AUTOINCREMENT Not Null,AttenndanceMarkingType Text(50), DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null,LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50),StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo,VerificationMode Text(50),IsApproved Number,LogRecordLocation Text(200) NULL,ManagerRemarks Text(200) NULL,AttMarkAndroidIMEINo Text(50) NULL,Constraint " + tblName + "_PK Primary Key (DeviceLogId))", cnSmart))
                                            {
                                                cmd.ExecuteNonQuery();
                                            }
                                            // Unique on UserId and LogDate, so Jet rejects a
                                            // second log for the same user and time.
                                            using (OleDbCommand cmd = new OleDbCommand("CREATE UNIQUE INDEX UIX_UserIdLogDate ON " + tblName + " (UserId ASC, LogDate ASC)", cnSmart))
                                            {
                                                cmd.ExecuteNonQuery();
                                            }
                                            using (OleDbCommand cmd = new OleDbCommand(cmdText, cnSmart))
                                            {
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                    }
                                    else if (ex.Message.ToLower().Contains("does not exist") && strDatabaseType == "Oracle")
                                    {
                                        if (cn.State == System.Data.ConnectionState.Broken || cn.State == System.Data.ConnectionState.Closed)
                                        {
                                            cn.Open();
                                        }
                                        // Upper-cases the name for the Oracle statements below,
                                        // e.g. DEVICELOGS_3_2024.
                                        tblName = tblName.ToUpper();
                                        using (OleDbCommand cmd = new OleDbCommand("CREATE TABLE " + tblName + "(DEVICELOGID 	 NUMBER(10,0) NOT NULL ENABLE,ATTENNDANCEMARKINGTYPE VARCHAR2(50) NULL,	DOWNLOADDATE DATE NOT NULL ENABLE,DEVICEID NUMBER(10,0) NOT NULL ENABLE,USERID VARCHAR2(50) NOT NULL ENABLE,LOGDATE DATE NOT NULL ENABLE,DIRECTION VARCHAR2(10) NULL,ATTDIRECTION VARCHAR2(10) NULL,ALTERNATEATTDIRECTION VARCHAR2(20) NULL,STATUSCODE VARCHAR2(10) NULL,WORKCODE VARCHAR2(10) NULL,DURATION NUMBER(10,0)  NULL,REMARKS VARCHAR2(500) NULL,SMSFLAG NUMBER(10,0)  NULL,VERIFICATIONMODE VARCHAR2(50) NULL,ISAPPROVED NUMBER(10,0)  NULL,LOGRECORDLOCATION VARCHAR2(200) NULL,MANAGERREMARKS VARCHAR2(200) NULL,ATTMARKANDROIDIMEINO VARCHAR2(50) NULL,CONSTRAINT " + tblName + "_PK PRIMARY KEY(DEVICELOGID))", cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Supplies DEVICELOGID as the table's current maximum plus
                                        // one when an insert leaves it null, e.g. 1 for an empty
                                        // table, since the column has no identity of its own.
                                        using (OleDbCommand cmd = new OleDbCommand("CREATE OR REPLACE TRIGGER  TGR_" + tblName + "  BEFORE insert on " + tblName + " for each row  WHEN (new.DEVICELOGID IS NULL) begin SELECT (SELECT NVL(MAX(DEVICELOGID),0)+1  FROM " + tblName + ") INTO :new.DEVICELOGID FROM   dual; end;", cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        using (OleDbCommand cmd = new OleDbCommand("ALTER TRIGGER TGR_" + tblName + " ENABLE", cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Unique on USERID and LOGDATE, like the indexes made for
                                        // the other databases.
                                        using (OleDbCommand cmd = new OleDbCommand("create unique index UIDX_" + tblName + " ON " + tblName + "(USERID,LOGDATE)", cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        using (OleDbCommand cmd = new OleDbCommand(cmdText, cnSmart))
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                        // Progress here counts devices, not logs: 1 of 4 devices gives 25.
                        totalCount = totalCount + 1;
                        progress = (int)(((double)totalCount / (double)dtDevices.Rows.Count) * 100);
                        toolStripProgressBar1.Value = progress;
                    }
                    catch (Exception ex)
                    {
                        // A failing device still advances the bar and is logged with its error
                        // text.
                        totalCount = totalCount + 1;
                        progress = (int)(((double)totalCount / (double)dtDevices.Rows.Count) * 100);
                        toolStripProgressBar1.Value = progress;
                        strDeviceBuilder.AppendLine("Error-" + ex.Message);
                    }
                }
                // ExecuteScalar returns the first group's count, and Convert.ToInt64 turns a null
                // result (no repeated group) into 0, so the delete runs only when at least one
                // UserId and LogDate pair repeats in DeviceLogs.
                string strQuery = "SELECT count(*) FROM DeviceLogs group by UserId, LogDate having count(*)>1";
                long records = 0;
                using (OleDbCommand cmd = new OleDbCommand(strQuery, cnSmart))
                {
                    records = Convert.ToInt64(cmd.ExecuteScalar());
                }
                if (records > 0)
                {
                    // Keeps the row with the highest DeviceLogId in each UserId and LogDate group
                    // and deletes the rest.
                    using (OleDbCommand cmd = new OleDbCommand("DELETE FROM DeviceLogs WHERE DeviceLogId NOT IN (SELECT MAX(DeviceLogId) FROM DeviceLogs GROUP BY UserId, LogDate)", cnSmart))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                // Called once, after the repeated rows in DeviceLogs are removed.
                new MigrationDAL().TransferLogstoMonthWiseTable();
            }
            #endregion

            #region SpecialEntries
            // Outdoor entries refer to employees by source id, so both employee tables are loaded
            // to translate ids through EmployeeCode.
            if (chk_SpecialEntries.Checked)
            {
                lbl_MigrationStatus.Text = "Migrating… OutDoor Entries";
                totalCount = 0;
                toolStripProgressBar1.Value = 0;
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from SpecialEntries", cn))
                {
                    da.Fill(dtSpecialEntries);
                }
                DataTable dtSourceEmployee = new DataTable();
                DataTable dtDestEmployee = new DataTable();
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Employees", cn))
                {
                    da.Fill(dtSourceEmployee);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Employees", cnSmart))
                {
                    da.Fill(dtDestEmployee);
                }
                foreach (DataRow drSpecialEntry in dtSpecialEntries.Rows)
                {
                    try
                    {
                        // Source EmployeeId to EmployeeCode; an id with no source employee throws
                        // IndexOutOfRangeException and the entry is logged.
                        String strEmployeeCode = dtSourceEmployee.Select("EmployeeId=" + drSpecialEntry["EmployeeId"].ToString())[0]["EmployeeCode"].ToString();
                        // EmployeeCode to destination EmployeeId; an employee not yet in the
                        // destination also throws here, so employees must have been migrated
                        // first, in this or an earlier import.
                        String strEmployeeId = dtDestEmployee.Select("EmployeeCode='" + EscapeQuotes(strEmployeeCode) + "'")[0]["EmployeeId"].ToString();
                        string strDuration = drSpecialEntry["Duration"].ToString();
                        DateTime dtSpecialEntryDate = Convert.ToDateTime(drSpecialEntry["FromDate"]);
                        DateTime dtToDate = Convert.ToDateTime(drSpecialEntry["ToDate"]);
                        string strBeginTime = drSpecialEntry["BeginTime"].ToString();
                        string strEndTime = drSpecialEntry["EndTime"].ToString();
                        bool blnIsApproved = Convert.ToBoolean(drSpecialEntry["IsApproved"]);
                        string strApprovedBy = drSpecialEntry["ApprovedBy"].ToString();
                        string strRemarks = drSpecialEntry["Remarks"].ToString();
                        string strLastModifiedBy = drSpecialEntry["LastModifiedBy"].ToString();
                        // Carries the entry to AssignEmployeeSpecialEntry as named fields; dates
                        // go as yyyy-MM-dd text and IsApproved as 0 or 1.
                        Hashtable htEmployeeSpecialEntry = new Hashtable();
                        htEmployeeSpecialEntry.Add("EmployeeSpecialEntryId", 0);
                        htEmployeeSpecialEntry.Add("EmployeeId", strEmployeeId);
                        htEmployeeSpecialEntry.Add("Duration", strDuration);
                        htEmployeeSpecialEntry.Add("SpecialEntryDate", dtSpecialEntryDate.ToString("yyyy-MM-dd"));
                        htEmployeeSpecialEntry.Add("ToDate", dtToDate.ToString("yyyy-MM-dd"));
                        htEmployeeSpecialEntry.Add("BeginTime", strBeginTime);
                        htEmployeeSpecialEntry.Add("EndTime", strEndTime);
                        htEmployeeSpecialEntry.Add("IsApproved", Convert.ToInt32(blnIsApproved));
                        htEmployeeSpecialEntry.Add("ApprovedBy", strApprovedBy);
                        htEmployeeSpecialEntry.Add("Remarks", strRemarks);
                        htEmployeeSpecialEntry.Add("LastModifiedBy", strLastModifiedBy);
                        // OutDoorType is fixed to Official, ApplicableSession to All, and both the
                        // modified and applied times are the moment of the import.
                        htEmployeeSpecialEntry.Add("OutDoorType", "Official");
                        htEmployeeSpecialEntry.Add("LastModifiedDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        htEmployeeSpecialEntry.Add("AppliedDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                        htEmployeeSpecialEntry.Add("ApplicableSession", "All");
                        // Approved entries get "Approved", all others "Applied".
                        if (blnIsApproved)
                        {
                            htEmployeeSpecialEntry.Add("ODApplicationStatus", "Approved");
                        }
                        else
                        {
                            htEmployeeSpecialEntry.Add("ODApplicationStatus", "Applied");
                        }
                        // An entry refused (a locked month) is listed with its reason.
                        string strResult = new EmployeeSpecialEntryDAL().AssignEmployeeSpecialEntry(htEmployeeSpecialEntry, "");
                        // An empty result means the entry was accepted.
                        if (strResult != "")
                        {
                            strOutDoorBuilder.AppendLine(strResult);
                        }
                        // Progress over the outdoor entries: 5 of 20 gives 25.
                        totalCount = totalCount + 1;
                        progress = (int)(((double)totalCount / (double)dtSpecialEntries.Rows.Count) * 100);
                        toolStripProgressBar1.Value = progress;
                    }
                    catch (Exception ex)
                    {
                        totalCount = totalCount + 1;
                        progress = (int)(((double)totalCount / (double)dtSpecialEntries.Rows.Count) * 100);
                        toolStripProgressBar1.Value = progress;
                        strOutDoorBuilder.AppendLine("Error-" + ex.Message);
                    }
                }
            }
            #endregion
            #region LeaveEntries
            // Leave entries are copied one leave type at a time, so each source type is resolved
            // to its destination id once, before its entries.
            if (chk_LeaveEntries.Checked)
            {
                lbl_MigrationStatus.Text = "Migrating… Leave Entries";
                totalCount = 0;
                toolStripProgressBar1.Value = 0;
                DataTable dtSourceEmployee = new DataTable();
                DataTable dtDestEmployee = new DataTable();
                DataTable dtDestLeaveTypes = new DataTable();
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from LeaveEntries", cn))
                {
                    da.Fill(dtLeaveEntries);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from LeaveTypes", cn))
                {
                    da.Fill(dtLeaveTypes);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Employees", cn))
                {
                    da.Fill(dtSourceEmployee);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Employees", cnSmart))
                {
                    da.Fill(dtDestEmployee);
                }
                using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from LeaveTypes", cnSmart))
                {
                    da.Fill(dtDestLeaveTypes);
                }
                // Destination id of the leave type being processed, used by each entry of that
                // type.
                string strLeaveId = "0";
                foreach (DataRow dr1 in dtLeaveTypes.Rows)
                {
                    string strLeaveTypeCode = dr1["LeaveTypeSName"].ToString();
                    string strOldLeaveId = dr1["LeaveTypeId"].ToString();
                    // LeaveTypeId is numeric, so the filter is unquoted: type 2 gives
                    // "LeaveTypeId=2".
                    var dtLeaveEntriesCopy = dtLeaveEntries.Select("LeaveTypeId=" + strOldLeaveId);
                    // The source short name is matched against the destination's LeaveTypeCode.
                    using (OleDbCommand cmd = new OleDbCommand("Select * from LeaveTypes where LeaveTypeCode='" + EscapeQuotes(strLeaveTypeCode) + "'", cnSmart))
                    {
                        dr = cmd.ExecuteReader();
                    }
                    if (dr.HasRows)
                    {
                        dr.Read();
                        strLeaveId = dr["LeaveTypeId"].ToString();
                    }
                    else
                    {
                        // Inserts the missing type with IsAllowNegativeBalance as 0 or 1, then
                        // re-reads it by code to get its new id.
                        using (OleDbCommand cmd = new OleDbCommand("insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,RecordStatus,IsAllowNegativeBalance) values('" + EscapeQuotes(dr1["LeaveTypeFName"]) + "','" + EscapeQuotes(dr1["LeaveTypeSName"]) + "','" + EscapeQuotes(dr1["CarryForwardLimit"]) + "','" + EscapeQuotes(dr1["Gender"]) + "','" + EscapeQuotes(dr1["YearlyLimit"]) + "','" + EscapeQuotes(dr1["Description"]) + "','" + EscapeQuotes(dr1["RecordStatus"]) + "','" + Convert.ToInt32(Convert.ToBoolean(dr1["IsAllowNegativeBalance"])) + "')", cnSmart))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        using (OleDbCommand cmd = new OleDbCommand("Select * from LeaveTypes where LeaveTypeCode='" + EscapeQuotes(dr1["LeaveTypeSName"]) + "'", cnSmart))
                        {
                            dr = cmd.ExecuteReader();
                        }
                        if (dr.Read())
                        {
                            strLeaveId = dr["LeaveTypeId"].ToString();
                        }
                    }
                    dr.Close();
                    foreach (DataRow drLeaveEntry in dtLeaveEntriesCopy)
                    {
                        try
                        {
                            // Same two-step employee translation as for outdoor entries; a missing
                            // employee throws and is logged.
                            String strEmployeeCode = dtSourceEmployee.Select("EmployeeId=" + drLeaveEntry["EmployeeId"].ToString())[0]["EmployeeCode"].ToString();
                            String strEmployeeId = dtDestEmployee.Select("EmployeeCode='" + EscapeQuotes(strEmployeeCode) + "'")[0]["EmployeeId"].ToString();
                            string strLeaveStatus = drLeaveEntry["LeaveStatus"].ToString();
                            DateTime dtFromDate = Convert.ToDateTime(drLeaveEntry["FromDate"]);
                            DateTime dtToDate = Convert.ToDateTime(drLeaveEntry["ToDate"]);
                            bool blnIsApproved = Convert.ToBoolean(drLeaveEntry["IsApproved"]);
                            string strApprovedBy = drLeaveEntry["ApprovedBy"].ToString();
                            string strRemarks = drLeaveEntry["Remarks"].ToString();
                            string strLastModifiedBy = drLeaveEntry["LastModifiedBy"].ToString();
                            // Turns the source status into a day fraction: FullDay 1.00, HalfDay
                            // .50, 3/4Day .75, QuarterDay .25; any other status stays .00.
                            string strLoCustom = ".00";
                            if (strLeaveStatus == "FullDay")
                            {
                                strLoCustom = "1.00";
                            }
                            else if (strLeaveStatus == "HalfDay")
                            {
                                strLoCustom = ".50";
                            }
                            else if (strLeaveStatus == "3/4Day")
                            {
                                strLoCustom = ".75";
                            }
                            else if (strLeaveStatus == "QuarterDay")
                            {
                                strLoCustom = ".25";
                            }
                            // Each entry is assigned for one employee, passed as single-item id
                            // and code lists.
                            EmployeeLeaveEntry leaveEntry = new EmployeeLeaveEntry();
                            leaveEntry.EmployeeCodes = new ArrayList();
                            leaveEntry.EmployeeIds = new ArrayList();
                            leaveEntry.EmployeeIds.Add(strEmployeeId);
                            leaveEntry.EmployeeCodes.Add(strEmployeeCode);
                            leaveEntry.LeaveTypeId = Convert.ToInt32(strLeaveId);
                            leaveEntry.LeaveDate = dtFromDate.ToString("yyyy-MM-dd");
                            leaveEntry.ToDate = dtToDate.ToString("yyyy-MM-dd");
                            leaveEntry.IsApproved = Convert.ToInt32(blnIsApproved);
                            leaveEntry.ApprovedBy = strApprovedBy;
                            leaveEntry.Remarks = strRemarks;
                            // LastModifiedBy is the logged-in user's login name, not the source
                            // value read above.
                            leaveEntry.LastModifiedBy = User.objSystemUser.LoginName;
                            leaveEntry.LeaveStatus = strLoCustom;
                            EmployeeLeaveEntryDAL objEmployeeLeaveEntryDAL = new EmployeeLeaveEntryDAL();
                            // A leave refused (no balance, locked month, ...) is listed with its reason.
                            string strResult = objEmployeeLeaveEntryDAL.AssignEmployeeLeaveEntry(leaveEntry, "");
                            // Any result not starting with the success text is kept as the reason.
                            if (!strResult.StartsWith("Leave Assigned Successfully"))
                            {
                                strLeaveBuilder.Append(strResult);
                            }
                        }
                        catch (Exception ex)
                        {
                            strLeaveBuilder.AppendLine("Error-" + ex.Message);
                        }
                        // Advances after each entry, successful or not; the denominator counts all
                        // source leave entries, so 10 of 40 gives 25.
                        totalCount = totalCount + 1;
                        progress = (int)(((double)totalCount / (double)dtLeaveEntries.Rows.Count) * 100);
                        toolStripProgressBar1.Value = progress;
                    }
                }
            }
            #endregion
            // Shown after every ticked phase finishes; the rows that failed, if any, are listed
            // instead of the success message.
            string strErrors = strBuilder.ToString() + strDeviceBuilder + strOutDoorBuilder + strLeaveBuilder;
            // The collectors are joined in phase order, so employee errors come first and leave
            // errors last.
            MessageBox.Show(strErrors == "" ? "The Migration process from Third Party to torraNiaSmartOfficeSuite has been Completed Successfully." : "These rows were not migrated:\n" + strErrors, "Migrate from ThirdParty to torraNiaSmartOfficeSuite", MessageBoxButtons.OK, strErrors == "" ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// Copies the dialog's FileName, once it closes, into the path box that ConnectToDB uses as
        /// the Access Data Source.
        /// </summary>
        private void btn_FilePath_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
            txt_FilePath.Text = openFileDialog1.FileName;
        }
    }
}
