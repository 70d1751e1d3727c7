using System;
namespace TorroTec.Models
{
    /// <summary>
    /// The explicit values 1 to 6 are fixed, so code comparing these statuses as numbers keeps
    /// working if members are reordered. No member has the value 0.
    /// </summary>
    public enum enmChallanStatus
    {
        /// <summary>
        /// If Amount Paid is matching with the DB
        /// </summary>
        AMOUNT_MATCHED = 1,
        /// <summary>
        /// If Amount paid is not-matching with the DB
        /// </summary>
        AMOUNT_NOT_MATCHED = 2,
        /// <summary>
        /// If given combination of Bankcode, BSRCode, and Challan is not available in DB
        /// </summary>
        RECORD_NOT_FOUND = 3,
        /// <summary>
        /// Exception while processing, Validations check on Date field and BankcodeValidation check
        /// </summary>
        PROCESSING_FAILED = 4,
        /// <summary>
        /// If  captcha does not match with autogeneated captcha in java code.
        /// </summary>
        WRONG_CAPTCHA = 5,
        /// <summary>
        /// Server maintenance while performaing operation return by JAR server
        /// </summary>
        SERVER_MAINTENANCE_ERROR = 6
    }
}
