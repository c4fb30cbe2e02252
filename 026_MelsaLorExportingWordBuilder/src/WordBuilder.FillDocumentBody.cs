/*
 * Writes each export data item into the Word body as page-separated blocks. For each item it
 * builds the report content, adds dashboard title and filter paragraphs for dashboard exports,
 * drops chart content elements and splits the rest into chunks at break-page elements. Each chunk
 * is appended either directly or wrapped in a centered one-cell table, followed by a break page
 * unless one already ends it.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlAgilityPack;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Utility;
using MelsaLor.Resource;
using System.Collections.Generic;
using System.Linq;
using wordImage = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using TableCell = DocumentFormat.OpenXml.Wordprocessing.TableCell;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        private void FillDocumentBody(WordprocessingDocument document, ExportContext exportContext)
        {
            var body = document.MainDocumentPart.Document.Body;
            int pagebreak = 0;
            for (int dataIndex = 0; dataIndex < exportContext.Data.Count; dataIndex++)
            {
                var currentData = exportContext.Data[dataIndex];
                var reportContent = this.BuildReportPartContent(document, currentData, exportContext, 0);

                if (exportContext.IsExportDashboard || exportContext.Setting.IsDashboardPartExport)
                {
                    if (currentData.FilterItems.Count > 0)
                    {
                        reportContent.InsertRange(0, this.CreateFilterParagraphs(currentData.FilterSetting, "50"));
                    }

                    if (currentData.Definition.DashboardPartContent != null)
                    {
                        // Inserted at index 0 after the filters, so the final order is title and
                        // description, then filter paragraphs, then report content.
                        reportContent.InsertRange(0, this.BuildDashboardPartTitleDescription(currentData.Definition.DashboardPartContent));
                    }
                }

                reportContent.RemoveAll(x => x.LocalName == ChartConstants.ContentTag);
                var chunkPara = new List<List<OpenXmlElement>>();
                // Each chunk holds the elements between break-page elements; empty chunks are
                // skipped below.
                chunkPara = reportContent
                                .ChunkOn(x => x.LocalName == WordConstants.BreakPageType)
                                .ToList();

                for (int i = 0; i < chunkPara.Count; i++)
                {
                    if (chunkPara[i].Count > 0)
                    {
                        // Symbol page-break elements are removed from the chunk, since a break is
                        // appended separately after it.
                        chunkPara[i].RemoveAll(x=>x.LocalName == WordConstants.SymbolPageBreakType);

                        if (exportContext.Setting.CenterOnPageHorizontally)
                        {
                            var table = new Table();

                            var tableRowPage = new TableRow();
                            var tableCellPage = new TableCell();


                            // A table cell must end with a paragraph in WordprocessingML, so an
                            // empty paragraph follows a trailing table.
                            if(chunkPara[i].LastOrDefault() as Table != null)
                            {
                                chunkPara[i].Add(new Paragraph());
                            } 

                            TableProperties tblProp =
                            new TableProperties(
                            new TableJustification()
                            { Val = TableRowAlignmentValues.Center });

                            table.Append(tblProp);

                            // The whole chunk goes into a single cell, so the table's center
                            // justification centers that block on the page.
                            tableCellPage.Append(chunkPara[i]);
                            tableRowPage.Append(tableCellPage);
                            table.Append(tableRowPage);
                            body.Append(table);
                            body.Append(WordBuilderHelper.CreateBreakPage());

                        }
                        else
                        {
                            body.Append(chunkPara[i]);
                            // A chunk whose last element's first grandchild is a SymbolChar is
                            // treated as already ending in a break, so no second break is added.
                            if (chunkPara[i].LastOrDefault()?.FirstChild?.FirstChild as SymbolChar == null)
                                body.Append(WordBuilderHelper.CreateBreakPage());
                        }
                    }
                }

                // Each data item ends with a break: one is added unless the body already ends in a
                // paragraph whose first grandchild is a SymbolChar.
                if (body.LastChild as Paragraph == null
                    || body.LastChild?.FirstChild?.FirstChild as SymbolChar == null)
                {
                    body.Append(WordBuilderHelper.CreateBreakPage());
                }
            }

            // The last break is removed so the final report part is not followed by one.
            if (body?.LastChild?.FirstChild?.FirstChild as SymbolChar != null)
            { 
                body.RemoveChild(body.LastChild);
            }
        }
    }
}
