using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The billing type of a contract item, numbered as CNBillingTypes; estimate-billed items are the unit price ones.
    /// </summary>
    public enum BilingTypeEnum
    {
        Estimate = CNBillingTypes.CN_BILLING_TYPE_PRICE
    }
}
