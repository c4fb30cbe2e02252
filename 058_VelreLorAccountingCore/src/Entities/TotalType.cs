// Written from its callers (062's ARDistributionRepository); no source of it was in the first commit.
namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AR distribution amount types that carry no retainage. AmountBilled is ARDistribution.AmountTypeValues.TotalBilled;
    /// NetOrGross is numbered by no amount type, so it is 0, the number no stored amount type has.
    /// </summary>
    public enum TotalType : short
    {
        NetOrGross = 0,
        AmountBilled = 1
    }
}
