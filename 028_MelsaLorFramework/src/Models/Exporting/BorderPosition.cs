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
        SingleHorizontalLeft, SingleHorizontalMiddle, SingleHorizontalRight
    }
}
