namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Counts RFIs, answered or not (null: both), of one job when JobIndex has a value.
    /// </summary>
    public class PJRFICountDTO
    {
        public bool? Answered { get; set; }
        public int? JobIndex { get; set; }
    }
}
