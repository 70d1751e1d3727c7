/*
 * A JV master entry: id, code, name and three bool flags for credit, net earning and other
 * expense.
 */
namespace TorroTec.Models
{
    public class JV
    {
        public bool IsJVCredit { get; set; }
        public bool IsNetEarning { get; set; }
        public bool IsShowInOtherExpense { get; set; }
        public string JVCode { get; set; }
        public int JVID { get; set; }
        public string JVName { get; set; }
    }
}
