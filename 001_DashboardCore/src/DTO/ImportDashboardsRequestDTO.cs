/*
 * Request to import a batch of dashboards, with duplicate handling, an optional tenant, database
 * name mappings and flags for which extra parts to bring along. The per-file response adds the new
 * dashboard id.
 */
using System;
using System.Collections.Generic;

namespace Dashboard.Core.DTO
{
    public class ImportDashboardsRequestDTO
    {
        public IEnumerable<ImportDashboardDTO> Dashboards { get; set; }

        public bool OverrideDuplicates { get; set; }

        public Guid? TenantId { get; set; }

        public IEnumerable<DatabaseMappingDTO> DatabaseMapping { get; set; }

        public bool ImportSourceId { get; set; }

        public bool ImportAccessRight { get; set; }

        public bool ImportFilterValues { get; set; }

        public bool ImportSourceCat { get; set; }

        public bool RemoveSourceFileAfterImport { get; set; }
    }

    public class ImportDashboardResponseDTO : ImportResponseDTO
    {
        public Guid? DashbaordId { get; set; }
    }
}
