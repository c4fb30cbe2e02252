/*
 * Contract billing types stored as short values one through five; the default value zero matches
 * no billing type.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// CNBillingType status enum.
    /// </summary>
    public enum CNBillingTypes : short
    {
        CN_BILLING_TYPE_PROGRESS_BILLING = 1,
        CN_BILLING_TYPE_LUMP_SUM = 2,
        CN_BILLING_TYPE_PRICE = 3,
        CN_BILLING_TYPE_MATERIALS = 4,
        CN_BILLING_TYPE_TO_MAX = 5,
    }
}
