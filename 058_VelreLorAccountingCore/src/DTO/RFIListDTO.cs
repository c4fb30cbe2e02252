namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;

    /// <summary>
    /// A page of RFIs, of one job when JobIndex is above 0, filtered by FilteredColumn ("closedrfis",
    /// "unansweredrfis") and by ContainsText in SearchableColumns.
    /// </summary>
    public class RFIListDTO
    {
        public int? JobIndex { get; set; }
        public string FilteredColumn { get; set; }
        public string ContainsText { get; set; }
        public List<string> SearchableColumns { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public string SortField { get; set; }
        public SortDirection SortDirection { get; set; }
    }
}
