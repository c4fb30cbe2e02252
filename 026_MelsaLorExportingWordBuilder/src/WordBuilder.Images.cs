/*
 * Embeds an image, fetched from a link on a dynamic export item, into the first header or footer
 * part of a Word package and returns the drawing element that points to it. DrawImage resolves the
 * image web API URL from the export setting, downloads the bytes, stores them as an image part,
 * and passes that part's relationship id and a size from GetImageSizeInches to
 * WordBuilderHelper.CreateImage. An empty link or a null download yields an empty paragraph
 * instead.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Models.Exporting;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Wp = DocumentFormat.OpenXml.Wordprocessing;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {
        /// <summary>
        /// item is dynamic, so width, height and image are bound at runtime and a missing member
        /// throws here, not at compile time.
        /// </summary>
        private OpenXmlElement DrawImage(WordprocessingDocument package, dynamic item, bool isHeader, ExportSetting setting)
        {
            var width = (int)item.width;
            var height = (int)item.height;
            var linkImage = (string)item.image;
            if (string.IsNullOrEmpty(linkImage))
            {
                return new Paragraph();
            }

            var webUrlResolver = setting.WebUrlResolver;
            var webUrl = setting.WebUrl;
            var url = webUrlResolver.ResolveUrl(webUrl, WebUrlActionLink.WebApi, actionArea: WebApiArea.Image);
            var imageContent = ExportHelper.GetImageFromUrl(linkImage, setting.Logger, ExportHelper.IsExternalLink(linkImage), url);
            if (imageContent == null)
            {
                return new Paragraph();
            }

            // Append this image part to WordDoc header or footer
            var imageRelationId = string.Empty;
            var imageStream = new MemoryStream(imageContent);
            if (isHeader)
            {
                // First throws when the package has no header part, so one must exist beforehand;
                // the returned id is relative to that header part only.
                var imagePart = package.MainDocumentPart.HeaderParts.First().AddImagePart(ImagePartType.Jpeg);
                imagePart.FeedData(imageStream);
                imageRelationId = package.MainDocumentPart.HeaderParts.First().GetIdOfPart(imagePart);
            }
            else
            {
                // Footer images are stored as PNG parts, while header images are stored as JPEG
                // parts.
                var imagePart = package.MainDocumentPart.FooterParts.First().AddImagePart(ImagePartType.Png);
                imagePart.FeedData(imageStream);
                imageRelationId = package.MainDocumentPart.FooterParts.First().GetIdOfPart(imagePart);
            }
            // size of image in EMU
            var size = GetImageSizeInches(imageContent, width, height);
            return WordBuilderHelper.CreateImage(imageRelationId, size.Item1, size.Item2);
        }

        /// <summary>
        /// Reads the bitmap's own pixel dimensions, converts each to inches, scales by DefaultEMU
        /// and floors to whole EMU values.
        /// </summary>
        private Tuple<long, long> GetImageSizeInches(byte[] imageBytes, long width, long height)
        {
            // size of image in EMU
            var memoryStream = new MemoryStream(imageBytes);
            var img = new Bitmap(memoryStream);
            long widthInInch = (long)Math.Floor(ExportHelper.PixelsToInches(img.Width) * ExportDataProperty.DefaultEMU);
            long heightInInch = (long)Math.Floor(ExportHelper.PixelsToInches(img.Height) * ExportDataProperty.DefaultEMU);
            return Tuple.Create(widthInInch, heightInInch);
        }
    }
}
