namespace MelsaLor.Core.QueryEngine
{
    /// <summary>
    /// Priorities of the map-reduce jobs of a query tree; jobs run in ascending priority. The root
    /// runs at End, each child at its parent's priority plus the offset named after the two
    /// operators (always below its parent, so a node's inputs are ready before it runs), and the
    /// drivers that read the data at Begin, before everything else.
    /// </summary>
    internal static class ExecutionPriority
    {
        public const int Begin = int.MinValue;
        public const int End = 0;
        public const int JoinTop = -1;
        public const int JoinBottom = -2;
        public const int ConvertNullToEmptyBottomTopN = -1;
        public const int DefaultPercentBottomCaseWhen = -1;
        public const int DistinctBottomPaging = -1;
        public const int FormattingBottomTotalPercent = -1;
        public const int GrandtotalBottomSidetotal = -1;
        public const int GroupPercentNormalFieldBottomGroupExtractor = -1;
        public const int GroupPercentSideTotalBottomGroupExtraction = -1;
        public const int GroupPercentTotalFieldBottomGroupExtraction = -1;
        public const int GroupingBottomSubtotal = -1;
        public const int PagingBottomSelection = -1;
        public const int PivotColumnLimitBottomCaseWhen = -1;
        public const int ProjectionBottomSelection = -1;
        public const int ResultLimitBottomFusionActivityNodePipe = -1;
        public const int RunningBottomData = -1;
        public const int SelectionBottomGrouping = -1;
        public const int SidetotalBottomProjection = -1;
        public const int SortingBottomGrandTotal = -1;
        public const int SubtotalBottomResultLimit = -1;
    }
}
