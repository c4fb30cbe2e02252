/*
 * Cost kinds 1 to 6, numbered like JCM_Accumulate_As member for member.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum JCMAccumulateAs
    {
        Labor = 1,
        Material,
        Subcontract,
        Equipment,
        Overhead,
        Other
    }
}
