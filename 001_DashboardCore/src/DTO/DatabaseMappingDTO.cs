namespace Dashboard.Core.DTO
{
    /// <summary>
    /// The database mapping data transfer object
    /// </summary>
    public class DatabaseMappingDTO
    {
        /// <summary>
        /// The source database name value
        /// </summary>
        public string SourceDatabaseName { get; set; }

        /// <summary>
        /// The source server type value
        /// </summary>
        public string SourceServerType { get; set; }

        /// <summary>
        /// The source schema value
        /// </summary>
        public string SourceSchema { get; set; }

        /// <summary>
        /// The destination database name value
        /// </summary>
        public string DestDatabaseName { get; set; }

        /// <summary>
        /// The destination server type value
        /// </summary>
        public string DestServerType { get; set; }

        /// <summary>
        /// The destination schema value
        /// </summary>
        public string DestSchema { get; set; }
    }
}
