/*
 * Exporting permissions: Exporting wraps an ExportingFormat, created in its constructor, that
 * holds one flag per output format plus QueryExecution and Definition. Both levels keep a separate
 * TenantAccess that nothing here links.
 */
namespace MelsaLor.Framework.Models.Permissions.Exporting
{
    public class Exporting
    {
        public Exporting()
        {
            ExportingFormat = new ExportingFormat();
        }
        public ExportingFormat ExportingFormat { get; set; }
        public int TenantAccess { get; set; }
        
    }

    public class ExportingFormat
    {
        public ExportingFormat()
        {

        }
        public bool Word { get; set; }
        public bool Excel { get; set; }
        public bool Pdf { get; set; }
        public bool Csv { get; set; }
        public bool Xml { get; set; }
        public bool Json { get; set; }
        public bool QueryExecution { get; set; }
        public bool Definition { get; set; }

        public int TenantAccess { get; set; }
    }
}
