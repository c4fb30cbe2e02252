/*
 * Import result fields shared by the per-file responses (file id, success flag, message), and the
 * description of one report to import.
 */
namespace Dashboard.Core.DTO
{
    public abstract class ImportResponseDTO
    {
        public string FileId { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }
    }

    public class ImportReportDTO
    {
        public string FileId { get; set; }

        public string ReportName { get; set; }

        public string CategoryName { get; set; }

        public string SubCategoryName { get; set; }

        public bool IsGlobal { get; set; }
    }
}
