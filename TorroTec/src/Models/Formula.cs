/*
 * A named formula: its id, an Expression string, a Component string and a SelectedComponents
 * string.
 */
namespace TorroTec.Models
{
    public class Formula
    {
        public string Component { get; set; }
        public string Expression { get; set; }
        public int FormulaId { get; set; }
        public string FormulaName { get; set; }
        public string SelectedComponents { get; set; }
    }
}
