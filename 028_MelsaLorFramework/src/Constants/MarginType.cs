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
        MaxCustomLandscape = 6,

        // The margin names the export settings use; Undefined is a setting with no margin chosen.
        Undefined = -1,
        Default = Normal,
        Minimum = MinCustom,
        MaximumPortrait = MaxCustomPortrait,
        MaximumLandscape = MaxCustomLandscape
    }
}
