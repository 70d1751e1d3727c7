/*
 * Same member names as PFZeroPension, but ShowZeroPensionEmp and ZeroPensionAge are strings, so
 * callers must parse them.
 */
using System;

namespace TorroTec.Models
{
    public class PFZeroPensionSetting
    {
        public DateTime EffectiveFrom { get; set; }
        public int PFZeroPensionSettingId { get; set; }
        public string ShowZeroPensionEmp { get; set; }
        public string ZeroPensionAge { get; set; }
    }
}
