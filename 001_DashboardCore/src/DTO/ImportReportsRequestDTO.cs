/*
 * Request to import a batch of reports, like the dashboard request but with no source category
 * flag. The per-file response adds the new report id.
 */
using System;
using System.Collections.Generic;

namespace Dashboard.Core.DTO
{
    public class ImportReportsRequestDTO
    {
        public IEnumerable<ImportReportDTO> Reports { get; set; }

        public bool OverrideDuplicates { get; set; }

        public Guid? TenantId { get; set; }

        public IEnumerable<DatabaseMappingDTO> DatabaseMapping { get; set; }

        public bool ImportSourceId { get; set; }

        public bool ImportAccessRight { get; set; }

        public bool ImportFilterValues { get; set; }

        public bool RemoveSourceFileAfterImport { get; set; }
    }

    public class ImportReportResponseDTO : ImportResponseDTO
    {
        public Guid? ReportId { get; set; }
    }
}
