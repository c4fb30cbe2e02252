using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The operations the paging builders compare a criterion's Operation with to pick AND or OR.
    /// </summary>
    public static class LogicalOperation
    {
        public const SearchOperation And = SearchOperation.AND;
        public const SearchOperation Or = SearchOperation.OR;
    }
}
