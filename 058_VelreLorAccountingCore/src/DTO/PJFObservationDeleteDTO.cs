namespace VelreLor.AccountingCore.DTO
{
    using System;

    /// <summary>
    /// Identifies a field report observation to delete, with the date stamp of its field report as the
    /// caller last read it (checked for concurrency).
    /// </summary>
    public class PJFObservationDeleteDTO
    {
        public double ObservationIndex { get; set; }
        public DateTime FieldReportDateTimeStamp { get; set; }
    }
}
