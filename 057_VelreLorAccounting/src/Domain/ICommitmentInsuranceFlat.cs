/*
 * Declares the insurance of one commitment laid out flat. There are six coverage groups: workers
 * comp, automobile, general liability, umbrella and two miscellaneous. Each group repeats the
 * company, policy, effective and expiry dates, limit, Required, Received, received date, received
 * by and Override fields that ICommitmentInsurance holds once per record alongside a Type. Each
 * group has a matching Has method declared at the end, and a shared DateTimeStamp, Links and Notes
 * close the record.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    public interface ICommitmentInsuranceFlat
    {
        string Commitment { get; set; }
        string Description { get; set; }
        string Vendor { get; set; }
        string Job { get; set; }
        string WorkersCompCompany { get; set; }
        string WorkersCompPolicy { get; set; }
        DateTime? WorkersCompEffDate { get; set; }
        DateTime? WorkersCompExpDate { get; set; }
        double WorkersCompLimit { get; set; }
        bool WorkersCompRequired { get; set; }
        bool WorkersCompReceived { get; set; }
        /// <summary>
        /// Member names vary in spelling between groups, such as WorkCompReceivedDate here and
        /// Miscellanes1EffectvDat below; code must use each exactly as declared, or it won't
        /// compile.
        /// </summary>
        DateTime? WorkCompReceivedDate { get; set; }
        string WorkersCompReceivedBy { get; set; }
        bool WorkersCompOverride { get; set; }
        string AutomobileCompany { get; set; }
        string AutomobilePolicy { get; set; }
        DateTime? AutomobileEffectiveDate { get; set; }
        DateTime? AutomobileExpDate { get; set; }
        double AutomobileLimit { get; set; }
        bool AutomobileRequired { get; set; }
        bool AutomobileReceived { get; set; }
        DateTime? AutomobileReceivedDate { get; set; }
        string AutomobileReceivedBy { get; set; }
        bool AutomobileOverride { get; set; }
        string GeneralLiabilityCompany { get; set; }
        string GeneralLiabilityPolicy { get; set; }
        DateTime? GenLiabilityEffDate { get; set; }
        DateTime? GenLiabilityExpDate { get; set; }
        double GeneralLiabilityLimit { get; set; }
        bool GenLiabilityRequired { get; set; }
        bool GenLiabilityReceived { get; set; }
        DateTime? GenLiabReceivedDate { get; set; }
        string GenLiabReceivedBy { get; set; }
        bool GenLiabilityOverride { get; set; }
        string UmbrellaCompany { get; set; }
        string UmbrellaPolicy { get; set; }
        DateTime? UmbrellaEffectiveDate { get; set; }
        DateTime? UmbrellaExpirationDate { get; set; }
        double UmbrellaLimit { get; set; }
        bool UmbrellaRequired { get; set; }
        bool UmbrellaReceived { get; set; }
        DateTime? UmbrellaReceivedDate { get; set; }
        string UmbrellaReceivedBy { get; set; }
        bool UmbrellaOverride { get; set; }
        string Miscellaneous1Company { get; set; }
        string Miscellaneous1Policy { get; set; }
        DateTime? Miscellanes1EffectvDat { get; set; }
        DateTime? Miscellanes1ExpirtnDat { get; set; }
        double Miscellaneous1Limit { get; set; }
        bool Miscellaneous1Required { get; set; }
        bool Miscellaneous1Received { get; set; }
        DateTime? Miscellaneous1RecvdDat { get; set; }
        string Miscellaneous1RecvedBy { get; set; }
        bool Miscellaneous1Override { get; set; }
        string Miscellaneous2Company { get; set; }
        string Miscellaneous2Policy { get; set; }
        DateTime? Miscellanes2EffectvDat { get; set; }
        DateTime? Miscellanes2ExpirtnDat { get; set; }
        double Miscellaneous2Limit { get; set; }
        bool Miscellaneous2Required { get; set; }
        bool Miscellaneous2Received { get; set; }
        DateTime? Miscellaneous2RecvdDat { get; set; }
        string Miscellaneous2RecvedBy { get; set; }
        bool Miscellaneous2Override { get; set; }
        /// <summary>
        /// DateTimeStamp is non-nullable, unlike the coverage dates, so it always holds some
        /// DateTime value.
        /// </summary>
        DateTime DateTimeStamp { get; set; }
        ArrayList Links { get; set; }
        string Notes { get; set; }

        /// <summary>
        /// The six Has methods take no arguments, so each answers from the implementer's state
        /// alone; the interface doesn't fix which fields they test.
        /// </summary>
        bool HasWorkersCompInsurance();
        bool HasAutomobileInsurance();
        bool HasGeneralLiabilityInsurance();
        bool HasUmbrellaInsurance();
        bool HasMisc1Insurance();
        bool HasMisc2Insurance();
    }
}
