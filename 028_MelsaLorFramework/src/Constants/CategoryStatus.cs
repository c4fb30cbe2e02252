namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Empty is zero, so default(CategoryStatus) is Empty.
    /// </summary>
    public enum CategoryStatus
    {
        /// <summary>Empty category name</summary>
        Empty = 0,

        /// <summary>New category</summary>
        New = 1,

        /// <summary>Category exist</summary>
        Exist = 2,

        // A category neither new nor stored: nothing to resolve for it.
        Default = Empty,

        Copy = 3
    }
}
