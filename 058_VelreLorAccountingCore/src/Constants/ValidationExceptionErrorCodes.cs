namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Validation exception error codes for transactions that cause exceptions.  Tests are explicit to catch breaking
    /// code changes.
    /// </summary>
    public enum ValidationExceptionErrorCodes
    {
        /// <summary>
        /// Data has changed from when the record was read (ModifiedDate mismatch).
        /// </summary>
        DateTimeStampMismatch = 0,

        /// <summary>
        /// User is not assigned tasks required to complete the transaction.
        /// </summary>
        InsufficientPermissions = 1,

        /// <summary>
        /// The business transactions requires an active record row sort order key.
        /// </summary>
        InvalidRecordKey = 2,

        /// <summary>
        /// Not all request data was provided for update.  Record key, DateTimeStamp, or Updated fields were not
        /// provided.
        /// </summary>
        MissingRequestData = 3,

        /// <summary>
        /// Record is locked and not available to update.
        /// </summary>
        PervasiveRecordLocked = 4,

        /// <summary>
        /// Record is not found in the database based on the record key.
        /// </summary>
        RecordNotFound = 5,

        /// <summary>
        /// Unknown error.
        /// </summary>
        UnknownError = 6,

        /// <summary>
        /// General business logic validation failure.
        /// </summary>
        ValidationFailure = 7,

        /// <summary>
        /// The user name or password was refused.
        /// </summary>
        InvalidLogin = 8
    }
}
