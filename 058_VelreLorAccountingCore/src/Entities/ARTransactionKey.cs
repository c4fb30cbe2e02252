using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A four-part key made of customer, transaction date, run and sequence. Run is a uint,
    /// matching ARTGeneralSettings.LastRun.
    /// </summary>
    public class ARTransactionKey
    {
        // The primary key is a composition of:
        /// <summary>
        /// Gets or sets the transaction customer
        /// </summary>
        public string Customer { get; set; }
        /// <summary>
        /// Gets or sets the nullable transaction date
        /// </summary>
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// Gets or sets the run number
        /// </summary>
        public uint Run { get; set; }
        /// <summary>
        /// Gets or sets the transaction sequence number
        /// </summary>
        public uint Sequence { get; set; }
    }
}
