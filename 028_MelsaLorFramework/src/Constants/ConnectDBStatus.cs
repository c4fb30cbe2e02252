namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Type Connect to DB Status
    /// </summary>
    public enum ConnectDBStatus
    {
        Success = 0,
        ServerNotValid = 1,
        DatabaseNotValid = 2,
        LoginFail = 3,
        /// <summary>
        /// The gap before 99 leaves room for more specific codes. Success is zero and therefore the
        /// default.
        /// </summary>
        Fail = 99,
        DBNameNotSpecifiedInConnectionString,
        ConnectionStringInvalid,
        DBNameNotExist,
        ConnectionDBNotExistInConnectionString,
        UnKnownError,
        CONNECTION_STATUS_NOT_ALLOW_CONNECTION,
        // The MySQL connection test's names for the statuses above.
        CONNECTION_STATUS_NORMAL = Success,
        CONNECTION_STATUS_INVALID_SERVER = ServerNotValid,
        CONNECTION_STATUS_INVALID_DB = DatabaseNotValid,
        CONNECTION_STATUS_INVALID_LOGIN = LoginFail,
        CONNECTION_STATUS_MISSING_INITIAL_CATALOG = DBNameNotSpecifiedInConnectionString,
        // The SQL Server and Oracle connection tests' names for the statuses above.
        Connected = Success,
        MissingDBName = DBNameNotSpecifiedInConnectionString,
        LoginFailed = LoginFail,
        InvalidDBName = DatabaseNotValid,
        DBNotExist = DBNameNotExist,
        FailedOther = Fail,
        // The Oracle connection test's names for the statuses above.
        Disconnected = Fail,
        CannotContactServerOrDatabase = ServerNotValid,
        WrongLoginInformation = LoginFail,
        WrongPasswordFormat = LoginFail,
        // The database setup's and connection logic's statuses.
        Successfully = Success,
        DatabaseNotSupported = CONNECTION_STATUS_NOT_ALLOW_CONNECTION + 1,
        DatabaseMisMatchWithDatabaseTypeId,

        // The same results under the names the database setup uses.
        IncorrectDatabaseName = DatabaseNotValid,
        IncorrectLoginName = LoginFail,
        UnKnown = UnKnownError,
        UnSupportedDB = DatabaseNotSupported,
        TheSameAsCurrentDb = DatabaseMisMatchWithDatabaseTypeId + 1,
        // The names the API's connection tests read.
        NoDatabaseSelected = DatabaseNotValid,
        NoLoginSuccess = LoginFail,
        NoConnection = ServerNotValid,
        UserAccessNotValid = LoginFail
    }
}
