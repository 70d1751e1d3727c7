/*
 * Reads, inserts, updates and deletes rows of PRoll_EmployeeExpenseClaim, and writes audit rows to
 * AuditLogDetails, using connection and query helpers inherited from DatabaseGlobal. Each data
 * method opens the connection, builds one SQL string with the values pasted in as text, runs it,
 * and closes the connection in a finally block. A failing query therefore still releases the
 * connection, while the exception still reaches the caller. Text values pass through SqlText so
 * that embedded quotes stay inside their quoted literals. AddAuditLogEntry flattens any object's
 * public properties into one string by reflection, and uses GetIP to record the machine's address
 * and host name.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace TorroTec.DataAccessLayer
{
    public class ExpenseClaimManagement : DatabaseGlobal
    {
        public TorroTec.Models.ExpenseClaim objExpenseClaim;

        /// <summary>
        /// Returns every claim together with its sub-category name and the employee's code and
        /// name. Because both joins are INNER JOINs, a claim whose sub-category or employee row is
        /// missing is left out of the list.
        /// </summary>
        public List<TorroTec.Models.ExpenseClaim> GetExpenseClaim()
        {
            DataSet objDataSet = new DataSet();
            List< ExpenseClaim> lstExpenseClaim = new List<ExpenseClaim>();
            try
            {
                OpenConnection();
                string strsql = @"SELECT PRoll_EmployeeExpenseClaim.EmployeeExpenseClaimId, PRoll_EmployeeExpenseClaim.EmployeeId, PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId,PRoll_EmployeeExpenseClaim.PayrollMonth,PRoll_EmployeeExpenseClaim.Amount, PRoll_EmployeeExpenseClaim.InvoiceNumber, PRoll_EmployeeExpenseClaim.InvoiceDate,PRoll_EmployeeExpenseClaim.IsApproved, PRoll_EmployeeExpenseClaim.ApprovedBy,PRoll_EmployeeExpenseClaim.FileName, PRoll_EmployeeExpenseClaim.ApprovedOn,PRoll_EmployeeExpenseClaim.EmployeeRemarks, PRoll_EmployeeExpenseClaim.ManagerRemarks, PRoll_ExpenseSubCategory.ExpenseSubCategory,Employees.EmployeeCode, Employees.EmployeeName FROM  (PRoll_EmployeeExpenseClaim INNER JOIN PRoll_ExpenseSubCategory ON PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId = PRoll_ExpenseSubCategory.ExpenseSubCategoryId) INNER JOIN  Employees ON PRoll_EmployeeExpenseClaim.EmployeeId = Employees.EmployeeId ";

                // The joined rows land in the first table of objDataSet, which the next line reads
                // as Tables[0].
                SmartOfficePayroll_FillDataset(strsql, "", objDataSet, "");

                // CommonFunction.ConvertDataTable turns the rows into ExpenseClaim objects. If it
                // throws, the method ends by exception and the empty list above is never returned.
                lstExpenseClaim = CommonFunction.ConvertDataTable<ExpenseClaim>(objDataSet.Tables[0]);
            }
            finally
            {
                // The list is already built from the table at this point, so disposing the DataSet
                // here does not affect the result.
                objDataSet.Dispose();
                CloseConnection();
            }
            return lstExpenseClaim;
        }

        /// <summary>
        /// Returns "localAddress:hostName", or an empty string if creating the socket, connecting
        /// or resolving the host name throws.
        /// </summary>
        public string GetIP()
        {
            try
            {
                string ip;
                string host = "";
                using (System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.IP))
                {
                    // Connecting a UDP (Dgram) socket sends no packet, but it makes the OS choose
                    // a route and a local interface. LocalEndPoint then holds the IPv4 address
                    // this machine would use for outgoing traffic.
                    socket.Connect("8.8.8.8", 65530);
                    ip = (socket.LocalEndPoint as System.Net.IPEndPoint).Address.ToString();
                    host = System.Net.Dns.GetHostName();
                }
                return ip + ":" + host;
            }
            catch (Exception exp)
            {
                return "";
            }
        }
        /// <summary>
        /// Records one AddEdit audit row for the object passed as Type, storing its class name and
        /// a text dump of its public properties. A nonzero EmployeeId replaces EmpName and EmpCode
        /// with the values from the database. The web branch logs only when a session user exists.
        /// </summary>
        public void AddAuditLogEntry(object Type, string EmpName = "", string EmpCode = "", string Command = "", int EmployeeId = 0)
        {
            pelteLin_Library.ClassObj.SystemUser objSystemUser = new pelteLin_Library.ClassObj.SystemUser();
            EmployeeManagement objEmp = new EmployeeManagement();
            Employee objEmployee = new Employee();

            // This lookup runs before the hosting checks below, so it happens even when the web
            // branch then returns without logging anything.
            if (EmployeeId != 0)
            {
                objEmployee = objEmp.GetEmployeeDetails(EmployeeId);
                EmpCode = objEmployee.EmployeeCode;
                EmpName = objEmployee.EmployeeName;
            }

            // A non-null AppDomainAppId means the code runs under an ASP.NET host. That branch
            // takes the logged-in user from the session, while the other branch records 'Admin'.
            if (System.Web.HttpRuntime.AppDomainAppId != null)
            {
                // Outside a request, for example on a background thread, there is no context to
                // read a session from, so nothing is logged.
                if (System.Web.HttpContext.Current == null)
                {
                    return;
                }
                string IpAddress = GetIP();


                // Without an objSystemUser in the session there is no LoginName to store, so the
                // entry is skipped silently.
                if (System.Web.HttpContext.Current.Session["objSystemUser"] != null)
                {
                    objSystemUser = System.Web.HttpContext.Current.Session["objSystemUser"] as pelteLin_Library.ClassObj.SystemUser;
                }
                else
                {
                    return;
                }

                if (IpAddress == null)
                {
                    IpAddress = "";
                }

                string strcommand = "";
                // Dumps each public property as "Name-Prop&& -value" followed by a newline. For a
                // property Amount of 500 this adds "Name-Amount&& -500\n". A null value adds
                // nothing after the dash.
                System.Reflection.PropertyInfo[] properties = Type.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo property in properties)
                {
                    strcommand += "Name-" + property.Name + "&& -" + property.GetValue(Type, null) + "\n";
                }
                // For MS Access the dump is cut to its first 194 characters once it is longer than
                // 195. A 250-character dump keeps 194 characters, while a 195-character dump is
                // stored whole.
                if (DatabaseType == "MS Access" && strcommand.Length > 195)
                {
                    strcommand = strcommand.Remove(194);
                }

                {
                    try
                    {
                        OpenConnection();

                        // Command is the one text value that is not passed through SqlText. Its
                        // single quotes are removed instead of doubled, so "it's" is stored as
                        // "its".
                        string strsql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + Type.GetType().Name + "', '" + SqlText(strcommand) + "', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlText(objSystemUser.LoginName) + "', '" + SqlText(IpAddress) + "','AddEdit','" + SqlText(EmpName) + "','" + SqlText(EmpCode) + "','" + Command.Replace("'", "") + "')";
                        SmartOfficePayroll_ExecuteNonQuery(strsql, "");
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }
            else
            {

                // Non-web branch. It builds the same row, but the dump uses "Name-Prop Value
                // -value" entries separated by tabs.
                string IpAddress = GetIP();
                if (IpAddress == null)
                {
                    IpAddress = "";
                }
                string strcommand = "";
                System.Reflection.PropertyInfo[] properties = Type.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo property in properties)
                {
                    strcommand += "Name-" + property.Name + " Value -" + property.GetValue(Type, null) + "\t";
                }
                if (DatabaseType == "MS Access" && strcommand.Length > 195)
                {
                    strcommand = strcommand.Remove(194);
                }
                // Unlike the web branch, this branch swallows any exception from the insert. The
                // caller never learns that logging failed, but the connection is still closed.
                try
                {
                    OpenConnection();
                    // ModifiedBy is the fixed text 'Admin' here, because there is no session to
                    // name a user.
                    string strsql = "INSERT INTO AuditLogDetails (Entity, EntityValues, EventDate, ModifiedBy, ModifiedFromSystemIP,OperationName,EmpName,EmpCode,Command) Values ('" + Type.GetType().Name + "', '" + SqlText(strcommand) + "', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 'Admin', '" + SqlText(IpAddress) + "','AddEdit','" + SqlText(EmpName) + "','" + SqlText(EmpCode) + "' , '" + Command.Replace("'", "") + "')";
                    SmartOfficePayroll_ExecuteNonQuery(strsql, "");

                }
                catch (Exception exp)
                {

                }

                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Inserts a new claim row. Numeric ids and Amount go in unquoted. Dates are written as
        /// yyyy-MM-dd text, and IsApproved as the quoted text True or False.
        /// </summary>
        public void AddExpenseClaim(TorroTec.Models.ExpenseClaim objExpenseClaim)
        {
            try
            {
                OpenConnection();
                // The model property FileNames is stored in the column FileName, and
                // GetExpenseClaimDetails reads it back from that column.
                string strsql = "INSERT INTO PRoll_EmployeeExpenseClaim (EmployeeId, PayrollMonth,InvoiceNumber, InvoiceDate, IsApproved, ApprovedBy, ApprovedOn, EmployeeRemarks, ManagerRemarks,ExpenseSubCategoryId,Amount, ExpenseCategoryId,FileName,ModeOfPayment) " +
                                 " Values ( " + objExpenseClaim.EmployeeID.ToString() + ",  '" + objExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") + "', '" + SqlText(objExpenseClaim.InvoiceNumber) + "', '" + objExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "', '" + objExpenseClaim.IsApproved.ToString() + "', '" + SqlText(objExpenseClaim.ApprovedBy) + "','" + objExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") + "', '" + SqlText(objExpenseClaim.EmployeeRemarks) + "', '" + SqlText(objExpenseClaim.ManagerRemarks) + "'," + objExpenseClaim.ExpenseSubCategoryId.ToString() + "," + objExpenseClaim.Amount.ToString() + "," + objExpenseClaim.ExpenseCategoryId.ToString() + ",'" + SqlText(objExpenseClaim.FileNames) + "','" + SqlText(objExpenseClaim.ModeOfPayment) + "' ) ";
                SmartOfficePayroll_ExecuteNonQuery(strsql, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Overwrites every editable column of the claim identified by EmployeeExpenseClaimId. If
        /// no row has that id, the statement changes nothing.
        /// </summary>
        public void UpdateExpenseClaim(TorroTec.Models.ExpenseClaim objExpenseClaim)
        {
            try
            {
                OpenConnection();
                string strsql = "";
                // FileName is written only when a new non-blank value is supplied. With a null,
                // empty or whitespace FileNames, the second statement leaves the stored file name
                // as it is.
                if (!string.IsNullOrWhiteSpace(objExpenseClaim.FileNames))
                {
                    strsql = "UPDATE  PRoll_EmployeeExpenseClaim SET EmployeeId = " + objExpenseClaim.EmployeeID.ToString() + ", PayrollMonth = '" + objExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") + "',InvoiceNumber = '" + SqlText(objExpenseClaim.InvoiceNumber) + "', InvoiceDate='" + objExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "', IsApproved = '" + objExpenseClaim.IsApproved.ToString() + "', ApprovedBy= '" + SqlText(objExpenseClaim.ApprovedBy) + "', ApprovedOn = '" + objExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") + "', EmployeeRemarks = '" + SqlText(objExpenseClaim.EmployeeRemarks) + "', ManagerRemarks = '" + SqlText(objExpenseClaim.ManagerRemarks) + "',ExpenseSubCategoryId = " + objExpenseClaim.ExpenseSubCategoryId.ToString() + ",Amount = " + objExpenseClaim.Amount.ToString() + ", ExpenseCategoryId = " + objExpenseClaim.ExpenseCategoryId.ToString() + ",FileName = '" + SqlText(objExpenseClaim.FileNames) + "',ModeOfPayment = '" + SqlText(objExpenseClaim.ModeOfPayment) + "'  WHERE  EmployeeExpenseClaimId = " + objExpenseClaim.EmployeeExpenseClaimId.ToString();
                }
                else
                {
                    strsql = "UPDATE  PRoll_EmployeeExpenseClaim SET EmployeeId = " + objExpenseClaim.EmployeeID.ToString() + ", PayrollMonth = '" + objExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") + "',InvoiceNumber = '" + SqlText(objExpenseClaim.InvoiceNumber) + "', InvoiceDate='" + objExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "', IsApproved = '" + objExpenseClaim.IsApproved.ToString() + "', ApprovedBy= '" + SqlText(objExpenseClaim.ApprovedBy) + "', ApprovedOn = '" + objExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") + "', EmployeeRemarks = '" + SqlText(objExpenseClaim.EmployeeRemarks) + "', ManagerRemarks = '" + SqlText(objExpenseClaim.ManagerRemarks) + "',ExpenseSubCategoryId = " + objExpenseClaim.ExpenseSubCategoryId.ToString() + ",Amount = " + objExpenseClaim.Amount.ToString() + ", ExpenseCategoryId = " + objExpenseClaim.ExpenseCategoryId.ToString() + ",ModeOfPayment = '" + SqlText(objExpenseClaim.ModeOfPayment) + "'  WHERE  EmployeeExpenseClaimId = " + objExpenseClaim.EmployeeExpenseClaimId.ToString();
                }
                SmartOfficePayroll_ExecuteNonQuery(strsql, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Loads one claim by id. When no row matches, it returns a fresh ExpenseClaim whose
        /// EmployeeExpenseClaimId is 0, which callers can test for.
        /// </summary>
        public ExpenseClaim GetExpenseClaimDetails(int EmployeeExpenseClaimId)
        {
            DataSet objDataSet = new DataSet();
            ExpenseClaim objExpenseClaim = new ExpenseClaim();
            objExpenseClaim.EmployeeExpenseClaimId = 0;
            try
            {



                OpenConnection();
                String strSQL = " SELECT * FROM  PRoll_EmployeeExpenseClaim WHERE  EmployeeExpenseClaimId = " + EmployeeExpenseClaimId.ToString();
                SmartOfficePayroll_FillDataset(strSQL, "", objDataSet, "");
                CloseConnection();
                // Only the first row is mapped. Since the id is used as the key, at most one row
                // is expected.
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    objExpenseClaim.EmployeeExpenseClaimId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeExpenseClaimId"]);
                    objExpenseClaim.EmployeeID = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeId"]);
                    objExpenseClaim.PayrollMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayrollMonth"]);
                    objExpenseClaim.InvoiceNumber = Convert.ToString(objDataSet.Tables[0].Rows[0]["InvoiceNumber"]);
                    objExpenseClaim.InvoiceDate = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["InvoiceDate"]);
                    objExpenseClaim.IsApproved = Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsApproved"]);
                    objExpenseClaim.ApprovedBy = Convert.ToString(objDataSet.Tables[0].Rows[0]["ApprovedBy"]);
                    objExpenseClaim.ApprovedOn = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["ApprovedOn"]);
                    objExpenseClaim.EmployeeRemarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["EmployeeRemarks"]);
                    objExpenseClaim.ManagerRemarks = Convert.ToString(objDataSet.Tables[0].Rows[0]["ManagerRemarks"]);
                    objExpenseClaim.ExpenseCategoryId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["ExpenseCategoryId"]);
                    objExpenseClaim.ExpenseSubCategoryId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["ExpenseSubCategoryId"]);
                    objExpenseClaim.Amount = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["Amount"]);
                    // ModeOfPayment is mapped to an empty string when it holds DBNull.
                    // Convert.ToString also gives an empty string for DBNull, but the date,
                    // integer and boolean conversions throw on it.
                    objExpenseClaim.ModeOfPayment = objDataSet.Tables[0].Rows[0]["ModeOfPayment"] == DBNull.Value ? "" : Convert.ToString(objDataSet.Tables[0].Rows[0]["ModeOfPayment"]);
                    objExpenseClaim.FileNames = Convert.ToString(objDataSet.Tables[0].Rows[0]["FileName"]);
                }
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            return objExpenseClaim;
        }

        /// <summary>
        /// Deletes the claim with the given id, if one exists. A missing id runs without error and
        /// deletes nothing.
        /// </summary>
        public void DeleteExpenseClaim(int EmployeeExpenseClaimId)
        {
            try
            {
                OpenConnection();
                String strSQL = "DELETE FROM  PRoll_EmployeeExpenseClaim WHERE EmployeeExpenseClaimId = " + EmployeeExpenseClaimId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Doubles each single quote so the text stays one SQL string literal: O'Brien becomes
        /// O''Brien. Null stays null, and concatenating null yields nothing, so a null field is
        /// stored as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
