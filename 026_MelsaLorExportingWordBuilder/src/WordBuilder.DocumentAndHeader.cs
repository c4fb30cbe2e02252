/*
 * Builds the skeleton of an exported Word package. CreateDocument opens a package on the caller's
 * stream with an empty body, a compatibility setting, and document-wide defaults for run font,
 * size and paragraph spacing. CreateSectionProperties turns export settings into margins, page
 * size and orientation, with the IsLayoutPending flag switching to first-page margins. AddHeader
 * and AddFooter parse JSON content and add a part for it. GenerateHeader then links the header to
 * the body's section properties, so it needs a package whose Body already exists, as
 * CreateDocument makes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using Newtonsoft.Json;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using EvoPdf;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        /// <summary>
        /// The returned package writes into outputStream but is neither saved nor disposed here, so
        /// the caller owns it and must save or dispose it for the stream to hold the finished
        /// document.
        /// </summary>
        private WordprocessingDocument CreateDocument(MemoryStream outputStream)
        {
            var package = WordprocessingDocument.Create(outputStream, WordprocessingDocumentType.Document);
            
            package.AddMainDocumentPart();
            
            package.MainDocumentPart.Document = new Document(new Body());

            package.MainDocumentPart.AddNewPart<DocumentSettingsPart>()
                .Settings = new Settings(
                    new Compatibility(
                        new CompatibilitySetting()
                        {
                            Name = new EnumValue<CompatSettingNameValues>(CompatSettingNameValues.CompatibilityMode),
                            Val = new StringValue("12"),
                            Uri = "http://schemas.microsoft.com/office/word"
                        }));

            //sometime request has no exist StyleDefinitionsPart, need to create mannual
            var foundBasePart = package.MainDocumentPart.StyleDefinitionsPart;
            if (foundBasePart == null)
            {
                foundBasePart = package.MainDocumentPart.AddNewPart<StyleDefinitionsPart>();
                // Saving an empty Styles root into the new part gives foundBasePart.Styles a root
                // element to append DocDefaults to further down.
                Styles element = new Styles();
                element.Save(foundBasePart);
            }
            

            DocDefaults dDefs = new DocDefaults();

            RunPropertiesDefault runPropDefault = new RunPropertiesDefault();
            RunPropertiesBaseStyle runProp = new RunPropertiesBaseStyle();
            // Font size is in half-points, so "22" makes the default 11 pt.
            FontSize fontSize = new FontSize() { Val = StringValue.FromString("22") };
            runProp.FontSize = fontSize;
            // Only the Ascii font slot is set, so text that Word maps to other font slots does not
            // get Calibri from this default.
            RunFonts runFonts = new RunFonts()
            {
                Ascii = StringValue.FromString("Calibri")
            };
            runProp.RunFonts = runFonts;
            runPropDefault.RunPropertiesBaseStyle = runProp;
            dDefs.RunPropertiesDefault = runPropDefault;

            ParagraphPropertiesDefault pPropDef = new ParagraphPropertiesDefault();
            ParagraphPropertiesBaseStyle paraProp = new ParagraphPropertiesBaseStyle();
            // After is measured in twentieths of a point, and "0" removes the gap after every
            // paragraph that does not override it.
            SpacingBetweenLines spaceBetLines = new SpacingBetweenLines()
            {
                After = StringValue.FromString("0")
            };
            paraProp.SpacingBetweenLines = spaceBetLines;
            pPropDef.ParagraphPropertiesBaseStyle = paraProp;
            dDefs.ParagraphPropertiesDefault = pPropDef;

            Styles styles = foundBasePart.Styles;
            styles.Append(new OpenXmlElement[] { dDefs });

            return package;
        }

        private SectionProperties CreateSectionProperties(ExportSetting exportSetting)
        {
            var layout = new SectionProperties();

            // The SDK types Top and Bottom as signed values and the other four margins as
            // unsigned, which is why only those two are cast to int.
            var pageMargin = new PageMargin
            {
                Left = WordBuilderHelper.InchesToDxas(exportSetting.MarginLeft),
                Right = WordBuilderHelper.InchesToDxas(exportSetting.MarginRight),
                Top = (int)WordBuilderHelper.InchesToDxas(exportSetting.MarginTop),
                Bottom = (int)WordBuilderHelper.InchesToDxas(exportSetting.MarginBottom),
                Header = WordBuilderHelper.InchesToDxas(exportSetting.HeaderHeight),
                Footer = WordBuilderHelper.InchesToDxas(exportSetting.FooterHeight)
            };

            // While a layout is pending, top and bottom margins come from the fixed first-page
            // constants, and the header and footer distances reuse the configured top and bottom
            // margins instead of the header and footer heights.
            if (IsLayoutPending)
            {
                pageMargin.Top = (int)WordBuilderHelper.InchesToDxas(WordFirstPage.FIRST_PAGE_TOP_MARGIN);
                pageMargin.Bottom = (int)WordBuilderHelper.InchesToDxas(WordFirstPage.FIRST_PAGE_BOTTOM_MARGIN);
                pageMargin.Header = WordBuilderHelper.InchesToDxas(exportSetting.MarginTop);
                pageMargin.Footer = WordBuilderHelper.InchesToDxas(exportSetting.MarginBottom);
            }

            var pageSizeExport = exportSetting.PageSize;
            var pageSize = ExportHelper.GetPagerSize(pageSizeExport);

            // The paper size is divided by 72, so it is read as points. For example, a 612 × 792
            // size in landscape gives Width from 792/72 = 11 in and Height from 612/72 = 8.5 in.
            var pageSizeWord = new PageSize
            {
                Width = WordBuilderHelper.InchesToDxas((exportSetting.Orientation == OrientationType.Landscape ? pageSize.Height : pageSize.Width) / 72.0f),
                Height = WordBuilderHelper.InchesToDxas((exportSetting.Orientation == OrientationType.Landscape ? pageSize.Width : pageSize.Height) / 72.0f),
                Orient = exportSetting.Orientation == OrientationType.Landscape ? PageOrientationValues.Landscape : PageOrientationValues.Portrait
            };

            layout.Append(pageMargin);
            layout.Append(pageSizeWord);
            if (exportSetting.CenterOnPageVertically)
            {
                // Centers the page's text vertically between the top and bottom margins.
                layout.Append(new OpenXmlElement[] { new VerticalTextAlignmentOnPage { Val = VerticalJustificationValues.Center } });
            }
            return layout;
        }

        private void AddHeader(WordprocessingDocument package, string header, ExportContext exportContext)
        {
            // A null or empty header adds no part. Otherwise the JSON is parsed into a dynamic
            // object, and malformed JSON throws from DeserializeObject.
            if (string.IsNullOrEmpty(header))
                return;
            dynamic content = JsonConvert.DeserializeObject(header);
            var headerPart = package.MainDocumentPart.AddNewPart<HeaderPart>();
            this.GenerateHeader(package, headerPart, content, exportContext);
        }       
        
        /// <summary>
        /// Works the same way as AddHeader, but creates a FooterPart and passes it to
        /// GenerateFooter.
        /// </summary>
        private void AddFooter(WordprocessingDocument package, string footer, ExportContext exportContext)
        {
            if (string.IsNullOrEmpty(footer))
                return;
            dynamic content = JsonConvert.DeserializeObject(footer);
            var footerPart = package.MainDocumentPart.AddNewPart<FooterPart>();
            this.GenerateFooter(package, footerPart, content, exportContext);
        }
        private void GenerateHeader(WordprocessingDocument package, HeaderPart headerPart, dynamic content, ExportContext exportContext)
        {
            // This relationship id links the new part to the main part, and the HeaderReference
            // below points to the header through it.
            string headerPartImgId = package.MainDocumentPart.GetIdOfPart(headerPart);

            var headerElements = this.BuildHeaderFooterContent(package, content, exportContext);
            
            // Readers that don't understand the w14 and wp14 prefixes may skip markup under them.
            var header = new Header()
            {
                MCAttributes = new MarkupCompatibilityAttributes()
                {
                    Ignorable = "w14 wp14"
                }
            };
            this.AddMarkupNamespaces(header);
            header.Append(headerElements);
            headerPart.Header = header;

            // This takes the first SectionProperties child of the body. If there is none, a new
            // one is appended at the end of the body, so body content added later must be inserted
            // before it to keep the section properties last.
            var lastSectionProperty = package.MainDocumentPart.Document.Body.Elements<SectionProperties>().FirstOrDefault();
            if (lastSectionProperty == null)
            {
                lastSectionProperty = new SectionProperties();
                package.MainDocumentPart.Document.Body.Append(new[] { lastSectionProperty });
            }

            HeaderReference headerReference = new HeaderReference() { Type = HeaderFooterValues.Default, Id = headerPartImgId };
            // Inserting at index 0 puts the header reference first, where the schema expects
            // header references within section properties.
            HeaderReference newHeaderReference = lastSectionProperty.InsertAt(headerReference, 0);
        }
    }
}
