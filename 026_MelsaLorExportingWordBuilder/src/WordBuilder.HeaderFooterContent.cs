/*
 * Lays out header or footer items as a Word table sized by their largest column and row values,
 * raising the stored header or footer height to fit the rows; each item fills one cell with
 * RawItem's content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Exporting.Word;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        private OpenXmlElement BuildHeaderFooterContent(WordprocessingDocument package, dynamic content, ExportContext exportContext, bool isHeader = true)
        {
            if (!content.Value<bool>("key1"))
            {
                return new Paragraph();
            }

            IsLayoutPending = true;
            var paragraphs = new List<object>();
            paragraphs.AddRange(content.GetValue("key2", StringComparison.OrdinalIgnoreCase));
            // With no items, columns fall back to 1 and rows to the floor of 6 for headers or 4
            // for footers.
            var columnCount = Math.Max(1, paragraphs.Count == 0 ? 0 : paragraphs.Max<object, dynamic>(ResolveCellValue));
            var rowCount = Math.Max(isHeader ? 6d : 4d, paragraphs.Count == 0 ? 0 : paragraphs.Max<object, dynamic>(ResolveRowValue));

            double defaultHeight;
            if (isHeader)
            {
                // Height only grows, 20 per row: 6 rows against a stored 100 gives 120.
                exportContext.Setting.HeaderHeight = Math.Max(20d * rowCount, exportContext.Setting.HeaderHeight);
                defaultHeight = exportContext.Setting.HeaderHeight;
            }
            else
            {
                exportContext.Setting.FooterHeight = Math.Max(20d * rowCount, exportContext.Setting.FooterHeight);
                defaultHeight = exportContext.Setting.FooterHeight;
            }

            // Since height is at least 20 per row, this is 200 unless rows average above 200; for
            // example 120/6 = 20 gives 200.
            var maxHeight = Math.Max(200d, defaultHeight / rowCount);

            var headerTableBuilder = new WordTableBuilder(columnCount);
            foreach (dynamic par in paragraphs)
            {
                TableCell cell = headerTableBuilder.BuildCell(par.Value<int>("key3"), par.Value<int>("key4"), par.Value<int>("key5"), par.Value<int>("key6"), maxHeight);
                cell.Append(RawItem(package, par, exportContext, isHeader));

                // Drops only the cell's first paragraph, whatever it holds; cells without one stay
                // unchanged.
                if (cell.Elements<Paragraph>().Count() > 0)
                {
                    cell.Elements<Paragraph>().ToList().ElementAt(0).Remove();
                }
            }

            return headerTableBuilder.ToTable();
        }
    }
}
