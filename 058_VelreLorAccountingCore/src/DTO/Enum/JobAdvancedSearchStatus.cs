namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// This enum allows users to identify different job status combinations for searching.
    /// <para>0 = Unstarted
    /// 1 = InProgress,
    /// 2 = Closed
    /// 3 = UnstartedInProgress,
    /// 4 = UnstartedClosed,
    /// 5 = InProgressClosed,
    /// 6 = Any</para>
    ///
    /// </summary>
    /// <remarks>
    /// Enums are generated based on these values from following data-driven solutiom
    /// - MasterJC-SystemSchema-EJobAdvancedSearchStatus-RPT_RULES.E-Choice1 .. RPT_RULES.E-ChoiceN
    /// - MasterJC-EnumSchema-JobAdvancedSearchStatus-E-MText .. N-MText
    /// </remarks>
    public enum JobAdvancedSearchStatus
    {
        /// <summary>
        /// Each member adds 1 to the one before, giving 0 to 6. Combined members are separate
        /// values and are not bit flags, so UnstartedInProgress (3) is not Unstarted OR InProgress
        /// (0 | 1 = 1).
        /// </summary>
        Unstarted = 0,
        InProgress = Unstarted + 1,
        Closed = InProgress + 1,
        UnstartedInProgress = Closed + 1,
        UnstartedClosed = UnstartedInProgress + 1,
        InProgressClosed = UnstartedClosed + 1,
        Any = InProgressClosed + 1
    }
}
