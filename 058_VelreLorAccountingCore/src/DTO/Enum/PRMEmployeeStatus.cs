/*
 * Employee status filter where zero is All, so the default means All.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum PRMEmployeeStatus
    {
        All = 0,

        Active = 1,

        Terminated = 2,
    }
}
