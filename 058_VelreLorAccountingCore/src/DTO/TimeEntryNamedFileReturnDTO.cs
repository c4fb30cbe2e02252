/*
 * Carries one named file entry, whose file code is typed as the FileCode enum.
 */
using VelreLor.AccountingCore.Enums;

namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryNamedFileReturnDTO
    {
        public FileCode FileCode { get; set; }
        public string FileExtension { get; set; }
        public string FileName { get; set; }
    }
}
