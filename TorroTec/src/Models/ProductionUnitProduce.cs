/*
 * Units produced by one employee as a decimal, with company, department and a day-wise production
 * unit id.
 */
namespace TorroTec.Models
{
    public class ProductionUnitProduce
    {
        public int CompanyId { get; set; }
        public int DayWiseProductionUnitId { get; set; }
        public int DepartmentId { get; set; }
        public int EmployeeId { get; set; }
        public decimal ProducedUnit { get; set; }
    }
}
