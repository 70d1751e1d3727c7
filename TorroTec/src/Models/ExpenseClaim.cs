/*
 * Plain data holder for one expense claim of an employee: category and sub-category ids, invoice
 * number and date, an int Amount, file names, employee and manager remarks, approval fields,
 * payment mode and payroll month. ApprovedOn is a non-nullable DateTime, so a claim never approved
 * still reads DateTime.MinValue unless a caller sets it.
 */
using System;

namespace TorroTec.Models
{
    public class ExpenseClaim
    {
        public int Amount { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime ApprovedOn { get; set; }
        public int EmployeeExpenseClaimId { get; set; }
        public int EmployeeID { get; set; }
        public string EmployeeRemarks { get; set; }
        public int ExpenseCategoryId { get; set; }
        public int ExpenseSubCategoryId { get; set; }
        public string FileNames { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsApproved { get; set; }
        public string ManagerRemarks { get; set; }
        public string ModeOfPayment { get; set; }
        public DateTime PayrollMonth { get; set; }
    }
}
