/*
 * Transaction source codes 1 through 5; zero matches no member.
 */
namespace VelreLor.AccountingCore.Enums.GL
{
    public enum GLTTransaction_Source
    {
        InterfaceTransaction = 1,
        RecordEntries = 2,
        ClosedFiscalYear = 3,
        EnterBalances = 4,
        ImportTransaction = 5
    }
}
