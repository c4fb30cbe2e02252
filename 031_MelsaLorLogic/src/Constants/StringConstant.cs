namespace MelsaLor.Logic
{
    /// <summary>
    /// Paths into a report part's content properties: its state, its point options and the
    /// actions of an active point.
    /// </summary>
    public static class StringConstant
    {
        public const string ReportPartStateSettingPath = "state";
        public const string ReportPartPointOptionPath = "pointOptions";
        public const string ReportPartPointOptionActionDataPath = "actionData";
        public const string ReportPartPointOptionActionActionsPath = "actions";
        public const string ReportPartActivePointPath = "activePoint";
        public const string ReportPartActivePointActionsPath = "actions";
    }
}
