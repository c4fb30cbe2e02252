/*
 * Category status numbered from one, so the default zero names no member.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum CategoryStatus
    {
        Unstarted = 1,
        InProgress,
        Complete
    }
}
