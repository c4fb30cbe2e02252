namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Lists the observations of one field report (frid), sorted by SortField.
    /// </summary>
    public class PJFObservationListDTO
    {
        public double frid { get; set; }
        public string SortField { get; set; }
    }
}
