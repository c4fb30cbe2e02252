using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Does not implement IListSortable or IListPageable, though it carries the same fields; Take
    /// defaults to int.MaxValue so an unset request takes every record.
    /// </summary>
    public class TimeEntryNamedFileDTO
    {
        public int Skip { get; set; }

        /// <summary>
        /// Sort direction.
        /// </summary>
        public SortDirection SortDirection { get; set; }
        
        /// <summary>
        /// Sort field.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// Number of records to take.
        /// </summary>
        public int Take { get; set; } = int.MaxValue;

        /// <summary>
        /// FileCode enum
        /// </summary>
        public int FileCode { get; set; }

        /// <summary>
        /// Specific file extension
        /// </summary>
        public string FileExtension { get; set; }
    }
}
