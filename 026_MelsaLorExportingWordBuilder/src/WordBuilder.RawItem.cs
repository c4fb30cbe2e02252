/*
 * Converts one header or footer item into a Word OpenXML element for the WordBuilder partial
 * class. RawItem reads the item's object type, width ratio and style attributes, then branches on
 * the type. Title, subtitle and description items go through RenderTextItem, page-number items
 * become paragraphs built from PAGE and NUMPAGES fields, and date and custom-text items resolve
 * placeholder text against the export context. Image items go through DrawImage, and any
 * unrecognised type yields an empty paragraph.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Constants;
using IM = MelsaLor.Framework.Models;
using System.Data.Common;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        /// <summary>
        /// Raw an item not report
        /// </summary>
        /// <param name="package">The package</param>
        /// <param name="item">The item</param>
        /// <param name="exportContext">The export context</param>
        /// <param name="isHeader">The flag is header or footer</param>
        /// <returns>OpenXmlElement for header/footer</returns>
        private OpenXmlElement RawItem(WordprocessingDocument package, dynamic item, ExportContext exportContext, bool isHeader = true)
        {
            string type = item.GetValue<string>(WordConstants.OBJECT_TYPE_KEY);
            int widthRatio = item.GetValue<int>(WordConstants.WIDTH_RATIO_KEY);
            var style = ExportHelper.GetStyleAttributes(item);
            decimal timestampOffset = exportContext.TimestampOffset;
            switch (type)
            {
                case WordConstants.OBJECT_TYPE_TITLE:
                case WordConstants.OBJECT_TYPE_SUBTITLE:
                    // Titles and subtitles always get the full MaxContentWidth and ignore the
                    // width ratio.
                    return WordBuilderHelper.ToOpenXmlElement(RenderTextItem(item, true, 0, MaxContentWidth));
                case WordConstants.OBJECT_TYPE_DESCRIPTION:
                    // Description width is scaled by the item's integer width ratio. For example,
                    // a ratio of 2 passes twice MaxContentWidth, and a ratio of 0 passes zero.
                    return WordBuilderHelper.ToOpenXmlElement(RenderTextItem(item, true, 0, widthRatio * MaxContentWidth));

                case WordConstants.OBJECT_TYPE_PAGE_NO:
                    string pageHead = item.Text;

                    // A null text is matched as an empty string, because Regex.Match rejects a
                    // null input.
                    Match pageHeadMatch = Regex.Match(pageHead ?? string.Empty, WordConstants.PAGE_PATTERN);

                    // Without a pattern match, only the current page number field is emitted, and
                    // style is applied to the paragraph and its first run.
                    if (!pageHeadMatch.Success)
                    {
                        Paragraph pageOnlyParagraph = WordBuilderHelper.CreateParagraph(new SimpleField { Instruction = String.Format("PAGE  \\* MERGEFORMAT {0}", WordConstants.PAGE_TEXT) });
                        WordBuilderHelper.SetParagrahStyle(style, pageOnlyParagraph, pageOnlyParagraph.GetFirstChild<Run>());
                        return pageOnlyParagraph;
                    }

                    // With a match, the paragraph holds three runs in fixed order: the current
                    // page field, the text captured by the PAGE_CONTENT group run through
                    // PAGE_FORMAT, and the total page count field.
                    Paragraph paragraphPage = new Paragraph();

                    SimpleField prefixPageField = new SimpleField { Instruction = String.Format("PAGE  \\* MERGEFORMAT {0}", WordConstants.PAGE_TEXT) };
                    // Preserving spaces keeps leading and trailing blanks of the formatted text,
                    // which would otherwise be trimmed between the two fields.
                    Text pageText = new Text(String.Format(WordConstants.PAGE_FORMAT, pageHeadMatch.Groups[WordConstants.PAGE_CONTENT].Value)) { Space = SpaceProcessingModeValues.Preserve };
                    SimpleField postfixPageField = new SimpleField { Instruction = String.Format("NUMPAGES  \\* MERGEFORMAT {0}", WordConstants.PAGE_TEXT) };

                    paragraphPage.Append(
                        new Run(prefixPageField),
                        new Run(pageText),
                        new Run(postfixPageField)
                    );

                    // Here style goes to every run inside the paragraph, unlike the single-run
                    // paragraphs built in the other branches.
                    WordBuilderHelper.SetStyleForParagraphAndAllRunInside(style, paragraphPage);

                    return paragraphPage;

                case WordConstants.OBJECT_TYPE_DATE:
                case WordConstants.OBJECT_TYPE_CUSTOM_TEXT:
                    string dateHead = item.GetValue<string>(WordConstants.TEXT_KEY);

                    string dateValue;

                    // The item's text is compared against placeholder constants. A match swaps in
                    // a value taken from the context, and any other text is printed unchanged.
                    switch (dateHead)
                    {
                        case WordConstants.CUSTOM_FOOTER_CURRENT_DATE_TEXT:
                            dateValue = exportContext.Name;
                            break;
                        case WordConstants.CUSTOM_FOOTER_CURRENT_DATE_PLACEHOLDER:
                            // The current date is computed from the context's timestamp offset,
                            // the item's Text and the user's date format setting.
                            dateValue = ExportHelper.GetCurrentDateWithTimestampOffset(timestampOffset, item.Text, exportContext.Setting.UserDateFormat);
                            break;
                        case WordConstants.CUSTOM_FOOTER_CURRENT_USERNAME:
                            // This yields null when there is no current user context or no current
                            // user.
                            dateValue = UserContext.Current?.CurrentUser?.UserName;
                            break;
                        case WordConstants.CUSTOM_FOOTER_CURRENT_TENANT:
                            dateValue = exportContext.UserTenantName;
                            break;
                        default:
                            dateValue = dateHead;
                            break;
                    }

                    Text textDate = new Text { Text = dateValue };

                    Paragraph paragraphDate = WordBuilderHelper.CreateParagraph(textDate);

                    WordBuilderHelper.SetParagrahStyle(style, paragraphDate, paragraphDate.GetFirstChild<Run>());

                    return paragraphDate;

                case WordConstants.OBJECT_TYPE_IMAGE:
                    // The package, header flag and export settings are passed through to
                    // DrawImage, and the result is wrapped as an OpenXML element.
                    var image = DrawImage(package, item, isHeader, exportContext.Setting);
                    return WordBuilderHelper.ToOpenXmlElement(image);
            }

            // Unknown or null object types fall through to an empty paragraph, so callers always
            // receive an element.
            return new Paragraph();
        }
    }
}
