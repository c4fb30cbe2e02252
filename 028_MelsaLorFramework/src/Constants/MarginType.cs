namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// For setting page margins in reports
    /// </summary>
    public enum MarginType
    {
        /// <summary>
        /// Custom margins with minimum and maximum bounds that differ by orientation.
        /// </summary>
        Normal = 0,
        Narrow = 1,
        Wide = 2,
        Custom = 3,
        MinCustom = 4,
        MaxCustomPortrait = 5,
        MaxCustomLandscape = 6
    }
}
