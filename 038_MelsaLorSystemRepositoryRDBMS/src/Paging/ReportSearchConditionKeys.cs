namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// Criteria keys of the report definition list; each is also the column and the parameter it filters.
    /// </summary>
    public static class ReportSearchConditionKeys
    {
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";
        public const string ModifiedUser = "ModifiedUser";
        public const string OwnerId = "OwnerId";
        public const string CopyOf = "CopyOf";
        public const string Author = "Author";
        public const string FolderName = "FolderName";
    }
}
