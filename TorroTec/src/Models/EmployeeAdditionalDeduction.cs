/*
 * Holds only the name of an additional deduction.
 */
namespace TorroTec.Models
{
    public class EmployeeAdditionalDeduction
    {
        public string AdditionalDeductionName { get; set; }
    }
}
