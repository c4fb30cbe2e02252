namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// No explicit values: All is 0, OnlyDrilldown is 1 and NotDrilldown is 2. Reordering the
    /// members changes these numbers.
    /// </summary>
    public enum ApplyDrilldownOption
    {
        /// <summary>
        /// ALL = All Drilldown + Options
        /// </summary>
        All,

        /// <summary>
        /// Drilldown DO = Only drilldown field in DrilldownField and SeriesField
        /// </summary>
        OnlyDrilldown,

        /// <summary>
        /// Not_Drilldown DO = All fields except drilldow field in DrilldownField and SeriesField
        /// </summary>
        NotDrilldown
    }
}
