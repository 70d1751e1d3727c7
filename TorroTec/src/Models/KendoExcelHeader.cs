/*
 * One export row: its order, height, a header flag and the list of its cells.
 */
using System.Collections.Generic;

namespace TorroTec.Models
{
    public class KendoExcelHeader
    {
        public int HeaderOrder { get; set; }
        public int height { get; set; }
        public bool IsHeader { get; set; }
        public List<KendoExcelCell> objKendoExcelCellList { get; set; }
    }
}
