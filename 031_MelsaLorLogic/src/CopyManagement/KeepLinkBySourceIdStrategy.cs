/*
 * Re-points a subreport link at the destination subreport that was copied from the subreport it
 * points to in the source, or clears the link when no such copy exists. Execute fetches the
 * source/destination report pair. It maps each destination subreport's SourceId to its Id, then
 * either writes the matched Id into the link setting or resets it to an empty Guid. After a match,
 * MappingActionIfAvailable resolves the used report part ids against the matched subreport's
 * parts. It then hands the link and the part map to the link's ReportPartsMapper callback, if one
 * is set.
 */
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.SystemRepository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class KeepLinkBySourceIdStrategy : LackOfLinkStrategy
    {
        /// <summary>
        /// Called with the link's source and destination report ids; only the pair's
        /// DestBeforeOverwriting is used for matching.
        /// </summary>
        private readonly Func<Guid, Guid, Framework.Models.Comparer.SourceAndDest<ReportDefinition>> _reportFetcher;
        private readonly ISystemRepository _systemRepository;
        public KeepLinkBySourceIdStrategy(Func<Guid, Guid, Framework.Models.Comparer.SourceAndDest<ReportDefinition>> reportFetcher, ISystemRepository systemRepository)
        {
            _reportFetcher = reportFetcher;
            _systemRepository = systemRepository;
        }

        public override void Execute(SubReportLinkInfo subReportLinkInfo)
        {
            var sourceAndDest = _reportFetcher(subReportLinkInfo.SourceReportId, subReportLinkInfo.DestinationReportId);
            var sourceReport = sourceAndDest.Source;

            var destReport = sourceAndDest.DestBeforeOverwriting;
            // Without a destination report to look in, no copied subreport can be found, so the
            // link is cleared at the end instead.
            if (destReport != null)
            {
                var destSubReportIds = ReportUtility.GetSubReportIds(destReport);
                //destination sourceId to destination id mapping
                var subReportMapDestIdMapping = new Dictionary<Guid, Guid>();
                // Only subreports that record a SourceId can be matched; if two share a SourceId,
                // the later one overwrites the earlier entry.
                _systemRepository.GetReportById(destSubReportIds).Where(_ => _.SourceId.HasValue).ToList().ForEach(_ =>
                {
                    subReportMapDestIdMapping[_.SourceId.Value] = _.Id;
                });
                // Example: destination subreport X has SourceId S and the link points to S in the
                // source, so the setting's Id becomes X.
                if (subReportMapDestIdMapping.ContainsKey(subReportLinkInfo.LinkToReportIdInSource))
                {
                    var subReportDestId = subReportMapDestIdMapping[subReportLinkInfo.LinkToReportIdInSource];
                    subReportLinkInfo.SubReportSetting.Id = subReportDestId;
                    // Runs after the setting Id is set, so the key looked up again inside is known
                    // to be present.
                    MappingActionIfAvailable(subReportLinkInfo, subReportMapDestIdMapping, subReportDestId);
                    return;
                }
                //when subreport doest exist on destination
                subReportLinkInfo.SubReportSetting.Id = default(Guid);
                return;
            }

            subReportLinkInfo.SubReportSetting.Id = default(Guid);
        }

        // Maps a used source part id to the destination part copied from it.
        private static void ReportPartMapping(List<ReportPartDefinition> destinationParts, Dictionary<Guid, Guid> mapping, string sourcePartId)
        {
            // Entries that are not Guids, such as empty pieces left by splitting, add nothing to
            // the map.
            if (!Guid.TryParse(sourcePartId, out var partId)) return;
            // A null part list yields no match; otherwise the first part copied from this source
            // part is taken.
            var destinationPart = destinationParts?.FirstOrDefault(p => p.SourceId == partId);
            if (destinationPart != null) mapping[partId] = destinationPart.Id;
        }

        private void MappingActionIfAvailable(SubReportLinkInfo subReportLinkInfo, Dictionary<Guid, Guid> subReportMapDestIdMapping, Guid destSubReportId)
        {
            //when report parts are used
            if (!string.IsNullOrEmpty(subReportLinkInfo.ReportPartsUsed))
            {
                // Loads the matched destination subreport by its id, whose parts carry the
                // SourceId of the parts they were copied from.
                var sourceReport = _systemRepository.GetReportWithNewFormat(destSubReportId, ReportProperty.FormDefinition);
                var reportPartMapDestIdMapping = new Dictionary<Guid, Guid>();
                // For the all-included marker no ids are resolved, and the callback receives an
                // empty part map.
                if (!subReportLinkInfo.ReportPartsUsed.IsNotNullAndEquals(CopyManagementConstant.IncludedAllMarker))
                {
                    var reportPartsUsedIds = subReportLinkInfo.ReportPartsUsed.Split(CopyManagementConstant.ReportPartUsedSeparators).ToList();

                    reportPartsUsedIds.ForEach((s) => ReportPartMapping(sourceReport.ReportPart, reportPartMapDestIdMapping, s));
                }

                // When no callback is set, the resolved part map is discarded and only the setting
                // Id change remains.
                subReportLinkInfo.ReportPartsMapper?.Invoke(new SubReportPartLinkInfo
                {
                    ReportPartContent = subReportLinkInfo.ReportPartContent,
                    SubReportSetting = subReportLinkInfo.SubReportSetting,
                    ReportPartUsed = subReportLinkInfo.ReportPartsUsed,
                    LinkToReportIdInSource = subReportLinkInfo.LinkToReportIdInSource,
                    LinkToReportIdInDes = subReportMapDestIdMapping[subReportLinkInfo.LinkToReportIdInSource],
                    AllReportPartMapping = reportPartMapDestIdMapping
                });
            }
        }
    }
}
