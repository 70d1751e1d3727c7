/*
 * Plain data holder for one employee travel request: trip name, description and dates, MOT,
 * estimate price and file name, approval fields and claim status. Dates such as AppliedOn and
 * TripFromDate are strings and IsApproved is an int, so their formats and codes are set by whoever
 * fills them.
 */
namespace TorroTec.Models
{
    public class EmployeeTravelRequest
    {
        public string AppliedOn { get; set; }
        public string ApprovedBy { get; set; }
        public string ApprovedDeclineOn { get; set; }
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public int EmployeeTravelRequestID { get; set; }
        public string EstimateFileName { get; set; }
        public decimal EstimatePrice { get; set; }
        public int IsApproved { get; set; }
        public string MOT { get; set; }
        public string TravelClaimStatus { get; set; }
        public string TripDescription { get; set; }
        public string TripFromDate { get; set; }
        public string TripName { get; set; }
        public string TripToDate { get; set; }
    }
}
