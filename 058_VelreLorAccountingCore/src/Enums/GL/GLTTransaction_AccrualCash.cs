/*
 * Basis codes with explicit values, Accrual 1 and Cash 2; zero names neither.
 */
namespace VelreLor.AccountingCore.Enums.GL
{
    public enum GLTTransaction_AccrualCash
    {
        Accrual = 1,
        Cash = 2
    }
}
