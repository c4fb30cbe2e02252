namespace MelsaLor.Logic
{
    /// <summary>
    /// Keys of the rows the system repository returns.
    /// </summary>
    public static class TableConstants
    {
        /// <summary>
        /// Keys of the row ISystemRepository.GetConnectionFromFilteredValue returns.
        /// </summary>
        public static class FilteredValuesField
        {
            public const string FILTERED_VALUES_TYPE = "Type";
            public const string CONNECTION_ID = "Database";
            public const string STATIC_QUERY = "FilteredValueExtendedProperties";
            public const string STATIC_VALUE = "Value";
        }
    }
}
