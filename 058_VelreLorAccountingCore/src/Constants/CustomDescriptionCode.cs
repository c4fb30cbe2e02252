/*
 * Codes grouped by module prefix with explicit, gapped values such as JC_Job 16 and PR_Country
 * 554, so members can be reordered or added without shifting the others.
 */
namespace VelreLor.AccountingCore.Constants
{
    public enum CustomDescriptionCode
    {
        JC_Job = 16,
        JC_CostCode = 18,
        PR_Employee = 28,
        PR_Department = 33,
        PR_PayGroup = 34,
        PR_UnionClass = 39,
        PR_UnionLocal = 41,
        PR_PayID = 43,
        PR_WCCode = 44,
        PR_Union = 46,
        PR_Local = 49,
        PR_State = 53,
        EQ_Equipment = 69,
        PR_CertifiedClass = 71,
        PR_Misc1 = 85,
        PR_Misc2 = 86,
        EQ_CostCode = 187,
        PR_SocSecNumber = 197,
        PR_Country = 554,
    }
}
