using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.Core.QueryEngine
{
    /// <summary>
    /// The query tree a build starts a child tree from; nothing sets it, so it starts empty.
    /// </summary>
    internal static class QueryTreeHolder
    {
        public static QueryTree CurrentQueryTree { get; set; }
    }
}
