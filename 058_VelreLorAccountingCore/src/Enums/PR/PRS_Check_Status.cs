/*
 * Check states numbered by position, from CHK_NEW 1 to CHK_VOIDED 6.
 */
namespace VelreLor.AccountingCore.Enums.PR
{
    public enum PRS_Check_Status
    {
        CHK_NEW = 1,
        CHK_PROCESSED,
        CHK_ALTERED,
        CHK_PRINTED,
        CHK_MANUAL,
        CHK_VOIDED
    }
}
