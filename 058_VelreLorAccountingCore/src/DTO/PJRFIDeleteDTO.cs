namespace VelreLor.AccountingCore.DTO
{
    using System;

    /// <summary>
    /// Identifies an RFI to delete, with its date stamp as the caller last read it (checked for concurrency).
    /// </summary>
    public class PJRFIDeleteDTO
    {
        public double RFIIndex { get; set; }
        public DateTime RFIDateTimeStamp { get; set; }
    }
}
