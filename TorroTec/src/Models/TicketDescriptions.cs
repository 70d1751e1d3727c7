/*
 * Holds one description entry for a ticket, linked by TicketId, with its insert time and who
 * updated it.
 */
using System;

namespace TorroTec.Models
{
    public class TicketDescriptions
    {
        public int TicketDescriptionId { get; set; }
        public int TicketId { get; set; }
        public DateTime InsertedOn { get; set; }
        public string Description { get; set; }
        public string UpdatedBy { get; set; }
    }
}
