/*
 * Status strings matched exactly; NotIssued is "Not Issued" with a capital I, unlike "Not issued"
 * in PJChangeRequestStatusConstants and in PJCommitmentChangeOrderStatusEnum's Description.
 */
namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class reflects code from a &quot;metadata-PJCommitmentChangeOrder-CommitmentChangeOrderTable-CCOStatus-EnumDecodeColumn-Code&quot;.
    /// </summary>
    public static class PJCommitmentChangeOrderStatusConstants
    {
        public const string NotIssued = "Not Issued";
        public const string Pending = "Pending";
        public const string Approved = "Approved";
        public const string Denied = "Denied";
        public const string Voided = "Voided";
    }
}
