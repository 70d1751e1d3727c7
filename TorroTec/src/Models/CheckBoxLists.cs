/*
 * Holds one checklist item for a payroll month, with flags for whether it is done and carried
 * forward.
 */
using System;

namespace TorroTec.Models
{
    public class CheckBoxLists
    {
        public int CheckBoxListID { get; set; }
        public string CheckBoxListName { get; set; }
        public bool IsCarryForward { get; set; }
        public bool IsDone { get; set; }
        public int MonthCheckBoxListId { get; set; }
        public DateTime PayrollMonth { get; set; }
    }
}
