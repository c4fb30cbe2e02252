namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Keys under which the command generators keep data in the context's and visitor's TempData.
    /// </summary>
    public static class ContextDataKey
    {
        public const string GroupByCommand = "GroupByCommand";
    }

    public static class DataStorageKeyConstant
    {
        public const string SCORE_INDICATOR_ORDER_BY_FIELDS = "SCORE_INDICATOR_ORDER_BY_FIELDS";
    }

    /// <summary>
    /// Table name given to a filter value's field alias.
    /// </summary>
    public static class TableNameConstant
    {
        public const string Field = "Field";
    }
}
