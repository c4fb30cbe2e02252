/*
 * Assembles a Word document in an in-memory stream from an export context: header, optional title
 * and description paragraphs, a filter summary for single report exports, the report body, the
 * footer and the section properties, in that order, then saves it. The body is filled by one of
 * two routines, chosen by the page-break setting. Report part content comes from a builder picked
 * by the part type and is then adjusted so that no two tables sit next to each other. Title and
 * description JSON is parsed dynamically, and each entry becomes a styled paragraph.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Builds Word document from data
    /// </summary>
    public partial class WordBuilder
    {
        private const string IgnorableNamespaces = "w14 w15 w16se wp14";
        private const string DefaultTableStyle = "TableGrid";
        private const string CompatibilityModeValue = "15";
        private const double ToleranceRatio = 0.05;
        private bool IsLayoutPending = false;
        private double MaxContentWidth;

        public WordBuilder()
        {
        }

        /// <summary>
        /// Create Word report based on context
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public Stream Build(ExportContext context)
        {
            // The stream is not disposed here because the caller reads it; closing the package at
            // the end of the using block writes its content into this stream.
            var directStream = new MemoryStream();
            using (var package = CreateDocument(directStream))
            {
                AddHeader(package, context.Header, context);
                AppendTitleDescription(package, context.TitleDescription);
                // With no data, the document holds only the header, title and description, footer
                // and section settings.
                if (context.Data.Any())
                {
                    // The filter summary is added only for plain report exports, not dashboards or
                    // dashboard parts, and uses the filter setting of the first data item alone.
                    if (!context.IsExportDashboard)
                    {
                        if (!context.Setting.IsDashboardPartExport)
                        {
                            var filterParagraphs = CreateFilterParagraphs(context.Data.First().FilterSetting, Messages.ReportFilter);
                            package.MainDocumentPart.Document.Body.Append(filterParagraphs);
                        }
                    }

                    // PageBreak decides which body routine runs; both receive the same package and
                    // context.
                    if (context.Setting.PageBreak)
                    {
                        FillDocumentBody(package, context);
                    }
                    else
                    {
                        BuildDocumentBody(package, context);
                    }
                }

                AddFooter(package, context.Footer, context);

                // Section properties are appended after everything else because a body's final
                // section properties must be its last child.
                var section = CreateSectionProperties(context.Setting);
                package.MainDocumentPart.Document.Body.Append(section);

                package.MainDocumentPart.Document.Save();
            }

            // Rewinding lets the caller read the document from the start.
            directStream.Position = 0;
            return directStream;
        }

        private List<Paragraph> CreateFilterParagraphs(ReportFilterSetting setting, string reportPartName)
        {
            // An empty list is returned when filters are missing, hidden or empty, so appending it
            // adds nothing to the body.
            if (setting == null || !setting.Visible || !setting.FilterFields.Any())
            {
                return new List<Paragraph>();
            }

            var filterParagraphs = new List<Paragraph>();
            var resourceManager = Messages.ResourceManager;
            // reportPartName is a resource key, so its localized text is what goes into the part
            // title.
            var reportPartTitle = string.Format(Messages.Report_PartX, resourceManager.GetString(reportPartName));
            var reportPartTitleRun = WordBuilderHelper.CreateRunWithText(reportPartTitle);
            var reportPartTitleParagraph = new Paragraph(reportPartTitleRun);

            filterParagraphs.Add(reportPartTitleParagraph);

            // Only visible fields take a number, so fields that are visible, hidden, visible are
            // numbered 1 and 2 with no gap.
            var filterNumber = 1;
            for (var i = 0; i < setting.FilterFields.Count; i++)
            {
                var filterField = setting.FilterFields[i];

                if (!filterField.Visible)
                {
                    continue;
                }

                // Item1 is the filter text shown in the title and Item2 the style applied to its
                // paragraph.
                var filterProperties = filterField.GetFilterProperties();
                var filterTitle = string.Format(Messages.Report_FilterX, filterNumber++, filterProperties.Item1);
                var filterTypeRun = WordBuilderHelper.CreateRunWithText(filterTitle);
                var filterTypeParagraph = new Paragraph(filterTypeRun);

                WordBuilderHelper.SetParagrahStyle(filterProperties.Item2, filterTypeParagraph, filterTypeRun);
                filterParagraphs.Add(filterTypeParagraph);
            }

            return filterParagraphs;
        }

        /// <summary>
        /// Build xml content from report part data
        /// <returns></returns>
        /// </summary>
        public List<OpenXmlElement> BuildReportPartContent(WordprocessingDocument package, ExportData data, ExportContext context, int subReportLevel = 0)
        {
            var docParts = new List<OpenXmlElement>();

            // The factory yields null for part types it cannot build, and an empty list is
            // returned then.
            var partBuilder = WordBuilderFactory.CreateBuilder(data.Definition.PartType);

            if (partBuilder == null)
            {
                return docParts;
            }

            docParts = partBuilder.Build(package, data, context, subReportLevel);
            int index;
            // An empty paragraph is inserted between each pair of adjacent tables so Word keeps
            // them apart; for example [Table, Table, Table] becomes [Table, Paragraph, Table,
            // Table], then [Table, Paragraph, Table, Paragraph, Table], after which no pair is
            // found.
            while ((index = docParts.FindIndex(element => element is Table && docParts.IndexOf(element) + 1 < docParts.Count && docParts[docParts.IndexOf(element) + 1] is Table)) != -1)
            {
                docParts.Insert(index + 1, new Paragraph());
            }

            return docParts;
        }

        private void AppendTitleDescription(WordprocessingDocument package, string titleDescriptionJson)
        {
            if (string.IsNullOrEmpty(titleDescriptionJson))
            {
                return;
            }

            // The JSON is read as a dynamic token so the "visible" flag can be checked before the
            // entries are extracted.
            dynamic titleDescirption = JsonConvert.DeserializeObject<object>(titleDescriptionJson);
            if (!titleDescirption.Value<bool>("visible"))
            {
                return;
            }

            List<Tuple<string, StyleAttributes>> lists = ExportHelper.GetTitleDescription(titleDescirption);
            foreach (var item in lists)
            {
                // Entries with empty text are skipped so no blank paragraphs appear.
                if (string.IsNullOrEmpty(item.Item1))
                {
                    continue;
                }

                var titleDescriptionRun = WordBuilderHelper.CreateRunWithText(item.Item1);
                var titleDescriptionParagrah = new Paragraph(titleDescriptionRun);

                WordBuilderHelper.SetParagrahStyle(item.Item2, titleDescriptionParagrah, titleDescriptionRun);

                // Paragraphs go straight into the body, which places them after the header and
                // before the filter summary.
                var body = package.MainDocumentPart.Document.Body.AppendChild(titleDescriptionParagrah);
            }
        }

        /// <summary>
        /// This function maps title/description from UI of dashboard to a word doc element
        /// </summary>
        /// <param name="dashboardPartContent"></param>
        /// <returns></returns>
        private List<OpenXmlElement> BuildDashboardPartTitleDescription(dynamic dashboardPartContent)
        {
            // Unlike the title and description in the document body, these entries get no
            // visibility or empty-text check and are returned for the caller to place.
            var docParts = new List<OpenXmlElement>();

            var lists = ExportHelper.GetDashboardPartTitleDescription(dashboardPartContent);
            foreach (var item in lists)
            {
                var titleDescriptionRun = WordBuilderHelper.CreateRunWithText(item.Item1);
                var titleDescriptionParagraph = new Paragraph(titleDescriptionRun);

                WordBuilderHelper.SetParagrahStyle(item.Item2, titleDescriptionParagraph, titleDescriptionRun);
                docParts.Add(titleDescriptionParagraph);
            }

            return docParts;
        }
    }
}
