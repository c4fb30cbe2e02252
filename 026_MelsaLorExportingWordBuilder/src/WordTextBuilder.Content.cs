using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordTextBuilder
    {
        /// <summary>
        /// The run content of a text part: its lines, each after a line break but the first.
        /// </summary>
        private OpenXmlElement[] BuildContent(WordprocessingDocument package, string text)
        {
            return text.Split('\n')
                .SelectMany((line, i) => i == 0
                    ? new OpenXmlElement[] { WordBuilderHelper.CreateText(line, true) }
                    : new OpenXmlElement[] { new Break(), WordBuilderHelper.CreateText(line, true) })
                .ToArray();
        }
    }
}
