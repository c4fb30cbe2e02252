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
        NotDrilldown,

        /// <summary>Apply the drill-down filter to the query tree.</summary>
        Apply,

        /// <summary>Leave the drill-down filter out.</summary>
        Ignore,

        /// <summary>Apply it after the tree is built, on a plain leaf node.</summary>
        PostProcessing,

        /// <summary>Apply it above the running operator.</summary>
        RunningOperator
    }
}
