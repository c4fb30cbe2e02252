using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The billing type of a contract item, numbered as CNBillingTypes.
    /// </summary>
    public enum ContractBillingMethodEnum
    {
        GMAXLumpSum = CNBillingTypes.CN_BILLING_TYPE_TO_MAX
    }
}
