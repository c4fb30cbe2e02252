/*
 * Sizes PDF pages and reads column-group settings from report designer elements, next to shared
 * constants for property keys and repeater markers. CalculatePdfPageSize starts from the
 * dimensions GetPagerSize gives for "A1" and walks toward smaller named sizes by swapping and
 * shrinking them. GetColumnGroupRow and HasColumnGroup both read the ColumnGroup value from each
 * element's FieldAliasGroup property.
 */
using EvoPdf;
using HtmlAgilityPack;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        public const int MaxCellNumber = 32;
        public const double HeaderRowNumber = 12;
        public const double FooterRowNumber = 5;
        /// <summary>
        /// 96 pixels per inch is the CSS reference resolution, used to turn inch measures into
        /// pixels.
        /// </summary>
        public const double InchToPixels = 96.0;
        public const string SubTotalText = "Total for";

        public const string VisibleProperty = "visible";
        public const string ItemsProperty = "items";
        public const string PositionXProperty = "positionX";
        public const string PositionYProperty = "positionY";
        public const string ValueProperty = "value";
        public const string WidthProperty = "width";
        public const string HeightProperty = "height";
        public const string ThicknessProperty = "thickness";
        public const string ImageUrlProperty = "imageUrl";
        public const string TypeProperty = "type";
        public const string NameProperty = "name";

        public const string FilterInfoLabel = "FilterInfoLabel";
        public const string FilterDescription = "FilterDescriptions";
        /// <summary>
        /// Repeater markers come in pairs: a literal tag form and an HTML comment form, each with
        /// matching open and close strings.
        /// </summary>
        public const string FormRepeaterOpenTag = "<repeater>";
        public const string FormRepeaterCloseTag = "</repeater>";
        public const string FormRepeaterCommentCloseTag = "<!-- [/repeater] -->";
        public const string FormRepeaterCommentOpenTag = "<!-- [repeater] -->";
        private const string FieldAliasGroupName = "FieldAliasGroup";

        public static PdfPageSize CalculatePdfPageSize(double pdfSize, bool isPortrait)
        {
            var maxPdfPageSize = GetPagerSize("A1");
            // In portrait, the A1 height becomes the working width and the A1 width becomes the
            // working height, so the orientation flag decides which side the checks below compare
            // first.
            var pageWidth = isPortrait ? maxPdfPageSize.Height : maxPdfPageSize.Width;
            var pageHeight = isPortrait ? maxPdfPageSize.Width : maxPdfPageSize.Height;

            var width = 0.65 * pageWidth;
            var height = 0.8 * pageHeight;

            // Content wider than the working width gets a size scaled from A1: 0.8 of the height
            // as the first argument and 0.65 of the width as the second.
            if (pageWidth < pdfSize)
            {
                return new PdfPageSize((float)height, (float)width);
            }

            if (pageHeight < pdfSize)
            {
                return new PdfPageSize(pageWidth, (float)height);
            }

            // The loop runs for i = 0 through 6, mapping to "A1" through "A6"; a loop that finds
            // no fit ends in "A7".
            for (var i = 0; i <= 6; i++)
            {
                // At i = 0 the dimensions are still the ones checked above, so a return here can
                // only come from a later pass.
                if (pageHeight < pdfSize)
                {
                    var pageSizeName = i == 0 ? "A1" : $"A{i}";
                    return GetPagerSize(pageSizeName);
                }
                // Each pass swaps the sides and divides the old width by 1.4. For example, width
                // 1000 and height 1400 become width 1400 and height about 714.
                var tempWidth = pageWidth;
                pageWidth = pageHeight;
                pageHeight = tempWidth / 1.4f;
            }
            return GetPagerSize("A7");
        }

        public static List<object> GetColumnGroupRow(List<Element> elements)
        {
            var columnGroupRow = new List<object>();
            elements.ForEach(element =>
            {
                // Adds one entry per element, in list order, so an element with an empty
                // ColumnGroup value still takes a slot.
                var itemProps = JProp(element.Properties[FieldAliasGroupName]);
                var fieldAliasGroup = itemProps[StyleConstants.ColumnGroup].ToString();
                columnGroupRow.Add(fieldAliasGroup);
            });
            return columnGroupRow;
        }

        public static bool HasColumnGroup(List<Element> elements)
        {
            // Stops at the first element with a non-empty ColumnGroup; an empty list returns
            // false.
            foreach (var element in elements)
            {
                var itemProps = JProp(element.Properties[FieldAliasGroupName]);
                var columnGroup = itemProps[StyleConstants.ColumnGroup].ToString();
                if (!string.IsNullOrEmpty(columnGroup))
                    return true;
            }
            return false;
        }
    }
}
