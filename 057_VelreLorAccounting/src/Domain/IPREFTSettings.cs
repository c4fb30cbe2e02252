/*
 * Declares a settable contract for PREFT settings: company and originator identifiers,
 * institution, branch routing and account numbers for returns and for settlement, and two flags
 * for optional output.
 */
namespace VelreLor.Accounting.Domain
{
    using System;
    
    /// <summary>
    /// Contains the PREFT settings
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IPREFTSettings
    {
        string CompanyName { get; set; }
        string OriginatorsID { get; set; }
        /// <summary>
        /// Unsigned types like this are why the interface is marked non-CLS-compliant.
        /// </summary>
        uint DestinationDataCentre { get; set; }
        ushort ReturnsInstitutionID { get; set; }
        uint ReturnsBranchRoutingNumber { get; set; }
        string ReturnsAccountNumber { get; set; }
        ushort SettlementInstitutionID { get; set; }
        uint SettlementBranchRoutingNumber { get; set; }
        byte SettlementAccountNumber { get; set; }
        bool IncludeOptionalHardReturn { get; set; }
        bool IncludeItemTrace { get; set; }
    }
}
