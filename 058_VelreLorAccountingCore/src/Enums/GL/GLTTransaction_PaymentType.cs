/*
 * Payment types where None is 1, not the default zero.
 */
namespace VelreLor.AccountingCore.Enums.GL
{
    public enum GLTTransaction_PaymentType
    {
        None = 1,
        Check = 2,
        Electronic = 3,
        CreditCard = 4
    }
}
