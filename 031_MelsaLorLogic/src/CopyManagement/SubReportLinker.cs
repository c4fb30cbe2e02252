/*
 * Re-points sub-report links inside copied reports so they reference the copies instead of the
 * originals. UpdateSubReportSetting walks the non-deleted parts of each report, and
 * UpdateSubReportLink rewrites each element's SubReport1 setting through the source-to-copy id
 * mapping. UpdateSubReportPart then rewrites the listed linked parts, using a part mapping built
 * from the linked report and its copy. Links to reports with no copy go to the LackOfLinkStrategy,
 * which receives UpdateSubReportPart so it can remap parts the same way. Each part's content is
 * synced only after all of its elements are processed.
 */
namespace MelsaLor.Logic.CopyManagement
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Framework.Models.ReportDesigner;
	using SystemRepository;
	using Contracts;
	using Framework.Models.Comparer;
    using Framework.Constants;

    public partial class SubReportLinker
    {
        private readonly ISystemRepository _systemRepository;
        private readonly IReportDesignerLogic _reportLogic;
        /// <summary>
        /// Decides what happens to links whose target report was not copied; defaults to
        /// RemoveLinkStrategy.
        /// </summary>
        private LackOfLinkStrategy _lackOfSubReportStrategy;
        /// <summary>
        /// Loads a linked report and its copy; defaults to FetchSourceAndDestReport.
        /// </summary>
        private Func<Guid, Guid, SourceAndDest<ReportDefinition>> _subReportFetcher;

        public SubReportLinker(
            ISystemRepository systemRepository, IReportDesignerLogic reportLogic, 
            Func<Guid, Guid, SourceAndDest<ReportDefinition>> reportFetcher = null,
            LackOfLinkStrategy lackOfLinkStrategy = null)
        {
            _systemRepository = systemRepository;
            _reportLogic = reportLogic;
            _lackOfSubReportStrategy = lackOfLinkStrategy ?? new RemoveLinkStrategy();
            _subReportFetcher = reportFetcher ?? FetchSourceAndDestReport;
        }

        /// <summary>
        /// Write-only, and replaces the strategy for later calls; unlike the constructor, it
        /// applies no default.
        /// </summary>
        public LackOfLinkStrategy LackOfLinkStrategy { set { _lackOfSubReportStrategy = value; } }

        /// <summary>
        /// Keys of tenantCopiedReportMappings are original report ids and values are their copies;
        /// the listed reports are the copies.
        /// </summary>
        public void UpdateSubReportSetting(List<ReportDefinition> listOfReportHasSubReport, Dictionary<Guid, Guid> tenantCopiedReportMappings)
        {
            if (listOfReportHasSubReport == null || !listOfReportHasSubReport.Any()) return;

            listOfReportHasSubReport.ForEach(report =>
            {
                // ToList yields a List, so List.ForEach can be used; parts marked Deleted are
                // neither relinked nor synced.
                report.ReportPart.Where(rpt => rpt.State != Framework.Constants.EntityState.Deleted).ToList().ForEach(reportPart =>
                {
                    var reportPartContent = reportPart.ReportPartContent;

                    UpdateSubReportLink(tenantCopiedReportMappings, reportPartContent, report.Id);

                    reportPart.SyncReportPartContent();
                });
            });
        }

        private void UpdateSubReportLink(Dictionary<Guid, Guid> tenantCopiedReportMappings, 
            ReportPartContent reportPartContent, Guid destinationReportId)
        {
            foreach (var element in reportPartContent.GetAllElements(true))
            {
                dynamic subReportSetting = element.GetPropertyValueByPath("Content.TemplateWrapper.SubReport1");
                if (subReportSetting == null) continue;
                if (subReportSetting.ReportId == null) continue;

                // This is a reverse lookup for the original this report was copied from, used only
                // by the strategy. Example: with {A→A2, B→B2}, destination B2 gives B, and a
                // report that is not a value gives Guid.Empty.
                Guid sourceReportId= Guid.Empty;
                if (tenantCopiedReportMappings.ContainsValue(destinationReportId))
                    sourceReportId = tenantCopiedReportMappings.First(i => i.Value == destinationReportId).Key;
            
                Guid linkToReportIdInSource = subReportSetting.ReportId;
                var reportPartUsed = (string)subReportSetting.ReportPartsUsed;
                // Example: B2 links to A; A is a key, so ReportId becomes A2. A target that is not
                // a key is handed to the strategy instead.
                if (tenantCopiedReportMappings.ContainsKey(linkToReportIdInSource))
                {
                    subReportSetting.ReportId = tenantCopiedReportMappings[linkToReportIdInSource];
                    // When no parts are listed, only the report id changes and no reports are
                    // loaded.
                    if (!String.IsNullOrEmpty(reportPartUsed))
                    {
                        var joinedReports = _subReportFetcher(linkToReportIdInSource, tenantCopiedReportMappings[linkToReportIdInSource]);

                        var sourceReport = joinedReports.Source;
                        var destReport = joinedReports.Dest;

                        var reportMappings = CopyManagementUtil.GetReportMappings(sourceReport, destReport);

                        Dictionary<Guid, Guid> allReportPartMappingBetweenSrcAndDst = reportMappings.UniqueReportPartsIdsMappings;

                        UpdateSubReportPart(new SubReportPartLinkInfo
                        {
                            ReportPartContent = reportPartContent,
                            SubReportSetting = subReportSetting,
                            LinkToReportIdInSource = linkToReportIdInSource,
                            LinkToReportIdInDes = tenantCopiedReportMappings[linkToReportIdInSource],
                            ReportPartUsed = reportPartUsed,
                            AllReportPartMapping = allReportPartMappingBetweenSrcAndDst
                        });
                    }
                }
                else
                    _lackOfSubReportStrategy.Execute(new SubReportLinkInfo
                    {
                        SourceReportId = sourceReportId,
                        DestinationReportId = destinationReportId,
                        LinkToReportIdInSource = linkToReportIdInSource,
                        ReportPartContent = reportPartContent,
                        SubReportSetting = subReportSetting,
                        ReportPartsUsed = reportPartUsed,
                        ReportPartsMapper = UpdateSubReportPart
                    });
            }
        }

        private void UpdateSubReportPart(SubReportPartLinkInfo definition)
        {
            // The comparison ignores case; any other value is read as comma-separated source part
            // ids. The value must be non-null here, since Equals is called on it.
            if (!definition.ReportPartUsed.Equals(Constant.SubReportFirstPartLinkAll, StringComparison.OrdinalIgnoreCase))
            {
                var psrs = definition.ReportPartUsed.Split(new[] { ',' });
                var p = psrs.Select(ps =>
                {
                    // Each segment must parse as a Guid, or the constructor throws
                    // FormatException; a part not found in the content yields null.
                    var reportPart = definition.ReportPartContent.GetReportPartFromHTMLContent(new Guid(ps));
                    if (reportPart == null) return null;

                    // The mapping is keyed by source part id; default(KeyValuePair) has an empty
                    // key, so a part with no match gives null.
                    var reportPartInDst = definition.AllReportPartMapping.FirstOrDefault(m => m.Key == reportPart.ReportPartId);
                    if (reportPartInDst.Key == Guid.Empty) return null;

                    // Loads the destination part so that its element's unique id can be written
                    // alongside the source one.
                    var destReportPart = _reportLogic.GetReportPartDefinition(reportPartInDst.Value);
                    var uniqueIdInSource = definition.ReportPartContent.GetUniqueIdAssignedForElement(reportPart.Id);
                    var uniqueIdInDestination = destReportPart.ReportPartContent.GetUniqueIdAssignedForElement(destReportPart.Id);

                    return definition.ReportPartContent.GetHTMLContentFromReportPart(definition.LinkToReportIdInSource,
                        reportPart.Id, uniqueIdInSource, definition.LinkToReportIdInDes, destReportPart.Id, uniqueIdInDestination);
                }).ToList();

                // String.Join writes null entries as empty, so an unmatched part leaves an empty
                // segment. Example: with two ids where only the first is mapped, the result is the
                // new entry followed by a comma.
                definition.SubReportSetting.ReportPartsUsed = String.Join(",", p);
                // Passes the original source id list, not the rewritten entries.
                CopyManagementUtil.UpdateSubReportInHTMLContent(definition.ReportPartContent, definition.LinkToReportIdInSource,
                    definition.LinkToReportIdInDes, definition.AllReportPartMapping, psrs.ToList());

                return;
            }

            // In the link-all case, the HTML content is updated with no part list.
            CopyManagementUtil.UpdateSubReportInHTMLContent(definition.ReportPartContent, definition.LinkToReportIdInSource,
                definition.LinkToReportIdInDes, definition.AllReportPartMapping);
        }

        private SourceAndDest<ReportDefinition> FetchSourceAndDestReport(Guid sourceReportId, Guid destReportId)
        {
            // Both reports are loaded with ReportProperty.Parts, and GetReportMappings builds the
            // part id mapping from this pair.
            return new SourceAndDest<ReportDefinition>
            {
                Source = _reportLogic.GetReportDefinitionWithNewFormat(sourceReportId, ReportProperty.Parts),
                Dest = _reportLogic.GetReportDefinitionWithNewFormat(destReportId, ReportProperty.Parts)
            };
        }
    }
}
