/*
 * String sort keys for the data model editor's lists, each equal to its own constant's name, so a
 * key reads the same as the member naming it.
 */
namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Sort keys of the data model editor's source lists (QuerySourceOrderingBuilder).
    /// </summary>
    public static class SystemModelEditorConstants
    {
        /// <summary>
        /// Callers reach these keys through the nested class, as Column.Name.
        /// </summary>
        public static class Column
        {
            public const string Name = "Name";
            public const string Type = "Type";
            public const string CreatedBy = "CreatedBy";
            public const string UpdatedBy = "UpdatedBy";
            public const string Description = "Description";
            public const string Created = "Created";
            public const string LastUpdated = "LastUpdated";
        }
    }
}
