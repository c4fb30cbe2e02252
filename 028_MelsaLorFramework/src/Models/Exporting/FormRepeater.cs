using HtmlAgilityPack;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// Always passes true to the base constructor, so every repeater is created with that flag
    /// fixed rather than chosen by the caller.
    /// </summary>
    public class FormRepeater : FormElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormRepeater"/> class.
        /// </summary>
        public FormRepeater() : base(true)
        {
        }
    }
}
