/*
 * Pairs a string value with a string text and holds nothing else.
 */
using System.Web;

namespace TorroTec.Models
{
    public class RecordList
    {
        public string value { get; set; }
        public string text { get; set; }
    }
}
