using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        /// <summary>
        /// The columns a header/footer item reaches: its position plus its width.
        /// </summary>
        private static dynamic ResolveCellValue(dynamic item)
        {
            return item.Value<int>("key3") + item.Value<int>("key5");
        }

        /// <summary>
        /// The rows a header/footer item reaches: its position plus its height.
        /// </summary>
        private static dynamic ResolveRowValue(dynamic item)
        {
            return item.Value<int>("key4") + item.Value<int>("key6");
        }

        /// <summary>
        /// A title, subtitle or description item of the header or footer: its text in its own
        /// style, indented and no wider than the given width (in pixels; 15 dxa a pixel).
        /// </summary>
        private OpenXmlElement RenderTextItem(dynamic item, bool preserveSpace, int indent, double width)
        {
            var run = new Run(WordBuilderHelper.CreateText((string)item.Text, preserveSpace));
            var paragraph = new Paragraph(run);
            WordBuilderHelper.SetParagrahStyle(ExportHelper.GetStyleAttributes(item), paragraph, run);
            paragraph.ParagraphProperties.Indentation = new Indentation
            {
                Left = (indent * 15).ToString(),
                Right = ((int)(System.Math.Max(0d, MaxContentWidth - width) * 15)).ToString()
            };
            return paragraph;
        }
    }
}
