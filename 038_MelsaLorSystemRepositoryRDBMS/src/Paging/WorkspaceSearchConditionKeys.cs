namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// Criteria keys of the workspace lists (query sources, relationships, reports, histories,
    /// schedules); each is also the column and the parameter it filters.
    /// </summary>
    public static class WorkspaceSearchConditionKeys
    {
        public const string Id = "Id";
        public const string Name = "Name";
        public const string TypeName = "TypeName";
        public const string OwnerId = "OwnerId";
        public const string Category = "Category";
        public const string Author = "Author";
        public const string FolderId = "FolderId";
        public const string FolderName = "FolderName";
        public const string Description = "Description";
        public const string QuerySourceId = "QuerySourceId";
        public const string ExecuteBy = "ExecuteBy";
        public const string Details = "Details";
    }
}
