namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Base used for a percentage total.
    /// </summary>
    public enum TotalPercentageType
    {
        PercentOfSubTotal = 0,
        PercentOfGrandTotal = 1,
        PercentOfSideTotal = 2,

        // The same kinds under the names the total-percentage mappers use.
        SubTotal = PercentOfSubTotal,
        GrandTotal = PercentOfGrandTotal,
        TotalPercentageSideAligned = PercentOfSideTotal
    }
}
