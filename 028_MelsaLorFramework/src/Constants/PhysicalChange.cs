namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Values of a schema item's PhysicalChange: whether the item changed when the schema was last loaded.
    /// </summary>
    public static class PhysicalChange
    {
        public const int NotChange = 0;
        public const int NewInsert = 1;
        public const int Current = 2;
    }
}
