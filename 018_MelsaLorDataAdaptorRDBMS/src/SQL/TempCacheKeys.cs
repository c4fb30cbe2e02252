namespace MelsaLor.DataAdaptor.RDBMS.SQL
{
    /// <summary>
    /// Keys of the values the SQL Server generators keep in the visitor's TempData during one walk.
    /// </summary>
    public static class TempCacheKeys
    {
        public const string SUMMARY_FIELD = "SummaryField";
        public const string ORDER_BY_COMMAND = "OrderByCommand";
        public const string WILD_CARD_ORDER_BY_COMMAND = "WildCardOrderByCommand";
        public const string SORT_FIELDS = "SortFields";
        public const string CURRENT_SORTING_NODE_ID = "CurrentSortingNodeId";
    }
}
