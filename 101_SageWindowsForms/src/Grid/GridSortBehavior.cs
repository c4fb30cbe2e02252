namespace Sage.Windows.Forms.Grid
{
    /// <summary>
    /// Which header click sorts a GridDataBoundGrid column; with None a click only selects the column.
    /// </summary>
    public enum GridSortBehavior
    {
        None,
        SingleClick,
        DoubleClick
    }
}
