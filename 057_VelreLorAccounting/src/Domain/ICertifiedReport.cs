/*
 * Describes one certified report tied to a job, commitment and primary and secondary vendor, with
 * received, override, compliance and final flags, notes and links.
 */
using System;
using System.Collections;
namespace VelreLor.Accounting.Domain
{

    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface ICertifiedReport
    {
        /// <summary>
        /// Both IDs are double, matching the double secondaryVendorID parameters in
        /// IJCMasterRepository.
        /// </summary>
        double CertifiedReportId { get; set; }

        string PrimaryVendor { get; set; }

        double SecondaryVendorId { get; set; }

        string SecondaryVendorRelationship { get; set; }

        string Job { get; set; }

        string Commitment { get; set; }

        Int16 VendorLevel { get; set; }

        bool Received { get; set; }

        DateTime? DateReceived { get; set; }

        string ReceivedBy { get; set; }

        bool Override { get; set; }

        bool NoWork { get; set; }

        bool Compliant { get; set; }

        bool Final { get; set; }

        DateTime? WeekEndingDate { get; set; }

        string OperatorStamp { get; set; }

        DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// ArrayList is untyped, so items come back as object and need a cast.
        /// </summary>
        ArrayList Links { get; set; }

        string Notes { get; set; }
    }
}
