/*
 * Builds and styles OpenXML WordprocessingML elements (paragraphs, runs, tables, rows, cells,
 * borders and inline images) from the report model's StyleAttributes, JSON table properties and
 * CSS values. Most methods either return a new element or mutate one the caller passes in. Several
 * of them create the properties child (RunProperties, ParagraphProperties, TableRowProperties)
 * when it is missing and then set fields on it. Pixel values are converted to Word units by shared
 * helpers: dxa (1/1440 inch, at 96 pixels per inch), half-points and EMUs. Images arrive as base64
 * data URIs, are re-encoded through System.Drawing, stored as an image part of the main document
 * part, and referenced by relationship id from a Drawing element.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Exporting.Html;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Drw = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace MelsaLor.Exporting.Word.Builder
{
    public static partial class WordBuilderHelper
    {
        private const string NoBorderWidth = "160";
        private const double TwipsPerInch = 1440;
        private const double TwipsPerPoint = 72;

        /// <summary>
        /// Percentage table widths in OpenXML are in fiftieths of a percent, so 5000 means 100% of
        /// the available width.
        /// </summary>
        public const string DefaultTableWidthInPct = "5000";
        public const int MaxColumnWord = 63;
        public const int MaxRowWord = 32767;

        /// <summary>
        /// Wraps the element in a single Run inside a new Paragraph, so text, breaks or drawings
        /// become a block-level element that can be appended to a body or cell.
        /// </summary>
        public static Paragraph CreateParagraph(OpenXmlElement childElement)
        {
            var paragraph = new Paragraph();
            var paragraphContainer = new Run();
            paragraphContainer.AppendChild(childElement);
            paragraph.AppendChild(paragraphContainer);
            return paragraph;
        }

        public static Run CreateRunWithText(string text)
        {
            var run = new Run(new OpenXmlElement[] { CreateText(text) });            
            return run;
        }

        /// <summary>
        /// A page break must sit inside a run, and the run inside a paragraph, so the break is
        /// returned as its own paragraph.
        /// </summary>
        public static OpenXmlElement CreateBreakPage()
        {
            var run = new Run(new OpenXmlElement[] { new Break() { Type = BreakValues.Page } });
            var parapraph = new Paragraph(run);
            return parapraph;
        }

        /// <summary>
        /// xml:space="preserve" is set only when preserveSpace is true. With null or false the
        /// attribute is left off, so Word may collapse leading and trailing whitespace.
        /// </summary>
        public static Text CreateText(string text, bool? preserveSpace = null)
        {
            var outputText = new Text()
            {
                Text = text
            };

            if (preserveSpace.HasValue)
            {
                if (preserveSpace.Value)
                {
                    outputText.Space = new EnumValue<SpaceProcessingModeValues>(SpaceProcessingModeValues.Preserve);
                }
            }

            return outputText;
        }

        public static Table CreateTable()
        {
            return new Table();
        }

        public static TableRow CreateTableRow()
        {
            return new TableRow();
        }

        public static TableCell CreateTableCell()
        {
            return new TableCell();
        }

        /// <summary>
        /// Builds the minimal valid cell: one paragraph, holding one run, holding the text.
        /// </summary>
        public static TableCell CreateTableCell(string text)
        {
            var result = new TableCell(
                    new Paragraph(
                        new Run(
                            new Text(text))));
            return result;
        }

        /// <summary>
        /// Sets a fixed dxa width and an optional background fill; properties and setting are not
        /// read here. A null ColumnWidth falls back to 100 pixels, which PixelsToDxas turns into
        /// 100 / 96 * 1440 = 1500 dxa.
        /// </summary>
        public static TableCellProperties GetTableCellProperties(KeyValue properties, StyleAttributes styleAttributes, ExportSetting setting = null)
        {
            var tableCellProperties = new TableCellProperties();

            var columnWidth = styleAttributes.ColumnWidth;
            if (styleAttributes.ColumnWidth == null)
            {
                columnWidth = 100;
            }

            tableCellProperties.TableCellWidth = new TableCellWidth()
            {
                Width = PixelsToDxas(columnWidth),
                Type = TableWidthUnitValues.Dxa
            };

            // Shading with pattern Clear and Fill paints the whole cell in the fill colour; no
            // shading is added when the colour is empty.
            if (!string.IsNullOrEmpty(styleAttributes.BackgroundColor))
            {
                tableCellProperties.Shading = new Shading()
                {
                    Color = "auto",
                    Fill = styleAttributes.BackgroundColor,
                    Val = ShadingPatternValues.Clear
                };
            }

            return tableCellProperties;
        }

        /// <summary>
        /// Appends rather than replaces, so calling this twice on one table leaves two
        /// TableProperties children. The fixed layout stops Word from resizing columns to fit their
        /// content.
        /// </summary>
        public static void ApplyTableProperties(OpenXmlElement table, string tableStyleId)
        {
            var tableProp = new TableProperties();
            tableProp.TableStyle = new TableStyle() { Val = tableStyleId };
            tableProp.TableLayout = new TableLayout() { Type = TableLayoutValues.Fixed };

            var tablePropChild = table.AppendChild(tableProp);
        }

        /// <summary>
        /// The defaults are cloned because an OpenXML element can have only one parent, and
        /// appending the same shared instance to a second row would throw.
        /// </summary>
        public static void ApplyTableRowProperties(OpenXmlElement tableRow, TableRowProperties defaultTableRowProperties)
        {
            var tablePropChild = tableRow.AppendChild((TableRowProperties)defaultTableRowProperties.Clone());
        }

        /// <summary>
        /// Reuses existing row properties or prepends new ones, since row properties must come
        /// before the cells. The TableHeader flag makes Word repeat this row at the top of each
        /// page the table spans.
        /// </summary>
        public static void ApplyTableRowHeader(OpenXmlElement tableRow)
        {
            var rowProperties = tableRow.GetFirstChild<TableRowProperties>() ?? tableRow.PrependChild(new TableRowProperties());
            rowProperties.Append(new TableHeader());
        }

        /// <summary>
        /// Cloned for the same single-parent reason as row properties, so one default object can
        /// style every cell.
        /// </summary>
        public static void ApplyTableCellProperties(OpenXmlElement tableCell, TableCellProperties defaultTableCellProperties)
        {
            var tablePropChild = tableCell.AppendChild((TableCellProperties)defaultTableCellProperties.Clone());
        }

        public static void ApplyParagraphProperties(OpenXmlElement paragraph, string paragraphStyleId)
        {
            var paragraphProperties = new ParagraphProperties();
            var paragraphStyle = new ParagraphStyleId();
            paragraphStyle.Val = paragraphStyleId;
            paragraphProperties.ParagraphStyleId = paragraphStyle;

            paragraph.AppendChild(paragraphProperties);
        }

        /// <summary>
        /// Both colour getters read the JSON object stored under the ColumnHeaderBackColor key.
        /// Here a missing BackColor gives null.
        /// </summary>
        public static string GetTableBackgroundColor(KeyValue properties)
        {
            dynamic tableBackgroundColor = properties[FormatConstants.ColumnHeaderBackColor];
            string result = tableBackgroundColor.Value<string>("BackColor");
            return result;
        }

        public static string GetTableAlternativeBackgroundColor(KeyValue properties)
        {
            dynamic alternatingColor = properties[FormatConstants.ColumnHeaderBackColor];
            // When AlternatingBackColor is absent, the colour falls back to
            // ExportDataProperty.AlternativeBackgroundColor.
            string result = alternatingColor.Value<string>("AlternatingBackColor") ?? ExportDataProperty.AlternativeBackgroundColor;
            return result;
        }

        /// <summary>
        /// Always sets top vertical alignment. Unless onlyVerticalAlignment is set, it also forces
        /// Calibri and the size-11 constant on the first run of the first paragraph in the cell,
        /// creating that run's properties if needed.
        /// </summary>
        public static void ApplyGrandTotalLabelStyle(TableCell cell, bool onlyVerticalAlignment)
        {
            if (cell.TableCellProperties == null)
                cell.TableCellProperties = new TableCellProperties();

            cell.TableCellProperties.TableCellVerticalAlignment = new TableCellVerticalAlignment()
            {
                Val = TableVerticalAlignmentValues.Top
            };

            if (!onlyVerticalAlignment)
            {
                // Matches children by local name ("p", then "r") rather than by type, and only the
                // first match at each level is styled.
                var runTag = cell.Where(x => x is OpenXmlElement)
                                  .FirstOrDefault(x => x.LocalName.Equals("p", StringComparison.OrdinalIgnoreCase));
                if (runTag != null)
                {
                    var runPropTag = runTag.FirstOrDefault(x => x.LocalName.Equals("r", StringComparison.OrdinalIgnoreCase));
                    if (runPropTag != null)
                    {
                        var runProp = runPropTag.GetFirstChild<RunProperties>() ?? runPropTag.PrependChild(new RunProperties());
                        runProp.RunFonts = new RunFonts() { Ascii = ModelConstants.FontCalibri };
                        runProp.FontSize = new FontSize()
                        {
                            Val = ModelConstants.FontSize11
                        };
                    }
                }
            }
        }        

        /// <summary>
        /// When no run is given, the first run of the paragraph is styled, which throws if the
        /// paragraph has no runs. Justification is always overwritten, and the run's properties are
        /// replaced wholesale by SetRunStyle.
        /// </summary>
        public static void SetParagrahStyle(StyleAttributes styleAttributes, Paragraph paragraph, Run run = null)
        {
            if (run == null)
                run = paragraph.Elements<Run>().First();            

            //paragraph prop
            if (paragraph.ParagraphProperties == null)
                paragraph.ParagraphProperties = new ParagraphProperties();

            paragraph.ParagraphProperties.Justification = new Justification()
            {
                Val = GetAlignmentType(styleAttributes.Alignment)
            };

            SetRunStyle(run, styleAttributes);
        }

        /// <summary>
        /// Unlike SetParagrahStyle, this sets no justification: it only makes sure paragraph
        /// properties exist and restyles every direct child run.
        /// </summary>
        public static void SetStyleForParagraphAndAllRunInside(StyleAttributes styleAttributes, Paragraph paragraph)
        {            
            var runs = paragraph.Elements<Run>();            

            //paragraph prop
            if (paragraph.ParagraphProperties == null)
                paragraph.ParagraphProperties = new ParagraphProperties();

            foreach (var run in runs)
            {
                SetRunStyle(run, styleAttributes);
            }
        }

        /// <summary>
        /// The Style* variants build properties for a style definition rather than for a single
        /// paragraph, run or table.
        /// </summary>
        public static StyleParagraphProperties GetStyleParagraphProperties(StyleAttributes styleAttributes)
        {
            var result = new StyleParagraphProperties()
            {
                Justification = new Justification()
                {
                    Val = GetAlignmentType(styleAttributes.Alignment)
                }
            };

            return result;
        }

        public static TableCellVerticalAlignment GetTableCellVerticalAlignment(StyleAttributes styleAttributes)
        {
            var result = new TableCellVerticalAlignment()
            {
                Val = GetTableVerticalAlignmentType(styleAttributes.VerticalAlignment)
            };

            return result;
        }

        /// <summary>
        /// Unlike SetStyleAttribute, this always writes colour, size and font, even when they are
        /// defaults. A Size of "16" pixels becomes 16 * 0.75 * 2 = 24 half-points, which is 12pt.
        /// </summary>
        public static StyleRunProperties GetStyleRunProperties(StyleAttributes styleAttributes)
        {
            var result = new StyleRunProperties();
            result.Color = new Color()
            {
                Val = styleAttributes.Color
            };

            result.FontSize = new FontSize()
            {
                Val = PixelsToWordPoints(styleAttributes.Size)
            };

            result.RunFonts = new RunFonts()
            {
                Ascii = styleAttributes.Family
            };

            if (ExportHelper.IsTrue(styleAttributes.Italic))
            {
                result.Italic = new Italic();
            }
            if (ExportHelper.IsTrue(styleAttributes.Underline))
            {
                result.Underline = new Underline() { Val = UnderlineValues.Single };
            }
            if (ExportHelper.IsTrue(styleAttributes.Bold))
            {
                result.Bold = new Bold();
            }

            return result;
        }

        /// <summary>
        /// Fills in hyperlink colour and single underline only where the run has none, so explicit
        /// styling already on the run takes precedence.
        /// </summary>
        public static void ApplyHyperlinkStyle(Run run)
        {
            run.RunProperties = run.RunProperties ?? new RunProperties();
            run.RunProperties.Color = run.RunProperties.Color ?? new Color() { Val = ExportDataProperty.HyperlinkTextColor };
            run.RunProperties.Underline = run.RunProperties.Underline ?? new Underline() { Val = UnderlineValues.Single };
        }

        /// <summary>
        /// Shading is written only when ExportHelper.CheckHasColor returns false for this row and
        /// column parity. The cell must already have TableCellProperties.
        /// </summary>
        public static void SetAlternatingBackground(TableCell tableCell, bool alternatingColumn, bool alternatingRow, bool oddColumn, bool oddRow, string alternativeBackgroundColor = "#efefef")
        {
            bool hasColor = ExportHelper.CheckHasColor(alternatingColumn, alternatingRow, oddColumn, oddRow);
            if (!hasColor)
            {
                tableCell.TableCellProperties.Shading = new Shading()
                {
                    Color = "auto",
                    Fill = alternativeBackgroundColor,
                    Val = ShadingPatternValues.Clear
                };
            }
        }

        /// <summary>
        /// Reads BackColor and BorderAttributes from the JSON object under ColumnHeaderBackColor.
        /// The default cell margin is converted to dxa and narrowed to a short because
        /// TableCellLeftMargin.Width is Int16. Only a left margin is set.
        /// </summary>
        public static StyleTableProperties GetStyleTableProperties(KeyValue properties)
        {
            var cellMarginLargeDxa = Convert.ToInt16(Convert.ToDouble(PixelsToDxas(HtmlExportConstants.DefaultCellMargin)));
            var innerProperties = (JObject)properties[FormatConstants.ColumnHeaderBackColor];

            var borderAttribute = innerProperties["BorderAttributes"];
            var backgroundColor = innerProperties.Value<string>("BackColor");
            var result = new StyleTableProperties()
            {
                Shading = new Shading()
                {
                    Color = "auto",
                    Fill = backgroundColor,
                    Val = ShadingPatternValues.Clear
                },
                TableCellMarginDefault = new TableCellMarginDefault()
                {
                    TableCellLeftMargin = new TableCellLeftMargin()
                    {
                        Width = cellMarginLargeDxa,
                        Type = TableWidthValues.Dxa
                    }
                },
                TableBorders = new TableBorders()
                {
                    TopBorder = (TopBorder)GetTableBorder(borderAttribute[ModelConstants.BorderTopTag], ModelConstants.BorderTopTag),
                    LeftBorder = (LeftBorder)GetTableBorder(borderAttribute[ModelConstants.BorderLeftTag], ModelConstants.BorderLeftTag),
                    RightBorder = (RightBorder)GetTableBorder(borderAttribute[ModelConstants.BorderRightTag], ModelConstants.BorderRightTag),
                    BottomBorder = (BottomBorder)GetTableBorder(borderAttribute[ModelConstants.BorderBottomTag], ModelConstants.BorderBottomTag),
                    InsideVerticalBorder = (InsideVerticalBorder)GetTableBorder(borderAttribute[ModelConstants.BorderVerticalTag], ModelConstants.BorderVerticalTag),
                    InsideHorizontalBorder = (InsideHorizontalBorder)GetTableBorder(borderAttribute[ModelConstants.BorderHorizotalTag], ModelConstants.BorderHorizotalTag)
                }
            };

            return result;
        }

        /// <summary>
        /// Only adds bold; any other properties already on the run are kept.
        /// </summary>
        public static void ApplyStyleToSubTotal(Run run)
        {            
            if (run.RunProperties == null)
                run.RunProperties = new RunProperties();

            run.RunProperties.Bold = new Bold();            
        }

        /// <summary>
        /// Unlike GetTableBorder, this uses the full half-point multiplier and a spacing of 1. For
        /// example, Width "2" gives 2 * 0.75 * 2 = 3, which is the sz value (OpenXML border size is
        /// in eighths of a point).
        /// </summary>
        public static BorderType GetWordBorder(dynamic border, string position)
        {
            var result = GetTableBorderType(position);
            if (result != null)
            {
                result.Val = GetBorderValue(border.Value<string>("BorderStyle"));
                result.Size = Convert.ToUInt32(Convert.ToDouble(PixelsToWordPoints(border.Value<string>("Width"), 1)));
                result.Color = border.Value<string>("Color");
                result.Space = 1U;                
            }

            return result;
        }

        /// <summary>
        /// Checks the position against the tags in a fixed order: top, bottom, left, right,
        /// horizontal, then vertical, and the first match wins. A position matching none returns
        /// null, so callers skip the border.
        /// </summary>
        private static BorderType GetTableBorderType(string position)
        {
            if (ModelConstants.BorderTopTag.In(position))
                return new TopBorder();
            if (ModelConstants.BorderBottomTag.In(position))
                return new BottomBorder();
            if (ModelConstants.BorderLeftTag.In(position))
                return new LeftBorder();
            if (ModelConstants.BorderRightTag.In(position))
                return new RightBorder();
            if (ModelConstants.BorderHorizotalTag.In(position))
                return new InsideHorizontalBorder();
            if (ModelConstants.BorderVerticalTag.In(position))
                return new InsideVerticalBorder();
            else
                return null;
        }

        /// <summary>
        /// Spacing and indentation are written only when the paragraph had no properties yet;
        /// existing properties are kept as they are. Expandable rows are indented by the CSS group
        /// padding so the separator lines up with grouped content.
        /// </summary>
        public static void ApplySeparatorStyle(Paragraph paragraph, Run run, bool isExpandable, string value, FieldStyle fieldStyle)
        {
            if (paragraph.ParagraphProperties == null)
            {
                paragraph.ParagraphProperties = new ParagraphProperties();
                paragraph.ParagraphProperties.SpacingBetweenLines = new SpacingBetweenLines() { Before = HtmlExportConstants.NoBorderWidth };

                if (isExpandable)
                {
                    paragraph.ParagraphProperties.Indentation = new Indentation() { Left = PixelsToDxas(GetPaddingGroup()) };
                }
            }

            // The run style always comes from the field's data style and replaces the run's
            // existing properties.
            SetRunStyle(run, fieldStyle.DataStyle);
        }

        /// <summary>
        /// The table spans the full width (5000 fiftieths of a percent). When expandable, it is
        /// indented by the group padding in dxa, parsed as Int32 from the dxa string.
        /// </summary>
        public static void ApplySeparatorSubReportStyle(Table table, bool isExpandable)
        {
            var tableProperties = new TableProperties()
            {
                TableWidth = new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct }
            };
            
            if (isExpandable)
            {
                tableProperties.TableIndentation = new TableIndentation()
                {
                    Width = Convert.ToInt32(PixelsToDxas(GetPaddingGroup())),
                    Type = TableWidthUnitValues.Dxa
                };
            }

            table.Append(tableProperties);
        }

        /// <summary>
        /// Row height comes from the CSS height of the report table-cell class, not from
        /// properties. HeightRule AtLeast lets rows grow for wrapped text; for example, 30 pixels
        /// gives a minimum of 450 dxa.
        /// </summary>
        public static TableRowProperties CreateTableRowProperties(KeyValue properties)
        {
            var height = CssProvider.Instance.GetCssClass($"{HtmlExportConstants.TelteraReportCss} .{HtmlExportConstants.TableCell}")[HtmlExportConstants.Height].ToStringEmpty();            

            var trProperties = new TableRowProperties();
            trProperties.Append(new TableRowHeight() { Val = Convert.ToUInt32(Convert.ToDouble(PixelsToDxas(height))), HeightType = HeightRuleValues.AtLeast });
            return trProperties;
        }

        /// <summary>
        /// Does nothing when there are no rules or when no rule yields a colour (an empty result).
        /// Otherwise the cell's shading fill is created or overwritten, so a rule colour wins over
        /// an earlier background. The cell must already have TableCellProperties.
        /// </summary>
        public static void ApplyCellColorFormat(TableCell tableCell, string data, string dataType, List<FormatRule> cellColorFormats, object percentValue = null, string format = "")
        {
            if (cellColorFormats.Count == 0)
            {
                return;
            }
            var formattedValue = ExportHelper.GetFormattedResult(data, dataType, cellColorFormats, percentValue, format);

            if (formattedValue == string.Empty)
            {
                return;
            }

            if (tableCell.TableCellProperties.Shading == null)
            {
                tableCell.TableCellProperties.Shading = new Shading()
                {
                    Color = "auto",
                    Fill = formattedValue,
                    Val = ShadingPatternValues.Clear
                };
            }
            else
            {
                tableCell.TableCellProperties.Shading.Fill = formattedValue;
            }
        }

        /// <summary>
        /// Uses the same rule evaluation as ApplyCellColorFormat. isShading selects whether the
        /// resulting colour becomes the text colour or the run's background shading; existing
        /// values are overwritten, not merged.
        /// </summary>
        public static void ApplyRunColorFormat(Run run, string data, string dataType, List<FormatRule> textColorFormats, object percentValue = null, bool isShading = false, string format = "")
        {
            if (textColorFormats.Count == 0)
            {
                return;
            }

            var formattedValue = ExportHelper.GetFormattedResult(data, dataType, textColorFormats, percentValue, format);
            if (formattedValue == string.Empty)
            {
                return;
            }

            if (run.RunProperties == null)
            {
                run.RunProperties = new RunProperties();
            }

            if (!isShading)
            {
                if (run.RunProperties.Color == null)
                {
                    run.RunProperties.Color = new Color()
                    {
                        Val = formattedValue
                    };
                }
                else
                {
                    run.RunProperties.Color.Val = formattedValue;
                }
            }
            else
            {
                if (run.RunProperties.Shading == null)
                {
                    run.RunProperties.Shading = new Shading()
                    {
                        Color = "auto",
                        Fill = formattedValue,
                        Val = ShadingPatternValues.Clear
                    };
                }
                else
                {
                    run.RunProperties.Shading.Fill = formattedValue;
                }
            }
        }

        /// <summary>
        /// Returns half-points, the unit Word uses for font sizes: pixels * 0.75 gives points, and
        /// * 2 gives half-points, then the result is scaled by multiply. Size must be an integer
        /// string; for example, "14" gives "21". A null size converts to 0.
        /// </summary>
        public static string PixelsToWordPoints(string size, double multiply = 1.0)
        {
            return Convert.ToString(Convert.ToInt32(size) * 0.75 * 2.0 / 1.0 * multiply);
        }

        /// <summary>
        /// Convert units from pixels to dxa
        /// </summary>
        /// <param name="size">Pixels</param>
        /// <returns>The size in dxa</returns>
        public static string PixelsToDxas(double? size)
        {
            if (size != null)
            {
                // 96 pixels per inch and 1440 dxa per inch, so each pixel is 15 dxa; for example,
                // 100 gives 1500. The result is a string because most OpenXML width attributes are
                // strings. Null gives "0".
                return Convert.ToString((size.Value / 96 * 1440));
            }

            return "0";
        }

        /// <summary>
        /// The inverse of PixelsToDxas, rounded to the nearest whole pixel; for example, 1500 dxa
        /// gives 100.
        /// </summary>
        public static int DxasToPixels(double size)
        {
            return Convert.ToInt32(size * 96 / 1440);
        }

        /// <summary>
        /// Convert units from pixels to dxa
        /// </summary>
        /// <param name="size">Pixels</param>
        /// <returns>The size in dxa</returns>
        public static string PixelsToDxas(string size)
        {
            try
            {
                // Any value that cannot be parsed as a double, including null handled by the
                // catch, falls back to "0" instead of throwing.
                return Convert.ToString(Convert.ToDouble(size) / 96 * 1440);
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Convert units from inches to dxa
        /// </summary>
        /// <param name="inches">Inches</param>
        /// <returns>The size in dxa</returns>
        public static UInt32 InchesToDxas(double inches)
        {
            // Rounds up so a fractional twip never shrinks the size; for example, 0.5 inch gives
            // 720 and 1.0001 inch gives 1441.
            return (UInt32)Math.Ceiling(inches * 1440);            
        }

        /// <summary>
        /// Builds an inline picture whose Blip Embed points at imagePartId, the relationship id of
        /// an image part already added to the document. Width and height are in EMUs and are used
        /// for both the inline extent and the picture transform. The aspect-ratio lock affects only
        /// later editing in Word.
        /// </summary>
        public static OpenXmlElement CreateImage(string imagePartId, long widthInEMUs, long heightInEMUs)
        {
            var result = new Drawing();
            var graphic = new Drw.Graphic();
            var graphicData = new Drw.GraphicData() { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" };
            var picture = new PIC.Picture()
            {
                NonVisualPictureProperties = new PIC.NonVisualPictureProperties()
                {
                    NonVisualDrawingProperties = new PIC.NonVisualDrawingProperties()
                    {
                        Id = (UInt32Value)0U,
                        Name = $"Picture {imagePartId}"
                    },
                    NonVisualPictureDrawingProperties = new PIC.NonVisualPictureDrawingProperties()
                },
                BlipFill = new PIC.BlipFill(new Drw.Blip(new Drw.BlipExtensionList(new Drw.BlipExtension() { Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}" }))
                {
                    Embed = imagePartId,
                    CompressionState = Drw.BlipCompressionValues.Print
                }, new Drw.Stretch(new Drw.FillRectangle())
                ),
                ShapeProperties = new PIC.ShapeProperties(
                    new Drw.Transform2D(
                        new Drw.Offset() { X = 0L, Y = 0L },
                        new Drw.Extents() { Cx = widthInEMUs, Cy = heightInEMUs }),
                    new Drw.PresetGeometry(new Drw.AdjustValueList()) { Preset = Drw.ShapeTypeValues.Rectangle })
            };

            graphicData.Append(picture);
            graphic.Append(graphicData);

            var inline = new DW.Inline()
            {
                Extent = new DW.Extent() { Cx = widthInEMUs, Cy = heightInEMUs },
                EffectExtent = new DW.EffectExtent()
                {
                    LeftEdge = 0L,
                    TopEdge = 0L,
                    RightEdge = 0L,
                    BottomEdge = 0L
                },
                DocProperties = new DW.DocProperties()
                {
                    Id = (UInt32Value)0U,
                    Name = imagePartId
                },
                NonVisualGraphicFrameDrawingProperties = new DW.NonVisualGraphicFrameDrawingProperties()
                {
                    GraphicFrameLocks = new Drw.GraphicFrameLocks()
                    {
                        NoChangeAspect = true
                    }
                },
                Graphic = graphic
            };

            // Zero distances remove the text wrap gap around the inline picture.
            inline.DistanceFromTop = (UInt32Value)0U;
            inline.DistanceFromBottom = (UInt32Value)0U;
            inline.DistanceFromLeft = (UInt32Value)0U;
            inline.DistanceFromRight = (UInt32Value)0U;

            result.Append(inline);
            return result;
        }

        /// <summary>
        /// Expects a data URI such as "data:image/png;base64,...". If it does not match, format is
        /// empty and GetImagePartType throws ArgumentException before any part is added.
        /// </summary>
        static public OpenXmlElement BuildImageElement(string imageBinary, MainDocumentPart mainDocumentPart, ExportSetting exportSetting)
        {
            Regex dataFormatRegex = new Regex(@"data:image/(?<format>([a-z]|-|[0-9])+);base64,(?<data>.*)");
            var match = dataFormatRegex.Match(imageBinary);
            var format = match.Groups["format"].Value;
            var data = match.Groups["data"].Value;

            var imagePartType = GetImagePartType(format);
            // The image part is added to the package before decoding, so a base64 or bitmap
            // failure after this point leaves an empty part in the document.
            var newImagePart = mainDocumentPart.AddImagePart(imagePartType);

            using (MemoryStream oFrom = new MemoryStream(Convert.FromBase64String(data)))
            {
                using (MemoryStream oDest = new MemoryStream())
                {
                    var bi = new System.Drawing.Bitmap(oFrom);
                    // The bitmap is copied at its own size and re-saved in the format named by the
                    // URI, so the stored bytes match the declared part type.
                    var biScaled = new System.Drawing.Bitmap(bi, new System.Drawing.Size(bi.Width, bi.Height));

                    biScaled.Save(oDest, GetBitmapFileType(format));

                    newImagePart.FeedData(new MemoryStream(oDest.ToArray()));
                    // 914400 EMUs per inch. ExportHelper.PixelsToInches converts the bitmap's
                    // pixel size, and the result is truncated to whole EMUs.
                    var widthInEMUs = (long)(ExportHelper.PixelsToInches(biScaled.Width) * 914400);
                    var heightInEMUs = (long)(ExportHelper.PixelsToInches(biScaled.Height) * 914400);
                    
                    return CreateImage(mainDocumentPart.GetIdOfPart(newImagePart), widthInEMUs, heightInEMUs);
                }
            }
        }

        /// <summary>
        /// Returns null for a token with no children (an unset side) or an unknown position. The
        /// 0.50 multiplier halves the half-point value, so Width "2" gives 1.5, which
        /// Convert.ToUInt32 rounds to 2.
        /// </summary>
        private static BorderType GetTableBorder(JToken borderValue, string type)
        {
            if(!borderValue.Any())
                return null;
            var result = GetTableBorderType(type);
            if (result == null)
                return null;

            result.Val = GetBorderValue(borderValue.Value<string>("BorderStyle"));
            result.Size = Convert.ToUInt32(Convert.ToDouble(PixelsToWordPoints(borderValue.Value<string>("Width"), 0.50)));
            result.Color = borderValue.Value<string>("Color");
            result.Space = 0;

            return result;
        }

        /// <summary>
        /// Only solid, dash and dot styles map to visible borders; any other style, including null,
        /// gives Nil, meaning no border line.
        /// </summary>
        private static BorderValues GetBorderValue(string type)
        {
            if(ModelConstants.BorderSolidStyle.In(type))
                return BorderValues.Single;
            if (ModelConstants.BorderDashStyle.In(type))
                return BorderValues.Dashed;
            if (ModelConstants.BorderDotStyle.In(type))
                return BorderValues.Dotted;
            else
                return BorderValues.Nil;
        }

        /// <summary>
        /// Null or unrecognised alignment falls to the default branch and becomes left.
        /// </summary>
        private static JustificationValues GetAlignmentType(string x)
        {
            switch (x)
            {
                case ModelConstants.CenterAlignment:
                    return JustificationValues.Center;
                case ModelConstants.RightAlignment:
                    return JustificationValues.Right;
                case ModelConstants.LeftAlignment:
                default:
                    return JustificationValues.Left;                
            }
        }

        /// <summary>
        /// Reuses the border top and bottom tags as vertical-alignment keys; anything else,
        /// including null, is centred.
        /// </summary>
        private static TableVerticalAlignmentValues GetTableVerticalAlignmentType(string x)
        {
            if(ModelConstants.BorderTopTag.In(x))
                return TableVerticalAlignmentValues.Top;
            if (ModelConstants.BorderBottomTag.In(x))
                return TableVerticalAlignmentValues.Bottom;
            else
                return TableVerticalAlignmentValues.Center;
        }

        /// <summary>
        /// Returns null when every attribute is at its default, which leaves the run with no
        /// properties. Black and white text colours and the Calibri family are not written. When
        /// both highlight and background colours are set, the background colour wins because its
        /// shading is assigned second.
        /// </summary>
        private static RunProperties SetStyleAttribute(StyleAttributes x)
        {
            RunProperties runProperties = null;

            if (!string.IsNullOrEmpty(x.Color))
            {
                if (x.Color.NotIn(ModelConstants.BorderColorBlack, ModelConstants.BorderColorWhite))
                {
                    runProperties = runProperties ?? new RunProperties();
                    runProperties.Color = new Color()
                    {
                        Val = x.Color
                    };
                }
            }

            if (!string.IsNullOrEmpty(x.HighlightColor))
            {
                runProperties = runProperties ?? new RunProperties();
                runProperties.Shading = new Shading()
                {
                    Color = "auto",
                    Fill = x.HighlightColor,
                    Val = ShadingPatternValues.Clear
                };
            }

            if (!string.IsNullOrEmpty(x.BackgroundColor))
            {
                runProperties = runProperties ?? new RunProperties();
                runProperties.Shading = new Shading()
                {
                    Color = "auto",
                    Fill = x.BackgroundColor,
                    Val = ShadingPatternValues.Clear
                };
            }

            // The default check and the written size both use the half-point value; the written
            // size is rounded to a whole number of half-points.
            if (!PixelsToWordPoints(x.Size).In(HtmlExportConstants.FontSizeDefaultWord))
            {
                runProperties = runProperties ?? new RunProperties();
                runProperties.FontSize = new FontSize()
                {
                    Val = Convert.ToString(Convert.ToInt32(Convert.ToDouble(PixelsToWordPoints(x.Size))))
                };
            }

            if (!x.Family.In(HtmlExportConstants.CalibriFont))
            {
                runProperties = runProperties ?? new RunProperties();
                runProperties.RunFonts = new RunFonts()
                {
                    Ascii = x.Family
                };
            }

            if (ExportHelper.IsTrue(x.Italic))
            {
                runProperties = runProperties ?? new RunProperties();
                runProperties.Italic = new Italic()
                {
                    Val = ExportHelper.IsTrue(x.Italic)
                };
            }

            if (ExportHelper.IsTrue(x.Underline))
            {
                runProperties = runProperties ?? new RunProperties();
                runProperties.Underline = new Underline()
                {
                    Val = ExportHelper.IsTrue(x.Underline) ? UnderlineValues.Single : UnderlineValues.None
                };
            }

            if (ExportHelper.IsTrue(x.Bold))
            {
                runProperties = runProperties ?? new RunProperties();
                runProperties.Bold = new Bold()
                {
                    Val = ExportHelper.IsTrue(x.Bold)
                };
            }

            return runProperties;
        }

        /// <summary>
        /// Matches the URI format against ImagePartType names without regard to case; for example,
        /// "jpeg" gives Jpeg. An unmatched format such as "svg+xml" falls back to Png.
        /// </summary>
        private static ImagePartType GetImagePartType(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException(ResourceConstants.NotImplementImageFormat);
            }

            foreach (ImagePartType type in Enum.GetValues(typeof(ImagePartType)))
            {
                if (type.ToString().ToLower().Equals(text.ToLower()))
                {
                    return type;
                }
            }

            return ImagePartType.Png;
        }

        /// <summary>
        /// Unknown formats save as PNG. When that fallback happens here and in GetImagePartType,
        /// the part type and the encoded bytes both stay PNG.
        /// </summary>
        private static ImageFormat GetBitmapFileType(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException(ResourceConstants.NotImplementImageFormat);
            }
            var input = text.ToLower();
            switch (input)
            {
                case HtmlExportConstants.JpegType:
                    return  ImageFormat.Jpeg;
                case HtmlExportConstants.PngType:
                    return ImageFormat.Png;
                case HtmlExportConstants.GifType:
                    return ImageFormat.Gif;
                case HtmlExportConstants.BmpType:
                    return ImageFormat.Bmp;
                case HtmlExportConstants.TiffType:
                    return ImageFormat.Tiff;
                case HtmlExportConstants.ExifType:
                    return ImageFormat.Exif;
                case HtmlExportConstants.Icon:
                    return ImageFormat.Icon;                
                default:
                    return ImageFormat.Png;
            }
        }

        /// <summary>
        /// Reads padding-left from the report's group-title CSS class and strips the px suffix. If
        /// the class is missing, the value stays empty and the dxa converters turn it into 0.
        /// </summary>
        private static string GetPaddingGroup()
        {
            var cssDic = CssProvider.Instance.GetClassProperties(HtmlExportConstants.TelteraReportCss + " ." + HtmlExportConstants.IcGroupTitle);
            var result = string.Empty;
            if (cssDic != null)
            {
                cssDic.TryGetValue(ModelConstants.CssPaddingLeft, out result);
            }
            result = ExportHelper.RemovePx(result);
            return result;
        }

        /// <summary>
        /// Assigns, not merges: any run properties already present are replaced, or removed when
        /// SetStyleAttribute returns null.
        /// </summary>
        private static void SetRunStyle(Run run, StyleAttributes styleAttributes)
        {
            run.RunProperties = SetStyleAttribute(styleAttributes);
        }
    }
}
