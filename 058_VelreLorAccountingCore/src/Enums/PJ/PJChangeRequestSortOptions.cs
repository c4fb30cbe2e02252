namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    ///  This is copied from PJPODMappingSchema.xml and UserPrefMacro.h
    /// </summary>
    /// <remarks>JPN</remarks>
    public enum PJChangeRequestSortOptions
    {
        /// <summary>
        /// JPN_Default
        /// </summary>
        Default = 0,

        /// <summary>
        /// JPN_ByJobAndSortNumberAndSequence
        /// </summary>
        JobAndSortNumberAndSequence = 31,

        /// <summary>
        /// JPN_ByJobAndReason
        /// </summary>
        JobAndReason = 32,

        /// <summary>
        /// JPN_ByJobAndSourceType
        /// </summary>
        JobAndSourceType = 33,

        /// <summary>
        /// JPN_ByJobAndSpecSection
        /// </summary>
        JobAndSpecSection = 34,

        /// <summary>
        /// JPN_ByJobIdAndNumber
        /// </summary>
        JobIdAndNumber = 41,

        /// <summary>
        /// JPN_ChangeOrder
        /// </summary>
        ChangeOrder = 46,

        /// <summary>
        /// JPN_JobId
        /// </summary>
        JobId = 47,

        /// <summary>
        /// JPN_Job
        /// </summary>
        Job = 48,

        /// <summary>
        /// JPN_ByJobAndNumberAndId
        /// </summary>
        JobAndNumberAndId = 53,

        /// <summary>
        /// JPN_ByJobAndSequence
        /// </summary>
        JobAndSequence = 54,

        /// <summary>
        /// JPN_ByJobAndSortNumberAndId
        /// </summary>
        JobAndSortNumberAndId = 56,

        /// <summary>
        /// JPN_ByJobAndStatus
        /// </summary>
        JobAndStatus = 57,

        /// <summary>
        /// JPN_ByStatusAndJob
        /// </summary>
        StatusAndJob = 58,

        /// <summary>
        /// JPN_ByJobAndChangeOrder
        /// </summary>
        JobAndChangeOrder = 62,

        /// <summary>
        /// JPN_ByJobAndRFI
        /// </summary>
        JobAndRFI = 64,
    }

    /// <summary>
    /// Using the above enum as a guide, define new enums for InboundAPI's functions that only sort a specified job.
    /// </summary>
    /// <remarks>
    /// This enum is created by metadata- PJCM-CMTable-#Sort_DESC.
    /// </remarks>
    public enum PJChangeRequestSortOptionsByJob
    {
        /// <summary>
        /// JPN_ByJobAndSortNumberAndSequence
        /// </summary>
        SortNumberAndSequence = PJChangeRequestSortOptions.JobAndSortNumberAndSequence,

        /// <summary>
        /// JPN_ByJobAndReason
        /// </summary>
        Reason = PJChangeRequestSortOptions.JobAndReason,

        /// <summary>
        /// JPN_ByJobAndSourceType
        /// </summary>
        SourceType = PJChangeRequestSortOptions.JobAndSourceType,

        /// <summary>
        /// JPN_ByJobAndSpecSection
        /// </summary>
        SpecSection = PJChangeRequestSortOptions.JobAndSpecSection,

        /// <summary>
        /// JPN_Job
        /// </summary>
        Default = PJChangeRequestSortOptions.Job,

        /// <summary>
        /// JPN_ByJobAndNumberAndId
        /// </summary>
        NumberAndId = PJChangeRequestSortOptions.JobAndNumberAndId,

        /// <summary>
        /// JPN_ByJobAndSequence
        /// </summary>
        Sequence = PJChangeRequestSortOptions.JobAndSequence,

        /// <summary>
        /// JPN_ByJobAndSortNumberAndId
        /// </summary>
        SortNumberAndId = PJChangeRequestSortOptions.JobAndSortNumberAndId,

        /// <summary>
        /// JPN_ByJobAndStatus
        /// </summary>
        Status = PJChangeRequestSortOptions.JobAndStatus,

        /// <summary>
        /// JPN_ByJobAndChangeOrder
        /// </summary>
        ChangeOrder = PJChangeRequestSortOptions.JobAndChangeOrder,

        /// <summary>
        /// JPN_ByJobAndRFI
        /// </summary>
        RFI = PJChangeRequestSortOptions.JobAndRFI,
        // The names the change request validators use for the number order.
        Number = PJChangeRequestSortOptions.JobAndNumberAndId,
        NumberAscending = PJChangeRequestSortOptions.JobAndNumberAndId,
    }
}
