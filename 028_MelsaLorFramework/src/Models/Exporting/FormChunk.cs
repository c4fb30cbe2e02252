/*
 * Adds an integer Height to an Open XML Wordprocessing AltChunk element.
 */
using DocumentFormat.OpenXml.Wordprocessing;

namespace MelsaLor.Framework.Models.Exporting
{
    public class FormChunk : AltChunk
    {
        public int Height { get; set; }
    }
}
