/*
 * Declares a class with no members; its instances carry no data.
 */
namespace TorroTec.Models
{
    public class PayrollMonthLockUnlock
    {
    }
}
