// Stand-in for EvoPdf's HtmlToImageConverter, a browser renderer that is not rebuilt here: it takes the settings and renders nothing.
using System;
using System.Collections.Specialized;
using System.Drawing.Imaging;

namespace EvoPdf
{
    public class HtmlToImageConverter
    {
        public NameValueCollection HttpRequestHeaders { get; } = new NameValueCollection();

        public string LicenseKey { get; set; }

        public int NavigationTimeout { get; set; }

        public TriggeringMode TriggeringMode { get; set; }

        public int ManualTriggeringConversionDelay { get; set; }

        public bool TransparentBackground { get; set; }

        public int HtmlViewerHeight { get; set; }

        public int HtmlViewerWidth { get; set; }

        public byte[] ConvertUrl(string url, ImageFormat imageFormat)
        {
            throw new NotSupportedException("No HTML renderer is available to draw " + url);
        }
    }
}
