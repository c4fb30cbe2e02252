/*
 * Commitment change order statuses 1 to 5 with Description text; "Not issued" differs in case from
 * the constant "Not Issued", so exact comparison fails.
 */
using System.ComponentModel;

namespace VelreLor.AccountingCore.Enums.PJ
{
    // PM.Fixed.Data-PersonalUserObjects-CommitmentChangeOrder-CommitmentChangeOrder-CCOStatusEnum
    public enum PJCommitmentChangeOrderStatusEnum
    {
        [Description("Not issued")]
        NotIssued = 1,

        [Description("Pending")]
        Pending,

        [Description("Approved")]
        Approved,

        [Description("Denied")]
        Denied,

        [Description("Voided")]
        Voided
    }
}
