/*
 * Declares a public class with no members, so instances carry no data.
 */
namespace TorroTec.Models
{
    public class EmployeeFinalSettlementDetails
    {
    }
}
