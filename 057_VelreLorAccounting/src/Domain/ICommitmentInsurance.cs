/*
 * Declares one insurance coverage for a commitment and vendor. Its kind is the
 * CommitmentInsuranceType nested in the CommitmentInsurance class, so this interface depends on
 * that class.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    public interface ICommitmentInsurance
    {
        string Commitment { get; set; }
        string Vendor { get; set; }
        CommitmentInsurance.CommitmentInsuranceType Type { get; set; }
        string Company { get; set; }
        string Policy { get; set; }
        DateTime? EffectiveDate { get; set; }
        DateTime? ExpirationDate { get; set; }
        double Limit { get; set; }
        bool Received { get; set; }
        bool Required { get; set; }
        bool Override { get; set; }
        DateTime? ReceivedDate { get; set; }
        string ReceivedBy { get; set; }
        DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// Links is an untyped ArrayList, so readers cast each element they take from it.
        /// </summary>
        ArrayList Links { get; set; }
        string Notes { get; set; }
    }
}
