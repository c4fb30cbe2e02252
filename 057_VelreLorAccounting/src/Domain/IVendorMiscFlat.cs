/*
 * Declares one miscellaneous compliance item for a vendor, such as a certificate for a
 * jurisdiction, with required, received and override flags, whether it applies on a job or for
 * final compliance, and effective, received and expiry dates.
 */
namespace VelreLor.Accounting.Domain
{
    using System;
    using System.Collections;

    /// <summary>
    /// Vendor Miscellaneous Compliance object
    /// </summary>
    public interface IVendorMiscFlat
    {
        /// <summary>
        /// VMId is a double, so equality checks on it follow floating-point rules.
        /// </summary>
        double VMId { get; set; }
        string VMVendor { get; set; }
        bool VMRequired { get; set; }
        bool VMReceived { get; set; }
        string VMReceivedBy { get; set; }
        bool VMOverride { get; set; }
        bool VMRequiredOnJob { get; set; }
        bool VMRequiredForFinalCompliance { get; set; }
        string VMCertificateNumber { get; set; }
        string VMDescription { get; set; }
        string VMComplianceType { get; set; }
        string VMJurisdiction { get; set; }
        Nullable<System.DateTime> VMEffectiveDate { get; set; }
        Nullable<System.DateTime> VMDateReceived { get; set; }
        Nullable<System.DateTime> VMDateExpired { get; set; }
        string OperatorStamp { get; set; }
        DateTime DateTimeStamp { get; set; }
        ArrayList Links { get; set; }
        String Notes { get; set; }


    }

}
