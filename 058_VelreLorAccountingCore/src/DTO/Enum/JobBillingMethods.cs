/*
 * Two billing methods stored as short: QuickBill 1, Contracts 2.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    // From: JP_BillingMethodEnum.
    public enum JobBillingMethods : short
    {
        QuickBill = 1,
        Contracts
    }
}
