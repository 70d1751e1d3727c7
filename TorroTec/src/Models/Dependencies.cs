/*
 * Holds one dependent's name, relation, date of birth and an int annual salary.
 */
using System;

namespace TorroTec.Models
{
    public class Dependencies
    {
        public int AnnualSalary { get; set; }
        public int dependenciesId { get; set; }
        public DateTime DOB { get; set; }
        public string Name { get; set; }
        public string RelationName { get; set; }
    }
}
