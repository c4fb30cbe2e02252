using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    [CLSCompliant(false)]
    public interface IAPEFTSettings
    {
        string CompanyName { get; set; }

        string OriginatorsID { get; set; }

        /// <summary>
        /// The unsigned fields make the interface non-CLS-compliant.
        /// </summary>
        uint DestinationDataCentre { get; set; }

        ushort ReturnsInstitutionID { get; set; }

        uint ReturnsBranchRoutingNumber { get; set; }

        string ReturnsAccountNumber { get; set; }

        ushort SettlementInstitutionID { get; set; }

        uint SettlementBranchRoutingNumber { get; set; }

        /// <summary>
        /// This account number is a byte, while ReturnsAccountNumber is a string.
        /// </summary>
        byte SettlementAccountNumber { get; set; }

        bool IncludeOptionalHardReturn { get; set; }

        bool IncludeItemTrace { get; set; }
    }
}
