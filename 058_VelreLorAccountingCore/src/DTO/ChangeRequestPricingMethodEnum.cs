namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// How a change request is priced, as NumberDescriptionHelper.ChangeRequestPricingMethod numbers it: lump sum or itemized (time and material).
    /// </summary>
    public enum ChangeRequestPricingMethodEnum
    {
        LumpSum = PJDChangeRequestPricingMethod.LumpSum,
        Itemized = PJDChangeRequestPricingMethod.TimeAndMaterial
    }
}
