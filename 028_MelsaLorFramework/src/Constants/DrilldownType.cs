namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Drilldown Type
    /// </summary>
    public enum DrilldownType
    {
        /// <summary>
        /// Partial is zero and therefore the default.
        /// </summary>
        Partial = 0,
        Full = 1
    }
}
