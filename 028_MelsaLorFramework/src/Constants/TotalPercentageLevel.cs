namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Level a total percentage is computed at.
    /// </summary>
    public enum TotalPercentageLevel
    {
        Field = 0,
        SubTotal = 1,
        GrandTotal = 2
    }
}
