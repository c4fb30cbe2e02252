namespace MelsaLor.Core
{
    /// <summary>
    /// Positions of the grouping fields of a pivot's rows or columns.
    /// </summary>
    internal static class RowOperatorConstants
    {
        // Index of the first grouping field: from it on, a field has sub grouping fields.
        public const int SingleGroupFieldIndex = 0;
    }
}
