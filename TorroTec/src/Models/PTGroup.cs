/*
 * Describes one PT group with its state, certificate and circle numbers, address, return period
 * and an editing lock flag.
 */
using System.ComponentModel.DataAnnotations;

namespace TorroTec.Models
{
    public class PTGroup
    {
        public int PTGroupId { get; set; }
        /// <summary>
        /// On a string, [Required] by default fails for a null, empty or whitespace-only name.
        /// </summary>
        [Required]
        public string PTGroupName { get; set; }
        public string PTGroupState { get; set; }
        public int StateId { get; set; }
        public string CertificateNo { get; set; }
        public string PTOCircleNo { get; set; }
        public string Address { get; set; }
        public string ReturnPeriod { get; set; }
        public bool LockEditing { get; set; }
    }
}
