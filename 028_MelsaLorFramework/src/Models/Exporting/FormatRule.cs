/*
 * Holds a single text value with no other state or logic.
 */
namespace MelsaLor.Framework.Models.Exporting
{
    public class FormatRule
    {
        public FormatRule()
        {
        }

        public string Text { get; set; }
    }
}
