/*
 * Gathers employee and payroll data for today's notifications. Most methods run one query, either
 * fixed or extended by a caller's filter or trailing clause. Each fills a DataSet between
 * OpenConnection and CloseConnection and returns its first table. GetNotificationDataTable builds
 * today's date filters and calls those query methods and the pending month checklist once each. It
 * then turns every returned row into a type-and-text pair.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;


namespace TorroTec.DataAccessLayer
{
    public class NotificationManagement : DatabaseGlobal
    {

        #region <Employees Logic>

        /// <summary>
        /// Returns only the EmployeeId column for rows with RecordStatus=1; no birth date is
        /// selected.
        /// </summary>
        public DataTable GetEmpDOBDataTable()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "SELECT EmployeeId  FROM   Employees    WHERE RecordStatus=1  ";

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];

        }
        /// <summary>
        /// Returns every row and column of PRoll_TDSExemption, with no filter.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "select *from PRoll_TDSExemption ";

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];

        }
        /// <summary>
        /// Returns working employees with RecordStatus=1. A non-blank FilterExpression is joined
        /// with AND, while a null, empty or whitespace one keeps the base query. For example,
        /// passing DatePart(MM,DOB)=3 returns only working employees born in March.
        /// </summary>
        public DataTable GetEmpanniversaryDataTable(string FilterExpression = "")
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "SELECT EmployeeId,EmployeeCode,EmployeeName,DOB,DOJ,DOC,Gender  FROM   Employees    WHERE RecordStatus=1 and Status='Working'  ";
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    commandText = "SELECT EmployeeId,EmployeeCode,EmployeeName,DOB,DOJ,DOC,Gender  FROM   Employees    WHERE RecordStatus=1 and Status='Working'  and " + FilterExpression;
                }

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];

        }
        /// <summary>
        /// The inner join drops employees with no row in proll_EmployeeImportantDates.
        /// FilterExpression is optional and joined with AND, as in GetEmpanniversaryDataTable.
        /// </summary>
        public DataTable GetEmpMarriageAnniversaryDataTable(string FilterExpression = "")
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "SELECT Employees.EmployeeId,EmployeeCode,EmployeeName,Employees.DOB,DOJ,DOC,Gender,MarriageAnniversary  FROM   Employees inner join proll_EmployeeImportantDates on Employees.EmployeeId=proll_EmployeeImportantDates.EmployeeId    WHERE RecordStatus=1 and Status='Working'  ";
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    commandText = "SELECT Employees.EmployeeId,EmployeeCode,EmployeeName,Employees.DOB,DOJ,DOC,Gender,MarriageAnniversary  FROM   Employees  inner join proll_EmployeeImportantDates on Employees.EmployeeId=proll_EmployeeImportantDates.EmployeeId   WHERE RecordStatus=1 and Status='Working'  and " + FilterExpression;
                }

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];

        }
        /// <summary>
        /// SortExpression is appended as is after the conditions, so it must bring its own keyword,
        /// such as ORDER BY or AND. Null or empty returns the base list.
        /// </summary>
        public DataTable GetEmpanniversary_DataTable(string SortExpression)
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "SELECT EmployeeId,EmployeeCode,EmployeeName,DOB,DOJ,DOC,Gender  FROM   Employees    WHERE RecordStatus=1 and Status='Working'  " + SortExpression;

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];

        }
        /// <summary>
        /// Runs the same joined query as the marriage anniversary method, with SortExpression
        /// appended as is after the conditions.
        /// </summary>
        public DataTable GetEmpWeddinganniversary_DataTable(string SortExpression)
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "SELECT Employees.EmployeeId,EmployeeCode,EmployeeName,Employees.DOB,DOJ,DOC,Gender,MarriageAnniversary  FROM   Employees inner join proll_EmployeeImportantDates on Employees.EmployeeId=proll_EmployeeImportantDates.EmployeeId   WHERE RecordStatus=1 and Status='Working'  " + SortExpression;

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];

        }
        /// <summary>
        /// Builds a table of NotificationType and Notification text for today. Rows are added in a
        /// fixed order: birthdays, work anniversaries, marriage anniversaries, confirmations, then
        /// pending month checklists. Confirmations are queried before marriages even though they
        /// are added after them. Each employee query opens and closes its own connection.
        /// </summary>
        public DataTable GetNotificationDataTable()
        {
            DataTable dtNotifications = new DataTable();
            dtNotifications.Columns.Add("NotificationType", typeof(string));
            dtNotifications.Columns.Add("Notification", typeof(string));


            CheckBoxListsManagement oCheckBoxListsManagement = new CheckBoxListsManagement();


            // Birthday and work anniversary filters compare day and month only, so they match in
            // any year. On 7 March the birthday filter reads DatePart(DD,DOB)=7 and
            // DatePart(MM,DOB)=3.
            string FDObirth = "DatePart(DD,DOB)=" + DateTime.Now.Day + " and DatePart(MM,DOB)=" + DateTime.Now.Month;
            string FDWorkAnniversary = "DatePart(DD,DOJ)=" + DateTime.Now.Day + " and DatePart(MM,DOJ)=" + DateTime.Now.Month;
            // Matches DOC against a range on today's full date, from 00:00 to 23:59, so the stored
            // year must equal the current one too.
            string FDConfDate = "DOC between '" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00' and '" + DateTime.Now.ToString("yyyy-MM-dd") + " 23:59'";
            // Applies the same full-date range form to MarriageAnniversary.
            string FDMarriageAnniverarysry = "MarriageAnniversary between '" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00' and '" + DateTime.Now.ToString("yyyy-MM-dd") + " 23:59'";

            DataTable dtEmpQduration = GetEmpanniversaryDataTable(FDObirth);
            DataTable dtEmpWorkAnniversary = GetEmpanniversaryDataTable(FDWorkAnniversary);
            DataTable dtEmpConfirmanitaion = GetEmpanniversaryDataTable(FDConfDate);
            DataTable dtEmpMarriageAnniverarysry = GetEmpMarriageAnniversaryDataTable(FDMarriageAnniverarysry);
            // The returned rows must carry PayrollMonth and CheckBoxListName, which the last loop
            // reads.
            DataTable dtMonthCheckList = oCheckBoxListsManagement.GetPendingMonthCheckBoxListsDataTable();

            // Each matched employee yields one row per loop, so an employee matching several
            // filters gets one row per event.
            foreach (DataRow DR in dtEmpQduration.Rows)
            {
                string Notification = "Happy Birthday for Employee '" + DR["EmployeeName"] + "' and EmployeeCode '" + DR["EmployeeCode"] + "'";
                dtNotifications.Rows.Add("Birthday", Notification);
            }
            foreach (DataRow DR in dtEmpWorkAnniversary.Rows)
            {
                string Notification = "Happy Work Anniversary for Employee '" + DR["EmployeeName"] + "' and EmployeeCode '" + DR["EmployeeCode"] + "'";
                dtNotifications.Rows.Add("WorkAnniversary", Notification);
            }
            foreach (DataRow DR in dtEmpMarriageAnniverarysry.Rows)
            {
                string Notification = "Happy Marriage Anniversary for Employee '" + DR["EmployeeName"] + "' and EmployeeCode '" + DR["EmployeeCode"] + "'";
                dtNotifications.Rows.Add("MarriageAnniversary", Notification);
            }
            foreach (DataRow DR in dtEmpConfirmanitaion.Rows)
            {
                string Notification = "Confirmation for Employee '" + DR["EmployeeName"] + "' and EmployeeCode '" + DR["EmployeeCode"] + "'";
                dtNotifications.Rows.Add("Confirmation", Notification);
            }
            foreach (DataRow DR in dtMonthCheckList.Rows)
            {
                // PayrollMonth is converted to a DateTime and shown as yyyy-MM-dd. A DBNull there
                // makes Convert.ToDateTime throw, and the table is not returned.
                string Notification = "Pending CheckList for Month '" + Convert.ToDateTime(DR["PayrollMonth"]).ToString("yyyy-MM-dd") + "' and Name '" + DR["CheckBoxListName"] + "'";
                dtNotifications.Rows.Add("Month CheckList", Notification);
            }

            return dtNotifications;

        }
        #endregion
    }
}
