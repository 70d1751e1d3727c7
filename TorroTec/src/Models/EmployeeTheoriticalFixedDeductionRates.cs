/*
 * Declares a class with no members, so its instances hold no data.
 */
namespace TorroTec.Models
{
    public class EmployeeTheoriticalFixedDeductionRates
    {
    }
}
