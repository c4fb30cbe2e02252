/*
 * Builds the main worksheet of an Excel export from the report parts in the export context.
 * AppendTo collects one element per report part, and in dashboard mode a title/description table
 * and a filter table before each part. It then drops null elements, numbers the rest as
 * consecutive rows of one TableElement, and has the shared DocumentGenerator write it to a new
 * sheet. Column, merge and hyperlink collections filled along the way are then placed around the
 * sheet data.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Exporting;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using HtmlAgilityPack;
using System.Data;
using MelsaLor.Resource;


namespace MelsaLor.Exporting.Excel.Builder
{
    public partial class ExcelReportBodyBuilder : ExcelReportBuilder
    {
        /// <summary>
        /// Holds an injected exporter, or the default one created on the first read of
        /// ReportPartExport.
        /// </summary>
        private volatile IReportPartExport _reportPartExport;

        public ExcelReportBodyBuilder()
        {
        }

        protected IReportPartExport ReportPartExport
        {
            get
            {
                if (_reportPartExport == null)
                {
                    _reportPartExport = new ExcelReportPartExport();
                }

                return _reportPartExport;
            }
        }

        /// <summary>
        /// Returns this for chaining; passing null makes the next read of ReportPartExport fall
        /// back to a new ExcelReportPartExport.
        /// </summary>
        public ExcelReportBodyBuilder SetReportPartExport(IReportPartExport reportPartExport)
        {
            _reportPartExport = reportPartExport;
            return this;
        }

        /// <summary>
        /// Writes every report part, one under another, into one body sheet; dashboard parts are
        /// each preceded by their title/description and filter blocks.
        /// </summary>
        public override void AppendTo(WorkbookPart part, ExportContext context)
        {
            var body = new TableElement();
            var rowIndex = 0;
            var elements = new List<ExportElement>();
            if (context.IsExportDashboard || context.Setting.IsDashboardPartExport)
            {
                foreach (var data in context.Data)
                {
                    if (data.Definition.DashboardPartContent != null)
                    {
                        elements.Add(BuildDashboardPartTitleDescription(data.Definition.DashboardPartContent));
                    }
                    elements.Add(BuildDashboardPartFilters(data.FilterSetting, nameof(Messages.ReportFilter)));
                    elements.Add(ReportPartExport.ExportReportPartElement(data, context.Setting, DocumentGenerator));
                }
            }
            else
            {
                // A null result becomes an empty list, since AddRange throws on null.
                elements.AddRange(ReportPartExport.ExportReportPartElements(context, DocumentGenerator, null) ?? new List<ExportElement>());
            }

            // The title and filter builders return null when there is nothing to show, so rows
            // stay consecutive: three dashboard parts with neither block get rows 0, 1 and 2.
            foreach (var element in elements.Where(x => x != null))
            {
                element.RowIndex = rowIndex++;
                body.AddChild(element);
            }

            // No sheet is made for an empty body; ReportBuilder adds a default sheet if the
            // workbook ends up with none.
            if (body.ChildElements.Count == 0)
            {
                return;
            }

            var sheetData = DocumentGenerator.CreateNewSheet(string.IsNullOrEmpty(context.Name) ? Constants.DEFAULT_SHEET_NAME : context.Name, part);
            var worksheet = (Worksheet)sheetData.Parent;
            var mergeCells = new MergeCells();
            var columns = new Columns();
            var hyperlinks = new Hyperlinks();
            // The three collections start empty here; whatever they hold afterwards is attached to
            // the worksheet below.
            DocumentGenerator.BuildSheetData(part, sheetData, mergeCells, columns, hyperlinks, new ExcelPosition(), context.Setting.ConvertNullToEmpty, body);

            // The worksheet schema orders its children: cols, sheetData, mergeCells, hyperlinks, drawing.
            if (columns.HasChildren)
            {
                worksheet.InsertBefore(columns, sheetData);
            }
            OpenXmlElement last = sheetData;
            if (mergeCells.HasChildren)
            {
                // The count attribute is set to the number of merge ranges collected.
                mergeCells.Count = (uint)mergeCells.ChildElements.Count;
                // last tracks the insertion point, so hyperlinks land after mergeCells when
                // present and after sheetData otherwise.
                last = worksheet.InsertAfter(mergeCells, last);
            }
            if (hyperlinks.HasChildren)
            {
                worksheet.InsertAfter(hyperlinks, last);
            }
        }

        private TableElement BuildDashboardPartTitleDescription(dynamic dashboardPartContent)
        {
            List<Tuple<string, StyleAttributes>> listStyles = ExportHelper.GetDashboardPartTitleDescription(dashboardPartContent);
            if (listStyles.Count < 1)
            {
                return null;
            }

            var tableDashboardPart = new TableElement();
            // The loop steps by two, so only entries at even positions become cells, each on the
            // row equal to its list index: four entries give cells at rows 0 and 2.
            for (int i = 0; i < listStyles.Count; i = i + 2)
            {
                var styleAttributeTuple = listStyles[i];


                tableDashboardPart.AddChild(new CellElement()
                                            {
                                                Value = styleAttributeTuple.Item1,
                                                Style = styleAttributeTuple.Item2,
                                                RowIndex = i
                                            });
            }

            return tableDashboardPart;
        }

        private TableElement BuildDashboardPartFilters(ReportFilterSetting filterSetting, string filterName)
        {
            // Returns null when there is no setting, it is hidden or it has no fields; if fields
            // exist but all are hidden, the table holds only the title row.
            var filterSettingVisible = filterSetting != null && filterSetting.Visible &&
                                       filterSetting.FilterFields.Any();
            if (!filterSettingVisible)
            {
                return null;
            }

            var resourceManager = Messages.ResourceManager;

            var tableDashboardPart = new TableElement();

            // Filter title
            var filterTitle =
                string.Format("{0}: ", resourceManager.GetString(filterName));
            tableDashboardPart.AddChild(new CellElement()
            {
                Value = filterTitle,
                RowIndex = 0
            });

            // startIndex counts visible fields only and serves as both row and displayed number:
            // fields visible, hidden, visible give rows 1 and 2, numbered 1 and 2, under the title
            // at row 0.
            var startIndex = 1;
            for (int fieldIndex = 0; fieldIndex < filterSetting.FilterFields.Count; fieldIndex++)
            {
                var field = filterSetting.FilterFields[fieldIndex];
                if (!field.Visible)
                {
                    continue;
                }
            
                var styleAttributeTuple = ExportHelper.GetFilterProperties(field);

                tableDashboardPart.AddChild(new CellElement()
                {
                    Value = string.Format("    {0} {1}", startIndex, styleAttributeTuple.Item1),
                    Style = styleAttributeTuple.Item2,
                    RowIndex = startIndex
                });

                startIndex = startIndex + 1;
            }

            return tableDashboardPart;
        }
    }
}
