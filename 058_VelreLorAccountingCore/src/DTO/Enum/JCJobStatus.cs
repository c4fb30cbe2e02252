namespace VelreLor.AccountingCore.DTO.Enum
{
    // From SC objects: JCJobStatus
    public enum JCJobStatus
    {
        /// <summary>
        /// Third value is Closed, while JCM_Status uses Complete for 3.
        /// </summary>
        Unstarted = 1,
        InProgress,
        Closed
    }
}
