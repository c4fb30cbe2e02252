/*
 * Pricing methods LumpSum 1 and TimeAndMaterial 2; zero names no member.
 */
namespace VelreLor.AccountingCore.DTO
{
    public enum PJDChangeRequestPricingMethod
    {
        LumpSum = 1,
        TimeAndMaterial
    }
}
