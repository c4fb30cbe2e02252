/*
 * Turns a chart report part into Excel image elements. It deserializes the chart from PartContent,
 * adds title and description rows, and works out a pixel size from the definition and any
 * override. It then adds one image per separator group, or a single image when there are no
 * records or grouping returns null. Images take the rows after the title rows, one row per group.
 * CreateElementImage renders each image through ExportHelper.ConvertToImage and passes it the
 * group's field value.
 */
using System.Collections.Generic;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Converters;
using MelsaLor.Utility;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using System.Linq;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ExcelImageBuilder : ExcelReportPartBuilder
    {
        public override ExportElement CreateElement(ExportData exportData, ExportSetting setting, int subReportLevel = 0)
        {
            var partContent = exportData.Definition.PartContent;
            var reportPartChart = JsonConvert.DeserializeObject<ReportPartChart>(partContent, new ReportPartContentConverter());
            if (reportPartChart == null)
            {
                return null;
            }
            var rootElement = new TableElement();
            var headerIdx = 0;
            var commentFields = ExcelDocumentGenerator.BuildTitleDescription(headerIdx,
                reportPartChart.Title.Text, SerializeUtil.Serialize<StyleAttributes>(reportPartChart.Title.Settings),
                reportPartChart.Description.Text, SerializeUtil.Serialize<StyleAttributes>(reportPartChart.Description.Settings));
            rootElement.AddChilds(commentFields);
            headerIdx = commentFields.Count;

            // The base size is the definition's Width and Height each multiplied by 96; e.g. 4 by
            // 3 gives 384 by 288.
            var estimateWidthRoot = exportData.Definition.Width * 96;
            var estimateHeightRoot = exportData.Definition.Height * 96;

            if (exportData.OverridingWidth.HasValue)
            {
                var oldWidth = estimateWidthRoot;
                estimateWidthRoot = exportData.OverridingWidth.Value;
                // Multiplying before dividing keeps integer precision; with the 384 by 288 base
                // and an override width of 768, the height becomes 768*288/384 = 576, truncated
                // when not exact.
                estimateHeightRoot = estimateWidthRoot*estimateHeightRoot/oldWidth; // keep the same aspect ratio
            }

            // This runs after the width override, so an explicit height replaces the ratio-derived
            // one.
            if (exportData.OverridingHeight.HasValue)
            {
                estimateHeightRoot = exportData.OverridingHeight.Value;
            }

            // With no records there is nothing to group, so one image is rendered without a group
            // value.
            if (!exportData.Data.Records.Any())
            {
                rootElement.AddChild(CreateElementImage(exportData, setting, headerIdx, estimateWidthRoot, estimateHeightRoot));
                return rootElement;
            }
            // Records are grouped by each separator element's field, resolved through the field
            // mapping and the separator prefix.
            var resultGroups = ExportHelper.GroupByMany(exportData.Data.Records, reportPartChart.Separators.Elements.Select(x => x.Field), exportData.Data.FieldsMapping, Constants.SeparatorDataFieldPrefix);

            if (resultGroups == null)
            {
                rootElement.AddChild(CreateElementImage(exportData, setting, headerIdx, estimateWidthRoot, estimateHeightRoot));
                return rootElement;
            }
            foreach (var resultGroup in resultGroups)
            {
                // The group's value is read from its first record under the group name; it stays
                // null when the group is empty or lacks that key.
                var first = resultGroup.Items.Cast<IDictionary<string, object>>().FirstOrDefault();
                var fieldValue = first != null && first.ContainsKey(resultGroup.Name) ? first[resultGroup.Name] : null;
                // The post-increment stacks images on consecutive rows; two title rows and three
                // groups put images on rows 2, 3 and 4.
                rootElement.AddChild(CreateElementImage(exportData, setting, headerIdx++, estimateWidthRoot, estimateHeightRoot, fieldValue));
            }
            return rootElement;
        }

        /// <summary>
        /// Every image of one chart shares the same estimated size, and only the row and the group
        /// value passed to rendering differ.
        /// </summary>
        private static ImageElement CreateElementImage(ExportData x, ExportSetting setting, int headerIdx, int estimateWidthRoot, int estimateHeightRoot, object fieldValue = null)
        {
            var image = new ImageElement
            {
                ImageStream = ExportHelper.ConvertToImage(setting, x, estimateWidthRoot, estimateHeightRoot, fieldValue),
                EstimateHeight = estimateHeightRoot,
                EstimateWidth = estimateWidthRoot,
                RowIndex = headerIdx
            };
            return image;
        }
    }
}
