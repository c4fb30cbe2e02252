namespace Sage.BISQL
{
    /// <summary>
    /// The database release this data access layer expects.
    /// </summary>
    public static class VersionMarker
    {
        /// <summary>
        /// The Release of SUDA that was serialized into the database that emitted this file. Compare with the Release of SUDA linked into this Data Access Layer.
        /// </summary>
        public static readonly Sage.SQL.Database.Version DatabaseVersion = new Sage.SQL.Database.Version(19, 1, 2.0000M);
    }
}
