/*
 * Holds one KYC document number and its type for an employee.
 */
namespace TorroTec.Models
{
    public class EmployeeKYCDocumentDetails
    {
        public string DocumentNumber { get; set; }
        public int DocumentTypeId { get; set; }
        public int EmployeeId { get; set; }
    }
}
