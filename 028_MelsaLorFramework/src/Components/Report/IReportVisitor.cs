/*
 * Visitor contract over a report's pieces. The definition, relationships, filter setting,
 * calculated fields, data sources and parts each get a Visit overload, chosen at compile time by
 * argument type.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Components.Report
{
    public interface IReportVisitor
    {
        #region Public methods

        void Visit(ReportDefinition reportDefinition);

        void Visit(List<Relationship> relationships);

        void Visit(ReportFilterSetting filterSetting);

        void Visit(List<QuerySourceField> calculatedFields);

        void Visit(List<ReportDataSource> dataSources);

        void Visit(List<ReportPartDefinition> reportParts);

        #endregion
    }
}
