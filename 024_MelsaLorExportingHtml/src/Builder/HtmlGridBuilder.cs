using HtmlTags;
using MelsaLor.Exporting.Html.Builder;
using MelsaLor.Framework.Models.Exporting;
using System.ComponentModel.Composition;

namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Adds nothing to the base class, so grid sections get its default rendering.
    /// </summary>
    public class HtmlGridBuilder : HtmlPartBuilder
    {
        /// <summary>
        /// HtmlGridBuilder constructor. 
        /// </summary>
        public HtmlGridBuilder() : base() { }
    }
}
