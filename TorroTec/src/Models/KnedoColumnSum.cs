/*
 * One column total: the cell number, an int sum and a name.
 */
namespace TorroTec.Models
{
    public class KnedoColumnSum
    {
        public int CellNumber { get; set; }
        public int ColumnSum { get; set; }
        public string ColumnSumName { get; set; }
    }
}
