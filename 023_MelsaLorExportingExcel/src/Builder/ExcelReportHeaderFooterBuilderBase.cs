/*
 * Writes header and footer items into an OpenXML sheet. BuildHeaderFooterElements sets up one
 * position and passes each item in turn to AppendHeaderFooterToSheetData. That method reads the
 * item's type, value and data fields. For label, text and image items whose data holds a paging
 * token, it appends a row of three inline-string cells and moves the shared position down one row,
 * so later items land on the rows below. Cells are made through the inherited DocumentGenerator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework;
using HtmlAgilityPack;
using MelsaLor.Exporting.Excel.Model;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Exporting.Excel.Builder
{
    public abstract class ExcelReportHeaderFooterBuilderBase: ExcelReportBuilder
    {
        #region Constructors

        protected ExcelReportHeaderFooterBuilderBase() : base() { }

        #endregion

        #region Nonpublic Methods
        protected void BuildHeaderFooterElements(List<dynamic> items, SheetData sheetData, ExportContext exportContext)
        {
            var position = new ExcelPosition();
            // Zero counts as unset: a zero column or row is replaced by the configured default,
            // and any other value is kept.
            position.Column = (position.Column != 0) ? position.Column : Constants.DefaultHeaderFooterColumn;
            position.Row = (position.Row != 0) ? position.Row : Constants.DefaultHeaderFooterRow;

            // The same position object goes to every item, so each row written moves down where
            // the next one goes.
            foreach (dynamic item in items)
            {
                // Append header/footer items into a row continuasly.
                AppendHeaderFooterToSheetData(sheetData, item, position, exportContext);
            }
        }

        private void AppendHeaderFooterToSheetData(SheetData sheetData, dynamic item, ExcelPosition position, ExportContext exportContext)
        {
            string itemType = Convert.ToString(item[Constants.ExportJsonProperties.Type]);
            decimal timeStampOffset = exportContext.TimestampOffset;

            if (itemType == Constants.ExportTypes.Label || itemType == Constants.ExportTypes.Text || itemType == Constants.ExportTypes.Image)
            {
                string value = Convert.ToString(item[Constants.ExportJsonProperties.Value]);
                string data = Convert.ToString(item[Constants.ExportJsonProperties.Data]);
                string value2 = data;
                // Known data-source keys become live values: the current user name, the tenant,
                // the report name, or today's date in the user's date format. Any other data
                // string passes through unchanged.
                switch (value2)
                {
                    case Constants.ExportDataSources.CurrentUser:
                        value2 = UserContext.Current?.CurrentUser?.UserName;
                        break;
                    case Constants.ExportDataSources.CurrentTenant:
                        value2 = exportContext.UserTenantName;
                        break;
                    case Constants.ExportDataSources.CurrentReport:
                        value2 = exportContext.Name;
                        break;
                    case Constants.ExportDataSources.CurrentDate:
                        value2 = DateTime.Now.ToString(exportContext.Setting.UserDateFormat);
                        break;
                    default:
                        break;
                }

                // Only items whose data contains a current-page or total-pages token write a row.
                // Other items add nothing and leave the position unchanged. The three cells go at
                // Column, Column+1 and Column+2 of the current row.
                if (data.Contains(Constants.Paging.DisplayCurrentPage) || data.Contains(Constants.Paging.DisplayTotalPages))
                {
                    Row row = DocumentGenerator.CreateRow(position.Row);
                    Cell textCell = DocumentGenerator.CreateInlineStringCell(position.Column, position.Row, value: value);
                    row.Append(textCell);

                    Cell pageOfCell = DocumentGenerator.CreateInlineStringCell(position.Column + 1, position.Row, value: value2);
                    row.Append(pageOfCell);

                    Cell pagingLabelCell = DocumentGenerator.CreateInlineStringCell(position.Column + 2, position.Row, value: "CHECKING");
                    row.Append(pagingLabelCell);

                    sheetData.Append(row);
                    position.Row++;
                }
            }
        }
        #endregion

    }
}
