/*
 * Turns a JSON text-part definition into Word elements. The title and subtitle become paragraphs
 * styled from their own JSON style entries. The content text goes through TextFormatter and
 * BuildContent. The elements are returned in that order.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Models.Exporting;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordTextBuilder : WordPartBuilder
    {
        public override List<DocumentFormat.OpenXml.OpenXmlElement> Build(WordprocessingDocument package, ExportData data, ExportContext context, int subReportLevel = 0)
        {
            var result = new List<DocumentFormat.OpenXml.OpenXmlElement>();

            var propertyDefinition = JsonConvert.DeserializeObject<dynamic>(data.Definition.PartContent);
            // A definition that deserializes to null produces an empty list, so nothing is added
            // to the document.
            if (propertyDefinition == null)
                return result;

            result.Add(BuildTextParagraph(propertyDefinition.Title.Text.Value, StyleParser.Parse<StyleAttributes>(propertyDefinition.Title.Style)));
            result.Add(BuildTextParagraph(propertyDefinition.Subtitle.Text.Value, StyleParser.Parse<StyleAttributes>(propertyDefinition.Subtitle.Style)));
            var text = TextFormatter.Format("content", propertyDefinition.Content.Value);
            // The formatted content ends up in a single run inside its own paragraph.
            result.Add(new Paragraph(new Run(BuildContent(package, text))));
            return result;
        }
    }
}
