namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of the observations of one field report (FRID) read from SQL Server; a Take of 0 means no limit.
    /// </summary>
    public class PJFRObservationListDTO
    {
        public double FRID { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public string SortField { get; set; }
        public SortDirection SortDirection { get; set; }
    }
}
