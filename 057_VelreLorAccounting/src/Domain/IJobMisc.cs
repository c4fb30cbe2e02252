/*
 * Declares one miscellaneous compliance item for a job and vendor, identified by a double
 * JobMiscComplianceId. It carries required, received and override flags, a certificate number and
 * dates.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    public interface IJobMisc
    {
        double JobMiscComplianceId { get; set; }
        string Job { get; set; }
        string Vendor { get; set; }
        /// <summary>
        /// Required and RequiredForFinalCompliance are separate flags, so an item can be marked for
        /// one without the other.
        /// </summary>
        bool Required { get; set; }
        bool RequiredForFinalCompliance { get; set; }
        bool Received { get; set; }
        string ReceivedBy { get; set; }
        bool Override { get; set; }
        string CertificateNumber { get; set; }
        string ComplianceType { get; set; }
        DateTime? EffectiveDate { get; set; }
        DateTime? DateReceived { get; set; }
        DateTime? DateExpired { get; set; }
        string Description { get; set; }
        string OperatorStamp { get; set; }
        DateTime DateTimeStamp { get; set; }
        ArrayList Links { get; set; }
        string Notes { get; set; }
    }
}
