/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace TorroTec.Models
{
    public class EmployeeOTAndLOPReversalDetails
    {
    }
}
