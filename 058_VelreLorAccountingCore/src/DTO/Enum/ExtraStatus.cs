/*
 * Extra status numbered from one; the default zero names no member.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum ExtraStatus
    {
        Unstarted = 1,
        InProgress,
        Complete
    }
}
