namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// SQL fragments of the list filters. The Like templates take the comparison operator as {0}
    /// and match the @Name parameter; all but the last of a Name group end with OR. The TypeName and
    /// OwnerId templates take the connective as {0} and the key as {1}.
    /// </summary>
    public static class PagingConstants
    {
        public static class Execute
        {
            public static class QueryItems
            {
                public const string ReportLikeNameTemplate = "t.Name {0} @Name OR ";
                public const string ReportLikeAliasTemplate = "t.Alias {0} @Name OR ";
                public const string ReportLikeQuerySourceNameTemplate = "t.QuerySourceName {0} @Name OR ";
                public const string ReportLikeAuthorTemplate = "t.Author {0} @Name OR ";
                public const string ReportLikeCategoryTemplate = "t.Category {0} @Name ";
                public const string QuerySourceLikeNameTemplate = "t.Name {0} @Name OR ";
                public const string QuerySourceLikeDescriptionTemplate = "t.Description {0} @Name OR ";
                public const string QuerySourceLikeAuthorTemplate = "t.Author {0} @Name OR ";
                public const string QuerySourceLikeFolderIdTemplate = "t.FolderId {0} @Name OR ";
                public const string QuerySourceLikeFolderNameTemplate = "t.FolderName {0} @Name OR ";
                public const string QuerySourceLikeCategoryTemplate = "t.Category {0} @Name ";
                public const string QuerySourceLikeTypeNameTemplate = "{0} t.TypeName LIKE @{1} ";
                public const string QuerySourceLikeOwnerIdTemplate = "{0} t.OwnerId = @{1} ";
            }
        }
    }
}
