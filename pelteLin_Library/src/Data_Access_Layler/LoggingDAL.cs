using System;
using System.Data.OleDb;
using System.Net;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class LoggingDAL : DatabaseGlobal
    {
        /// <summary>
        /// Writes one line to AppChangeLog with the logged-in user and this machine's address.
        /// The table comes with the 8.1 to 8.4 upgrade; before it exists nothing is written, so
        /// the change being logged is never undone by its log.
        /// </summary>
        public void InserLog(string Message)
        {
            try
            {
                ConnctToDB();
                using (OleDbCommand objOleDbCommand = new OleDbCommand("Insert into AppChangeLog(ChangeDate,Message,ModifiedBy,IPAddress) values(?,?,?,?)", objOleDbConnection))
                {
                    objOleDbCommand.Parameters.AddWithValue("ChangeDate", DateTime.Now);
                    objOleDbCommand.Parameters.AddWithValue("Message", Message.Length > 400 ? Message.Substring(0, 400) : Message);
                    objOleDbCommand.Parameters.AddWithValue("ModifiedBy", User.objSystemUser == null ? "" : User.objSystemUser.LoginName ?? "");
                    objOleDbCommand.Parameters.AddWithValue("IPAddress", Dns.GetHostName());
                    objOleDbCommand.ExecuteNonQuery();
                }
            }
            catch (Exception) { }
        }
    }
}
