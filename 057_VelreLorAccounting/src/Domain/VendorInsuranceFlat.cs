/*
 * Mirrors a vendor's insurance row as flat properties. It has six groups of nine columns, one each
 * for general liability, automobile, workers' compensation, umbrella and two miscellaneous kinds,
 * plus some vendor-wide columns. Each Has method passes its group's nine values to IsSet. IsSet
 * treats the group as present when any one of those values is set, and the same rule covers all
 * six groups.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// The flat vendor insurance record that APMasterRepository reads and writes through VendorInsuranceFlatDataMapper:
    /// one row with a group of columns per insurance kind. A kind is held when any column of its group is set.
    /// </summary>
    public class VendorInsuranceFlat : IVendorInsuranceFlat
    {
        /// <summary>
        /// Vendor, Type, ReceivesLienWaiver, ABCompanyID and the stamp, link and note members
        /// belong to no insurance group, so no Has method depends on them.
        /// </summary>
        public string Vendor { get; set; }
        public Int16 Type { get; set; }
        public Boolean ReceivesLienWaiver { get; set; }
        public Boolean GenLiabInsProofReq { get; set; }
        public Boolean GenLiabInsReqPerCommitment { get; set; }
        public string GLInsCompany { get; set; }
        public string GLInsPolicyNumber { get; set; }
        public DateTime? GenLiabInsReceivedDt { get; set; }
        public Boolean GenLiabInsOverride { get; set; }
        public DateTime? GLInsEffectiveDt { get; set; }
        public DateTime? GLInsExpirationDt { get; set; }
        public Double GLInsLimit { get; set; }
        public Boolean AutoInsProofReq { get; set; }
        public Boolean AutoInsRequirePerCommitment { get; set; }
        public string AutoInsCompany { get; set; }
        public string AutoInsPolicyNum { get; set; }
        public DateTime? AutoInsReceivedDt { get; set; }
        public Boolean AutoInsOverride { get; set; }
        public DateTime? AutoInsEffectDt { get; set; }
        public DateTime? AutoInsExpirDt { get; set; }
        public Double AutoInsLimit { get; set; }
        public Boolean WorkCompInsProofReq { get; set; }
        public Boolean WorkCompRequirePerCommitment { get; set; }
        public string WorkCompInsCmpany { get; set; }
        public string WorkCompPolicyNum { get; set; }
        public DateTime? WorkCompInsReceivedDt { get; set; }
        public Boolean WorkCompInsOverride { get; set; }
        public DateTime? WorkCompEffectDt { get; set; }
        public DateTime? WorkCompExpirDt { get; set; }
        public Double WorkCompInsLimit { get; set; }
        public Boolean UmbrellaInsProofReq { get; set; }
        public Boolean UmbRequirePerCommitment { get; set; }
        public string UmbrellaInsCompany { get; set; }
        public string UmbInsPolicyNum { get; set; }
        public DateTime? UmbInsReceivedDt { get; set; }
        public Boolean UmbrellaInsOverride { get; set; }
        public DateTime? UmbInsEffectiveDt { get; set; }
        public DateTime? UmbInsExpirDt { get; set; }
        public Double UmbrellaInsLimit { get; set; }
        public string ABCompanyID { get; set; }
        public Boolean Miscellanes1InsPrfReq { get; set; }
        public Boolean Misclln1InsReqperCmp { get; set; }
        public string Miscellaneous1InsCmpny { get; set; }
        public string Miscellns1InsPolcyNum { get; set; }
        public DateTime? Miscellans1InsRecvdDt { get; set; }
        public Boolean Miscellaneous1InsOvrrd { get; set; }
        public DateTime? Miscellns1InsEffctvDt { get; set; }
        public DateTime? Miscellanes1InsExprDt { get; set; }
        public Double Miscellaneous1InsLimit { get; set; }
        public Boolean Miscellanes2InsPrfReq { get; set; }
        public Boolean Misclln2InsReqperCmp { get; set; }
        public string Miscellaneous2InsCmpny { get; set; }
        public string Miscellns2InsPolcyNum { get; set; }
        public DateTime? Miscellans2InsRecvdDt { get; set; }
        public Boolean Miscellaneous2InsOvrrd { get; set; }
        public DateTime? Miscellns2InsEffctvDt { get; set; }
        public DateTime? Miscellanes2InsExprDt { get; set; }
        public Double Miscellaneous2InsLimit { get; set; }
        /// <summary>
        /// DateTimeStamp is the only non-nullable date here, and it is outside every group.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }
        public ArrayList Links { get; set; }
        public String Notes { get; set; }

        public bool HasWorkersCompInsurance()
        {
            // Arguments follow IsSet's parameter order. IsSet treats every flag, string and date
            // alike, so swapping two arguments of the same type leaves the result unchanged, and
            // the compiler rejects a swap across types.
            return IsSet(WorkCompInsProofReq, WorkCompRequirePerCommitment, WorkCompInsCmpany, WorkCompPolicyNum, WorkCompInsReceivedDt, WorkCompInsOverride, WorkCompEffectDt, WorkCompExpirDt, WorkCompInsLimit);
        }

        public bool HasAutomobileInsurance()
        {
            return IsSet(AutoInsProofReq, AutoInsRequirePerCommitment, AutoInsCompany, AutoInsPolicyNum, AutoInsReceivedDt, AutoInsOverride, AutoInsEffectDt, AutoInsExpirDt, AutoInsLimit);
        }

        public bool HasGeneralLiabilityInsurance()
        {
            return IsSet(GenLiabInsProofReq, GenLiabInsReqPerCommitment, GLInsCompany, GLInsPolicyNumber, GenLiabInsReceivedDt, GenLiabInsOverride, GLInsEffectiveDt, GLInsExpirationDt, GLInsLimit);
        }

        public bool HasUmbrellaInsurance()
        {
            return IsSet(UmbrellaInsProofReq, UmbRequirePerCommitment, UmbrellaInsCompany, UmbInsPolicyNum, UmbInsReceivedDt, UmbrellaInsOverride, UmbInsEffectiveDt, UmbInsExpirDt, UmbrellaInsLimit);
        }

        /// <summary>
        /// The two miscellaneous groups use differently spelled column names but have the same
        /// nine-value shape, so they go through the same test.
        /// </summary>
        public bool HasMisc1Insurance()
        {
            return IsSet(Miscellanes1InsPrfReq, Misclln1InsReqperCmp, Miscellaneous1InsCmpny, Miscellns1InsPolcyNum, Miscellans1InsRecvdDt, Miscellaneous1InsOvrrd, Miscellns1InsEffctvDt, Miscellanes1InsExprDt, Miscellaneous1InsLimit);
        }

        public bool HasMisc2Insurance()
        {
            return IsSet(Miscellanes2InsPrfReq, Misclln2InsReqperCmp, Miscellaneous2InsCmpny, Miscellns2InsPolcyNum, Miscellans2InsRecvdDt, Miscellaneous2InsOvrrd, Miscellns2InsEffctvDt, Miscellanes2InsExprDt, Miscellaneous2InsLimit);
        }

        /// <summary>
        /// A group counts as present if any flag is true, the company or policy has a
        /// non-whitespace character, any of the three dates has a value, or the limit is not zero.
        /// Example: all flags false, dates null, company "  ", policy null and limit 0 gives false,
        /// and the same values with limit 2500 give true. A negative limit or NaN also counts as
        /// set, since both are not equal to 0.
        /// </summary>
        private static bool IsSet(bool proofRequired, bool requiredPerCommitment, string company, string policy, DateTime? received,
            bool overridden, DateTime? effective, DateTime? expiration, double limit)
        {
            // string.IsNullOrWhiteSpace treats null, empty and blank alike, so a company or policy
            // padded only with spaces reads as unset.
            return proofRequired || requiredPerCommitment || overridden || !string.IsNullOrWhiteSpace(company) || !string.IsNullOrWhiteSpace(policy)
                || received.HasValue || effective.HasValue || expiration.HasValue || limit != 0;
        }
    }
}
