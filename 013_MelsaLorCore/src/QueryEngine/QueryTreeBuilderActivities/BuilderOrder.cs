namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    /// <summary>
    /// Places of the query-tree build activities that do not give theirs as a number; activities
    /// run in ascending order. They come after the activities that build the tree's body (up to
    /// the subtotals, 50) and before the default totals (1000).
    /// </summary>
    public enum BuilderOrder
    {
        GrandTotal = 60,
        ReGroup = 70,
        PivotValue = 80,
        Formatting = 90,
        DrillDown = 100,
        ResultLimit = 110,
        Paging = 120,
        Distinct = 130,
        BuildFusionContextData = 170,
        BuildDefaultSideTotal = 1001
    }
}
