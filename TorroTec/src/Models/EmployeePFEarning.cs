/*
 * Groups an employee's PF figures: a list of month-wise rows plus four decimal totals. The totals
 * are stored fields, not sums computed from the list, and the list is null until assigned.
 */
using System.Collections.Generic;

namespace TorroTec.Models
{
    public class EmployeePFEarning
    {
        public List<EmployeePFEarningMonthWise> objEmployeePFEarningMonthWise { get; set; }
        public decimal TotalEmployeePFAmount { get; set; }
        public decimal TotalEmployerPensionFundAmount { get; set; }
        public decimal TotalEmployerPFAmount { get; set; }
        public decimal TotalPFSaving { get; set; }
    }
}
