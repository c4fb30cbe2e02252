using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Logging;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// Settings for one export run. Clone copies most members but not all, so check it before
    /// relying on a value in a copy.
    /// </summary>
    public class ExportSetting
    {
        public ExportSetting()
        {
            // These defaults run before any object initializer, so values set in an initializer
            // (as in Clone) replace them.
            CellSize = 11;
            SubReportLevel = 1;
            MarginLeft = 2;
            MarginRight = 2;
            HeaderHeight = 1.27;
            FooterHeight = 1.27;
            MarginBottom = 1.27;
            MarginTop = 1.27;
            Orientation = OrientationType.Portrait;
            // Defaults to Guid.Empty, not null, so a null check alone does not show whether a
            // master report was chosen.
            MasterReportId = Guid.Empty;
        }

        public string AccessToken { get; set; }
        public Guid? CurrentTenant { get; set; }
        public ExportType ExportType { get; set; }
        public string EvoLicenseKey { get; set; }

        /// <summary>
        /// The maximum time period a navigation action may take (in seconds).
        /// </summary>
        public int NavigationTimeout { get; set; }

        /// <summary>
        /// The amount of time in seconds to wait before converting the document.
        /// </summary>
        public int ConversionDelay { get; set; }

        /// <summary>
        /// Page size of pdf
        /// </summary>
        public string PageSize { get; set; }

        /// <summary>
        /// Default cell size of pdf
        /// </summary>
        public int CellSize { get; set; }

        /// <summary>
        /// Cell width of pdf
        /// </summary>
        public double CellWidth { get; set; }

        /// <summary>
        /// Cell height of pdf
        /// </summary>
        public double CellHeight { get; set; }

        /// <summary>
        /// Page margin left of pdf
        /// </summary>
        public double MarginLeft { get; set; }

        /// <summary>
        /// Page margin right of pdf
        /// </summary>
        public double MarginRight { get; set; }

        /// <summary>
        /// Page margin top of pdf
        /// </summary>
        public double MarginTop { get; set; }

        /// <summary>
        /// Page margin bottom of pdf
        /// </summary>
        public double MarginBottom { get; set; }

        public double HeaderHeight { get; set; }
        public double FooterHeight { get; set; }

        /// <summary>
        /// Nullable, unlike the other sizes, so an unset width can be told apart from zero.
        /// </summary>
        public double? SubReportPageWidth { get; set; }

        /// <summary>
        /// Url prefix of current application (must use on server side)
        /// </summary>
        public string WebUrl { get; set; }

        public OrientationType Orientation { get; set; }

        public bool CenterOnPageHorizontally { get; set; }
        public bool CenterOnPageVertically { get; set; }

        /// <summary>
        /// Different to split subreport into other pages manually
        /// </summary>
        public bool PageBreak { get; set; }

        /// <summary>
        /// Subreport level
        /// </summary>
        public int SubReportLevel { get; set; }

        /// <summary>
        /// Clone copies this delegate by reference, so a copy calls the same function.
        /// </summary>
        public Func<object, IDictionary<string, object>, List<object>, Guid?, ExportContext> GetSubReportFunction { get; set; }

        /// <summary>
        /// Clone does not copy this delegate; a copy gets null.
        /// </summary>
        public Func<string, string, string, Guid?, Guid?> GetReportIdFunction { get; set; }

        /// <summary>
        /// Master report id
        /// </summary>
        public Guid? MasterReportId { get; set; }
        /// <summary>
        /// Clone does not copy this; a copy has Guid.Empty.
        /// </summary>
        public Guid MasterReportPartId { get; set; }

        /// <summary>
        /// Clone leaves ContainerName, DraftId, IsDashboardPartExport, TenantId and
        /// PositionContainer at their defaults (null, false or 0).
        /// </summary>
        public string ContainerName { get; set; }
        public Guid? DraftId { get; set; }
        public bool IsDashboardPartExport { get; set; }
        public bool IsExportPdf { get; set; }

        /// <summary>
        /// Logger
        /// </summary>
        public ILog Logger { get; set; }

        /// <summary>
        /// Url resolver
        /// </summary>
        public IWebUrlResolver WebUrlResolver { get; set; }

        public Guid? TenantId { get; set; }

        public int PivotColumnLimit { get; set; }

        public int PositionContainer { get; set; }

        public string IntegrationToken { get; set; }
        public string UserDateFormat { get; set; }
        public string RootPath { get; set; }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public ExportSetting Clone()
        {
            // Shallow copy: Logger, WebUrlResolver and the delegate share instances with the
            // source. Any new property must be added here to be carried into sub-report exports.
            return new ExportSetting
            {
                ExportType = ExportType,
                EvoLicenseKey = EvoLicenseKey,
                CellHeight = CellHeight,
                CellSize = CellSize,
                CellWidth = CellWidth,
                CenterOnPageHorizontally = CenterOnPageHorizontally,
                CenterOnPageVertically = CenterOnPageVertically,
                ConversionDelay = ConversionDelay,
                GetSubReportFunction = GetSubReportFunction,
                MarginBottom = MarginBottom,
                FooterHeight = FooterHeight,
                HeaderHeight = HeaderHeight,
                MarginLeft = MarginLeft,
                MarginRight = MarginRight,
                MarginTop = MarginTop,
                NavigationTimeout = NavigationTimeout,
                Orientation = Orientation,
                PageBreak = PageBreak,
                WebUrl = WebUrl,
                PageSize = PageSize,
                SubReportLevel = SubReportLevel,
                SubReportPageWidth = SubReportPageWidth,
                AccessToken = AccessToken,
                CurrentTenant = CurrentTenant,
                MasterReportId = MasterReportId,
                IsExportPdf = IsExportPdf,
                Logger = Logger,
                WebUrlResolver = WebUrlResolver,
                IntegrationToken = IntegrationToken,
                UserDateFormat = UserDateFormat,
                RootPath = RootPath,
                ConvertNullToEmpty = ConvertNullToEmpty,
                PivotColumnLimit = PivotColumnLimit,
                IncludeDetailsGrid = IncludeDetailsGrid


            };
        }

        /// <summary>
        /// Declared after Clone but still copied there.
        /// </summary>
        public bool ConvertNullToEmpty { get; set; }

        /// <summary>
        /// Whether grids that show a details grid get their detail rows exported below them.
        /// </summary>
        public bool IncludeDetailsGrid { get; set; }
    }
}
