/*
 * Adds a separate worksheet that lists the title-description filter lines and then the report's
 * visible filter fields, each as its own block of cells. Dashboard and dashboard-part exports get
 * no such sheet. BuildFilter builds the two optional tables and stacks them, and the sheet is
 * created only when at least one exists.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ExcelReportTitleDescriptionFilterBuilder : ExcelReportBuilder
    {
        private const string FilterTitle = "Title Description Filter";

        public ExcelReportTitleDescriptionFilterBuilder()
        {
        }

        public override void AppendTo(WorkbookPart workBookPart, ExportContext context)
        {
            if (context.IsExportDashboard || context.Setting.IsDashboardPartExport)
            {
                return;
            }

            BuildFilter(workBookPart, context);
        }

        private void BuildFilter(WorkbookPart workbookPart, ExportContext context)
        {
            var table = new TableElement();
            int rowIndex = 1;
            // Only the first data item's filter setting is read; with no data this is null and
            // BuildFilterTable returns null.
            var filters = context.Data.FirstOrDefault()?.FilterSetting;
            var filterTableElement = BuildFilterTable(filters, nameof(Resource.Messages.ReportFilter));
            var titleDescriptionFilterTableElement = BuildTitleDescriptionFilterTable(context);
            if (titleDescriptionFilterTableElement != null)
            {
                // The title-description block is stacked above the filter block: with both present
                // they get RowIndex 1 and 2, with only one it gets 1.
                titleDescriptionFilterTableElement.RowIndex = rowIndex++;
                table.AddChild(titleDescriptionFilterTableElement);
            }

            if (filterTableElement != null)
            {
                filterTableElement.RowIndex = rowIndex++;
                table.AddChild(filterTableElement);
            }

            // With both tables null no worksheet is created at all.
            if (table.ChildElements.Count > 0)
            {
                var sheetData = DocumentGenerator.CreateNewSheet(Resource.Messages.ReportFilter, workbookPart);
                DocumentGenerator.BuildSheetData(workbookPart, sheetData, null, null, null, new ExcelPosition(), context.Setting.ConvertNullToEmpty, table);
            }
        }

        private TableElement BuildTitleDescriptionFilterTable(ExportContext context)
        {
            string titleDescription = context.TitleDescription;
            if (string.IsNullOrEmpty(titleDescription))
            {
                return null;
            }

            // TitleDescription is JSON whose boolean "filters" property decides whether its lines
            // appear on this sheet.
            dynamic titleDescriptionObj = JsonConvert.DeserializeObject<dynamic>(titleDescription);
            if (!titleDescriptionObj.Value<bool>("filters"))
            {
                return null;
            }

            List<Tuple<string, StyleAttributes>> conditions = ExportHelper.GetTitleDescription(titleDescriptionObj);
            var titleDescriptionFilterTable = new TableElement();
            for (int row = 0; row < conditions.Count; row++)
            {
                var condition = conditions[row];
                // Empty entries are skipped, but RowIndex stays the position in conditions, so a
                // skipped entry leaves a gap; e.g. conditions [a, "", c] give rows 0 and 2.
                if (!string.IsNullOrEmpty(condition.Item1))
                {
                    titleDescriptionFilterTable.AddChild(new CellElement { Value = condition.Item1, Style = condition.Item2, RowIndex = row });
                }
            }

            return titleDescriptionFilterTable;
        }

        private TableElement BuildFilterTable(ReportFilterSetting filters, string title)
        {
            // Hidden individual fields are dropped only in the loop below, so if every field is
            // hidden the table still holds just the title row.
            if (filters == null || !filters.Visible || !filters.FilterFields.Any())
            {
                return null;
            }

            var filterTableElement = new TableElement();
            var resourceManager = Resource.Messages.ResourceManager;

            // title is a resource key, so the cell shows the looked-up text followed by a colon.
            var filterTitle = string.Format("{0}:", resourceManager.GetString(title));
            // The title takes row 0, above the first filter at row 1.
            filterTableElement.AddChild(new CellElement() { Value = filterTitle, RowIndex = 0});
            // index counts only visible fields, keeping numbering and rows contiguous; e.g. fields
            // [A visible, B hidden, C visible] give "1 ..." at row 1 and "2 ..." at row 2.
            int index = 1;
            for (int i = 0; i < filters.FilterFields.Count; i++)
            {
                var field = filters.FilterFields[i];
                if (!field.Visible)
                {
                    continue;
                }

                var condition = ExportHelper.GetFilterProperties(field);
                filterTableElement.AddChild(new CellElement()
                {
                    Value = string.Format("{0} {1}", index, condition.Item1),
                    Style = condition.Item2,
                    RowIndex = index
                });
                index += 1;
            }

            return filterTableElement;
        }
    }
}
