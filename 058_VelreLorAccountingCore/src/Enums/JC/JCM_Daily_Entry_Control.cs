namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// Metadata - JobCost-JobTable-DailyEntryControl.
    /// </summary>
    /// <remarks>
    /// 1 = &quot;Require Daily Entry&quot;
    /// 2 = &quot;Allow Daily Entry&quot;
    /// 3 = &quot;No Daily Entry&quot;
    /// </remarks>
    public enum JCM_Daily_Entry_Control
    {
        /// <summary>
        /// Numbers 1 to 3 are also used by JCDailyEntryControlTypes, so changing them changes that
        /// enum too.
        /// </summary>
        RequireDailyEntry = 1,
        AllowDailyEntry,
        NoDailyEntry
    }
}
