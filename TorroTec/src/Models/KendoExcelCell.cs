/*
 * Describes one cell of a customised Excel export: value text, cell number, column span and
 * height, font name and size, colours, alignments, bold and italic, a border flag, header type
 * fields and two report ids. CustomizePayrollReportId and PayrollCustomizeReportId are separate
 * properties; lower-case and Pascal-case members sit side by side, and name-matching serializers
 * depend on each spelling exactly as written.
 */
namespace TorroTec.Models
{
    public class KendoExcelCell
    {
        public string background { get; set; }
        public bool bold { get; set; }
        public int CellHeight { get; set; }
        public int CellNumber { get; set; }
        public string color { get; set; }
        public int colSpan { get; set; }
        public int CustomizePayrollReportId { get; set; }
        public string fontName { get; set; }
        public int fontSize { get; set; }
        public string hAlign { get; set; }
        public string HeaderType { get; set; }
        public string HeaderTypeTextField { get; set; }
        public bool IsShowBorder { get; set; }
        public bool italic { get; set; }
        public int PayrollCustomizeReportId { get; set; }
        public string textAlign { get; set; }
        public string vAlign { get; set; }
        public string value { get; set; }
    }
}
