/*
 * Names the two keys a query source category filter uses.
 */
namespace MelsaLor.RDBMS.Constants
{
    public class QuerySourceCategoryFilterKey
    {
        public const string Id = "Id";
        public const string Name = "Name";
    }
}
