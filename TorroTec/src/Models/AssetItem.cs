/*
 * Describes one asset item, including its cost, condition and purchase and entry dates, as plain
 * settable properties.
 */
using System;

namespace TorroTec.Models
{
    public class AssetItem
    {
        public string AssetImage { get; set; }
        public int AssetItemId { get; set; }
        public int AssetTypeId { get; set; }
        public string Brand { get; set; }
        public string Condition { get; set; }
        public decimal Cost { get; set; }
        public DateTime EntryDate { get; set; }
        /// <summary>
        /// EntryDateStr and PurchaseDateStr are separate strings; setting either DateTime never
        /// updates its text twin, so both must be set to stay in step.
        /// </summary>
        public string EntryDateStr { get; set; }
        public string Manufacture { get; set; }
        public string Model { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string PurchaseDateStr { get; set; }
        public string Remarks { get; set; }
        public string SerialNumber { get; set; }
    }
}
