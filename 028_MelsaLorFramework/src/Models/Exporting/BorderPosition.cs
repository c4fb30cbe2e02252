namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// The first nine members form a 3x3 grid read row by row; the Single members cover
    /// one-cell-wide columns and one-cell-high rows.
    /// </summary>
    public enum BorderPosition
    {
        TopLeft, Top, TopRight,
        MiddleLeft, Inside, MiddleRight,
        BottomLeft, Bottom, BottomRight,
        SingleVerticalTop, SingleVerticalMiddle, SingleVerticalBottom,
        SingleHorizontalLeft, SingleHorizontalMiddle, SingleHorizontalRight,
        // The export helpers' names: the grid's middle column and centre, then the middle of a
        // one-cell-wide column (Top and Bottom are its ends there) and a one-cell-high row.
        TopCenter, Middle, BottomCenter, LeftRight, Left, Center, Right
    }
}
