/*
 * Plain data holder for a net-earning record: an id, a cheque number and four separate bool flags
 * that nothing here keeps exclusive.
 */
namespace TorroTec.Models
{
    public class EmployeeNetEarning
    {
        public string ChequeNumber { get; set; }
        public int EmployeeNetEarningId { get; set; }
        public bool IsPaidByBankTransfer { get; set; }
        public bool IsPaidByCash { get; set; }
        public bool IsPaidByCheque { get; set; }
        public bool IsPayOut { get; set; }
    }
}
