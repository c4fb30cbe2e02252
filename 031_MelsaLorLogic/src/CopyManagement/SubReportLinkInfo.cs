/*
 * Carries the data needed to re-point one sub-report link while copied reports are processed.
 * SubReportLinker fills a SubReportLinkInfo for the lack-of-link strategy when the linked report
 * has no copy. It fills a SubReportPartLinkInfo for its own part remapping. Both can hold the same
 * content and dynamic setting object, so assignments made through either reach that one setting.
 */
namespace MelsaLor.Logic.CopyManagement
{
    using System;
    using Framework.Models.ReportDesigner;

    public class SubReportLinkInfo
    {
        /// <summary>
        /// Key in the copy mapping whose value is the destination report; Guid.Empty when the
        /// destination is not a value in that mapping.
        /// </summary>
        private Guid _sourceReportId;
        private Guid _destinationReportId;
        private Guid _linkToReportIdInSource;
        private ReportPartContent _reportPartContent;
        /// <summary>
        /// Dynamic object read from the element path Content.TemplateWrapper.SubReport1; its
        /// ReportId and ReportPartsUsed members are bound only at runtime.
        /// </summary>
        private dynamic _subReportSetting;
        /// <summary>
        /// Either comma-separated source part ids or the constant that links all parts.
        /// </summary>
        private string _reportPartsUsed;
        /// <summary>
        /// Set to the linker's part remapper, so a strategy can rewrite parts the same way.
        /// </summary>
        private Action<SubReportPartLinkInfo> _reportPartsMapper;

        public Guid SourceReportId
        {
            get { return _sourceReportId; }
            set { _sourceReportId = value; }
        }

        public Guid DestinationReportId
        {
            get { return _destinationReportId; }
            set { _destinationReportId = value; }
        }

        public Guid LinkToReportIdInSource
        {
            get { return _linkToReportIdInSource; }
            set { _linkToReportIdInSource = value; }
        }

        public ReportPartContent ReportPartContent
        {
            get { return _reportPartContent; }
            set { _reportPartContent = value; }
        }

        public dynamic SubReportSetting
        {
            get { return _subReportSetting; }
            set { _subReportSetting = value; }
        }

        public string ReportPartsUsed
        {
            get { return _reportPartsUsed; }
            set { _reportPartsUsed = value; }
        }

        public Action<SubReportPartLinkInfo> ReportPartsMapper
        {
            get { return _reportPartsMapper; }
            set { _reportPartsMapper = value; }
        }
    }

    public class SubReportPartLinkInfo
    {
        private ReportPartContent _reportPartContent;
        private dynamic _subReportSetting;
        private Guid _linkToReportIdInSource;
        /// <summary>
        /// Id of the copy of the linked report, taken from the copy mapping.
        /// </summary>
        private Guid _linkToReportIdInDes;
        private string _reportPartUsed;
        /// <summary>
        /// Maps each source part id to its destination part id, from the unique part mapping
        /// between the linked report and its copy.
        /// </summary>
        private System.Collections.Generic.Dictionary<Guid, Guid> _allReportPartMapping;

        public ReportPartContent ReportPartContent
        {
            get { return _reportPartContent; }
            set { _reportPartContent = value; }
        }

        public dynamic SubReportSetting
        {
            get { return _subReportSetting; }
            set { _subReportSetting = value; }
        }

        public Guid LinkToReportIdInSource
        {
            get { return _linkToReportIdInSource; }
            set { _linkToReportIdInSource = value; }
        }

        public Guid LinkToReportIdInDes
        {
            get { return _linkToReportIdInDes; }
            set { _linkToReportIdInDes = value; }
        }

        public string ReportPartUsed
        {
            get { return _reportPartUsed; }
            set { _reportPartUsed = value; }
        }

        public System.Collections.Generic.Dictionary<Guid, Guid> AllReportPartMapping
        {
            get { return _allReportPartMapping; }
            set { _allReportPartMapping = value; }
        }
    }
}
