/*
 * Declares two shapes of vendor insurance data. IVendorInsurance holds one insurance entry, its
 * kind given by the nested VendorInsuranceType, with company, policy, dates, limit and received,
 * required and override flags. IVendorInsuranceFlat holds every kind on one vendor row: general
 * liability, auto, workers comp, umbrella and two miscellaneous slots, each with a similar set of
 * fields under its own prefix. The flat shape also carries a type code, a lien waiver flag and one
 * query method per kind.
 */
namespace VelreLor.Accounting.Domain
{
    using System;
    using System.Collections;

    /// <summary>
    /// Vendor Insurance object.
    /// </summary>
    public interface IVendorInsurance
    {
        string Vendor { get; set; }
        VendorInsurance.VendorInsuranceType Type { get; set; } // types of possible insurance
        string Company { get; set; }
        string Policy { get; set; }
        /// <summary>
        /// Dates are nullable, so an unset date stays distinct from any real date; DateTimeStamp is
        /// not nullable.
        /// </summary>
        DateTime? EffectiveDate { get; set; }
        DateTime? ExpirationDate { get; set; }
        Double Limit { get; set; }
        Boolean Received { get; set; }
        Boolean Required { get; set; }
        Boolean RequiredPerCommitment { get; set; }
        Boolean Override { get; set; }
        DateTime? ReceivedDate { get; set; }
        string ReceivedBy { get; set; }
        DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// Links is an untyped ArrayList, so callers must cast its elements, whose type is not
        /// fixed here.
        /// </summary>
        ArrayList Links { get; set; }
        String Notes { get; set; }
    }

    /// <summary>
    /// Each insurance kind is a fixed group of members, so adding a kind means adding a whole group
    /// and a matching Has method.
    /// </summary>
    public interface IVendorInsuranceFlat
    {
        string Vendor {get ; set; }
        /// <summary>
        /// Type here is a raw Int16, unlike the enum-typed Type of IVendorInsurance, so converting
        /// between the two shapes must map the number.
        /// </summary>
        Int16 Type { get; set; }
        Boolean ReceivesLienWaiver { get; set; }
        Boolean GenLiabInsProofReq { get; set; }
        Boolean GenLiabInsReqPerCommitment { get; set; }
        string GLInsCompany { get; set; }
        string GLInsPolicyNumber { get; set; }
        DateTime? GenLiabInsReceivedDt { get; set; }
        Boolean GenLiabInsOverride { get; set; }
        DateTime? GLInsEffectiveDt { get; set; }
        DateTime? GLInsExpirationDt { get; set; }
        Double GLInsLimit { get; set; }
        Boolean AutoInsProofReq { get; set; }
        Boolean AutoInsRequirePerCommitment { get; set; }
        string AutoInsCompany { get; set; }
        string AutoInsPolicyNum { get; set; }
        DateTime? AutoInsReceivedDt { get; set; }
        Boolean AutoInsOverride { get; set; }
        DateTime? AutoInsEffectDt { get; set; }
        DateTime? AutoInsExpirDt { get; set; }
        Double AutoInsLimit { get; set; }
        Boolean WorkCompInsProofReq { get; set; }
        Boolean WorkCompRequirePerCommitment { get; set; }
        string WorkCompInsCmpany { get; set; }
        string WorkCompPolicyNum { get; set; }
        DateTime? WorkCompInsReceivedDt { get; set; }
        Boolean WorkCompInsOverride { get; set; }
        DateTime? WorkCompEffectDt { get; set; }
        DateTime? WorkCompExpirDt { get; set; }
        Double WorkCompInsLimit { get; set; }
        Boolean UmbrellaInsProofReq { get; set; }
        Boolean UmbRequirePerCommitment { get; set; }
        string UmbrellaInsCompany { get; set; }
        string UmbInsPolicyNum { get; set; }
        DateTime? UmbInsReceivedDt { get; set; }
        Boolean UmbrellaInsOverride { get; set; }
        DateTime? UmbInsEffectiveDt { get; set; }
        DateTime? UmbInsExpirDt { get; set; }
        Double UmbrellaInsLimit { get; set; }
        /// <summary>
        /// ABCompanyID sits between the umbrella and miscellaneous groups and belongs to neither.
        /// </summary>
        string ABCompanyID { get; set; }
        Boolean Miscellanes1InsPrfReq { get; set; }
        Boolean Misclln1InsReqperCmp { get; set; }
        string Miscellaneous1InsCmpny { get; set; }
        string Miscellns1InsPolcyNum { get; set; }
        DateTime? Miscellans1InsRecvdDt { get; set; }
        Boolean Miscellaneous1InsOvrrd { get; set; }
        DateTime? Miscellns1InsEffctvDt { get; set; }
        DateTime? Miscellanes1InsExprDt { get; set; }
        Double Miscellaneous1InsLimit { get; set; }
        Boolean Miscellanes2InsPrfReq { get; set; }
        Boolean Misclln2InsReqperCmp { get; set; }
        string Miscellaneous2InsCmpny { get; set; }
        string Miscellns2InsPolcyNum { get; set; }
        DateTime? Miscellans2InsRecvdDt { get; set; }
        Boolean Miscellaneous2InsOvrrd { get; set; }
        DateTime? Miscellns2InsEffctvDt { get; set; }
        DateTime? Miscellanes2InsExprDt { get; set; }
        Double Miscellaneous2InsLimit { get; set; }
        DateTime DateTimeStamp { get; set; }
        ArrayList Links { get; set; }
        String Notes { get; set; }
        /// <summary>
        /// Each Has method matches one insurance group; what makes a group count as present is left
        /// to the implementer.
        /// </summary>
        Boolean HasWorkersCompInsurance();
        Boolean HasAutomobileInsurance();
        Boolean HasGeneralLiabilityInsurance();
        Boolean HasUmbrellaInsurance();
        Boolean HasMisc1Insurance();
        Boolean HasMisc2Insurance();

    }

}
