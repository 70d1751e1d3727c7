/*
 * Records an asset item issued to an employee, with issue and return dates, remarks and an image.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeAssetItem
    {
        public int AssetItemId { get; set; }
        public string EmployeeAssetImage { get; set; }
        public int EmployeeAssetItemId { get; set; }
        public int EmployeeId { get; set; }
        public DateTime IssueDate { get; set; }
        public string IssueDateStr { get; set; }
        public string IssueRemarks { get; set; }
        /// <summary>
        /// An item not yet returned leaves ReturnDate at DateTime.MinValue unless it is set;
        /// ReturnDateStr and IssueDateStr are independent strings.
        /// </summary>
        public DateTime ReturnDate { get; set; }
        public string ReturnDateStr { get; set; }
        public string ReturnRemarks { get; set; }
    }
}
