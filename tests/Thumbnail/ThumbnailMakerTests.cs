/*
 * Drives ImageToPngThumbnail with a raster picture, an SVG drawing and empty bytes of other types,
 * and checks that each result decodes as PNG with the expected size and colours. Pictures are
 * scaled to fit the asked box keeping their aspect ratio, while other types get a built-in icon
 * chosen by extension.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using VelreLor.Mobile.Thumbnail;
using Xunit;

namespace Backend.Tests.Thumbnail
{
    public class ThumbnailMakerTests
    {
        /// <summary>
        /// Fails the test unless the decoded stream's raw format is PNG; the caller disposes the
        /// returned bitmap.
        /// </summary>
        private static Bitmap Decode(byte[] png)
        {
            var bitmap = new Bitmap(new MemoryStream(png));
            Assert.Equal(ImageFormat.Png.Guid, bitmap.RawFormat.Guid);
            return bitmap;
        }

        [Fact]
        public void A_wide_picture_becomes_a_png_thumbnail_as_wide_as_asked()
        {
            byte[] jpeg;
            using (var picture = new Bitmap(400, 200))
            using (var graphics = Graphics.FromImage(picture))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.Blue);
                picture.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }

            // The extension is passed with a dot, upper case and a trailing space, yet a picture
            // thumbnail is still expected. 400x200 fitted into 100x100 scales by 0.25, giving
            // 100x50.
            using (var thumbnail = Decode(new ThumbnailMaker().ImageToPngThumbnail(jpeg, ".JPG ", 100, 100)))
            {
                Assert.Equal(new Size(100, 50), thumbnail.Size);
                // The centre pixel is tested by ranges, not exact blue, because JPEG compression
                // shifts colours slightly.
                var pixel = thumbnail.GetPixel(50, 25);
                Assert.True(pixel.B > 200 && pixel.R < 50, pixel.ToString());
            }
        }

        [Fact]
        public void A_tall_svg_drawing_becomes_a_png_thumbnail_as_high_as_asked()
        {
            var svg = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"100\" height=\"200\" viewBox=\"0 0 100 200\">"
                + "<rect x=\"0\" y=\"0\" width=\"100\" height=\"100\" fill=\"#ff0000\"/>"
                + "<rect x=\"0\" y=\"100\" width=\"100\" height=\"100\" fill=\"#00ff00\"/></svg>";

            // 100x200 fitted into 80x80 is limited by the height, so it scales by 0.4 to 40x80.
            // Row 15 then lies in the red upper half (rows 0 to 39) and row 65 in the green lower
            // half.
            using (var thumbnail = Decode(new ThumbnailMaker().ImageToPngThumbnail(Encoding.UTF8.GetBytes(svg), "svg", 80, 80)))
            {
                Assert.Equal(new Size(40, 80), thumbnail.Size);
                var top = thumbnail.GetPixel(20, 15);
                var bottom = thumbnail.GetPixel(20, 65);
                Assert.True(top.R > 200 && top.G < 50, top.ToString());
                Assert.True(bottom.G > 200 && bottom.R < 50, bottom.ToString());
            }
        }

        [Fact]
        public void Other_files_get_the_icon_of_their_type()
        {
            var maker = new ThumbnailMaker();

            // The names are sorted, so the order in which the maker returns them does not matter.
            Assert.Equal(new[] { "any", "avi", "doc", "dwg", "pdf", "ppt", "xls" }, maker.ResourceNames().ToArray().OrderBy(n => n));
            using (var pdf = Decode(maker.ImageToPngThumbnail(new byte[0], "pdf", 32, 32)))
            using (var unknown = Decode(maker.ImageToPngThumbnail(new byte[0], "tar.gz", 32, 32)))
            {
                Assert.Equal(new Size(32, 32), pdf.Size);
                // An unknown extension such as tar.gz gets an icon that differs from the pdf icon
                // at this sampled point.
                Assert.NotEqual(pdf.GetPixel(16, 22), unknown.GetPixel(16, 22));
            }

            // With a null extension the call throws NullReferenceException.
            Assert.Throws<NullReferenceException>(() => maker.ImageToPngThumbnail(new byte[0], null, 32, 32));
        }
    }
}
