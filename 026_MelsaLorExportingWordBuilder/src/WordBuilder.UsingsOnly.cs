using MelsaLor.Framework.Models.Exporting;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using System.Web;
using HtmlAgilityPack;
using MelsaLor.Framework;
using MelsaLor.Resource;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {

    }
}
