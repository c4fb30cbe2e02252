/*
 * Status strings for matching stored change request values; Potential, Submitted and VerbalOK hold
 * bracketed codes while the rest are plain phrases, and "Apprvd./Not released" is abbreviated, so
 * comparisons must use these exact strings.
 */
namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class reflects code from &quot;MetaData-PJChangeRequestCM-CMTable-CMStatus-EnumDecodeColumn-Code&quot;.
    /// </summary>
    public static class PJChangeRequestStatusConstants
    {
        public const string NotIssued = "Not issued";
        public const string Potential = "[536F]";
        public const string Submitted = "[537F]";
        public const string VerbalOK = "[538F]";

        public const string Approved = "Approved";
        public const string Approved_Released = "Approved/Released";
        public const string Approved_Not_Released = "Apprvd./Not released";
        public const string Denied = "Denied";
        public const string Voided = "Voided";
    }
}
