namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// How a change request is priced, as NumberDescriptionHelper.ChangeRequestPricingMethod numbers it: summary (lump sum) or detailed (time and material).
    /// </summary>
    public enum PricingMethodType
    {
        Summary = PJDChangeRequestPricingMethod.LumpSum,
        Detailed = PJDChangeRequestPricingMethod.TimeAndMaterial
    }
}
