using MelsaLor.Framework.Models;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Query source types the repository treats on their own.
    /// </summary>
    public static class DBType
    {
        public const string STORED_PROCEDURE = QuerySource.QuerySourceConstants.SP;
        /// <summary>A source defined by its own query text rather than a database object.</summary>
        public const string LOGICAL = "Logical";
    }
}
