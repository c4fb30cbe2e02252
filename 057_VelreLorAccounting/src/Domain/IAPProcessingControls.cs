using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    [CLSCompliant(false)]
    public interface IAPProcessingControls
    {
        [CLSCompliant(false)]
        uint LastRun { get; set; }

        string LastBatch { get; set; }

        /// <summary>
        /// The ID counters are doubles; LastRun is unsigned and LastBatch is a string.
        /// </summary>
        double LastPaymentID { get; set; }

        double LastCreditCardID { get; set; }

        double LastLienWaiverID { get; set; }

        double LastVendorMiscID { get; set; }

        string LastElectronicPmtRef { get; set; }
    }
}
