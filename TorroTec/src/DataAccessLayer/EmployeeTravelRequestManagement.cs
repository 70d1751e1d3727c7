/*
 * Stores and reads employee travel requests in Proll_EmployeeTravelRequest, using inherited
 * helpers from DatabaseGlobal to run SQL built as strings. A request is added after an overlap
 * check and a date-order check. It is later approved or declined through an update of its decision
 * fields, read back singly or in lists joined to Employees, and deleted only while it is not
 * approved. Every public method except GetTripNameByEmployeeTravelRequestID opens the shared
 * connection first and closes it in finally, so each call stands alone. Values reach SQL only
 * through ToSqlText for text, ToSqlDate or yyyy-MM-dd formatting for dates, ToSqlIdList for id
 * lists, or as typed numbers. Dates are written as #-delimited literals.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// OpenConnection, CloseConnection and the SmartOfficePayroll_ helpers come from
    /// DatabaseGlobal, and every method here depends on them for connection state and query
    /// execution.
    /// </summary>
    public class EmployeeTravelRequestManagement: DatabaseGlobal
    {
        /// <summary>
        /// Failures are reported by throwing, and a caller sees the success message only when both
        /// checks pass and the insert runs. IsAdminRequest picks which of the two insert shapes is
        /// used.
        /// </summary>
        public string AddEmployeeTravelRequest(EmployeeTravelRequest objEmployeeTravelRequest,bool IsAdminRequest=false)
        {
            try
            {
                OpenConnection();
                // This flags a clash when the new trip's date range overlaps any existing trip
                // for the employee, including a new trip that wholly covers an existing one.
                string SqlQuery = "Select count(*) from Proll_EmployeeTravelRequest where EmployeeId=" + objEmployeeTravelRequest.EmployeeId + " and " +
                    "(TripFromDate <= #" + ToSqlDate(objEmployeeTravelRequest.TripToDate) + "# and TripToDate >= #" + ToSqlDate(objEmployeeTravelRequest.TripFromDate) + "#)";
                // Touching ranges also count as a clash. With an existing trip from the 10th to
                // the 15th, a new trip from the 15th to the 18th gives TripFromDate 10 <= 18 and
                // TripToDate 15 >= 15, so the count is 1 and the add is refused.
                if (SmartOfficePayroll_ExecuteScalarInt(SqlQuery, "") > 0)
                {
                    throw new Exception("Trip is already exists between the given date.");
                }

                // The date-order check runs after the overlap query, so a reversed range can still
                // raise the overlap error first.
                if (Convert.ToDateTime(objEmployeeTravelRequest.TripFromDate).Date > Convert.ToDateTime(objEmployeeTravelRequest.TripToDate).Date)
                {
                    throw new Exception("Trip from date cannot be greater than trip todate.");
                }

                // Employee requests start unapproved (IsApproved 0), with 1900-01-01 marking that
                // there is no approve or decline date yet. Admin requests use the caller's
                // approval fields and take the current time as the decision date.
                if (IsAdminRequest==false)
                {

                    // Trip dates keep only the day, while AppliedOn is stamped with the current
                    // time down to the second. IsApproved is written as the literal 0, whatever
                    // the object holds.
                    SqlQuery = "INSERT INTO PRoll_EmployeeTravelRequest " +
                 "(EmployeeId, TripName,TripFromDate, TripToDate, TripDescription, IsApproved, AppliedOn, ApprovedDeclineOn,MOT,EstimatePrice,EstimateFileName) " +
                 " Values " +
                 "( " + objEmployeeTravelRequest.EmployeeId + ",'" + ToSqlText(objEmployeeTravelRequest.TripName) + "'," +
                 "#" + Convert.ToDateTime(objEmployeeTravelRequest.TripFromDate).ToString("yyyy-MM-dd") + "#," +
                 "#" + Convert.ToDateTime(objEmployeeTravelRequest.TripToDate).ToString("yyyy-MM-dd") + "#," +
                 "'" + ToSqlText(objEmployeeTravelRequest.TripDescription) + "',0," +
                 "#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#1900-01-01#,'" + ToSqlText(objEmployeeTravelRequest.MOT) + "','" + objEmployeeTravelRequest.EstimatePrice  + "','" + ToSqlText(objEmployeeTravelRequest.EstimateFileName) + "')";

                    SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");
                }
                else
                {

                    // Unlike the employee branch, this one also writes ApprovedBy and
                    // TravelClaimStatus. AppliedOn and ApprovedDeclineOn are filled from separate
                    // DateTime.Now calls, so the two can differ by a tick but normally match.
                    SqlQuery = "INSERT INTO PRoll_EmployeeTravelRequest " +
                 "(EmployeeId, TripName,TripFromDate, TripToDate, TripDescription, IsApproved,ApprovedBy, AppliedOn, ApprovedDeclineOn,MOT,EstimatePrice,EstimateFileName,TravelClaimStatus) " +
                 " Values " +
                 "( " + objEmployeeTravelRequest.EmployeeId + ",'" + ToSqlText(objEmployeeTravelRequest.TripName) + "'," +
                 "#" + Convert.ToDateTime(objEmployeeTravelRequest.TripFromDate).ToString("yyyy-MM-dd") + "#," +
                 "#" + Convert.ToDateTime(objEmployeeTravelRequest.TripToDate).ToString("yyyy-MM-dd") + "#," +
                 "'" + ToSqlText(objEmployeeTravelRequest.TripDescription) + "'," +
                 "" + objEmployeeTravelRequest.IsApproved + ",'" + ToSqlText(objEmployeeTravelRequest.ApprovedBy) + "'," +
                 "#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#," +
                 "#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,'" + ToSqlText(objEmployeeTravelRequest.MOT) + "','" + objEmployeeTravelRequest.EstimatePrice + "','" + ToSqlText(objEmployeeTravelRequest.EstimateFileName) + "','" + ToSqlText(objEmployeeTravelRequest.TravelClaimStatus) + "')";

                    SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");
                }


                // The message is the same for both branches, so a caller cannot tell from it which
                // insert ran.
                return "Trip Request Added Successfully.";
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// The lookup uses the employee and start date, which the overlap check keeps unique. If
        /// nothing matches, the result is whatever ExecuteScalarInt returns for no row.
        /// </summary>
        public int GetEmployeeTravelRequestID(EmployeeTravelRequest objEmployeeTravelRequest)
        {
            int EmployeeTravelRequestID;
            try
            {
                OpenConnection();
                // Only the day part of the object's TripFromDate is used, so a time on the input
                // value has no effect on the match.
                string SqlQuery = "Select EmployeeTravelRequestID from PRoll_EmployeeTravelRequest where  EmployeeId=" + objEmployeeTravelRequest.EmployeeId + " and TripFromDate='" + Convert.ToDateTime(objEmployeeTravelRequest.TripFromDate).ToString("yyyy-MM-dd") + "'";
                EmployeeTravelRequestID = SmartOfficePayroll_ExecuteScalarInt(SqlQuery, "");
            }
            finally
            {
                CloseConnection();
            }
            // The variable is only read after the try completes, because a failing query
            // propagates out of the method instead of reaching this line.
            return EmployeeTravelRequestID;
        }

        /// <summary>
        /// Only the decision fields change here: IsApproved, ApprovedBy, TravelClaimStatus and
        /// ApprovedDeclineOn. The trip's name, dates and estimate stay as stored. The same message
        /// is returned even when no row has the given id.
        /// </summary>
        public string UpdateEmployeeTravelRequest(EmployeeTravelRequest objEmployeeTravelRequest)
        {
            try
            {
                OpenConnection();
                // ApprovedDeclineOn is parsed with Convert.ToDateTime, so an unparseable string
                // throws before any update runs. A null value is written as 0001-01-01 00:00:00.
                string SqlQuery = "UPDATE  Proll_EmployeeTravelRequest " +
                " SET IsApproved = '" + objEmployeeTravelRequest.IsApproved + "', ApprovedBy= '" + ToSqlText(objEmployeeTravelRequest.ApprovedBy) + "', TravelClaimStatus= '" + ToSqlText(objEmployeeTravelRequest.TravelClaimStatus) + "', ApprovedDeclineOn = #" + Convert.ToDateTime(objEmployeeTravelRequest.ApprovedDeclineOn).ToString("yyyy-MM-dd HH:mm:ss") + "#  " +
                " WHERE  " +
                " EmployeeTravelRequestID = " + objEmployeeTravelRequest.EmployeeTravelRequestID;

                SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");


                return "Travel Request Updated Successfully.";
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// No connection is opened or closed here, so this method depends on how the shared helper
        /// handles the connection.
        /// </summary>
        public string GetTripNameByEmployeeTravelRequestID(int EmployeeTravelRequestID)
        {
            // The id is an int, so the concatenated WHERE clause can only hold a number.
            string SqlQuery = "Select TripName from Proll_EmployeeTravelRequest where EmployeeTravelRequestID=" + EmployeeTravelRequestID;
            return SmartOfficePayroll_ExecuteScalarString(SqlQuery, "");

        }

        /// <summary>
        /// A result with EmployeeTravelRequestID 0 means nothing was found. This covers both a
        /// missing id and a request whose EmployeeId has no match in Employees, since the inner
        /// join drops such rows.
        /// </summary>
        public EmployeeTravelRequest GetEmployeeTravelRequestDetails(int EmployeeTravelRequestID)
        {
            DataSet DS = new DataSet();
            EmployeeTravelRequest objEmployeeTravelRequest = new EmployeeTravelRequest();
            objEmployeeTravelRequest.EmployeeTravelRequestID = 0;

            try
            {
                OpenConnection();
                string SqlQuery = " SELECT Proll_EmployeeTravelRequest.*,Employees.EmployeeCode,Employees.EmployeeName " +
                " FROM  Proll_EmployeeTravelRequest inner join employees on Proll_EmployeeTravelRequest.Employeeid=Employees.EmployeeId " +
                " WHERE  " +
                " EmployeeTravelRequestID = " + EmployeeTravelRequestID;

                // Only the first row is mapped, and the id is the table's key, so at most one row
                // is expected.
                SmartOfficePayroll_FillDataset(SqlQuery, "", DS, "");
                // The connection is closed as soon as the data is filled, and then closed again in
                // finally, so CloseConnection must cope with being called twice.
                CloseConnection();
                if (DS.Tables[0].Rows.Count > 0)
                {
                    // Ids are converted with ToInt32.
                    objEmployeeTravelRequest.EmployeeTravelRequestID = Convert.ToInt32(DS.Tables[0].Rows[0]["EmployeeTravelRequestId"]);
                    objEmployeeTravelRequest.EmployeeId = Convert.ToInt32(DS.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeTravelRequest.EmployeeCode = Convert.ToString(DS.Tables[0].Rows[0]["EmployeeCode"]);
                    objEmployeeTravelRequest.EmployeeName = Convert.ToString(DS.Tables[0].Rows[0]["EmployeeName"]);
                    objEmployeeTravelRequest.TripName = Convert.ToString(DS.Tables[0].Rows[0]["TripName"]);
                    // IsApproved is read as Int16 and widened to int, and a null column is treated
                    // as 0, which is not approved.
                    int IsApproved = 0;
                    if (DS.Tables[0].Rows[0]["IsApproved"] != DBNull.Value)
                    {
                        IsApproved = Convert.ToInt16(DS.Tables[0].Rows[0]["IsApproved"]);
                    }
                    else
                    {
                        IsApproved = 0;
                    }
                    objEmployeeTravelRequest.ApprovedBy = Convert.ToString(DS.Tables[0].Rows[0]["ApprovedBy"]);
                    // A null EstimatePrice reads as zero rather than failing the conversion.
                    objEmployeeTravelRequest.EstimatePrice = DS.Tables[0].Rows[0]["EstimatePrice"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(DS.Tables[0].Rows[0]["EstimatePrice"]);
                    // The dates come back as dd-MMM-yyyy text, not DateTime. The stored trip
                    // dates, AppliedOn and ApprovedDeclineOn must be non-null, because
                    // Convert.ToDateTime throws on DBNull.
                    objEmployeeTravelRequest.TripFromDate = Convert.ToDateTime(DS.Tables[0].Rows[0]["TripFromDate"]).ToString("dd-MMM-yyyy");
                    objEmployeeTravelRequest.TripToDate = Convert.ToDateTime(DS.Tables[0].Rows[0]["TripToDate"]).ToString("dd-MMM-yyyy");
                    objEmployeeTravelRequest.TripDescription = Convert.ToString(DS.Tables[0].Rows[0]["TripDescription"] == DBNull.Value ? "" : Convert.ToString(DS.Tables[0].Rows[0]["TripDescription"]));
                    objEmployeeTravelRequest.MOT = Convert.ToString(DS.Tables[0].Rows[0]["MOT"] == DBNull.Value ? "" : Convert.ToString(DS.Tables[0].Rows[0]["MOT"]));
                    objEmployeeTravelRequest.AppliedOn = Convert.ToDateTime(DS.Tables[0].Rows[0]["AppliedOn"]).ToString("dd-MMM-yyyy");
                    // An undecided request carries the 1900-01-01 value written at insert, so it
                    // shows as 01-Jan-1900 here under an English culture.
                    objEmployeeTravelRequest.ApprovedDeclineOn = Convert.ToDateTime(DS.Tables[0].Rows[0]["ApprovedDeclineOn"]).ToString("dd-MMM-yyyy");

                    // Any nonzero value is copied through; 0 stays at the object's default.
                    if (IsApproved!=0)
                    {
                        objEmployeeTravelRequest.IsApproved = IsApproved;
                    }
                }
            }
            finally
            {
                // Disposal and closing run whether or not the query or mapping threw.
                DS.Dispose();
                CloseConnection();
            }

            return objEmployeeTravelRequest;
        }

        /// <summary>
        /// EmployeeIds is a comma-separated id text such as "3,7". A null, empty or whitespace
        /// value returns requests for all employees. No ORDER BY is applied, so row order is
        /// whatever the database returns.
        /// </summary>
        public DataTable GetEmployeeTravelRequestsDataTable(string EmployeeIds)
        {
            DataTable dtEmployeeTravelRequest = new DataTable();

            try
            {
                OpenConnection();
                string SqlQuery = "SELECT  Proll_EmployeeTravelRequest.*,Employees.EmployeeCode, " +
         " Employees.EmployeeName FROM Proll_EmployeeTravelRequest inner join Employees on Proll_EmployeeTravelRequest.EmployeeId=Employees.EmployeeId";

                if (!string.IsNullOrWhiteSpace(EmployeeIds))
                {
                    SqlQuery = "SELECT  Proll_EmployeeTravelRequest.*,Employees.EmployeeCode, " +
        " Employees.EmployeeName FROM Proll_EmployeeTravelRequest inner join Employees on Proll_EmployeeTravelRequest.EmployeeId=Employees.EmployeeId " + 
         "where Employees.EmployeeId in (" + ToSqlIdList(EmployeeIds) + ")";
                }

                SmartOfficePayroll_FillDataTable(SqlQuery, "", dtEmployeeTravelRequest, "");
            }
            finally
            {
                CloseConnection();
            }
            return dtEmployeeTravelRequest;
        }

        /// <summary>
        /// All three filters are optional. With none given, the query is narrowed only by whatever
        /// GetEmployeeAccessWiseFilterExpression returns for an empty expression.
        /// </summary>
        public List<EmployeeTravelRequest> GetEmployeeTravelRequest(string ESSEmployeeIds = "", string TripFromDate = "", string TripToDate = "")
        {
            DataSet DS = new DataSet();
            List<EmployeeTravelRequest> objEmployeeTravelRequestList = new List<EmployeeTravelRequest>();

            try
            {
                OpenConnection();
                string FilterExpression = "";

                if (!string.IsNullOrWhiteSpace(TripFromDate))
                {
                    string FromDateText = ToSqlDate(TripFromDate);
                    // A from date with an empty to date throws in ToSqlDate, so both dates must be
                    // given together.
                    string ToDateText = ToSqlDate(TripToDate);
                    // A trip matches when its start or its end falls inside the range, with both
                    // ends inclusive. For a range from the 10th to the 20th, a trip from the 5th
                    // to the 12th matches, but a trip from the 5th to the 25th does not, because
                    // neither of its ends lies between 10 and 20.
                    FilterExpression = "(TripFromDate between #" + FromDateText + "# and #" + ToDateText + "# or " +
                        "TripToDate between #" + FromDateText + "# and #" + ToDateText + "#)";
                }

                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                // The access filter is built on top of the date filter, and the result decides
                // whether any WHERE clause is used.
                FilterExpression = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression(FilterExpression,"");


                string SqlQuery = "SELECT  Proll_EmployeeTravelRequest.*,Employees.EmployeeCode, " +
         " Employees.EmployeeName FROM Proll_EmployeeTravelRequest inner join Employees on Proll_EmployeeTravelRequest.EmployeeId=Employees.EmployeeId " +
         "order by TripFromDate Desc";
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    SqlQuery = "SELECT  Proll_EmployeeTravelRequest.*,Employees.EmployeeCode, " +
         " Employees.EmployeeName FROM Proll_EmployeeTravelRequest inner join Employees on Proll_EmployeeTravelRequest.EmployeeId=Employees.EmployeeId " +
         "where " + FilterExpression + " order by TripFromDate Desc";
                }
                // When ESSEmployeeIds is given, this query replaces the filtered one, so the date
                // and access filters are dropped.
                if (!string.IsNullOrWhiteSpace(ESSEmployeeIds))
                {
                    SqlQuery = "SELECT  Proll_EmployeeTravelRequest.*,Employees.EmployeeCode, " +
         " Employees.EmployeeName FROM Proll_EmployeeTravelRequest inner join Employees on Proll_EmployeeTravelRequest.EmployeeId=Employees.EmployeeId " +
         "where Employees.EmployeeId in (" + ToSqlIdList(ESSEmployeeIds) + ") order by TripFromDate Desc";
                }
                
                
                SmartOfficePayroll_FillDataset(SqlQuery, "", DS, "");

                // CommonFunction.ConvertDataTable turns each row of the result into an
                // EmployeeTravelRequest. The status loop below then works on those objects, not on
                // the DataSet.
                objEmployeeTravelRequestList = CommonFunction.ConvertDataTable<EmployeeTravelRequest>(DS.Tables[0]);

                // The status text comes from IsApproved: 0 is Applied, 1 is Approved, 2 is
                // Decline. Any other value keeps the TravelClaimStatus read from the row.
                foreach (var items in objEmployeeTravelRequestList)
                {
                    if (items.IsApproved == 0)
                    {
                        items.TravelClaimStatus = "Applied";
                    }
                    else if (items.IsApproved == 1)
                    {
                        items.TravelClaimStatus = "Approved";
                    }
                    else if (items.IsApproved == 2)
                    {
                        items.TravelClaimStatus = "Decline";
                    }
                }
            }
            finally
            {
                // The list has already been built, so disposing the DataSet here does not affect
                // what is returned.
                DS.Dispose();
                CloseConnection();
            }

            return objEmployeeTravelRequestList;
        }

        /// <summary>
        /// A refusal comes back as a message rather than an exception, so callers must compare the
        /// returned text to tell the outcomes apart. An id with no row passes the check, deletes
        /// nothing and still reports success.
        /// </summary>
        public string DeleteEmployeeTravelRequest(int EmployeeTravelRequestID)
        {
            try
            {
                OpenConnection();
                // Only approved requests are protected from deletion; applied and declined ones
                // can be removed.
                string SqlQuery = "select count(*) FROM  PRoll_EmployeeTravelRequest WHERE EmployeeTravelRequestID = " + EmployeeTravelRequestID + " and IsApproved=1";
                if (SmartOfficePayroll_ExecuteScalarInt(SqlQuery, "") > 0)
                {
                    return "Travel request cannot be deleted, Since it is already approved.";
                }

                // There is no transaction around the count and the delete, so the approval check
                // and the delete are two separate statements.
                SqlQuery = "DELETE FROM  PRoll_EmployeeTravelRequest WHERE EmployeeTravelRequestID = " + EmployeeTravelRequestID;

                SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");


            }
            finally
            {
                CloseConnection();
            }
            // This line is reached only when the approved-check did not return early and both
            // statements completed without throwing.
            return "Travel Request Deleted Successfully.";
        }

        /// <summary>
        /// Single quotes are doubled so the text cannot end its SQL string literal; for example,
        /// it's becomes it''s. A null value is written as an empty string.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// An empty or unparseable string makes Convert.ToDateTime throw. Null gives
        /// DateTime.MinValue, which is written as 0001-01-01.
        /// </summary>
        private static string ToSqlDate(string value)
        {
            return Convert.ToDateTime(value).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Each item is parsed as an Int64 and written back, so only digits reach the IN list;
        /// empty items are skipped. For example, "3, 7,,9" becomes 3,7,9 and "3,x" throws.
        /// </summary>
        private static string ToSqlIdList(string ids)
        {
            return string.Join(",", ids.Split(',')
                .Where(id => !string.IsNullOrWhiteSpace(id))
                .Select(id => Convert.ToInt64(id.Trim())));
        }
    }
}
