/*
 * Holds an employee's CTC, gross salary and theoretical contribution amounts from an effective
 * date, with audit fields.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeGrossCTC
    {
        public decimal CTC { get; set; }
        /// <summary>
        /// DerivableTotal and the theoretical amounts are plain stored decimals; nothing here
        /// computes them from CTC or GrossSalary.
        /// </summary>
        public decimal DerivableTotal { get; set; }
        public DateTime EffectiveFrom { get; set; }
        public int EmployeeCTCId { get; set; }
        public int EmployeeId { get; set; }
        public decimal ESIEmpeeTheoriticalAmount { get; set; }
        public decimal ESIEmperTheoriticalAmount { get; set; }
        public decimal GrossSalary { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public decimal PfEmpeeTheoriticalamount { get; set; }
        public decimal PfEmperTheoriticalamount { get; set; }
        public decimal PTTheoriticalAmount { get; set; }
    }
}
