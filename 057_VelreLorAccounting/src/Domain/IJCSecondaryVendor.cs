/*
 * Declares a secondary vendor tied to a primary vendor and a commitment. It carries flags for lien
 * waivers, certified reports and joint checks, amounts, a release receipt and contact details.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    public interface IJCSecondaryVendor
    {
        /// <summary>
        /// SecondaryVendorId is double, the same type that ILienWaiverCompliance and
        /// IOpenDistribution use for their SecondaryVendorId, so values copy across without
        /// conversion.
        /// </summary>
        double SecondaryVendorId { get; set; }
        string PrimaryVendor { get; set; }
        string Commitment { get; set; }
        string SecondaryVendorName { get; set; }
        string Relationship { get; set; }
        string ABContactId { get; set; }
        bool CreateLienWaivers { get; set; }
        bool RequireCertifiedReports { get; set; }
        bool RequireJointCheck { get; set; }
        double Amount { get; set; }
        double AmountPaidviaJoint { get; set; }
        string Description { get; set; }
        DateTime? Date { get; set; }
        bool ReleaseRecvd { get; set; }
        DateTime? ReleaseRecvdDate { get; set; }
        string EmailAddress { get; set; }
        string PhoneNumber { get; set; }
        bool Miscellaneous { get; set; }
        string OperatorStamp { get; set; }
        DateTime DateTimeStamp { get; set; }
        ArrayList Links { get; set; }
        string Notes { get; set; }
    }
}
