/*
 * Holds one expense claim line for an employee, with fields for many expense kinds such as travel,
 * hotel, conference, fuel, utilities, network, parking and meals, plus its approval state and
 * payroll month.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeExpenseClaim
    {
        public DateTime AdminModifiedDate { get; set; }
        public string AdminRemarks { get; set; }
        /// <summary>
        /// Amount, EmployeeAmount and ManagerAmount are separate decimals; none is worked out from
        /// the others, so an EmployeeAmount of 500 with a ManagerAmount of 400 leaves Amount at 0
        /// unless it is set.
        /// </summary>
        public decimal Amount { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime ApprovedOn { get; set; }
        public DateTime ArrivalTo { get; set; }
        public DateTime CheckInDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        public string City { get; set; }
        public DateTime ConferenceDate { get; set; }
        public string ConferenceName { get; set; }
        public string ConferenceOrganizer { get; set; }
        public string ConsuptionType { get; set; }
        /// <summary>
        /// DataConsumedInGB, Quantity, UnitConsumed and FuelDistance_volume are strings, so they
        /// must be parsed before any arithmetic.
        /// </summary>
        public string DataConsumedInGB { get; set; }
        public int DeleteStatus { get; set; }
        /// <summary>
        /// DepartureDateTime, FromTime and ToTime are strings, while DepartureFrom and ArrivalTo
        /// are DateTimes; any DateTime left unset stays DateTime.MinValue.
        /// </summary>
        public string DepartureDateTime { get; set; }
        public DateTime DepartureFrom { get; set; }
        public string ElecticityBoard { get; set; }
        public decimal EmployeeAmount { get; set; }
        public string EmployeeClaimStatus { get; set; }
        public string EmployeeCode { get; set; }
        public int EmployeeExpenseClaimId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeRemarks { get; set; }
        public int EmployeeTravelRequestID { get; set; }
        public int ExpenseCategoryId { get; set; }
        public string ExpenseDetailsDescription { get; set; }
        public int ExpenseSubCategoryId { get; set; }
        public string FileName { get; set; }
        public string FormattedPayrollMonth { get; set; }
        public string FromTime { get; set; }
        public string FuelDistance_volume { get; set; }
        public string GasProvider { get; set; }
        public string HotelName { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// IsApproved is a bool but IsPaid is an int, so IsPaid accepts any integer.
        /// </summary>
        public bool IsApproved { get; set; }
        public int IsPaid { get; set; }
        public string LastModifiedBy_EmployeeId { get; set; }
        public decimal ManagerAmount { get; set; }
        public string ManagerRemarks { get; set; }
        public string MerchantName { get; set; }
        public string ModeOfPayment { get; set; }
        public string NetworkPackage { get; set; }
        public string NetworkProvider { get; set; }
        public string ParkingLocation { get; set; }
        /// <summary>
        /// FormattedPayrollMonth is a separate string and does not follow PayrollMonth.
        /// </summary>
        public DateTime PayrollMonth { get; set; }
        public string PNRNumber { get; set; }
        public string Quantity { get; set; }
        public string RepairItems { get; set; }
        public string RestaurantOrEateryName { get; set; }
        public DateTime SubmissionDate { get; set; }
        public string ToTime { get; set; }
        public string TypeOfFuel { get; set; }
        public string UnitConsumed { get; set; }
    }
}
