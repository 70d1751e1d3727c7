/*
 * Stores and reads employee expense claims by building SQL text and running it through the
 * inherited SmartOfficePayroll_* helpers against PRoll_EmployeeExpenseClaim. Adding a claim runs a
 * fixed chain: a duplicate check, the payroll-month lock, the expense-policy limits and the
 * travel-request dates, then the insert and audit entry, and finally a per-type detail update for
 * system-generated sub-categories. Manager decisions are tracked in Proll_EmployeeExpenseApprover,
 * whose rows are keyed by employee, sub-category, invoice number, amount and invoice date rather
 * than by claim id. Many of the public methods open the inherited connection and close it in a
 * finally block, and text values pass through EscapeSqlText before they are placed between quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using pelteLin_Library.ClassObj;
using System.Dynamic;

namespace TorroTec.DataAccessLayer
{
    public class EmployeeExpenseClaimManagement : DatabaseGlobal
    {
        /// <summary>
        /// Shared by the add, update and delete paths, each of which writes an audit record only
        /// after its own SQL statement has run.
        /// </summary>
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();

        /// <summary>
        /// Converts any value to text and doubles each single quote so the result can sit inside a
        /// quoted SQL literal; for example O'Neil becomes O''Neil. A null object converts to an
        /// empty string, so it yields '' in the statement. It adds no quotes of its own: callers
        /// wrap the result themselves, and numbers and dates are concatenated without it.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Validates and inserts one claim and returns a message string. Duplicates and unapproved
        /// or out-of-range travel requests throw exceptions. A locked month or an exceeded limit
        /// returns a message and inserts nothing. Callers therefore have to handle both a thrown
        /// exception and a non-success return value. The success text is returned only after the
        /// insert, the audit entry and the optional detail update have all run.
        /// </summary>
        public String AddEmployeeExpenseClaim(Models.EmployeeExpenseClaim objEmployeeExpenseClaim)
        {


            try
            {
                OpenConnection();

                // A claim counts as a duplicate only when all five values match: invoice number,
                // employee, invoice date, amount and sub-category. The same invoice filed with a
                // different amount or sub-category is accepted. Dates go between # marks, which is
                // the date-literal form this query dialect uses throughout the file.
                string str = "Select count(*) from PRoll_EmployeeExpenseClaim where InvoiceNumber='" + EscapeSqlText(objEmployeeExpenseClaim.InvoiceNumber) + "' and EmployeeId = '" + objEmployeeExpenseClaim.EmployeeId + "' and InvoiceDate=#" + objEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "# and Amount=" + objEmployeeExpenseClaim.Amount + " and ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                // The duplicate check runs before the lock check, so a duplicate in a locked month
                // throws an exception rather than returning the lock message.
                if (SmartOfficePayroll_ExecuteScalarInt(str, "") > 0)
                {
                    throw new Exception("Duplicate Expense for the InvoiceNumber,InvoiceDate,Amount.");
                }

                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                // The lock is tested against the payroll month the claim will be booked into, not
                // the invoice date.
                if (objPRoll_MonthManagement.IsAttendanceLocked(objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd")))
                {
                    return "Payroll is locked for the selected Month.";
                }

                #region Expense Policy Limits

                // Only a positive policy id turns on the limit checks. An employee with no policy
                // skips straight to the travel-request rules.
                str = " Select ExpensePolicyId from Employees where EmployeeId=" + objEmployeeExpenseClaim.EmployeeId;
                int ExpensePolicyId = SmartOfficePayroll_ExecuteScalarInt(str, "");
                if (ExpensePolicyId > 0)
                {
                    ExpensePolicyManagement objExpensePolicyManagement = new ExpensePolicyManagement();
                    // The limits come from the policy's entry for this claim's sub-category. If
                    // the policy has no entry for it, no limit applies at all.
                    Models.ExpensePolicy_SubCategory objPolicySubCategory = objExpensePolicyManagement.GetExpensePolicy(ExpensePolicyId).ExpensePolicy_SubCategoryList.FirstOrDefault(obj => obj.ExpenseSubCategoryId == objEmployeeExpenseClaim.ExpenseSubCategoryId);
                    if (objPolicySubCategory != null)
                    {
                        // A limit of zero means no limit, because each check below runs only when
                        // its limit is greater than zero.
                        decimal PerMonthLimit = Convert.ToDecimal(objPolicySubCategory.PerMonthLimit);
                        decimal PerInstanceLimit = Convert.ToDecimal(objPolicySubCategory.PerInstanceLimit);
                        // The comparison is strict, so an amount equal to the limit passes. With a
                        // per-instance limit of 500, a claim of 500 is accepted and a claim of 600
                        // is rejected.
                        if (PerInstanceLimit > 0 && objEmployeeExpenseClaim.Amount > PerInstanceLimit)
                        {
                            return "Per Instance Limit Exceeded.";
                        }
                        // The monthly window comes from the invoice date, not the payroll month. A
                        // claim invoiced in one month but booked to the next still counts toward
                        // the invoice's month.
                        if (PerMonthLimit > 0)
                        {
                            DateTime dtInvoice = Convert.ToDateTime(objEmployeeExpenseClaim.InvoiceDate);
                            // The month parts are not zero-padded. A February invoice in a leap
                            // year gives a start of Y-2-01 and an end of Y-2-29, where Y is the
                            // year, and DaysInMonth supplies the 29.
                            string MonthStart = dtInvoice.Year + "-" + dtInvoice.Month + "-01";
                            string MonthEnd = dtInvoice.Year + "-" + dtInvoice.Month + "-" + DateTime.DaysInMonth(dtInvoice.Year, dtInvoice.Month);
                            // Sums this employee's existing claims in the same sub-category and
                            // invoice month. Rows whose IsApproved is 2 are left out of the sum.
                            // The new claim is not yet inserted, so it is not part of the sum.
                            str = " Select sum(Amount) from Proll_EmployeeExpenseClaim where EmployeeId=" + objEmployeeExpenseClaim.EmployeeId + " and ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId + " and InvoiceDate between #" + MonthStart + "# and #" + MonthEnd + "# and IsApproved<>2";
                            // The existing total plus the new amount must not exceed the monthly
                            // limit. With a limit of 1000 and 700 already claimed, a new 300 gives
                            // exactly 1000 and passes, while a new 400 gives 1100 and is rejected.
                            if (SmartOfficePayroll_ExecuteScalarDecimal(str, "") + objEmployeeExpenseClaim.Amount > PerMonthLimit)
                            {
                                return "Per Month Limit Exceeded.";
                            }
                        }
                    }
                }

                #endregion Expense Policy Limits

                #region Policy Validation rules.

                // Travel-request rules apply only when the claim is linked to a request id greater
                // than zero.
                if (objEmployeeExpenseClaim.EmployeeTravelRequestID > 0)
                {
                    // Matches the request only when IsApproved is 1, so a pending or rejected
                    // request returns no rows.
                    string strsql = " Select * from Proll_EmployeeTravelRequest where EmployeeTravelRequestID=" + objEmployeeExpenseClaim.EmployeeTravelRequestID + " and IsApproved=1";
                    DataTable dt = SmartOfficePayroll_ReturnDataTable(strsql, "");
                    if (dt.Rows.Count == 0)
                    {
                        throw new Exception("Travel Request is not yet Approved.");
                    }
                    // Only the first matching row's trip dates are used.
                    DateTime TripFromDate = Convert.ToDateTime(dt.Rows[0]["TripFromDate"]);
                    DateTime TripToDate = Convert.ToDateTime(dt.Rows[0]["TripToDate"]);
                    // DepartureDateTime is free text. A blank value skips the check, and text that
                    // Convert.ToDateTime cannot parse throws a FormatException here.
                    if (!string.IsNullOrWhiteSpace(objEmployeeExpenseClaim.DepartureDateTime) && Convert.ToDateTime(objEmployeeExpenseClaim.DepartureDateTime) != DateTime.MinValue)
                    {
                        DateTime DepartureDateTime = Convert.ToDateTime(objEmployeeExpenseClaim.DepartureDateTime);
                        // A departure in the year 1900 is skipped, just like DateTime.MinValue on
                        // the line above.
                        if (DepartureDateTime.Year != 1900)
                        {
                            // Only the date parts are compared, so any time on the trip's first or
                            // last day is accepted. For a trip from the 10th to the 12th, a
                            // departure on the 12th at 23:00 passes and one on the 13th is
                            // rejected.
                            if (DepartureDateTime.Date < TripFromDate.Date || DepartureDateTime.Date > TripToDate.Date)
                            {
                                throw new Exception("DepartureDate should be between trip date.");
                            }
                        }
                    }
                }
                #endregion Policy Validation rules.



                // Column order and value order must stay aligned by hand. IsApproved and IsPaid
                // are written as quoted text, and SubmissionDate and AdminModifiedDate are written
                // as quoted text with the time included rather than as # literals. Amount,
                // EmployeeAmount and ManagerAmount are concatenated with their default ToString
                // form.
                str = "INSERT INTO PRoll_EmployeeExpenseClaim (EmployeeId" +
                    ", PayrollMonth," +
                     "InvoiceNumber" +
                    ", InvoiceDate, IsApproved, ApprovedBy, ApprovedOn, EmployeeRemarks" +
                    ", ManagerRemarks,ExpenseSubCategoryId,Amount" +
                    ", ExpenseCategoryId,FileName,ModeOfPayment" +
                    ",IsPaid,SubmissionDate,AdminModifiedDate,AdminRemarks,EmployeeTravelRequestID,EmployeeAmount,ManagerAmount,EmployeeClaimStatus" +
                    ")  Values ( " + objEmployeeExpenseClaim.EmployeeId +
                    ",  #" + objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") +
                    "#, '" + EscapeSqlText(objEmployeeExpenseClaim.InvoiceNumber) + "',#" + objEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") +
                    "#, '" + objEmployeeExpenseClaim.IsApproved +
                    "', '" + EscapeSqlText(objEmployeeExpenseClaim.ApprovedBy) +
                    "',#" + objEmployeeExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") +
                    "#, '" + EscapeSqlText(objEmployeeExpenseClaim.EmployeeRemarks) +
                    "', '" + EscapeSqlText(objEmployeeExpenseClaim.ManagerRemarks) +
                     "'," + objEmployeeExpenseClaim.ExpenseSubCategoryId + "," + objEmployeeExpenseClaim.Amount + "," + objEmployeeExpenseClaim.ExpenseCategoryId + ",'" + EscapeSqlText(objEmployeeExpenseClaim.FileName) + "','" + EscapeSqlText(objEmployeeExpenseClaim.ModeOfPayment) + "','" + objEmployeeExpenseClaim.IsPaid + "','" + objEmployeeExpenseClaim.SubmissionDate.ToString("yyyy-MM-dd HH:mm:ss") + "','" + objEmployeeExpenseClaim.AdminModifiedDate.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlText(objEmployeeExpenseClaim.AdminRemarks) + "'," + objEmployeeExpenseClaim.EmployeeTravelRequestID + "," + objEmployeeExpenseClaim.EmployeeAmount + "," + objEmployeeExpenseClaim.ManagerAmount + ",'" + EscapeSqlText(objEmployeeExpenseClaim.EmployeeClaimStatus) + "') ";
                SmartOfficePayroll_ExecuteNonQuery(str, "");
              
                // The audit entry is written right after the insert, before the detail update. A
                // failure in the detail step therefore leaves both the claim row and its audit
                // record in place.
                objAuditLogManagement.AddAuditLogEntry(objEmployeeExpenseClaim);
                // The per-type detail columns are filled only for sub-categories flagged as system
                // generated. Other claims keep just the inserted columns.
                str = "Select IsSystemGenerated from PRoll_ExpenseSubCategory where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                if (SmartOfficePayroll_ExecuteScalarBool(str, ""))
                {
                    

                    #region Update Expense Descriptions
                    // Recovers the id of the row just inserted by querying on sub-category,
                    // employee and invoice number. The id is later added to the detail update so
                    // that only this claim's row is changed.
                    str = "Select EmployeeExpenseClaimId from PRoll_EmployeeExpenseClaim where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId + " and EmployeeId=" + objEmployeeExpenseClaim.EmployeeId + " and InvoiceNumber='" + EscapeSqlText(objEmployeeExpenseClaim.InvoiceNumber) + "'";
                    int EmployeeExpenseClaimId = SmartOfficePayroll_ExecuteScalarInt(str, "");

                    str = "Select ExpenseSubCategory from PRoll_ExpenseSubCategory where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    // The sub-category's display name decides which branch builds the update. The
                    // names are compared with ==, which is an exact, case-sensitive match, so
                    // renaming a sub-category in the table silently skips its detail update.
                    string ExpenseType = SmartOfficePayroll_ExecuteScalarString(str, "");

                    if (ExpenseType == "Air Fare Claim")
                    {
                        //Vendor name
                        //Departure from:
                        //Arrival To:
                        //Departure Date & Time:
                        //PNR Number:

                        String ExpenseDetailsDescription = "MerchantName-" + objEmployeeExpenseClaim.MerchantName + Environment.NewLine + "DepartureFrom-" + objEmployeeExpenseClaim.DepartureFrom + Environment.NewLine + "ArrivalTo-" + objEmployeeExpenseClaim.ArrivalTo + Environment.NewLine + "DepartureDateTime-" + objEmployeeExpenseClaim.DepartureDateTime + Environment.NewLine + "PNRNumber-" + objEmployeeExpenseClaim.PNRNumber;
                        // Stores the air-fare fields and a readable summary in which each line has
                        // the form Label-value, separated by Environment.NewLine. For example, a
                        // flight from one city to another yields lines such as DepartureFrom-A and
                        // ArrivalTo-B. The WHERE clause still covers the whole sub-category until
                        // the claim id is appended below.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',DepartureFrom='" + EscapeSqlText(objEmployeeExpenseClaim.DepartureFrom) + "',ArrivalTo='" + EscapeSqlText(objEmployeeExpenseClaim.ArrivalTo) + "',DepartureDateTime='" + EscapeSqlText(objEmployeeExpenseClaim.DepartureDateTime) + "',PNRNumber='" + EscapeSqlText(objEmployeeExpenseClaim.PNRNumber) + "',ExpenseDetailsDescription='" + EscapeSqlText(ExpenseDetailsDescription) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Train Claim")
                    {
                        //Vendor name
                        //Departure from:
                        //Arrival To:
                        //Departure Date & Time:
                        //PNR Number:

                        String ExpenseDetailsDescription = "MerchantName-" + objEmployeeExpenseClaim.MerchantName + Environment.NewLine + "DepartureFrom-" + objEmployeeExpenseClaim.DepartureFrom + Environment.NewLine + "ArrivalTo-" + objEmployeeExpenseClaim.ArrivalTo + Environment.NewLine + "DepartureDateTime-" + objEmployeeExpenseClaim.DepartureDateTime + Environment.NewLine + "PNRNumber-" + objEmployeeExpenseClaim.PNRNumber;
                        // Same fields and summary layout as the air-fare branch.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',DepartureFrom='" + EscapeSqlText(objEmployeeExpenseClaim.DepartureFrom) + "',ArrivalTo='" + EscapeSqlText(objEmployeeExpenseClaim.ArrivalTo) + "',DepartureDateTime='" + EscapeSqlText(objEmployeeExpenseClaim.DepartureDateTime) + "',PNRNumber='" + EscapeSqlText(objEmployeeExpenseClaim.PNRNumber) + "',ExpenseDetailsDescription='" + EscapeSqlText(ExpenseDetailsDescription) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Bus Claim")
                    {

                        // Like the train branch but without a PNR number, both in the columns and
                        // in the summary.
                        String ExpenseDetailsDescription = "MerchantName-" + objEmployeeExpenseClaim.MerchantName + Environment.NewLine + "DepartureFrom-" + objEmployeeExpenseClaim.DepartureFrom + Environment.NewLine + "ArrivalTo-" + objEmployeeExpenseClaim.ArrivalTo + Environment.NewLine + "DepartureDateTime-" + objEmployeeExpenseClaim.DepartureDateTime;
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',DepartureFrom='" + EscapeSqlText(objEmployeeExpenseClaim.DepartureFrom) + "',ArrivalTo='" + EscapeSqlText(objEmployeeExpenseClaim.ArrivalTo) + "',DepartureDateTime='" + EscapeSqlText(objEmployeeExpenseClaim.DepartureDateTime) + "',ExpenseDetailsDescription='" + EscapeSqlText(ExpenseDetailsDescription) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Vehicle Repair Claim")
                    {

                        // The summary holds only the repair items, while the update below also
                        // stores the merchant name.
                        String ExpenseDetailsDescription = "RepairItems-" + objEmployeeExpenseClaim.RepairItems;

                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',RepairItems='" + EscapeSqlText(objEmployeeExpenseClaim.RepairItems) + "',ExpenseDetailsDescription='" + EscapeSqlText(ExpenseDetailsDescription) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Fuel Claim")
                    {

                        // Stores fuel type, consumption type and distance or volume alongside the
                        // merchant, all as quoted text, and lists the same four values in the
                        // summary.
                        String ExpenseDetailsDescription = "MerchantName-" + objEmployeeExpenseClaim.MerchantName + Environment.NewLine + "TypeOfFuel-" + objEmployeeExpenseClaim.TypeOfFuel + Environment.NewLine + "ConsuptionType-" + objEmployeeExpenseClaim.ConsuptionType + Environment.NewLine + "FuelDistance_volume-" + objEmployeeExpenseClaim.FuelDistance_volume;
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',TypeOfFuel='" + EscapeSqlText(objEmployeeExpenseClaim.TypeOfFuel) + "',ConsuptionType='" + EscapeSqlText(objEmployeeExpenseClaim.ConsuptionType) + "',FuelDistance_volume='" + EscapeSqlText(objEmployeeExpenseClaim.FuelDistance_volume) + "',ExpenseDetailsDescription='" + EscapeSqlText(ExpenseDetailsDescription) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Parking Claim")
                    {


                        String ExpenseDetailsDescription = "ParkingLocation-" + objEmployeeExpenseClaim.ParkingLocation + Environment.NewLine + "FromTime-" + objEmployeeExpenseClaim.FromTime + Environment.NewLine + "ToTime-" + objEmployeeExpenseClaim.ArrivalTo;
                        // Stores the merchant, parking location and from and to times as text
                        // columns.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',ParkingLocation='" + EscapeSqlText(objEmployeeExpenseClaim.ParkingLocation) + "',FromTime='" + EscapeSqlText(objEmployeeExpenseClaim.FromTime) + "',ToTime='" + EscapeSqlText(objEmployeeExpenseClaim.ToTime) + "',ExpenseDetailsDescription='" + EscapeSqlText(ExpenseDetailsDescription) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Hotel/Accommodation Claim")
                    {

                        String ExpenseDetailsDescription = "HotelName-" + objEmployeeExpenseClaim.HotelName + Environment.NewLine + "CheckInDate-" + objEmployeeExpenseClaim.CheckInDate + Environment.NewLine + "CheckOutDate-" + objEmployeeExpenseClaim.CheckOutDate + Environment.NewLine + "City-" + objEmployeeExpenseClaim.City;
                        // Check-in and check-out dates are written as quoted text exactly as
                        // supplied, not as # date literals.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',City='" + EscapeSqlText(objEmployeeExpenseClaim.City) + "',CheckInDate='" + EscapeSqlText(objEmployeeExpenseClaim.CheckInDate) + "',CheckOutDate='" + EscapeSqlText(objEmployeeExpenseClaim.CheckOutDate) + "',HotelName='" + EscapeSqlText(objEmployeeExpenseClaim.HotelName) + "',ExpenseDetailsDescription='" + EscapeSqlText(ExpenseDetailsDescription) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Education/Training Claim")
                    {


                        String rowItem = "ParkingLocation-" + objEmployeeExpenseClaim.ParkingLocation + Environment.NewLine + "FromTime-" + objEmployeeExpenseClaim.FromTime + Environment.NewLine + "ToTime-" + objEmployeeExpenseClaim.ArrivalTo;
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',ParkingLocation='" + EscapeSqlText(objEmployeeExpenseClaim.ParkingLocation) + "',FromTime='" + EscapeSqlText(objEmployeeExpenseClaim.FromTime) + "',ToTime='" + EscapeSqlText(objEmployeeExpenseClaim.ToTime) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Conference Claim")
                    {




                        String rowItem = "ConferenceName-" + objEmployeeExpenseClaim.ConferenceName + Environment.NewLine + "ConferenceOrganizer-" + objEmployeeExpenseClaim.ConferenceOrganizer + Environment.NewLine + "MerchantName-" + objEmployeeExpenseClaim.MerchantName;
                        // ConferenceDate is stored in its column but is not part of the summary
                        // text.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',ConferenceName='" + EscapeSqlText(objEmployeeExpenseClaim.ConferenceName) + "',ConferenceOrganizer='" + EscapeSqlText(objEmployeeExpenseClaim.ConferenceOrganizer) + "',ConferenceDate='" + EscapeSqlText(objEmployeeExpenseClaim.ConferenceDate) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Entertainment Claim")
                    {



                        String rowItem = "MerchantName-" + objEmployeeExpenseClaim.MerchantName;
                        // Only the merchant name is recorded, both as its own column and as the
                        // single summary line.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Restaurant Claim")
                    {


                        String rowItem = "MerchantName-" + objEmployeeExpenseClaim.MerchantName + Environment.NewLine + "RestaurantOrEateryName-" + objEmployeeExpenseClaim.RestaurantOrEateryName;
                        // Stores the restaurant or eatery name beside the merchant and lists both
                        // in the summary.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',RestaurantOrEateryName='" + EscapeSqlText(objEmployeeExpenseClaim.RestaurantOrEateryName) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Cooking Gas Claim")
                    {




                        String rowItem = "GasProvider-" + objEmployeeExpenseClaim.GasProvider + Environment.NewLine + "Quantity-" + objEmployeeExpenseClaim.Quantity + Environment.NewLine + "MerchantName-" + objEmployeeExpenseClaim.MerchantName;
                        // Quantity is stored as quoted text together with the gas provider and the
                        // merchant.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',GasProvider='" + EscapeSqlText(objEmployeeExpenseClaim.GasProvider) + "',Quantity='" + EscapeSqlText(objEmployeeExpenseClaim.Quantity) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Electricity Claim")
                    {



                        String rowItem = "ElecticityBoard-" + objEmployeeExpenseClaim.ElecticityBoard + Environment.NewLine + "UnitConsumed-" + objEmployeeExpenseClaim.UnitConsumed + Environment.NewLine + "MerchantName-" + objEmployeeExpenseClaim.MerchantName;
                        // Stores the board and the units consumed as text, next to the merchant.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',ElecticityBoard='" + EscapeSqlText(objEmployeeExpenseClaim.ElecticityBoard) + "',UnitConsumed='" + EscapeSqlText(objEmployeeExpenseClaim.UnitConsumed) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Mobile Bill Claim")
                    {


                        String rowItem = "NetworkProvider-" + objEmployeeExpenseClaim.NetworkProvider + Environment.NewLine + "NetworkPackage-" + objEmployeeExpenseClaim.NetworkPackage + Environment.NewLine + "MerchantName-" + objEmployeeExpenseClaim.MerchantName;
                        // Stores the network provider and package alongside the merchant.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',NetworkProvider='" + EscapeSqlText(objEmployeeExpenseClaim.NetworkProvider) + "',NetworkPackage='" + EscapeSqlText(objEmployeeExpenseClaim.NetworkPackage) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    else if (ExpenseType == "Internet/Broadband Claim")
                    {

                        String rowItem = "NetworkProvider-" + objEmployeeExpenseClaim.NetworkProvider + Environment.NewLine + "DataConsumedInGB-" + objEmployeeExpenseClaim.DataConsumedInGB + Environment.NewLine + "MerchantName-" + objEmployeeExpenseClaim.MerchantName;
                        // Stores data consumed in GB as text together with the provider and the
                        // merchant.
                        str = "Update PRoll_EmployeeExpenseClaim Set MerchantName='" + EscapeSqlText(objEmployeeExpenseClaim.MerchantName) + "',NetworkProvider='" + EscapeSqlText(objEmployeeExpenseClaim.NetworkProvider) + "',DataConsumedInGB='" + EscapeSqlText(objEmployeeExpenseClaim.DataConsumedInGB) + "',ExpenseDetailsDescription='" + EscapeSqlText(rowItem) + "' where ExpenseSubCategoryId=" + objEmployeeExpenseClaim.ExpenseSubCategoryId;
                    }
                    #endregion Update Expense Descriptions

                    // Every branch ends its WHERE clause with the sub-category, so appending the
                    // claim id narrows the update to the new row. Without it, every claim in that
                    // sub-category would be overwritten. When no branch matched, str still holds
                    // the sub-category name query, which then runs unchanged.
                    if (str.StartsWith("Update PRoll_EmployeeExpenseClaim"))
                    {
                        str = str + " and EmployeeExpenseClaimId=" + EmployeeExpenseClaimId;
                    }
                    SmartOfficePayroll_ExecuteNonQuery(str, "");
                }

                return "Expense Claim Added Successfully.";
            }
            finally
            {
                // Runs on every exit path, including the early message returns and the thrown
                // exceptions, so the connection opened above is always closed here.
                CloseConnection();
            }
        }

        /// <summary>
        /// Backfills the employee and manager amounts from Amount on approved claims where both are
        /// still zero. A row with Amount 250 and both fields at 0 becomes 250 and 250. Rows already
        /// filled, unapproved rows and zero amounts are untouched, so running it again changes
        /// nothing. It opens no connection itself, unlike most methods here.
        /// </summary>
        public void UpdateExpenseClaimEmployeeManagerAmount()
        {
            string strSql = "update PRoll_EmployeeExpenseClaim set EmployeeAmount=Amount,ManagerAmount=Amount WHERE Amount>0 and EmployeeAmount=0 and ManagerAmount=0 and IsApproved=1";
            SmartOfficePayroll_ExecuteNonQuery(strSql, "");
        }
        /// <summary>
        /// Returns the policy's sub-category ids as a comma-separated string with a trailing comma,
        /// for example "3,7,". It returns an empty string when the employee has no positive policy
        /// id or the policy lists no sub-categories. EmployeeId is placed into the SQL unquoted, so
        /// it must be numeric text.
        /// </summary>
        public String GetExpenseSubCategoryList(string EmployeeId)
        {
            string str = "Select ExpensePolicyId from Employees where EmployeeId=" + EmployeeId;
            int ExpensePolicyId = SmartOfficePayroll_ExecuteScalarInt(str, "");

            string ExpenseSubCategoryIdList = "";
            if (ExpensePolicyId > 0)
            {
                str = "Select * from ExpensePolicy_SubCategory where ExpensePolicyId=" + ExpensePolicyId;
                DataTable dt = SmartOfficePayroll_ReturnDataTable(str, "");
                foreach (DataRow dr in dt.Rows)
                {
                    ExpenseSubCategoryIdList = ExpenseSubCategoryIdList + dr["ExpenseSubCategoryId"].ToString() + ",";
                }
            }
            return ExpenseSubCategoryIdList;
        }


        /// <summary>
        /// Overwrites an existing claim by id after checking the payroll-month lock. Unlike adding,
        /// it runs no duplicate, limit or travel-request checks. It also leaves the travel request,
        /// submission date, employee and manager amounts, claim status and per-type detail columns
        /// unchanged.
        /// </summary>
        public String UpdateEmployeeExpenseClaim(Models.EmployeeExpenseClaim objEmployeeExpenseClaim)
        {
            try
            {
                OpenConnection();
                String strSQL;

                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLocked(objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd")))
                {
                    return "Payroll is locked for the selected Month.";
                }

                strSQL = "";
                // A blank FileName takes the second statement, which omits the FileName column, so
                // editing a claim without uploading a new file keeps the stored file reference.
                if (!string.IsNullOrWhiteSpace(objEmployeeExpenseClaim.FileName))
                {
                    // Unlike the insert, IsPaid is written unquoted here, and AdminModifiedDate is
                    // written as a # literal with the time included.
                    strSQL = "UPDATE  PRoll_EmployeeExpenseClaim SET EmployeeId = " + objEmployeeExpenseClaim.EmployeeId +
                             ", PayrollMonth = #" + objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") +
                             "#,InvoiceNumber = '" + EscapeSqlText(objEmployeeExpenseClaim.InvoiceNumber) +
                             "', InvoiceDate=#" + objEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "#, IsApproved = '" + objEmployeeExpenseClaim.IsApproved +
                             "', ApprovedBy= '" + EscapeSqlText(objEmployeeExpenseClaim.ApprovedBy) + "', ApprovedOn = #" + objEmployeeExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") +
                             "#, EmployeeRemarks = '" + EscapeSqlText(objEmployeeExpenseClaim.EmployeeRemarks) + "', ManagerRemarks = '" + EscapeSqlText(objEmployeeExpenseClaim.ManagerRemarks) +
                             "',ExpenseSubCategoryId = " + objEmployeeExpenseClaim.ExpenseSubCategoryId +
                             ",Amount = " + objEmployeeExpenseClaim.Amount +
                             ", ExpenseCategoryId = " + objEmployeeExpenseClaim.ExpenseCategoryId + ",FileName = '" + EscapeSqlText(objEmployeeExpenseClaim.FileName) +
                             "',ModeOfPayment = '" + EscapeSqlText(objEmployeeExpenseClaim.ModeOfPayment) + "',IsPaid=" + objEmployeeExpenseClaim.IsPaid + ",AdminModifiedDate=#" + objEmployeeExpenseClaim.AdminModifiedDate.ToString("yyyy-MM-dd HH:mm:ss") + "#," +
                             "AdminRemarks='" + EscapeSqlText(objEmployeeExpenseClaim.AdminRemarks) + "'" +
                             "  WHERE  EmployeeExpenseClaimId = " + objEmployeeExpenseClaim.EmployeeExpenseClaimId;

                }
                else
                {
                    strSQL = "UPDATE  PRoll_EmployeeExpenseClaim SET EmployeeId = " + objEmployeeExpenseClaim.EmployeeId +
                              ", PayrollMonth = #" + objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") +
                              "#,InvoiceNumber = '" + EscapeSqlText(objEmployeeExpenseClaim.InvoiceNumber) +
                              "', InvoiceDate=#" + objEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "#, IsApproved = '" + objEmployeeExpenseClaim.IsApproved +
                              "', ApprovedBy= '" + EscapeSqlText(objEmployeeExpenseClaim.ApprovedBy) + "', ApprovedOn = #" + objEmployeeExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") +
                              "#, EmployeeRemarks = '" + EscapeSqlText(objEmployeeExpenseClaim.EmployeeRemarks) + "', ManagerRemarks = '" + EscapeSqlText(objEmployeeExpenseClaim.ManagerRemarks) +
                              "',ExpenseSubCategoryId = " + objEmployeeExpenseClaim.ExpenseSubCategoryId +
                              ",Amount = " + objEmployeeExpenseClaim.Amount +
                              ", ExpenseCategoryId = " + objEmployeeExpenseClaim.ExpenseCategoryId +
                              ",ModeOfPayment = '" + EscapeSqlText(objEmployeeExpenseClaim.ModeOfPayment) + "',IsPaid=" + objEmployeeExpenseClaim.IsPaid + ",AdminModifiedDate=#" + objEmployeeExpenseClaim.AdminModifiedDate.ToString("yyyy-MM-dd HH:mm:ss") + "#," +
                              "AdminRemarks='" + EscapeSqlText(objEmployeeExpenseClaim.AdminRemarks) + "'" +
                              "  WHERE  EmployeeExpenseClaimId = " + objEmployeeExpenseClaim.EmployeeExpenseClaimId;
                }
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                // The audit entry records the object as passed in, after the update has run.
                objAuditLogManagement.AddAuditLogEntry(objEmployeeExpenseClaim);

                return "Expense Claim Updated Successfully.";
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// Records one manager's approve or decline decision in the multi-approver table and
        /// reports whether the claim is now fully approved. When no ExpenseClaim workflow applies
        /// to the employee's category, it writes nothing and returns true. Otherwise it returns
        /// true only when every role the workflow enables has its approved flag set to 1. For
        /// example, with primary manager and department head both enabled, a primary approval alone
        /// returns false until the department head also approves.
        /// </summary>
        public bool ApproveMultiApproverExpenseClaim(string EmployeeId, string ExpenseSubCategoryId, string InvoiceNumber, decimal Amount, DateTime InvoiceDate, bool IsApproved, string ManagerId, string ManagerRemarks)
        {
            bool Cresult;
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            int CategoryId = objEmployeeManagement.GetCategoryIdByEmployeeId(EmployeeId);
            // Both values are escaped once here because they are reused in every statement below.
            // Calling EscapeSqlText on them again would double the quotes a second time.
            InvoiceNumber = EscapeSqlText(InvoiceNumber);
            ManagerRemarks = EscapeSqlText(ManagerRemarks);

            // Workflow rows with CategoryId 0 apply to every employee, alongside rows for the
            // employee's own category.
            string strSQL = "select count(*) from ApprovalWorkFlow where WorkFlowType='ExpenseClaim' and CategoryId in (0," + CategoryId + ")";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQL, "") > 0)
            {
                // Each of these four counts answers whether ManagerId holds a given role: company
                // head, department head, or primary or secondary reporting manager of this
                // specific employee.
                strSQL = "select count(*) from Employees where EmployeeId=" + ManagerId + " and IsCompnayHead=1";
                Boolean IsCompanyHead = SmartOfficePayroll_ExecuteScalarBool(strSQL, "");
                strSQL = "select count(*) from Employees where EmployeeId=" + ManagerId + " and IsDepartmentHead=1";
                Boolean IsDepartmentHead = SmartOfficePayroll_ExecuteScalarBool(strSQL, "");
                strSQL = "select count(*) from EmployeeReportingManagers where ReportingManagerId=" + ManagerId + " and EmployeeId=" + EmployeeId + " and ManagerLevel='Primary'";
                Boolean IsEmployeePrimaryManager = SmartOfficePayroll_ExecuteScalarBool(strSQL, "");
                strSQL = "select count(*) from EmployeeReportingManagers where ReportingManagerId=" + ManagerId + " and EmployeeId=" + EmployeeId + " and ManagerLevel='Secondary'";
                Boolean IsEmployeeSecondaryManager = SmartOfficePayroll_ExecuteScalarBool(strSQL, "");

                // The approver row is located by the claim's business key rather than its id.
                // Amount is compared as quoted text, so the lookup depends on Amount.ToString
                // producing the same text it did when the row was inserted.
                strSQL = "select count(*) from Proll_EmployeeExpenseApprover where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                if (SmartOfficePayroll_ExecuteScalarInt(strSQL, "") == 0)
                {
                    // Creates the approver row on the first decision so that the role updates
                    // below have a row to change. Only the key columns are set here.
                    strSQL = "insert into Proll_EmployeeExpenseApprover(EmployeeId,ExpenseSubCategoryId,InvoiceNumber,Amount,InvoiceDate) values(" + EmployeeId + "," + ExpenseSubCategoryId + ",'" + InvoiceNumber + "','" + Amount.ToString() + "','" + InvoiceDate.ToString("yyyy-MM-dd") + "')";
                    SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                }
                #region ProcessPrimaryApproval
                // A role is processed only when the workflow enables it and this manager actually
                // holds it. A manager holding several enabled roles records the same decision in
                // each of them within one call.
                strSQL = "select count(*) from ApprovalWorkFlow where WorkFlowType='ExpenseClaim' and IsPrimaryManager=1 and CategoryId in (0," + CategoryId + ")";
                int PrimarManaerCount = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");
                if (PrimarManaerCount > 0 && IsEmployeePrimaryManager == true)
                {
                    if (IsApproved == true)
                    {
                        // An approval stores the manager's id, remarks and the current local time
                        // for this role.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsPrimaryManagerApproved=1,PrimaryManagerId=" + ManagerId + ",PrimaryManagerRemarks='" + ManagerRemarks + "',PrimaryManagerLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                    else
                    {
                        // A decline resets the flag and the stored manager id to 0 but keeps the
                        // remarks. The last-modified time is left unchanged.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsPrimaryManagerApproved=0,PrimaryManagerId=0,PrimaryManagerRemarks='" + ManagerRemarks + "' where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                }
                #endregion ProcessPrimaryApproval

                #region ProcessSecondaryApproval
                strSQL = "select count(*) from ApprovalWorkFlow where WorkFlowType='ExpenseClaim' and IsSecondaryManager=1 and CategoryId in (0," + CategoryId + ")";
                int SecondaryManagerCount = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");

                if (SecondaryManagerCount > 0 && IsEmployeeSecondaryManager == true)
                {
                    if (IsApproved == true)
                    {
                        // Same approval write as the primary role, against the secondary-manager
                        // columns.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsSecondaryApproved=1,SecondaryManagerId=" + ManagerId + ",SecondaryManagerRemarks='" + ManagerRemarks + "',SecondaryManagerLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                    else
                    {
                        // Same decline write as the primary role; SecondaryManagerId goes back to
                        // 0.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsSecondaryApproved=0,SecondaryManagerId=0,SecondaryManagerRemarks='" + ManagerRemarks + "' where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                }
                #endregion ProcessSecondaryApproval

                #region ProcessCompanyHead
                strSQL = "select count(*) from ApprovalWorkFlow where WorkFlowType='ExpenseClaim' and IsCompanyHead=1 and CategoryId in (0," + CategoryId + ")";
                int CompanyHead = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");

                if (CompanyHead > 0 && IsCompanyHead == true)
                {
                    if (IsApproved == true)
                    {
                        // The company-head approval uses the same key and timestamp format as the
                        // other roles.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsCompanyHeadApproved=1,CompanyHeadId=" + ManagerId + ",CompanyHeadRemarks='" + ManagerRemarks + "',CompanyHeadLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                    else
                    {
                        // On a decline the company-head id is reset to 0, so
                        // GetRemarksAndIsApprovedForMultiApprover can no longer match this manager
                        // to that role.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsCompanyHeadApproved=0,CompanyHeadId=0,CompanyHeadRemarks='" + ManagerRemarks + "' where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                }
                #endregion ProcessCompanyHead

                #region ProcessDepartmentHead
                strSQL = "select count(*) from ApprovalWorkFlow where WorkFlowType='ExpenseClaim' and IsDepartmentHead=1 and CategoryId in (0," + CategoryId + ")";
                int DepartmentHead = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");

                if (DepartmentHead > 0 && IsDepartmentHead == true)
                {
                    if (IsApproved == true)
                    {
                        // The department-head approval is the last role processed before the final
                        // completeness check.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsDepartmentHeadApproved=1,DepartmentHeadId=" + ManagerId + ",DepartmentHeadRemarks='" + ManagerRemarks + "',DepartmentHeadLastModified=#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                    else
                    {
                        // A department-head decline clears that role's flag and id and stores only
                        // the remarks.
                        strSQL = "Update Proll_EmployeeExpenseApprover set IsDepartmentHeadApproved=0,DepartmentHeadId=0,DepartmentHeadRemarks='" + ManagerRemarks + "' where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    }
                }
                #endregion ProcessDepartmentHead

                // Adds one approved-flag condition per enabled role, so the count is nonzero only
                // when all of them are 1. With primary and secondary enabled and flags of 1 and 0,
                // the count is 0 and the result is false. If a workflow exists but enables none of
                // the four roles, only the row's existence is checked.
                strSQL = "select count(*) from Proll_EmployeeExpenseApprover where EmployeeId=" + EmployeeId + "  and ExpenseSubCategoryId=" + ExpenseSubCategoryId + " and InvoiceNumber='" + InvoiceNumber + "' and Amount='" + Amount.ToString() + "' and InvoiceDate=#" + InvoiceDate.ToString("yyyy-MM-dd") + "#";
                if (PrimarManaerCount > 0)
                {
                    strSQL = strSQL + " and IsPrimaryManagerApproved=1";
                }
                if (SecondaryManagerCount > 0)
                {
                    strSQL = strSQL + " and IsSecondaryApproved=1";
                }
                if (CompanyHead > 0)
                {
                    strSQL = strSQL + " and IsCompanyHeadApproved=1";
                }
                if (DepartmentHead > 0)
                {
                    strSQL = strSQL + " and IsDepartmentHeadApproved=1";
                }
                if (SmartOfficePayroll_ExecuteScalarInt(strSQL, "") > 0)
                {
                    Cresult = true;
                }
                else
                {
                    Cresult = false;
                }
            }
            else
            {
                // With no workflow configured, approval is treated as complete immediately.
                Cresult = true;
            }
            return Cresult;
        }


        /// <summary>
        /// Applies a manager's decision to a claim. The multi-approver record is updated first,
        /// through EmployeeManagement, and the claim row itself is rewritten only for a decline or
        /// when that approver check returns true. IsCameFromWeb skips the session check and also
        /// lets the manager change Amount and ManagerAmount. A missing claim or a locked month
        /// returns a message instead of throwing.
        /// </summary>
        public String UpdateEmployeeExpenseClaimByManager(Models.EmployeeExpenseClaim objEmployeeExpenseClaim, bool IsCameFromWeb = false)
        {
            try
            {
                OpenConnection();

                if (IsCameFromWeb == false)
                {
                    // The session check applies only when the IsEnableApprovedByMail setting is
                    // off and the request URL does not contain "/api/". Calls from those other
                    // channels do not require an employee session.
                    if ((new pelteLin_Library.Data_Access_Layler.SettingsDAL()).GetSettingsScalerBool("MasterSettings", "IsEnableApprovedByMail", "") == false)
                    {
                        var request = System.Web.HttpContext.Current.Request;
                        if (!(request.Url.ToString().ToLower().Contains("/api/")))
                        {
                            if (System.Web.HttpContext.Current.Session["objESSEmployee"] == null)
                            {
                                throw new Exception("User Session has been expired");
                            }
                        }
                    }
                }
                

                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
               

                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLocked(objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd")))
                {
                    return "Payroll is locked for the selected Month.";
                }
                Models.EmployeeExpenseClaim objOLDEmployeeExpenseClaim;

                // Returns an object whose id is 0 when no claim, or no matching employee row,
                // exists, and that 0 is tested just below.
                objOLDEmployeeExpenseClaim = GetEmployeeExpenseClaimDetails(objEmployeeExpenseClaim.EmployeeExpenseClaimId);
                if (objOLDEmployeeExpenseClaim.EmployeeExpenseClaimId == 0)
                {
                    return "EmployeeExpenseClaim does not exist with id ." + objEmployeeExpenseClaim.EmployeeExpenseClaimId;
                }

                // The approver key is built from the stored claim, not from the incoming values,
                // so it matches the row created when approvals began even if the manager edits
                // Amount. Here InvoiceDate is quoted text and Amount is unquoted.
                string FilterExpression_MultiApprover = string.Format("EmployeeId={0} and ExpenseSubCategoryId={1}", objOLDEmployeeExpenseClaim.EmployeeId, objOLDEmployeeExpenseClaim.ExpenseSubCategoryId) + string.Format(" and InvoiceDate='{0}' and InvoiceNumber='{1}' and Amount={2}"
                   , objOLDEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd"), EscapeSqlText(objOLDEmployeeExpenseClaim.InvoiceNumber)
                   , objOLDEmployeeExpenseClaim.Amount);

                // Passed to EmployeeManagement so it can create the approver row when none exists
                // yet. The values mirror the filter above.
                string SqlInsertString_MultiApprover = "insert into Proll_EmployeeExpenseApprover(EmployeeId,ExpenseSubCategoryId,InvoiceNumber,Amount,InvoiceDate) values("
                + objOLDEmployeeExpenseClaim.EmployeeId.ToString() + "," + objOLDEmployeeExpenseClaim.ExpenseSubCategoryId.ToString()
                + ",'" + EscapeSqlText(objOLDEmployeeExpenseClaim.InvoiceNumber) + "','" + objOLDEmployeeExpenseClaim.Amount.ToString() + "','" + objOLDEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "')";

                Boolean Result1 = objEmployeeManagement.Approve_Decline_MultiApproverDetails(objOLDEmployeeExpenseClaim.EmployeeId.ToString(), "ExpenseClaim", "Proll_EmployeeExpenseApprover", FilterExpression_MultiApprover, SqlInsertString_MultiApprover, Convert.ToBoolean(objEmployeeExpenseClaim.IsApproved), objEmployeeExpenseClaim.LastModifiedBy_EmployeeId, objEmployeeExpenseClaim.ManagerRemarks);

                // An approval that is not yet complete across all roles stops here with the
                // success message. The claim keeps its previous IsApproved value until the last
                // required approver approves.
                if ((Convert.ToBoolean(objEmployeeExpenseClaim.IsApproved) == true) && Result1 == false)
                {
                    return "Expense Claim Updated Successfully.";
                }
                else
                {
                    String SQL;
                    if (IsCameFromWeb == true)
                    {
                        // The web path also overwrites Amount and ManagerAmount. Both paths force
                        // ModeOfPayment to BankTransfer and write AdminModifiedDate as a date
                        // only, without the time.
                        SQL = "UPDATE  PRoll_EmployeeExpenseClaim SET  PayrollMonth = #" + objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") +

                            "#, IsApproved = '" + objEmployeeExpenseClaim.IsApproved +
                            "', ApprovedBy= '" + EscapeSqlText(objEmployeeExpenseClaim.ApprovedBy) + "', ApprovedOn = #" + objEmployeeExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") +
                            "#, ManagerRemarks = '" + EscapeSqlText(objEmployeeExpenseClaim.ManagerRemarks) + "',AdminModifiedDate=#" + objEmployeeExpenseClaim.AdminModifiedDate.ToString("yyyy-MM-dd") + "#,ManagerAmount=" + objEmployeeExpenseClaim.ManagerAmount + ",Amount=" + objEmployeeExpenseClaim.Amount + ",EmployeeClaimStatus='" + EscapeSqlText(objEmployeeExpenseClaim.EmployeeClaimStatus) + "',ModeOfPayment='BankTransfer'  WHERE  EmployeeExpenseClaimId = " + objEmployeeExpenseClaim.EmployeeExpenseClaimId;
                    }
                    else
                    {
                        SQL = "UPDATE  PRoll_EmployeeExpenseClaim SET  PayrollMonth = #" + objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd") +
                            "#, IsApproved = '" + objEmployeeExpenseClaim.IsApproved +
                            "', ApprovedBy= '" + EscapeSqlText(objEmployeeExpenseClaim.ApprovedBy) + "', ApprovedOn = #" + objEmployeeExpenseClaim.ApprovedOn.ToString("yyyy-MM-dd") +
                            "#, ManagerRemarks = '" + EscapeSqlText(objEmployeeExpenseClaim.ManagerRemarks) + "',AdminModifiedDate=#" + objEmployeeExpenseClaim.AdminModifiedDate.ToString("yyyy-MM-dd") +
                              "#,EmployeeClaimStatus='" + EscapeSqlText(objEmployeeExpenseClaim.EmployeeClaimStatus) + "',ModeOfPayment='BankTransfer'  WHERE  EmployeeExpenseClaimId = " + objEmployeeExpenseClaim.EmployeeExpenseClaimId;
                    }

                    SmartOfficePayroll_ExecuteNonQuery(SQL, "");
                    // The audit entry is written only when the claim row was actually updated, not
                    // on the early return for a partial approval.
                    objAuditLogManagement.AddAuditLogEntry(objEmployeeExpenseClaim);
                    return "Expense Claim Updated Successfully.";
                }
            }
            finally
            {
                CloseConnection();
            }
        }


        public int GetEmployeeExpenseClaimIdByEmployeeIdInvoiceNumber(int EmployeeId, string InvoiceNumber, string PayrollMonth)
        {
            string strSQL;

            // PayrollMonth is compared as quoted text, so the caller must pass it in a form the
            // column matches.
            strSQL = " SELECT EmployeeExpenseClaimId FROM  PRoll_EmployeeExpenseClaim where EmployeeId=" + EmployeeId + " and InvoiceNumber='" + EscapeSqlText(InvoiceNumber) + "' and PayrollMonth='" + EscapeSqlText(PayrollMonth) + "'";
            return SmartOfficePayroll_ExecuteScalarInt(strSQL, "");
        }
        /// <summary>
        /// Loads one claim, joined to its employee's code and name, into a model. A claim without a
        /// matching employee row produces the empty object with id 0, the same as a missing claim.
        /// When LoginManagerId is positive, the object's IsApproved and ManagerRemarks are replaced
        /// with that manager's own recorded decision.
        /// </summary>
        public Models.EmployeeExpenseClaim GetEmployeeExpenseClaimDetails(int EmployeeExpenseClaimId, Int32 LoginManagerId = 0)
        {
            DataSet dstEmployeeExpenseClaim = new DataSet();
            String strsql;
            Models.EmployeeExpenseClaim objEmployeeExpenseClaim = new Models.EmployeeExpenseClaim();
            objEmployeeExpenseClaim.EmployeeExpenseClaimId = 0;
            try
            {
                OpenConnection();
                strsql = " SELECT PRoll_EmployeeExpenseClaim.*,Employees.EmployeeCode,Employees.EmployeeName FROM  PRoll_EmployeeExpenseClaim inner join employees on PRoll_EmployeeExpenseClaim.Employeeid=Employees.EmployeeId WHERE  EmployeeExpenseClaimId = " + EmployeeExpenseClaimId;
                SmartOfficePayroll_FillDataset(strsql, "", dstEmployeeExpenseClaim);
                // The connection is closed as soon as the dataset is filled, and closed again in
                // the finally block.
                CloseConnection();

                if (dstEmployeeExpenseClaim.Tables[0].Rows.Count > 0)
                {
                    objEmployeeExpenseClaim.EmployeeExpenseClaimId = Convert.ToInt32(dstEmployeeExpenseClaim.Tables[0].Rows[0]["EmployeeExpenseClaimId"]);
                    objEmployeeExpenseClaim.EmployeeId = Convert.ToInt32(dstEmployeeExpenseClaim.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeExpenseClaim.EmployeeCode = Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["EmployeeCode"]);
                    objEmployeeExpenseClaim.EmployeeName = Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["EmployeeName"]);
                    objEmployeeExpenseClaim.PayrollMonth = Convert.ToDateTime(dstEmployeeExpenseClaim.Tables[0].Rows[0]["PayrollMonth"]);
                    objEmployeeExpenseClaim.InvoiceNumber = Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["InvoiceNumber"]);
                    objEmployeeExpenseClaim.InvoiceDate = Convert.ToDateTime(dstEmployeeExpenseClaim.Tables[0].Rows[0]["InvoiceDate"]);
                    objEmployeeExpenseClaim.IsApproved = Convert.ToBoolean(dstEmployeeExpenseClaim.Tables[0].Rows[0]["IsApproved"]);
                    objEmployeeExpenseClaim.ApprovedBy = Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["ApprovedBy"]);
                    objEmployeeExpenseClaim.ApprovedOn = Convert.ToDateTime(dstEmployeeExpenseClaim.Tables[0].Rows[0]["ApprovedOn"]);
                    objEmployeeExpenseClaim.EmployeeRemarks = Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["EmployeeRemarks"]);
                    objEmployeeExpenseClaim.ManagerRemarks = Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["ManagerRemarks"]);
                    objEmployeeExpenseClaim.ExpenseCategoryId = Convert.ToInt32(dstEmployeeExpenseClaim.Tables[0].Rows[0]["ExpenseCategoryId"]);
                    objEmployeeExpenseClaim.ExpenseSubCategoryId = Convert.ToInt32(dstEmployeeExpenseClaim.Tables[0].Rows[0]["ExpenseSubCategoryId"]);
                    objEmployeeExpenseClaim.Amount = Convert.ToDecimal(dstEmployeeExpenseClaim.Tables[0].Rows[0]["Amount"]);
                    // Only ModeOfPayment, IsPaid, AdminRemarks, ExpenseDetailsDescription and
                    // EmployeeTravelRequestID are guarded against DBNull, falling back to an empty
                    // string or 0. The other columns are converted directly.
                    objEmployeeExpenseClaim.ModeOfPayment = dstEmployeeExpenseClaim.Tables[0].Rows[0]["ModeOfPayment"] == System.DBNull.Value ? "" : Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["ModeOfPayment"]);
                    objEmployeeExpenseClaim.FileName = Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["FileName"]);
                    // A short display form of the payroll month, such as Jan- followed by the
                    // four-digit year.
                    objEmployeeExpenseClaim.FormattedPayrollMonth = Convert.ToDateTime(dstEmployeeExpenseClaim.Tables[0].Rows[0]["PayrollMonth"]).ToString("MMM-yyyy");
                    objEmployeeExpenseClaim.IsPaid = dstEmployeeExpenseClaim.Tables[0].Rows[0]["IsPaid"] != System.DBNull.Value ? Convert.ToInt16(dstEmployeeExpenseClaim.Tables[0].Rows[0]["IsPaid"]) : 0;
                    objEmployeeExpenseClaim.AdminRemarks = dstEmployeeExpenseClaim.Tables[0].Rows[0]["AdminRemarks"] == System.DBNull.Value ? "" : Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["AdminRemarks"]);
                    objEmployeeExpenseClaim.ExpenseDetailsDescription = dstEmployeeExpenseClaim.Tables[0].Rows[0]["ExpenseDetailsDescription"] == System.DBNull.Value ? "" : Convert.ToString(dstEmployeeExpenseClaim.Tables[0].Rows[0]["ExpenseDetailsDescription"]);
                    objEmployeeExpenseClaim.EmployeeTravelRequestID = dstEmployeeExpenseClaim.Tables[0].Rows[0]["EmployeeTravelRequestID"] != System.DBNull.Value ? Convert.ToInt32(dstEmployeeExpenseClaim.Tables[0].Rows[0]["EmployeeTravelRequestID"]) : 0;
                    objEmployeeExpenseClaim.SubmissionDate = Convert.ToDateTime(dstEmployeeExpenseClaim.Tables[0].Rows[0]["SubmissionDate"]);
                }
                #region CheckParticularEmployeeApproval Dynamic member
                // This still runs when no claim was found, in which case the filter uses the empty
                // object's values.
                if (LoginManagerId > 0)
                {
                    // Amount and InvoiceDate are both quoted here. The filter follows the same
                    // business key that ApproveMultiApproverExpenseClaim uses.
                    string FilterExpression_MultiApprover = string.Format("EmployeeId={0} and ExpenseSubCategoryId={1} and InvoiceNumber='{2}' and Amount='{3}' and InvoiceDate='{4}'",
                        objEmployeeExpenseClaim.EmployeeId, objEmployeeExpenseClaim.ExpenseSubCategoryId, EscapeSqlText(objEmployeeExpenseClaim.InvoiceNumber), objEmployeeExpenseClaim.Amount, objEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd"));
                    // The helper returns the same object through a dynamic call, and the result is
                    // assigned back so the typed variable keeps it.
                    objEmployeeExpenseClaim = GetRemarksAndIsApprovedForMultiApprover(objEmployeeExpenseClaim, FilterExpression_MultiApprover, "Proll_EmployeeExpenseApprover", LoginManagerId);
                }
                #endregion CheckParticularEmployeeApproval Dynamic member
            }
            finally
            {
                dstEmployeeExpenseClaim.Dispose();
                CloseConnection();
            }

            return objEmployeeExpenseClaim;

        }
        /// <summary>
        /// Reads the first approver row matching the filter and, if ManagerId is stored in one of
        /// its four roles, copies that role's remarks and approval state onto objItem. Roles are
        /// checked in a fixed order: primary, secondary, company head, department head. The first
        /// role whose stored id equals ManagerId wins. If there is no row or no role matches,
        /// objItem is returned unchanged. objItem may be any object with settable ManagerRemarks
        /// and IsApproved members, bound at run time.
        /// </summary>
        public dynamic GetRemarksAndIsApprovedForMultiApprover(dynamic objItem, string FilterExpression_MultiApprover, string MultiApproverTableName, int ManagerId)
        {
            String sql;
            sql = "Select * from  " + MultiApproverTableName + " where " + FilterExpression_MultiApprover;
            DataTable dtEmployeeTime = SmartOfficePayroll_FillDataTable(sql, "");
            if (dtEmployeeTime.Rows.Count > 0)
            {
                // Missing flags and ids read as 0, and missing remarks read as an empty string.
                int IsPrimaryManagerApproved = dtEmployeeTime.Rows[0]["IsPrimaryManagerApproved"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["IsPrimaryManagerApproved"]) : 0;
                int IsSecondaryApproved = dtEmployeeTime.Rows[0]["IsSecondaryApproved"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["IsSecondaryApproved"]) : 0;
                int IsCompanyHeadApproved = dtEmployeeTime.Rows[0]["IsCompanyHeadApproved"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["IsCompanyHeadApproved"]) : 0;
                int IsDepartmentHeadApproved = dtEmployeeTime.Rows[0]["IsDepartmentHeadApproved"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["IsDepartmentHeadApproved"]) : 0;
                int PrimaryManagerId = dtEmployeeTime.Rows[0]["PrimaryManagerId"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["PrimaryManagerId"]) : 0;
                int SecondaryManagerId = dtEmployeeTime.Rows[0]["SecondaryManagerId"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["SecondaryManagerId"]) : 0;
                int CompanyHeadId = dtEmployeeTime.Rows[0]["CompanyHeadId"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["CompanyHeadId"]) : 0;
                int DepartmentHeadId = dtEmployeeTime.Rows[0]["DepartmentHeadId"] != System.DBNull.Value ? Convert.ToInt16(dtEmployeeTime.Rows[0]["DepartmentHeadId"]) : 0;
                String PrimaryManagerRemarks = dtEmployeeTime.Rows[0]["PrimaryManagerRemarks"] == System.DBNull.Value ? "" : Convert.ToString(dtEmployeeTime.Rows[0]["PrimaryManagerRemarks"]);
                String SecondaryManagerRemarks = dtEmployeeTime.Rows[0]["SecondaryManagerRemarks"] == System.DBNull.Value ? "" : Convert.ToString(dtEmployeeTime.Rows[0]["SecondaryManagerRemarks"]);
                String CompanyHeadRemarks = dtEmployeeTime.Rows[0]["CompanyHeadRemarks"] == System.DBNull.Value ? "" : Convert.ToString(dtEmployeeTime.Rows[0]["CompanyHeadRemarks"]);
                String DepartmentHeadRemarks = dtEmployeeTime.Rows[0]["DepartmentHeadRemarks"] == System.DBNull.Value ? "" : Convert.ToString(dtEmployeeTime.Rows[0]["DepartmentHeadRemarks"]);

                // Each pair of branches amounts to this: when the stored id matches, IsApproved
                // becomes true only if that role's flag is 1. After a decline written by
                // ApproveMultiApproverExpenseClaim the stored id is 0, so the declining manager
                // matches no role.
                if (IsPrimaryManagerApproved == 1 && PrimaryManagerId == ManagerId)
                {
                    objItem.ManagerRemarks = PrimaryManagerRemarks;
                    objItem.IsApproved = true;
                }
                else if (IsPrimaryManagerApproved != 1 && PrimaryManagerId == ManagerId)
                {
                    objItem.ManagerRemarks = PrimaryManagerRemarks;
                    objItem.IsApproved = false;
                }
                else if (IsSecondaryApproved == 1 && SecondaryManagerId == ManagerId)
                {
                    objItem.ManagerRemarks = SecondaryManagerRemarks;
                    objItem.IsApproved = true;
                }
                else if (IsSecondaryApproved != 1 && SecondaryManagerId == ManagerId)
                {
                    objItem.ManagerRemarks = SecondaryManagerRemarks;
                    objItem.IsApproved = false;
                }
                else if (IsCompanyHeadApproved == 1 && CompanyHeadId == ManagerId)
                {
                    objItem.ManagerRemarks = CompanyHeadRemarks;
                    objItem.IsApproved = true;
                }
                else if (IsCompanyHeadApproved != 1 && CompanyHeadId == ManagerId)
                {
                    objItem.ManagerRemarks = CompanyHeadRemarks;
                    objItem.IsApproved = false;
                }
                else if (IsDepartmentHeadApproved == 1 && DepartmentHeadId == ManagerId)
                {
                    objItem.ManagerRemarks = DepartmentHeadRemarks;
                    objItem.IsApproved = true;
                }
                else if (IsDepartmentHeadApproved != 1 && DepartmentHeadId == ManagerId)
                {
                    objItem.ManagerRemarks = DepartmentHeadRemarks;
                    objItem.IsApproved = false;
                }
            }
            return objItem;
        }

        /// <summary>
        /// Returns the claim list as a DataTable, newest invoice first, restricted to employees
        /// with RecordStatus 1 and to the current user's access filter. EmployeeIds is a
        /// comma-separated id list placed into an IN clause as is, for example "4,9". An empty
        /// value means all employees. The left join keeps claims without a travel request, with
        /// their trip columns null.
        /// </summary>
        public DataTable GetEmployeeExpenseClaimsDataTable(String EmployeeIds, bool IsShowPendingEntries = false)
        {
            DataTable dstEmployeeExpenseClaims = new DataTable();
            try
            {
                OpenConnection();
                String strSql;

                strSql = "SELECT PRoll_EmployeeExpenseClaim.EmployeeTravelRequestID,PRoll_EmployeeExpenseClaim.EmployeeExpenseClaimId, PRoll_EmployeeExpenseClaim.EmployeeId, PRoll_EmployeeExpenseClaim.EmployeeClaimStatus, PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId, PRoll_EmployeeExpenseClaim.PayrollMonth, PRoll_EmployeeExpenseClaim.Amount, PRoll_EmployeeExpenseClaim.InvoiceNumber, PRoll_EmployeeExpenseClaim.InvoiceDate, PRoll_EmployeeExpenseClaim.EmployeeAmount, PRoll_EmployeeExpenseClaim.ManagerAmount, PRoll_EmployeeExpenseClaim.IsApproved, PRoll_EmployeeExpenseClaim.ApprovedBy, PRoll_EmployeeExpenseClaim.FileName, PRoll_EmployeeExpenseClaim.ApprovedOn, PRoll_EmployeeExpenseClaim.EmployeeRemarks, PRoll_EmployeeExpenseClaim.ManagerRemarks, PRoll_ExpenseSubCategory.ExpenseSubCategory, Employees.EmployeeCode, Employees.EmployeeName, PRoll_EmployeeExpenseClaim.IsPaid, PRoll_EmployeeExpenseClaim.SubmissionDate, PRoll_EmployeeExpenseClaim.AdminModifiedDate, PRoll_EmployeeExpenseClaim.ExpenseDetailsDescription, Proll_EmployeeTravelRequest.TripName, Proll_EmployeeTravelRequest.TripFromDate, Proll_EmployeeTravelRequest.TripToDate, Companies.CompanySName,Proll_EmployeeTravelRequest.EstimatePrice, Proll_EmployeeTravelRequest.EstimateFileName, Proll_EmployeeTravelRequest.MOT FROM     PRoll_EmployeeExpenseClaim INNER JOIN                   Employees ON PRoll_EmployeeExpenseClaim.EmployeeId = Employees.EmployeeId INNER JOIN                   PRoll_ExpenseSubCategory ON PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId = PRoll_ExpenseSubCategory.ExpenseSubCategoryId INNER JOIN                   Companies ON Employees.CompanyId = Companies.CompanyId LEFT OUTER JOIN                   Proll_EmployeeTravelRequest ON PRoll_EmployeeExpenseClaim.EmployeeTravelRequestID = Proll_EmployeeTravelRequest.EmployeeTravelRequestID  where Employees.RecordStatus=1 ";

                if (!string.IsNullOrWhiteSpace(EmployeeIds))
                {
                    // Identical to the query above except for the Employees.EmployeeId IN filter.
                    // A column change must be made in both strings.
                    strSql = "SELECT PRoll_EmployeeExpenseClaim.EmployeeTravelRequestID,PRoll_EmployeeExpenseClaim.EmployeeExpenseClaimId, PRoll_EmployeeExpenseClaim.EmployeeId, PRoll_EmployeeExpenseClaim.EmployeeClaimStatus, PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId, PRoll_EmployeeExpenseClaim.PayrollMonth, PRoll_EmployeeExpenseClaim.Amount, PRoll_EmployeeExpenseClaim.InvoiceNumber, PRoll_EmployeeExpenseClaim.InvoiceDate, PRoll_EmployeeExpenseClaim.EmployeeAmount, PRoll_EmployeeExpenseClaim.ManagerAmount, PRoll_EmployeeExpenseClaim.IsApproved, PRoll_EmployeeExpenseClaim.ApprovedBy, PRoll_EmployeeExpenseClaim.FileName, PRoll_EmployeeExpenseClaim.ApprovedOn, PRoll_EmployeeExpenseClaim.EmployeeRemarks, PRoll_EmployeeExpenseClaim.ManagerRemarks, PRoll_ExpenseSubCategory.ExpenseSubCategory, Employees.EmployeeCode, Employees.EmployeeName, PRoll_EmployeeExpenseClaim.IsPaid, PRoll_EmployeeExpenseClaim.SubmissionDate, PRoll_EmployeeExpenseClaim.AdminModifiedDate, PRoll_EmployeeExpenseClaim.ExpenseDetailsDescription, Proll_EmployeeTravelRequest.TripName, Proll_EmployeeTravelRequest.TripFromDate, Proll_EmployeeTravelRequest.TripToDate, Companies.CompanySName,Proll_EmployeeTravelRequest.EstimatePrice, Proll_EmployeeTravelRequest.EstimateFileName, Proll_EmployeeTravelRequest.MOT FROM     PRoll_EmployeeExpenseClaim INNER JOIN                   Employees ON PRoll_EmployeeExpenseClaim.EmployeeId = Employees.EmployeeId INNER JOIN                   PRoll_ExpenseSubCategory ON PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId = PRoll_ExpenseSubCategory.ExpenseSubCategoryId INNER JOIN                   Companies ON Employees.CompanyId = Companies.CompanyId LEFT OUTER JOIN                   Proll_EmployeeTravelRequest ON PRoll_EmployeeExpenseClaim.EmployeeTravelRequestID = Proll_EmployeeTravelRequest.EmployeeTravelRequestID  where  Employees.RecordStatus=1 and Employees.EmployeeId in (" + EmployeeIds + ")  ";
                }
                if (IsShowPendingEntries)
                {
                    // Pending means IsApproved equals 0, so claims with any other value are
                    // hidden.
                    strSql += " and PRoll_EmployeeExpenseClaim.IsApproved=0";
                }

                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                // The access filter from EmployeeManagement is ANDed on only when it is non-blank,
                // so an empty filter leaves the list unrestricted.
                string strAccessFilter = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression(string.Empty, "");
                if (!string.IsNullOrWhiteSpace(strAccessFilter))
                {
                    strSql = strSql + " and " + strAccessFilter;
                }

                strSql = strSql + " order by PRoll_EmployeeExpenseClaim.InvoiceDate desc";
                SmartOfficePayroll_FillDataTable(strSql, "", dstEmployeeExpenseClaims);
            }
            finally
            {
                CloseConnection();
            }

            return dstEmployeeExpenseClaims;

        }


        /// <summary>
        /// Returns every claim with its sub-category name, employee and trip fields, with no
        /// employee-status or access filtering and no ordering. Rows are mapped onto the model by
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Models.EmployeeExpenseClaim> GetEmployeeExpenseClaim()
        {

            DataSet dstEmployeeExpenseClaims = new DataSet();
            String strSql;
            List<Models.EmployeeExpenseClaim> dt = new List<Models.EmployeeExpenseClaim>();
            try
            {
                OpenConnection();
                strSql = "SELECT        PRoll_EmployeeExpenseClaim.EmployeeExpenseClaimId, PRoll_EmployeeExpenseClaim.EmployeeId,EmployeeClaimStatus, PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId, PRoll_EmployeeExpenseClaim.PayrollMonth,                          PRoll_EmployeeExpenseClaim.Amount, PRoll_EmployeeExpenseClaim.InvoiceNumber, PRoll_EmployeeExpenseClaim.InvoiceDate, PRoll_EmployeeExpenseClaim.IsApproved, PRoll_EmployeeExpenseClaim.ApprovedBy,                          PRoll_EmployeeExpenseClaim.FileName, PRoll_EmployeeExpenseClaim.ApprovedOn, PRoll_EmployeeExpenseClaim.EmployeeRemarks, PRoll_EmployeeExpenseClaim.ManagerRemarks,                          PRoll_ExpenseSubCategory.ExpenseSubCategory, Employees.EmployeeCode, Employees.EmployeeName, PRoll_EmployeeExpenseClaim.IsPaid, PRoll_EmployeeExpenseClaim.SubmissionDate,                          PRoll_EmployeeExpenseClaim.AdminModifiedDate, PRoll_EmployeeExpenseClaim.ExpenseDetailsDescription, Proll_EmployeeTravelRequest.TripName, Proll_EmployeeTravelRequest.TripFromDate,                          Proll_EmployeeTravelRequest.TripToDate FROM            PRoll_EmployeeExpenseClaim INNER JOIN                          PRoll_ExpenseSubCategory ON PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId = PRoll_ExpenseSubCategory.ExpenseSubCategoryId INNER JOIN                          Employees ON PRoll_EmployeeExpenseClaim.EmployeeId = Employees.EmployeeId LEFT OUTER JOIN                          Proll_EmployeeTravelRequest ON PRoll_EmployeeExpenseClaim.EmployeeTravelRequestID = Proll_EmployeeTravelRequest.EmployeeTravelRequestID  ";
                SmartOfficePayroll_FillDataset(strSql, "", dstEmployeeExpenseClaims);
                dt = CommonFunction.ConvertDataTable<Models.EmployeeExpenseClaim>(dstEmployeeExpenseClaims.Tables[0]);

                
               
            }
            finally
            {
                dstEmployeeExpenseClaims.Dispose();
                CloseConnection();

            }
            return dt;
        }

        /// <summary>
        /// Builds on GetEmployeeExpenseClaimsDataTable and then narrows the result in memory by
        /// sub-category and by travel request when those arguments are positive. For sub-category 5
        /// and trip 12, rows are first reduced to sub-category 5 and then, from those, to trip 12.
        /// </summary>
        public List<Models.EmployeeExpenseClaim> GetEmployeeExpenseClaims(String EmployeeIds, int ExpenseSubCategoryId, int EmployeeTravelRequestID = 0, Boolean IsShowPendingEntries = false)
        {


            List<Models.EmployeeExpenseClaim> dt = new List<Models.EmployeeExpenseClaim>();

            DataTable dt1 = GetEmployeeExpenseClaimsDataTable(EmployeeIds, IsShowPendingEntries);
            if (dt1.Rows.Count > 0 && ExpenseSubCategoryId > 0)
            {
                DataRow[] DR = dt1.Select("ExpenseSubCategoryId=" + ExpenseSubCategoryId);
                // CopyToDataTable throws when given no rows, so an empty match is replaced with a
                // new DataTable instead. That table has no rows, which also skips the second
                // filter.
                if (DR.Length > 0)
                {
                    dt1 = DR.CopyToDataTable();
                }
                else
                {
                    dt1 = new DataTable();
                }
                }
            if (dt1.Rows.Count > 0 && EmployeeTravelRequestID > 0)
            {
                DataRow[] DR = dt1.Select("EmployeeTravelRequestID=" + EmployeeTravelRequestID);
                if (DR.Length > 0)
                {
                    dt1 = DR.CopyToDataTable();
                }
                else
                {
                    dt1 = new DataTable();
                }
            }
            return CommonFunction.ConvertDataTable<Models.EmployeeExpenseClaim>(dt1);
        }

        /// <summary>
        /// Replaces only the stored file name of one claim, with no lock check and no audit entry.
        /// </summary>
        public void UpdateFileNameTOTable(string FileName, Int32 ExpenseClaimId)
        {
            string strSql = "UPDATE  PRoll_EmployeeExpenseClaim SET FileName = '" + EscapeSqlText(FileName) + "'  WHERE  EmployeeExpenseClaimId = " + ExpenseClaimId;
            SmartOfficePayroll_ExecuteNonQuery(strSql, "");

        }

        /// <summary>
        /// Deletes a claim by id, after checking the payroll-month lock, and writes a delete audit
        /// entry. When RequestFromEmpLogin is true, claims already approved, or approved by any
        /// approver role, are refused with a message. A non-positive id deletes nothing but still
        /// returns the success message.
        /// </summary>
        public String DeleteEmployeeExpenseClaim(Int32 EmployeeExpenseClaimId, Boolean RequestFromEmpLogin = false)
        {
            try
            {
                OpenConnection();

                if (EmployeeExpenseClaimId > 0)
                {
                    Models.EmployeeExpenseClaim objEmployeeExpenseClaim = (Models.EmployeeExpenseClaim)GetEmployeeExpenseClaimDetails(EmployeeExpenseClaimId);
                    PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                    if (objPRoll_MonthManagement.IsAttendanceLocked(objEmployeeExpenseClaim.PayrollMonth.ToString("yyyy-MM-dd")))
                    {
                        return "Month is locked.";
                    }

                    #region RequestFromEmpLogin
                    if (RequestFromEmpLogin == true)
                    {
                        String SQL;
                        //Step 1: check Already Approved by HR else No need to Check below codes.

                        SQL = "Select count(*) FROM  PRoll_EmployeeExpenseClaim WHERE IsApproved=1 and EmployeeExpenseClaimId = " + EmployeeExpenseClaimId;
                        // An employee cannot delete a claim whose IsApproved is 1. Requests
                        // without RequestFromEmpLogin skip this check and the approver check
                        // below.
                        if (SmartOfficePayroll_ExecuteScalarInt(SQL, "") > 0)
                        {
                            return "Approved Entries Cannot be deleted.";
                        }

                        
                        // The approver row is matched by employee, invoice number, date and
                        // amount. A decline writes 0 to that role's flag, so only an actual
                        // approval by any role blocks the delete.
                        SQL = string.Format("Select count(*) FROM  Proll_EmployeeExpenseApprover WHERE EmployeeId={0} ", objEmployeeExpenseClaim.EmployeeId) + "and InvoiceNumber = '" + EscapeSqlText(objEmployeeExpenseClaim.InvoiceNumber) + "' and InvoiceDate='" + objEmployeeExpenseClaim.InvoiceDate.ToString("yyyy-MM-dd") + "'" + string.Format(" and Amount='{0}' and (IsPrimaryManagerApproved<>0 or IsSecondaryApproved<>0 or IsCompanyHeadApproved<>0 or IsDepartmentHeadApproved<>0)", objEmployeeExpenseClaim.Amount);
                        if (SmartOfficePayroll_ExecuteScalarInt(SQL, "") > 0)
                        {
                            return "Entry has been approved by one of the Approver, So Cannot be deleted. .";
                        }
                    }
                    #endregion RequestFromEmpLogin

                    String strSQL;
                    strSQL = "DELETE FROM  PRoll_EmployeeExpenseClaim WHERE EmployeeExpenseClaimId = " + EmployeeExpenseClaimId;
                    SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    // The audit entry uses the claim as it was loaded before deletion.
                    objAuditLogManagement.DeleteLogAuditLogEntry(objEmployeeExpenseClaim);
                }
            }
            finally
            {
                CloseConnection();
            }
            return "Claim Deleted Successfully.";
        }

        /// <summary>
        /// Reads the claim's IsApproved column as a boolean. What a missing claim returns depends
        /// on SmartOfficePayroll_ExecuteScalarBool.
        /// </summary>
        public bool IsExpenseProofApproved(int EmployeeExpenseClaimId)
        {
            try
            {
                OpenConnection();
                String strSql;
                strSql = "select IsApproved from PRoll_EmployeeExpenseClaim where EmployeeExpenseClaimId = " + EmployeeExpenseClaimId;
                return SmartOfficePayroll_ExecuteScalarBool(strSql, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Sets the paid flag and, whatever IsPaid is, also marks the claim approved, records the
        /// logged-in system user as approver and sets the mode of payment to BankTransfer. It
        /// depends on an objSystemUser object being present in the current web session.
        /// </summary>
        public void UpdateExpenseMarkAsPaid(Int32 EmployeeExpenseClaimId, Int32 IsPaid)
        {
            try
            {
                OpenConnection();

                SystemUser objSystemUser = System.Web.HttpContext.Current.Session["objSystemUser"] as SystemUser;

                // ApprovedOn and AdminModifiedDate both receive the same current local time, as
                // quoted text including the time of day.
                string strSql = string.Format("Update PRoll_EmployeeExpenseClaim set IsPaid={0},IsApproved=1,ApprovedBy='{1}',ApprovedOn='{2}',ModeOfPayment='BankTransfer',AdminModifiedDate='{3}'  where EmployeeExpenseClaimId = ",
                    IsPaid, EscapeSqlText(objSystemUser.LoginName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + EmployeeExpenseClaimId;
                SmartOfficePayroll_ExecuteNonQuery(strSql, "");

            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
