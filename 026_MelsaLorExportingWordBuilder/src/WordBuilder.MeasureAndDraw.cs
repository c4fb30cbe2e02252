/*
 * Estimates the height of Word content built from Open XML elements and builds the tables used to
 * draw rules. MeasureElements walks a list and recurses through paragraphs, runs, pictures,
 * tables, rows and cells, each adding to a base value loaded from ResourceLoader; FormChunk
 * elements add their stored Height. CreateTable makes a styled table with evenly split grid
 * columns, and DrawLine turns it into a one-row, one-cell table whose single visible border forms
 * a horizontal or vertical line.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using MelsaLor.Framework.Models.Exporting;
using DocumentFormat.OpenXml.Wordprocessing;
using Embedded;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        private int MeasureElements(List<OpenXmlElement> elements, double currentGap)
        {
            var height = ResourceLoader.ka(6040);
            foreach (var el in elements)
            {
                // Elements of any other type add nothing to the total.
                if (el is Paragraph) height += MeasureParagraph((Paragraph)el, currentGap);
                else if (el is Table) height += MeasureTable((Table)el, currentGap);
                else if (el is FormChunk) height += ((FormChunk)el).Height;
            }
            // Paragraph, table and form chunk heights are added up unscaled and multiplied by
            // currentGap only here, once for the whole list.
            return System.Convert.ToInt32(height * currentGap);
        }
        private int MeasureParagraph(Paragraph paragraph, double currentGap)
        {
            // An empty paragraph still takes space, so it gets its own loaded height instead of
            // the sum of its runs.
            if (paragraph.ChildElements.Count == 0) return ResourceLoader.ka(6044);
            var height = ResourceLoader.ka(6048);
            // Only Run children are counted; other child types contribute nothing.
            foreach (var el in paragraph.ChildElements)
            {
                if (el is Run) height += MeasureRun((Run)el, currentGap);
            }
            return height;
        }
        private int MeasureRun(Run run, double currentGap)
        {
            var height = ResourceLoader.ka(6052);
            foreach (var el in run.ChildElements)
            {
                // Each Break adds a fixed loaded increment, so two breaks in one run add it twice;
                // text children add nothing beyond the run's base value.
                if (el is Break) height += ResourceLoader.ka(6056);
                else if (el is Paragraph) height += MeasureParagraph((Paragraph)el, currentGap);
                else if (el is DocumentFormat.OpenXml.Drawing.Pictures.Picture) height += MeasurePicture((DocumentFormat.OpenXml.Drawing.Pictures.Picture)el, currentGap);
                else if (el is Table) height += MeasureTable((Table)el, currentGap);
            }
            return height;
        }
        private int MeasurePicture(DocumentFormat.OpenXml.Drawing.Pictures.Picture picture, double currentGap)
        {
            // Cy is the picture's drawn height in EMUs, read from its transform extents.
            var imageHeight = (double)picture.ShapeProperties.Transform2D.Extents.Cy.Value;
            var heightLine = currentGap * ResourceLoader.kd(6060);
            // Converts the image height to a count of text lines of height heightLine; adding one
            // heightLine before dividing pushes a partial line up to the next whole count, reduced
            // by the loaded offset, and Convert.ToInt32 rounds the quotient to the nearest
            // integer.
            return System.Convert.ToInt32((imageHeight + heightLine - ResourceLoader.kd(6068)) / heightLine);
        }
        private int MeasureTable(Table table, double currentGap)
        {
            var height = ResourceLoader.ka(6076);
            foreach (var el in table.ChildElements)
            {
                if (el is TableRow) height += MeasureTableRow((TableRow)el, currentGap);
            }
            return height;
        }
        private int MeasureTableRow(TableRow row, double currentGap)
        {
            var height = ResourceLoader.ka(6080);
            foreach (var el in row.ChildElements)
            {
                // A row is as tall as its tallest cell, not the sum of its cells: cells measuring
                // 3 and 5 give 5, provided the base value is below that.
                if (el is TableCell) height = System.Math.Max(height, MeasureTableCell((TableCell)el, currentGap));
            }
            return height;
        }
        private int MeasureTableCell(TableCell cell, double currentGap)
        {
            var height = ResourceLoader.ka(6084);
            foreach (var el in cell.ChildElements)
            {
                if (el is Paragraph) height += MeasureParagraph((Paragraph)el, currentGap);
                else if (el is Table) height += MeasureTable((Table)el, currentGap);
                else if (el is FormChunk) height += ((FormChunk)el).Height;
            }
            return height;
        }

        private Table CreateTable(int columnCount)
        {
            var wordTable = new Table();
            var props = new TableProperties();
            var tblStyle = new TableStyle { Val = EmbeddedResourceLoader.lr(5654) };
            var tblWidth = new TableWidth { Width = EmbeddedResourceLoader.lr(749), Type = (TableWidthUnitValues)ResourceLoader.ka(6088) };
            var tblLayout = new TableLayout { Type = (TableLayoutValues)ResourceLoader.ka(6092) };
            var tblCellMarginDefault = new TableCellMarginDefault()
            {
                TableCellLeftMargin = new TableCellLeftMargin() { Width = System.Convert.ToInt16(WordBuilderHelper.InchesToDxas(ResourceLoader.kd(6096))), Type = (TableWidthValues)ResourceLoader.ka(6104) },
                TableCellRightMargin = new TableCellRightMargin() { Width = System.Convert.ToInt16(WordBuilderHelper.InchesToDxas(ResourceLoader.kd(6108))), Type = (TableWidthValues)ResourceLoader.ka(6116) }
            };
            props.Append(tblStyle, tblWidth, tblLayout, tblCellMarginDefault);
            wordTable.AppendChild<TableProperties>(props);
            var tblGrid = new TableGrid();
            // Every column gets the same share of the table width by integer division; if the
            // width parsed to 5000 with 3 columns, each would be 1666 and the remainder would be
            // dropped.
            for (var i = ResourceLoader.ka(6140); i < columnCount; i += ResourceLoader.ka(6152)) tblGrid.Append(new GridColumn() { Width = ((System.Convert.ToInt32(EmbeddedResourceLoader.lr(749))) / columnCount).ToString() });
            wordTable.AppendChild<TableGrid>(tblGrid);
            return wordTable;
        }

        private OpenXmlElement DrawLine(dynamic item, bool isVerticalRule, int layoutSize, double height)
        {
            var wordTable = CreateTable(layoutSize);
            var tblBorders = new TableBorders
            {
                TopBorder = (TopBorder)(!isVerticalRule ? WordBuilderHelper.GetWordBorder(item, EmbeddedResourceLoader.lr(544)) : new TopBorder()),
                LeftBorder = (LeftBorder)(isVerticalRule ? WordBuilderHelper.GetWordBorder(item, EmbeddedResourceLoader.lr(551)) : new LeftBorder()),
                BottomBorder = new BottomBorder(),
                RightBorder = new RightBorder(),
                InsideVerticalBorder = new InsideVerticalBorder(),
                InsideHorizontalBorder = new InsideHorizontalBorder()
            };
            // The properties created by CreateTable are fetched again so the borders can be
            // attached to them.
            var tblProp = wordTable.GetFirstChild<TableProperties>();
            tblProp.TableBorders = tblBorders;
            var row = WordBuilderHelper.CreateTableRow();
            // Ensures row properties exist before the height is appended, in case CreateTableRow
            // returned a row without them.
            row.TableRowProperties = row.TableRowProperties == null ? new TableRowProperties() : row.TableRowProperties;
            row.TableRowProperties
            .AppendChild<TableRowHeight>(new TableRowHeight() { Val = WordBuilderHelper.InchesToDxas(height), HeightType = (HeightRuleValues)ResourceLoader.ka(6228) });

            // The cell holds an empty paragraph because a Word table cell must contain at least
            // one paragraph.
            row.Append(
                new TableCell(new Paragraph(new Run()))
                );
            wordTable.Append(row);
            return wordTable;
        }
    }
}
