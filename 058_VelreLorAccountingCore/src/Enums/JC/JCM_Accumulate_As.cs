/*
 * Cost kinds 1 to 6, numbered like JCMAccumulateAs member for member.
 */
namespace VelreLor.AccountingCore.Enums.JC
{
    public enum JCM_Accumulate_As
    {
        Labor = 1,
        Material,
        Subcontract,
        Equipment,
        Overhead,
        Other
    }
}
