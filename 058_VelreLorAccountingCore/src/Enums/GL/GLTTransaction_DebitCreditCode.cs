/*
 * Debit 1 and Credit 2 are explicit; zero matches neither side.
 */
namespace VelreLor.AccountingCore.Enums.GL
{
    public enum GLTTransaction_DebitCreditCode
    {
        Debit = 1,
        Credit = 2
    }
}
