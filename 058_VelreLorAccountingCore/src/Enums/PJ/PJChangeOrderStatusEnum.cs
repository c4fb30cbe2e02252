/*
 * Change order statuses 1 to 7, each with Description text for display; VerbalOkay shows as
 * "Verbal okay", so the text and the member name differ.
 */
using System.ComponentModel;

namespace VelreLor.AccountingCore.Enums.PJ
{
    public enum PJChangeOrderStatusEnum
    {
        [Description("Not Issued")]
        NotIssued = 1,

        [Description("Potential")]
        Potential,

        [Description("Submitted")]
        Submitted,

        [Description("Verbal okay")]
        VerbalOkay,

        [Description("Approved")]
        Approved,

        [Description("Denied")]
        Denied,

        [Description("Voided")]
        Voided
    }
}
