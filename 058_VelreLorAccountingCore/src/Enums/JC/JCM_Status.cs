/*
 * Status 1 to 3, the same numbers as CostCodeStatus and ExtraStatus.
 */
namespace VelreLor.AccountingCore.Enums.JC
{
    public enum JCM_Status
    {
        Unstarted = 1,
        InProgress,
        Complete
    }
}
