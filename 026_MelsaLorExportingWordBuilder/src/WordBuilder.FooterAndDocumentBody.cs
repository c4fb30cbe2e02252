/*
 * Builds the Word footer part and lays out the main document body from the export context's report
 * parts. GenerateFooter fills a footer part with header/footer content, declares the markup
 * namespaces that content may need and links the part to the body's section properties.
 * BuildDocumentBody builds each part's elements, sizes and positions them, and hands them to
 * ManageWordPosition. The layout it returns is appended to the body, with width, centering and
 * cell fixes applied when it is a table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Resource;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Exporting.Html;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Logging;
using MelsaLor.Utility;
using System.Drawing.Imaging;
using DA = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using System.ComponentModel.Composition;
using HtmlAgilityPack;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        #region Methods

        private void GenerateFooter(WordprocessingDocument package, FooterPart footerPart, dynamic content, ExportContext exportContext)
        {
            // The relationship id is read before the footer is filled, because the footer
            // reference added below points at the part through this id.
            var footerPartId = package.MainDocumentPart.GetIdOfPart(footerPart);
            var footerPartXml = BuildHeaderFooterContent(package, content, exportContext, false);
            // The Ignorable attribute names the w14 and wp14 prefixes, so those prefixes must be
            // declared on this element, which AddMarkupNamespaces does before any content is
            // appended.
            var footer = new Footer { MCAttributes = new MarkupCompatibilityAttributes { Ignorable = "w14 wp14" } };
            AddMarkupNamespaces(footer);
            footer.Append(footerPartXml);
            footerPart.Footer = footer;

            // Only the first SectionProperties that is a direct child of the body gets the
            // reference; if there is none, a new one is created and appended at the end of the
            // body.
            var sectionProp = package.MainDocumentPart.Document.Body.Elements<SectionProperties>().FirstOrDefault();
            if (sectionProp == null)
            {
                sectionProp = new SectionProperties();
                package.MainDocumentPart.Document.Body.Append(sectionProp);
            }
            var footerReference = new FooterReference { Type = HeaderFooterValues.Default, Id = footerPartId };
            // Insertion at index 0 keeps the footer reference ahead of other section settings, as
            // WordprocessingML requires header and footer references to come first.
            sectionProp.InsertAt(footerReference, 0);
        }

        private void AddMarkupNamespaces(OpenXmlElement element)
        {
            element.AddNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
            element.AddNamespaceDeclaration("ve", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            element.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            element.AddNamespaceDeclaration("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
            element.AddNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
            element.AddNamespaceDeclaration("wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
            element.AddNamespaceDeclaration("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            element.AddNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
            element.AddNamespaceDeclaration("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            element.AddNamespaceDeclaration("w14", "http://schemas.microsoft.com/office/word/2010/wordml");
            element.AddNamespaceDeclaration("wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
            element.AddNamespaceDeclaration("wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
            element.AddNamespaceDeclaration("wne", "http://schemas.microsoft.com/office/word/2006/wordml");
            element.AddNamespaceDeclaration("wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
        }
        #region Build Layout

        /// <summary>
        /// Each export data entry becomes one ReportPartContentElement carrying its position, size
        /// and elements, and all of them are laid out together at the end.
        /// </summary>
        private void BuildDocumentBody(WordprocessingDocument package, ExportContext exportContext)
        {
            var download = new List<ReportPartContentElement>();
            foreach (var exportData in exportContext.Data)
            {
                var localExportData = exportData;
                var elements = BuildReportPartContent(package, localExportData, exportContext);
                // Despite its name, this holds the widest grid table width in dxa, or 0 when the
                // part is not a grid.
                var numberCharactersInTr = 0D;
                if (localExportData.Definition.PartType == ReportPartType.Grid)
                {
                    foreach (var gridTable in elements.OfType<Table>())
                    {
                        // A table without a width counts as 5000; for tables of 3000 and 7200, the
                        // maximum kept is 7200.
                        string tableWidth = gridTable.GetFirstChild<TableProperties>()?.TableWidth?.Width?.Value ??
                                            Int32.Parse("5000").ToString();
                        numberCharactersInTr = Math.Max(numberCharactersInTr, Convert.ToDouble(tableWidth));
                    }
                }

                // The dxa width is converted to pixels and the part is at least as wide as its
                // definition.
                var partWidth = Math.Max(localExportData.Definition.Width, WordBuilderHelper.DxasToPixels(numberCharactersInTr));
                // The height is measured before the filter and title paragraphs are inserted, so
                // they do not add to the part height.
                var partHeigth = Math.Max(localExportData.Definition.Height, MeasureElements(elements, 0) / WordConstants.PIXEL_TO_INCH_RATIO);
                if (exportContext.IsExportDashboard || exportContext.Setting.IsDashboardPartExport)
                {
                    if (localExportData.FilterItems?.Count > 0)
                    {
                        elements.InsertRange(0, CreateFilterParagraphs(localExportData.FilterSetting, ReportPartConstant.Filter));
                    }

                    if (localExportData.Definition.DashboardPartContent != null)
                    {
                        // This insert also goes at index 0 after the filters, so the title and
                        // description end up above them.
                        elements.InsertRange(0, BuildDashboardPartTitleDescription(localExportData.Definition.DashboardPartContent));
                    }
                }

                download.Add(new ReportPartContentElement(localExportData.Definition.PositionX, localExportData.Definition.PositionY, partHeigth,
                    partWidth, elements));
            }

            var manageWordPosition = new ManageWordPosition(download);
            var tbl = manageWordPosition.BuildLayout();

            // Any layout result that is not a Table is appended to the body unchanged.
            var table = tbl as Table;
            if (table != null)
            {
                var tableProperties = new TableProperties
                {
                    TableWidth = new TableWidth() { Width = WordBuilderHelper.PixelsToDxas(Math.Min(int.MaxValue, manageWordPosition.Width).ToString()), Type = TableWidthUnitValues.Dxa }
                };

                if (exportContext.Setting.CenterOnPageHorizontally)
                {
                    tableProperties.TableJustification = new TableJustification() { Val = TableRowAlignmentValues.Center };
                }

                // TableProperties must be the first child of the table, hence index 0.
                var tab = table.InsertAt(tableProperties, 0);

                var cells = table.Descendants<TableCell>();
                foreach (var cell in cells)
                {
                    // This is true only for a cell with no children: LastOrDefault gives null, and
                    // so does the null-conditional ChildElements. Such a cell receives an empty
                    // paragraph, since a Word table cell must contain at least one paragraph.
                    if (cell.LastOrDefault()?.ChildElements == null)
                    {
                        cell.AppendChild(new Paragraph());
                    }
                }
            }

            package.MainDocumentPart.Document.Body.Append(tbl);
        }

        #endregion
        #endregion
    }
}
