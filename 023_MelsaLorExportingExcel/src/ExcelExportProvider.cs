using System;
using System.ComponentModel.Composition;
using System.IO;
using App.Resources;
using MelsaLor.Exporting.Excel.Builder;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Excel
{
    [InheritedExport(typeof(IExportProvider))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("Type", ExportType.Excel)]
    public class ExcelExportProvider: BaseExportProvider
    {
        public override String MIMEType => ResourceLoader.ie(1);

        public override string GetFileExtension(bool isExportDashboard = false)
        {
            // The extension is the same whether or not a dashboard is exported, because
            // isExportDashboard is not read.
            return ResourceLoader.ie(133);
        }

        public override Stream Export(ExportContext context)
        {
            return new ReportBuilder()
                .AddBuilder(new ExcelReportHeaderBuilder())
                .AddBuilder(new ExcelReportTitleDescriptionFilterBuilder())
                .AddBuilder(new ExcelReportBodyBuilder())
                .AddBuilder(new ExcelReportSharedStringAndStyleBuilder())
                .Build(context);
        }


    }
}
