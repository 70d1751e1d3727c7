/*
 * Records one bank transfer batch for a payroll month, with the net earning total, the employee
 * count and a void flag.
 */
using System;

namespace TorroTec.Models
{
    public class BankTransferDetails
    {
        public int BankTransferId { get; set; }
        public string DebitAccountNumber { get; set; }
        /// <summary>
        /// EmployeeIds is one string, and TotalEmployeesIncluded is a separate int that nothing
        /// keeps equal to the number of ids in it.
        /// </summary>
        public string EmployeeIds { get; set; }
        public string FileNameStart { get; set; }
        public bool IsVoidTransfer { get; set; }
        public string Naration { get; set; }
        public decimal NetEarning { get; set; }
        public DateTime PayrollMonth { get; set; }
        public int TotalEmployeesIncluded { get; set; }
        public string ValueDate { get; set; }
    }
}
