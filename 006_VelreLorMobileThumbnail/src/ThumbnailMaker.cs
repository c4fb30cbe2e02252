/*
 * Turns a file's bytes and its extension into the bytes of a PNG thumbnail. Raster formats are
 * decoded directly, SVG is first rendered to PNG through the Svg library, and other known
 * extensions pick a matching icon bitmap from FileThumbs, with any unlisted extension getting the
 * generic icon. Whichever bitmap is chosen is resized by AdjustSizeInAspectRatio and encoded as
 * PNG. ResourceNames separately lists the keys of the FileThumbs resource set for the current
 * culture. The class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace VelreLor.Mobile.Thumbnail
{
    /// <summary>
    /// Creates a thumbnail for specific files.
    /// </summary>
    public sealed class ThumbnailMaker
    {
        /// <summary>
        /// Gets the resource names.
        /// </summary>
        /// <returns>A list of file type thumbnails supported by this instance.</returns>
        public List<string> ResourceNames() {
            return GetResourceNames(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Creates a thumbnail from a file stream.
        /// </summary>
        /// <param name="inPhoto">Byte stream of the file to analyze.</param>
        /// <param name="extension">File extension.</param>
        /// <param name="width">Image thumbnail width.</param>
        /// <param name="height">Image thumbnail height.</param>
        /// <returns></returns>
        /// <exception cref="NullReferenceException">When extension is null.</exception>
        public Byte[] ImageToPngThumbnail(Byte[] inPhoto, string extension, int width, int height)
        {
            byte[] ret = null;
            int pWidth;
            int pHeight;
            Bitmap bmp = null;
            ImageConverter converter = new ImageConverter();
            Image.GetThumbnailImageAbort callBack;
            Size sz;

            if (extension == null)
            {
                throw new NullReferenceException("extension cannot be null");
            }

            // Normalises the extension before the switch, so ".PNG " becomes "png"; every dot is
            // removed, so "tar.gz" becomes "targz" and falls to the default icon.
            extension = extension.Replace(".", string.Empty).Trim().ToLowerInvariant();

            switch(extension)
            {
                case "png":
                case "gif":
                case "jpg":
                case "bmp":
                case "tif":
                    // The decoded image is copied into a new Bitmap so the result outlives the
                    // using block that disposes the decoded Image.
                    using (Image image = (Image)converter.ConvertFrom(inPhoto))
                    {
                        bmp = new Bitmap(image);
                    }
                    break;
                case "svg": // Using package https://github.com/svg-net/SVG to generate an image from an svg url.
                    // SVG bytes are replaced by rendered PNG bytes, so the same decode path as the
                    // raster cases can follow.
                    inPhoto = Svg2Png(inPhoto);
                    using (Image image = (Image)converter.ConvertFrom(inPhoto))
                    {
                        bmp = new Bitmap(image);
                    }
                    break;
                case "mng":
                case "avi":
                case "mov":
                case "qt":
                case "wmv":
                    bmp = FileThumbs.avi;
                    break;
                case "3ds":
                case "dwg":
                case "dxf":
                case "hpgl":
                    bmp = FileThumbs.dwg;
                    break;
                case "doc":
                case "docx":
                    bmp = FileThumbs.doc;
                    break;
                case "xls":
                case "xlsx":
                    bmp = FileThumbs.xls;
                    break;
                case "ppt":
                case "pptx":
                    bmp = FileThumbs.ppt;
                    break;
                case "pdf":
                    bmp = FileThumbs.pdf;
                    break;
                default:
                    bmp = FileThumbs.any;
                    break;
            }

            callBack = new Image.GetThumbnailImageAbort(this.ThumbnailCallback);
            // The longer source side is set to its requested size and the other side is scaled to
            // match. For example, a 400x200 source with a requested 100x100 gives 100x50.
            sz = AdjustSizeInAspectRatio(bmp.Width, bmp.Height, width, height);
            pWidth = sz.Width;
            pHeight = sz.Height;

            // GetThumbnailImage requires an abort delegate, so ThumbnailCallback is passed here.
            Image imgThumbnail = bmp.GetThumbnailImage(pWidth, pHeight, callBack, IntPtr.Zero);
            // Only the source bitmap is disposed here; the separate thumbnail image is encoded
            // below.
            bmp.Dispose();

            using (MemoryStream stream = new MemoryStream())
            {
                imgThumbnail.Save(stream, ImageFormat.Png);
                ret = stream.ToArray();
            }

            return ret;
        }

        private static Size AdjustSizeInAspectRatio(int sourceWidth, int sourceHeight, int desiredWidth, int desiredHeight)
        {
            // A square source is not wider than it is tall, so it takes the height branch.
            bool isWidthBigger = sourceWidth > sourceHeight;
            int pHeight = desiredHeight;
            int pWidth = desiredWidth;

            if (isWidthBigger)
            {
                // Integer division truncates. For example, 100 * 333 / 1000 gives 33, not 33.3.
                pHeight = (desiredWidth * sourceHeight) / sourceWidth;
                pWidth = desiredWidth;
            }
            else
            {
                pWidth = (desiredHeight * sourceWidth) / sourceHeight;
                pHeight = desiredHeight;
            }

            return new Size(pWidth, pHeight);
        }

        /// <summary>
        /// Gets the resource names.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of file type thumbnails supported by this instance.</returns>
        private static List<string> GetResourceNames(System.Globalization.CultureInfo culture)
        {
            List<string> resourceNames = new List<string>();
            // The two true arguments create the set if it is not loaded yet and allow falling back
            // to parent cultures, so the neutral resources are listed when no culture-specific set
            // exists.
            var resourceSet = FileThumbs.ResourceManager.GetResourceSet(culture, true, true);
            foreach (System.Collections.DictionaryEntry resource in resourceSet.OfType<System.Collections.DictionaryEntry>())
            {
                var resourceName = resource.Key.ToString();
                resourceNames.Add(resourceName);
            }
            return resourceNames;
        }

        private Byte[] Svg2Png(Byte[] svg) {
            byte[] ret = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With a null resolver, external references in the SVG XML are not fetched while
            // loading.
            doc.XmlResolver = null;
            // The SVG bytes are read as UTF-8 text before XML parsing.
            string xml = System.Text.Encoding.UTF8.GetString(svg);
            doc.LoadXml(xml);
            Svg.SvgDocument svgDocument = Svg.SvgDocument.Open(doc);
            // The first Draw only measures the natural size; the image actually encoded is the
            // second rendering below.
            using (var image = svgDocument.Draw())
            {
                int w = image.Width;
                int h = image.Height;

                // The rendering width is forced to 2000 and the height is scaled by the same
                // factor. For example, 500x250 becomes 2000x1000, while an image already 2000 wide
                // keeps its size.
                if (w != 2000)
                {
                    w = 2000;
                    h = (2000 * h) / image.Width;
                }

                using (var imageBig = svgDocument.Draw(w, h))
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        imageBig.Save(stream, ImageFormat.Png);
                        ret = stream.ToArray();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returning false means the thumbnail generation is never asked to abort.
        /// </summary>
        private bool ThumbnailCallback()
        {
            return false;
        }
    }
}
