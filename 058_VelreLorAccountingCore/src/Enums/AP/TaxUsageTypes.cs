/*
 * Tax usage settings 1 to 3; NotUsed is 1, so zero is not NotUsed.
 */
namespace VelreLor.AccountingCore.Enums.AP
{
    public enum TaxUsageTypes
    {
        NotUsed = 1,
        ActualTaxOnly,
        TaxAndLiability
    }
}
