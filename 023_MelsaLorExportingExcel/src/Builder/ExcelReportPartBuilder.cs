/*
 * Base class for builders that turn export data into an export element. A caller attaches a
 * document generator and a report-part export with the two Attach methods, then calls
 * CreateElement, which subclasses implement.
 */
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework;
using MelsaLor.Framework.Interfaces;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Exporting.Excel.Builder
{
    public abstract class ExcelReportPartBuilder
    {
        #region Non-public Properties

        /// <summary>
        /// The private setters mean only the Attach methods can change these, and each stays null
        /// until it is attached.
        /// </summary>
        protected ExcelDocumentGenerator DocumentGenerator { get; private set; }

        protected IReportPartExport ReportPartExport { get; private set; }

        #endregion

        public void AttachDOMGenerator(ExcelDocumentGenerator documentGenerator)
        {
            this.DocumentGenerator = documentGenerator;
        }

        public void AttachReportPartExport(IReportPartExport reportPartExport)
        {
            this.ReportPartExport = reportPartExport;
        }

        #region Public Abstract Methods

        public abstract ExportElement CreateElement(ExportData exportData, ExportSetting exportSetting, int subReportLevel = 0);

        #endregion
    }
}
