/*
 * Pairs a style name with a FieldStyle; WordStyleDefinition adds Word settings.
 */
namespace MelsaLor.Framework.Models.Exporting
{
    public class StyleDefinition
    {
        public string Name { get; set; }
        public FieldStyle FieldStyle { get; set; }
    }
}
