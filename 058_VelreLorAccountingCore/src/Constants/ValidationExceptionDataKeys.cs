namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Validation exception data keys.
    /// </summary>
    public static class ValidationExceptionDataKeys
    {
        /// <summary>
        /// Active record row sort order key that identifies the row.
        /// </summary>
        public const string RecordKey = "RecordKey";

        /// <summary>
        /// User authorization tasks required to complete the transaction.
        /// </summary>
        public const string UserAuthorizationTasks = "UserAuthTasks";

        /// <summary>
        /// Datetime stamp indicating the last time the record was updated.
        /// </summary>
        public const string ExpectedDateTimeStamp = "ExpectedDateTimeStamp";

        /// <summary>
        /// Datetime stamp indicating the current time the record was updated.
        /// </summary>
        public const string ActualDateTimeStamp = "ActualDateTimeStamp";
    }
}
