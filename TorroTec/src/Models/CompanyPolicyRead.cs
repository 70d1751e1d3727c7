/*
 * Records when one employee read one company policy.
 */
using System;

namespace TorroTec.Models
{
    public class CompanyPolicyRead
    {
        public int CompanyPolicyId { get; set; }
        public int EmployeeId { get; set; }
        public DateTime ReadOn { get; set; }
    }
}
