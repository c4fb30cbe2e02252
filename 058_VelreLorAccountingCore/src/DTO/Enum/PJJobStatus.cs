namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// This is a custom enum dervived from PJPODMappingSchema.xml and UserPrefMacro.h
    /// </summary>
    public enum PJJobStatus
    {
        /// <summary>
        /// Any status code: Open, Unstarted, InProgress, Closed
        /// </summary>
        Any = 0,

        /// <summary>
        /// Any status code but Closed = Unstarted, InProgress
        /// </summary>
        Open,

        /// <summary>
        /// Status code = 'U'
        /// </summary>
        Unstarted,

        /// <summary>
        /// Status code = 'I'
        /// </summary>
        InProgress,

        /// <summary>
        /// Status code = 'C'
        /// </summary>
        Closed,
    }
}
