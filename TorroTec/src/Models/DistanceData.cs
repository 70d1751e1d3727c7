/*
 * Holds rows as an untyped System.Array plus single strings for the destination and origin
 * addresses.
 */
using System;

namespace TorroTec.Models
{
    public class DistanceData
    {
        public System.Array rows { get; set; }
        public string destination_addresses { get; set; }
        public string origin_addresses { get; set; }
    }
}
