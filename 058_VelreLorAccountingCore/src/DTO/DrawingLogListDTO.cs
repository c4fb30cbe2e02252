namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;

    /// <summary>
    /// A page of drawings of one job, of a discipline, current or not (null: both), and containing
    /// ContainsText in FilteredColumns.
    /// </summary>
    public class DrawingLogListDTO
    {
        public int? JobIndex { get; set; }
        public string Discipline { get; set; }
        public bool? Current { get; set; }
        public string ContainsText { get; set; }
        public List<string> FilteredColumns { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public string SortField { get; set; }
        public SortDirection SortDirection { get; set; }
    }
}
