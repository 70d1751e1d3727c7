/*
 * Holds a ticket's id, title, customer id, status and raised-on value, with that date kept as a
 * string.
 */
namespace TorroTec.Models
{
    public class Ticket
    {
        public int TicketId { get; set; }
        public string TicketTitle { get; set; }
        public string CustomerId { get; set; }
        public string TicketRaisedOn { get; set; }
        public string Status { get; set; }

    }
}
