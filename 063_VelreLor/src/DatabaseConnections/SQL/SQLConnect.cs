namespace VelreLor.DatabaseConnections.SQL
{
    using VelreLor.AccountingCore.Interfaces.DataConnection;

    /// <summary>
    /// A container for the settings used in the SQL connections.
    /// </summary>
    public class SQLConnect : ISQLConnection, IConfigSQLConnection
    {
        /// <summary>
        /// Gets or sets the Accounting Company or Database name.
        /// </summary>
        /// <value>
        ///     The database.
        /// </value>
        public string Database { get; set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        /// <value>
        ///     The user.
        /// </value>
        public string User { get; set; }

        /// <summary>
        /// Gets or sets the authenticated user password.
        /// </summary>
        /// <value>
        ///     The password.
        /// </value>
        public string Password { get; set; }
    }
}
