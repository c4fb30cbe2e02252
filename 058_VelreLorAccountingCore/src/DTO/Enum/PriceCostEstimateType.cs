/*
 * Two four-member enums, both numbered from one, with Price first and Other last.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum PriceCostEstimateViewName
    {
        Price = 1,
        CostEstimate,
        Vendor,
        Other
    }

    public enum PriceCostEstimateViewType
    {
        Price = 1,
        Quote,
        Estimate,
        Other
    }
}
