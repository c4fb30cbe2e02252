using MelsaLor.Framework.Models.Charts;
using MelsaLor.Framework.Models.Exporting;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using System.Web;
using HtmlAgilityPack;
using MelsaLor.Framework.Constant;
using MelsaLor.Framework;
using MelsaLor.Resource;
using MelsaLor.Reporting.Word;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordBuilder
    {

    }
}
