namespace Sage.Windows.Forms.Grid
{
    /// <summary>
    /// How the current cell's border shows; kept for callers of GridDataBoundGrid.ShowCurrentCellBorderBehavior.
    /// </summary>
    public enum GridShowCurrentCellBorder
    {
        HideAlways,
        WhenGridActive,
        AlwaysVisible,
        GrayWhenLostFocus
    }
}
