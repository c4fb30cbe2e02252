namespace MelsaLor.Core
{
    /// <summary>
    /// Keys of the nodes a query-tree build stores in QueryTreeBuilderContext.StoredNode.
    /// </summary>
    internal static class StoredKeyConstant
    {
        public const string GRAND_TOTAL = "GrandTotalOperator";
        public const string SUB_TOTAL = "SubTotalOperator";
    }
}
