using System;

namespace Sage.BISQL
{
    /// <summary>
    /// Provides information pertaining to a database that has been replicated to a SQL Server instance
    /// </summary>
    public class ReplicatedDatabase
    {
        /// <summary>
        /// The Id of the Company Row in the SQL database
        /// </summary>
        public Guid _Id { get; set; }

        /// <summary>
        /// Display name of the company whose data was replicated.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// The name of the database in the SQL Instance that contains
        /// the replicated data
        /// </summary>
        public string DatabaseName { get; set; }

        /// <summary>
        /// Free-text description carried with the replicated company row.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The UNC path of where the Pervasive data is stored
        /// </summary>
        public string DataFolderPath { get; set; }

        /// <summary>
        /// The name of the SQL Instance where this Database was replicated
        /// </summary>
        public string SQLServerName { get; set; }
    }
}
