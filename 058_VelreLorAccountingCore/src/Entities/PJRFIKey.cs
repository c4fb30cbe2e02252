using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Single-field key identifying an RFI by its index.
    /// </summary>
    public class PJRFIKey
    {
        /// <summary>
        /// Gets or sets the RFI index.
        /// </summary>
        public Double RFI_Index { get; set; }
    }
}
