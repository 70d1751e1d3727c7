/*
 * Bundles header rows, footer rows and column sums for an export; footers reuse the
 * KendoExcelHeader type.
 */
using System.Collections.Generic;

namespace TorroTec.Models
{
    public class KendoExcelExportModel
    {
        public List<KendoExcelHeader> objKendoExcelFooter { get; set; }
        public List<KendoExcelHeader> objKendoExcelHeader { get; set; }
        public List<KnedoColumnSum> objKnedoColumnSumList { get; set; }
    }
}
