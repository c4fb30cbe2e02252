namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Values the repository's members share with the SQL they run: category name prefixes, the
    /// relationship directions of the schema look-up and the parameter names of the paged queries.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Fills the {0} slot of the role look-ups when a caller asks for the roles without a
        /// tenant: the select list then ends with the tenant-or-empty value named as the column.
        /// </summary>
        public const string AsTenantId = " AS TenantId";

        /// <summary>
        /// RelationDirection of a schema relationship whose join side is the foreign side.
        /// </summary>
        public const string ForeignToPrimary = "ForeignToPrimary";

        /// <summary>
        /// RelationDirection of a schema relationship that joins both ways.
        /// </summary>
        public const string BothDirection = "BothDirection";

        /// <summary>
        /// Prefix of the names of the built-in categories (root, other).
        /// </summary>
        public const string CategoryPrefix = "#";

        /// <summary>
        /// Prefix a category name takes when it is deleted; the category searches match it with LIKE.
        /// </summary>
        public const string DeletedCategoryPrefix = "~";

        /// <summary>
        /// Name prefix of source columns that are gone from the database.
        /// </summary>
        public const string DeleteColumnText = "Deleted";

        public static class CategoryType
        {
            /// <summary>
            /// The category type of saved dashboards.
            /// </summary>
            public const int SavedDashboard = (int)Framework.Constants.CategoryType.Dashboard;
        }

        /// <summary>
        /// Parameter names of the paged queries, shared by the repository and the query text.
        /// </summary>
        public static class Tables
        {
            public static class ReportQuerySource
            {
                public const string TenantId = "TenantId";
            }
        }
    }
}
