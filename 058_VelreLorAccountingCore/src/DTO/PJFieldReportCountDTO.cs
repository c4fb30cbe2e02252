namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Criteria for counting field reports: a null member leaves that filter off.
    /// </summary>
    public class PJFieldReportCountDTO
    {
        public bool? Finalized { get; set; }

        public string Job { get; set; }
    }
}
