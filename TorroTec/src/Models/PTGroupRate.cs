/*
 * Holds one rate entry of a PT group: its effective date, lower and upper slab values, rate, and
 * last-month settings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TorroTec.Models
{
    public class PTGroupRate
    {
        public int PTGroupRateId { get; set; }
        public int PTGroupId { get; set; }
        public string PTGroupName { get; set; }
        public DateTime EffectiveFrom { get; set; }
        /// <summary>
        /// The slabs, PTRate and LastMonthAmount are float, a binary floating-point type, so values
        /// such as 0.1 are not stored exactly, unlike the decimal amounts in other models.
        /// </summary>
        public float MiniumSlab { get; set; }
        public float MaxiumSlab { get; set; }
        public float PTRate { get; set; }
        public string Description { get; set; }
        public string Gender { get; set; }
        public int LastMonth { get; set; }
        public float LastMonthAmount { get; set; }
        public int FormulaToMonth { get; set; }
        public int FormulaFromMonth { get; set; }
        public int LastMonthPTFormulaId { get; set; }
    }
}
