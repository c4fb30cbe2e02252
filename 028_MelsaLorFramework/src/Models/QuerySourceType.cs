namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Adds nothing to Item; exists as its own type.
    /// </summary>
    public class QuerySourceType : Item
    {
        public QuerySourceType() { }

        /// <summary>The type name of a stored procedure source.</summary>
        public const string StoredProcedure = "StoredProcedure";
    }
}
