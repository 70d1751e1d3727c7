/*
 * Writes audit rows into the AuditLogDetails table. Entity objects are flattened by reflection
 * into "Name-…&& Value -…" text, or compared with an older snapshot so that only changed
 * properties are written. Inside an ASP.NET-hosted app domain, the logged-in user must be found in
 * the session, or nothing is written. Outside one, rows are written with 'Admin' as the modifier.
 * Each insert opens the connection that DatabaseGlobal supplies, runs
 * SmartOfficePayroll_ExecuteNonQuery and closes the connection in a finally block. GetIP supplies
 * the source column and EscapeSql doubles quotes in text values.
 */
#region Using Directives

using pelteLin_Library.ClassObj;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Web;
using System.Web.UI;

#endregion

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Relies on inherited members it does not define here: DatabaseType, OpenConnection,
    /// CloseConnection, objOleDbConnection and SmartOfficePayroll_ExecuteNonQuery.
    /// </summary>
    public class AuditLogManagement : DatabaseGlobal
    {

        #region Public Methods

        /// <summary>
        /// Type is the current entity object and OlderType is its optional earlier state. A
        /// non-zero EmployeeId replaces the EmpName and EmpCode arguments with looked-up values.
        /// The method returns without writing when no session user is found or when the diff is
        /// empty.
        /// </summary>
        public void AddAuditLogEntry(object Type, object OlderType = null, string EmpName="",string EmpCode="", string Command = "", int EmployeeId = 0)
        {
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            Models.Employee objemployee = new Models.Employee();
            // The lookup overrides whatever EmpName and EmpCode the caller passed.
            if (EmployeeId != 0)
            {
                objemployee = objEmployeeManagement.GetEmployeeDetails(EmployeeId);
                EmpCode = objemployee.EmployeeCode;
                EmpName = objemployee.EmployeeName;
            }

            // HttpRuntime.AppDomainAppId is null when the code is not hosted by ASP.NET, which
            // selects the non-web branch further down.
            if (HttpRuntime.AppDomainAppId != null)
            {
                SystemUser objSystemUser = new SystemUser();
                // The if has no else, so a hosted call without a current HttpContext, such as one
                // from a background thread, writes nothing.
                if (System.Web.HttpContext.Current != null)
                {
                    string ipAddress = GetIP();
               
                    // The session must hold a SystemUser under "objSystemUser". Its LoginName
                    // becomes the ModifiedBy column.
                    if (HttpContext.Current.Session["objSystemUser"] != null)
                    {
                        objSystemUser = HttpContext.Current.Session["objSystemUser"] as SystemUser;
                    }
                    else
                    {
                        //user is not login then return
                        return;
                    }

                    if (ipAddress == null)
                    {
                        ipAddress = "";
                    }
                    string Values = "";
                    // Without an older snapshot, every public property is listed. For example,
                    // Name="A" and Age=5 give "Name-Name&& Value -A\nName-Age&& Value -5\n". A
                    // null property adds an empty value, because null?.ToString() concatenates as
                    // an empty string.
                    if (OlderType == null)
                    {
                        foreach (PropertyInfo propertyInfo in Type.GetType().GetProperties())
                        {
                            Values += "Name-" + propertyInfo.Name + "&& Value -" +
                              (propertyInfo.GetValue(Type, null))?.ToString() + "\n";
                        }

                    }
                    else
                    {
                        // Each new property is paired with every old property, and only pairs with
                        // the same name are compared. The two objects may be of different types,
                        // as long as the property names line up.
                        foreach (PropertyInfo ps in Type.GetType().GetProperties())
                        {
                            foreach (PropertyInfo ps2 in OlderType.GetType().GetProperties())
                            {
                                // An exact, case-insensitive "employeeid" property sets EmpCode
                                // and EmpName. A non-zero EmployeeId argument takes precedence
                                // over the entity's own value for this lookup.
                                if (ps.Name.ToLower()=="employeeid")
                                {

                                    string EmployeeId1 =ps.GetValue(Type, null).ToString().Trim();
                                    string s1 = "";
                                    if (EmployeeId > 0)
                                    {
                                        s1 = objEmployeeManagement.GetEmployeeCodeEmployeeName(EmployeeId.ToString());
                                    }
                                    else
                                    {
                                        s1 = objEmployeeManagement.GetEmployeeCodeEmployeeName(EmployeeId1);
                                    }
                                    // The lookup result is split on '$', with the code first and
                                    // the name second. For example, "CODE$NAME" gives "CODE" and
                                    // "NAME". A result without '$' makes index 1 throw.
                                    EmpCode = s1.Split('$')[0];
                                    EmpName = s1.Split('$')[1];
                                }
                                // Any property whose name ends in "Id" or "ID" (such as
                                // EmployeeId) is left out of the diff.
                                if (ps.Name == ps2.Name && !(ps.Name.EndsWith("Id") || ps.Name.EndsWith("ID")))
                                {
                                    string newval = "";
                                    string oldval = "";
                                    // Both sides default to trimmed ToString text, and null
                                    // becomes "". As a result, null and an empty string compare as
                                    // unchanged.
                                    if (ps.GetValue(Type, null) != null)
                                    {
                                        newval = ps.GetValue(Type, null).ToString().Trim();
                                    }
                                    if (ps2.GetValue(OlderType, null) != null)
                                    {
                                        oldval = ps2.GetValue(OlderType, null).ToString().Trim();
                                    }
                                    // Dates are compared by day only. Two values on the same day
                                    // with different times produce the same "yyyy-MM-dd" text, so
                                    // no entry is written for them.
                                    if (ps.PropertyType == typeof(DateTime))
                                    {
                                        if (ps.GetValue(Type, null) != null)
                                        {
                                            newval = Convert.ToDateTime(ps.GetValue(Type, null)).ToString("yyyy-MM-dd").Trim();
                                        }
                                        if (ps2.GetValue(OlderType, null) != null)
                                        {
                                            oldval = Convert.ToDateTime(ps2.GetValue(OlderType, null)).ToString("yyyy-MM-dd").Trim();
                                        }
                                    }
                                    // Both sides are normalised so that scale differences do not
                                    // count as changes. For example, 12m gives "12" and 12.00m
                                    // gives "12.00", which becomes "12", so the two are treated as
                                    // equal.
                                    if (ps.PropertyType == typeof(decimal))
                                    {
                                        if (ps.GetValue(Type, null) != null)
                                        {
                                            newval = Convert.ToDecimal(ps.GetValue(Type, null)).ToString().Trim().Replace(".00", "");
                                        }
                                        if (ps2.GetValue(OlderType, null) != null)
                                        {
                                            oldval = Convert.ToDecimal(ps2.GetValue(OlderType, null)).ToString().Trim().Replace(".00", "");
                                        }
                                    }
                                    if (ps.PropertyType == typeof(double))
                                    {
                                        if (ps.GetValue(Type, null) != null)
                                        {
                                            newval = Convert.ToDouble(ps.GetValue(Type, null)).ToString().Trim().Replace(".00", "");
                                        }
                                        if (ps2.GetValue(OlderType, null) != null)
                                        {
                                            oldval = Convert.ToDouble(ps2.GetValue(OlderType, null)).ToString().Trim().Replace(".00", "");
                                        }
                                    }
                                    // Only the new value is recorded. When the old text is
                                    // "0001-01-01", the default DateTime, the change is skipped,
                                    // so filling in a previously unset date is not logged.
                                    if (newval != oldval && oldval != "0001-01-01" )
                                    {
                                        Values += "Name-" + ps.Name + "&& Value -" + newval +"\n";
                                    }
                                }
                            }
                        }
                    }

                    // An empty diff means nothing changed, so no row is inserted.
                    if (string.IsNullOrWhiteSpace(Values))
                    {
                        return;
                    }
                    // For MS Access, text longer than 195 characters is cut to its first 194
                    // characters. For example, 200 characters become 194, while exactly 195
                    // characters are kept as they are.
                    if (DatabaseType == "MS Access")
                    {
                    if(Values.Length>195)
                        Values = Values.Remove(194);
                     
                    }
                    // There is no catch here, so database errors reach the caller, while the
                    // finally block still closes the connection.
                    try
                    {
                        OpenConnection();

                        // Other databases cap the text at 3800 characters. The cap runs after the
                        // Access cut, so Access text never reaches it.
                        if (Values.Length > 3800)
                        {
                            Values = Values.Remove(3800);
                        }
                        // Entity is the runtime type name and EventDate is local time as
                        // "yyyy-MM-dd HH:mm:ss". OperationName is fixed to 'AddEdit'. Single
                        // quotes are removed from Command, while other text values have them
                        // doubled by EscapeSql.
                        string sql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + Type.GetType().Name +
                                 "', '" + EscapeSql(Values) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + EscapeSql(objSystemUser.LoginName) + "', '" + ipAddress +
                                 "','AddEdit','"+ EscapeSql(EmpName) + "','" + EscapeSql(EmpCode) + "','"+ Command.Replace("'","")  +"')";
                        SmartOfficePayroll_ExecuteNonQuery(sql);
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }

            }
            else
            {
                // The non-web path skips the session check and the diff, even when OlderType is
                // supplied. It lists every property, separated by tabs, uses " Value -" without
                // "&&", and has no empty check or 3800 cap.
                string ipAddress = GetIP();
                if (ipAddress == null)
                {
                    ipAddress = "";
                }
                string Values = "";
                {
                    foreach (PropertyInfo propertyInfo in Type.GetType().GetProperties())
                    {
                        Values += "Name-" + propertyInfo.Name + " Value -" + (propertyInfo.GetValue(Type, null))?.ToString() + "\t";
                    }
                }
                if (DatabaseType == "MS Access")
                {
                    if (Values.Length > 195)
                        Values = Values.Remove(194);

                }
                // Any exception is swallowed here, so a failed insert is silent on this path.
                try
                {
                    OpenConnection();
                    // ModifiedBy is the literal 'Admin', because no session user exists on this
                    // path.
                    string sql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + Type.GetType().Name +
                                       "', '" + EscapeSql(Values) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 'Admin', '" + ipAddress +
                                        "','AddEdit','" + EscapeSql(EmpName) + "','" + EscapeSql(EmpCode) + "' , '" + Command.Replace("'", "") + "')";
                    SmartOfficePayroll_ExecuteNonQuery(sql);
                }
                catch (Exception)
                {

                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Writes caller-supplied text against an employee with an empty Entity and Command. It
        /// always uses 'Admin' as the modifier, whatever the session holds. Convert.ToInt32 turns a
        /// null EmployeeId into 0, so both null and 0 skip logging entirely.
        /// </summary>
        public void AddAuditLogEntryWithEmployee(object EmployeeId, string EntityValues)
        {
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();


            if (Convert.ToInt32(EmployeeId) != 0)
            {
              
                // The lookup and the '$' split run outside the try block, so failures there reach
                // the caller.
                string s1 = objEmployeeManagement.GetEmployeeCodeEmployeeName(EmployeeId);
                string EmpCode = s1.Split('$')[0];
                string EmpName = s1.Split('$')[1];
                string ipAddress = GetIP();
                if (ipAddress == null)
                {
                    ipAddress = "";
                }
                // Insert errors are swallowed, and EntityValues is not truncated for any database
                // type.
                try
                {
                    OpenConnection();
                    string sql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + ""+
                                     "', '" + EscapeSql(EntityValues) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 'Admin', '" + ipAddress +
                                      "','AddEdit','" + EscapeSql(EmpName) + "','"+ EscapeSql(EmpCode) + "' , '')";
                    SmartOfficePayroll_ExecuteNonQuery(sql);
                }
                catch (Exception)
                {
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Mirrors AddAuditLogEntry, but the web path records OperationName 'Delete', and the
        /// employee lookup follows the rule described at its own condition below.
        /// </summary>
        public void DeleteLogAuditLogEntry(object Type, object OlderType = null, string EmpName="",string EmpCode="", string Command = "", int EmployeeId = 0)
        {
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            Models.Employee objemployee = new Models.Employee();
            if (EmployeeId != 0)
            {
                objemployee = objEmployeeManagement.GetEmployeeDetails(EmployeeId);
                EmpCode = objemployee.EmployeeCode;
                EmpName = objemployee.EmployeeName;
            }
            if (HttpRuntime.AppDomainAppId != null)
            {

                SystemUser objSystemUser = new SystemUser();
                if (System.Web.HttpContext.Current != null)
                {
                    string ipAddress = GetIP();
                   
                    if (HttpContext.Current.Session["objSystemUser"] != null)
                    {
                        objSystemUser = HttpContext.Current.Session["objSystemUser"] as SystemUser;
                    }
                    else
                    {
                        //user is not login then return
                        return;
                    }

                    if (ipAddress == null)
                    {
                        ipAddress = "";
                    }
                    string Values = "";
                    if (OlderType == null)
                    {
                        foreach (PropertyInfo propertyInfo in Type.GetType().GetProperties())
                        {
                            Values += "Name-" + propertyInfo.Name + "&& Value -" +
                              (propertyInfo.GetValue(Type, null))?.ToString() + "\n";
                        }

                    }
                    else
                    {
                        foreach (PropertyInfo ps in Type.GetType().GetProperties())
                        {
                            foreach (PropertyInfo ps2 in OlderType.GetType().GetProperties())
                            {
                                // This matches any property whose name contains "employeeid", such
                                // as a longer name ending in EmployeeId. The entity's value is
                                // always used and the EmployeeId argument is not consulted. When
                                // several properties match, the last one iterated sets EmpCode and
                                // EmpName.
                                if (ps.Name.ToLower().Contains("employeeid"))
                                {



                                    string EmployeeId1 =ps.GetValue(Type,null).ToString().Trim();

                                    string s1 = objEmployeeManagement.GetEmployeeCodeEmployeeName(EmployeeId1);
                                    EmpCode = s1.Split('$')[0];
                                    EmpName = s1.Split('$')[1];
                                }
                                if (ps.Name == ps2.Name && !(ps.Name.EndsWith("Id") || ps.Name.EndsWith("ID")))
                                {
                                    string newval = "";
                                    string oldval = "";
                                    if (ps.GetValue(Type, null) != null)
                                    {
                                        newval = ps.GetValue(Type, null).ToString().Trim();
                                    }
                                    if (ps2.GetValue(OlderType, null) != null)
                                    {
                                        oldval = ps2.GetValue(OlderType, null).ToString().Trim();
                                    }
                                    if (ps.PropertyType == typeof(DateTime))
                                    {
                                        if (ps.GetValue(Type, null) != null)
                                        {
                                            newval = Convert.ToDateTime(ps.GetValue(Type, null)).ToString("yyyy-MM-dd").Trim();
                                        }
                                        if (ps2.GetValue(OlderType, null) != null)
                                        {
                                            oldval = Convert.ToDateTime(ps2.GetValue(OlderType, null)).ToString("yyyy-MM-dd").Trim();
                                        }
                                    }
                                    if (ps.PropertyType == typeof(decimal))
                                    {
                                        if (ps.GetValue(Type, null) != null)
                                        {
                                            newval = Convert.ToDecimal(ps.GetValue(Type, null)).ToString().Trim().Replace(".00", "");
                                        }
                                        if (ps2.GetValue(OlderType, null) != null)
                                        {
                                            oldval = Convert.ToDecimal(ps2.GetValue(OlderType, null)).ToString().Trim().Replace(".00", "");
                                        }
                                    }
                                    if (ps.PropertyType == typeof(double))
                                    {
                                        if (ps.GetValue(Type, null) != null)
                                        {
                                            newval = Convert.ToDouble(ps.GetValue(Type, null)).ToString().Trim().Replace(".00", "");
                                        }
                                        if (ps2.GetValue(OlderType, null) != null)
                                        {
                                            oldval = Convert.ToDouble(ps2.GetValue(OlderType, null)).ToString().Trim().Replace(".00", "");
                                        }
                                    }

                                    if (newval != oldval && oldval != "0001-01-01")
                                    {
                                        Values += "Name-" + ps.Name + "&& Value -" + newval+ "\n";
                                    }
                                }
                            }
                        }
                    }

                    // With nothing changed, no delete row is written.
                    if (string.IsNullOrWhiteSpace(Values))
                    {
                        return;
                    }
                    if (DatabaseType == "MS Access")
                    {
                        if (Values.Length > 195)
                            Values = Values.Remove(194);

                    }
                    // As in the add path, database errors propagate while the connection is still
                    // closed.
                    try
                    {
                        OpenConnection();

                        if (Values.Length>3800)
                        {
                            Values = Values.Remove(3800);
                        }
                        string sql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + Type.GetType().Name +
                                 "', '" + EscapeSql(Values) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + EscapeSql(objSystemUser.LoginName) + "', '" + ipAddress +
                                 "','Delete','" + EscapeSql(EmpName) + "','" + EscapeSql(EmpCode) + "','" + Command.Replace("'", "") + "')";
                        SmartOfficePayroll_ExecuteNonQuery(sql);
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }
            else
            {
                string ipAddress = GetIP();
                if (ipAddress == null)
                {
                    ipAddress = "";
                }
                string Values = "";
                {
                    foreach (PropertyInfo propertyInfo in Type.GetType().GetProperties())
                    {
                        Values += "Name-" + propertyInfo.Name + " Value -" + (propertyInfo.GetValue(Type, null))?.ToString() + "\t";
                    }
                }
                if (DatabaseType == "MS Access")
                {
                    if (Values.Length > 195)
                        Values = Values.Remove(194);

                }
                try
                {

                    OpenConnection();
                    string sql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + Type.GetType().Name +
                                       "', '" + EscapeSql(Values) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 'Admin', '" + ipAddress +
                                        "','AddEdit','" + EscapeSql(EmpName) + "','" + EscapeSql(EmpCode) + "' , '" + Command.Replace("'", "")  +"')";
                    SmartOfficePayroll_ExecuteNonQuery(sql);
                }
                catch (Exception)
                {

                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Takes prebuilt text instead of an object, so no reflection or diff happens. The outer
        /// try/catch swallows every exception, including lookup and database errors, so callers
        /// never see a failure.
        /// </summary>
        public void DeleteLogAuditLogEntry(string Entity,string EntityValues, string EmpName="",string EmpCode="", string Command = "", int EmployeeId = 0)
        {
            try
            {
                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                Models.Employee objemployee = new Models.Employee();
                if (EmployeeId != 0)
                {
                    objemployee = objEmployeeManagement.GetEmployeeDetails(EmployeeId);
                    EmpCode = objemployee.EmployeeCode;
                    EmpName = objemployee.EmployeeName;
                }
                // The Access truncation to 194 characters happens before the session check, so it
                // applies on both paths.
                if (DatabaseType == "MS Access")
                {
                    if (EntityValues.Length > 195)
                        EntityValues = EntityValues.Remove(194);

                }
                if (HttpRuntime.AppDomainAppId != null)
                {

                    SystemUser objSystemUser = new SystemUser();
                    if (System.Web.HttpContext.Current != null)
                    {
                        string ipAddress = GetIP();
                        if (ipAddress == null)
                        {
                            ipAddress = "";
                        }
                     
                        // Without a session user, the method returns before opening a connection.
                        if (HttpContext.Current.Session["objSystemUser"] != null)
                        {
                            objSystemUser = HttpContext.Current.Session["objSystemUser"] as SystemUser;
                        }
                        else
                        {
                            //user is not login then return
                            return;
                        }

                        try
                        {
                            OpenConnection();

                            // Entity is caller-supplied here, so it is escaped, unlike the type
                            // name used by the object overloads.
                            string sql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + EscapeSql(Entity) +
                                     "', '" + EscapeSql(EntityValues) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + EscapeSql(objSystemUser.LoginName) + "', '" + ipAddress +
                                     "','Delete','" + EscapeSql(EmpName) + "','" + EscapeSql(EmpCode) + "' , '" + Command.Replace("'", "") + "')";
                            SmartOfficePayroll_ExecuteNonQuery(sql);
                        }
                        finally
                        {
                            CloseConnection();
                        }
                    }

                }
                else
                {
                    string ipAddress = GetIP();
                    if (ipAddress == null)
                    {
                        ipAddress = "";
                    }
                   
                    try
                    {
                        OpenConnection();
                        // The non-web branch records 'Admin' as the modifier with OperationName
                        // 'Delete'.
                        string sql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + EscapeSql(Entity) +
                                           "', '" + EscapeSql(EntityValues) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 'Admin', '" + ipAddress +
                                            "','Delete' ,'" + EscapeSql(EmpName) + "','" + EscapeSql(EmpCode) + "' , '" + Command.Replace("'", "")  +"')";
                        SmartOfficePayroll_ExecuteNonQuery(sql);
                    }

                    finally
                    {
                        CloseConnection();
                    }
                }
            }
            catch (Exception)
            {

              
            }
        }
        #endregion

        public void AddAuditLogStaticEntry(string Name, string Ids, string MonthYear)
        {
            SystemUser objSystemUser = new SystemUser();
            string ipAddress = GetIP();
            // Returns without touching the database when no user is in the session.
            if (HttpContext.Current.Session["objSystemUser"] != null)
            {
                objSystemUser = HttpContext.Current.Session["objSystemUser"] as SystemUser;
            }
            else
            {
                //user is not login then return
                return;
            }

            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand = new OleDbCommand("usp_AuditLogInsert", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Returns the local IPv4 address, a colon and the machine's host name. These describe the
        /// server running this code, not the web client. Any exception yields an empty string.
        /// </summary>
        public string GetIP()
        {
            try
            {
                string strIpAddress;
                string HostName = "";
                // Connecting a datagram socket sends no packet. It only makes the operating system
                // pick the local interface that would route to the given endpoint, and that
                // interface's address is then read back.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    socket.Connect("8.8.8.8", 65530);
                    IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                    strIpAddress = endPoint.Address.ToString();
                    HostName = Dns.GetHostName();
                 }
                
                
                // Both parts are joined into one value stored in ModifiedFromSystemIP.
                return strIpAddress + ":" + HostName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Doubles single quotes so text stays inside a quoted SQL literal. For example, "it's"
        /// becomes "it''s", and null becomes "".
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
