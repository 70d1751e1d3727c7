/*
 * Zero-pension setting with typed values: an int age, a bool flag and an effective date.
 */
using System;

namespace TorroTec.Models
{
    public class PFZeroPension
    {
        public DateTime EffectiveFrom { get; set; }
        public int PFZeroPensionSettingId { get; set; }
        public bool ShowZeroPensionEmp { get; set; }
        public int ZeroPensionAge { get; set; }
    }
}
