/*
 * Converts a report definition in either direction between its id-based and unique-name-based
 * forms by handing the report, repository and the shared list of processed sub-reports to one of
 * two adaptor classes. Old-format reports skip the id conversion.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository;

namespace Teltera.Synergy.SystemRepository
{
    public class ReportDefinitionAdaptor
    {
        private readonly ISystemRepository _repository;
        private readonly ReportDefinition _report;
        private readonly List<ReportDefinition> _processedSubReports;

        public ReportDefinitionAdaptor(ReportDefinition report, ISystemRepository repository, List<ReportDefinition> processedSubReports = null)
        {
            _report = report;
            _repository = repository;
            // Without a supplied list, each adaptor starts with an empty one; passing the caller's
            // list lets nested conversions share it.
            _processedSubReports = processedSubReports ?? new List<ReportDefinition>();
        }

        public ReportDefinition ConvertToUniqueNameFormat()
        {
            var adaptor = new ReportDefinitionIdToUniqueNameAdaptor(_report, _repository, _processedSubReports);
            // Null fills the argument that ConvertToFixIdFormat uses for its per-tenant
            // connection-parameter lookup.
            return adaptor.Convert(null);
        }

        public ReportDefinition ConvertToFixIdFormat(Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null)
        {
            if (IsOldReport())
            {
                return _report;
            }
            var adaptor = new ReportDefinitionUniqueNameToIdAdaptor(_report, _repository, _processedSubReports);
            return adaptor.Convert(getReportConnectionParamsByTenant);
        }

        public bool IsOldReport()
        {
            // True only when Params is non-empty and Id is Guid.Empty; null or empty Params always
            // gives false.
            return (!string.IsNullOrEmpty(_report.Params)) ? _report.Id.Equals(Guid.Empty) : false;
        }
    }
}
