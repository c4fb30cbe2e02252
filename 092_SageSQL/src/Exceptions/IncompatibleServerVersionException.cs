using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Serv = Sage.SQL.Server;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if restoring a backup file created on a greater version than a lesser one</summary>
    /// <example>
    /// <code>
    /// The database was backed up on a server running version 12.00.5000. 
    /// That version is incompatible with this server, which is running version 12.00.2000. 
    /// Either restore the database on a server that supports the backup, 
    /// or use a backup that is compatible with this server.
    /// RESTORE DATABASE is terminating abnormally.
    /// </code>
    /// </example>
    public class IncompatibleServerVersionException : SQLException
    {
        #region Properties

        // Backup information
        public Serv.VersionInformation SourceVersion { get; protected set; }
        public Serv.VersionInformation DestinationVersion { get; protected set; }
        #endregion Properties
        /// <summary>
        /// Extracts both versions from the restore failure and maps each to the closest known
        /// server version.
        /// </summary>
        internal IncompatibleServerVersionException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            var envelope = new List<Parameter>();
            envelope.Add(new StringParameter("SourceVersion", "%ls"));
            envelope.Add(new StringParameter("DestinationVersion", "%ls"));
            SQLExceptionFactory.ParseExceptionString(
                "The database was backed up on a server running version %ls. " +
                "That version is incompatible with this server, which is running version %ls. " +
                "Either restore the database on a server that supports the backup, " +
                "or use a backup that is compatible with this server.",
                    sqlX.Message, envelope);

            Serv.Version sourceVersion = null;
            // An unparsable version leaves the property null and is not an error, so callers must
            // allow for null.
            if (Serv.Version.TryParse(envelope[0].Value, out sourceVersion))
            {
                // The version is cleaned first so that the closest-version lookup gets a
                // normalised value.
                sourceVersion = Serv.VersionInformation.CleanVersion(sourceVersion);
                SourceVersion = Serv.VersionInformation.GetClosestKnownVersion(sourceVersion);
            }

            Serv.Version destinationVersion = null;
            if (Serv.Version.TryParse(envelope[1].Value, out destinationVersion))
            {
                destinationVersion = Serv.VersionInformation.CleanVersion(destinationVersion);
                DestinationVersion = Serv.VersionInformation.GetClosestKnownVersion(destinationVersion);
            }
        }
    }
}
