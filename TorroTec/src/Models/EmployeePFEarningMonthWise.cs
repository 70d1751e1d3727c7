/*
 * One month of PF amounts held as whole-number ints, labelled by a SalaryMonthYear string rather
 * than a date.
 */
namespace TorroTec.Models
{
    public class EmployeePFEarningMonthWise
    {
        public int EmployeePFAmount { get; set; }
        public int EmployerPensionFundAmount { get; set; }
        public int EmployerPFAmount { get; set; }
        public int PFSaving { get; set; }
        public string SalaryMonthYear { get; set; }
    }
}
