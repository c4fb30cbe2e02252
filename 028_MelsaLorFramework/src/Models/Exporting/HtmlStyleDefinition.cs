/*
 * Extends StyleDefinition with two settable class names, one for data, one for headers.
 */
namespace MelsaLor.Framework.Models.Exporting
{
    public class HtmlStyleDefinition : StyleDefinition
    {
        public HtmlStyleDefinition()
        {
        }
        public string DataClassName { get; set; }
        public string HeaderClassName { get; set; }
    }
}
