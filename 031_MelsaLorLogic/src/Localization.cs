using System.Globalization;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Shows names in the user's language: a name with a text in the messages resources of the current
    /// UI culture is replaced by it; other names stay as they are.
    /// </summary>
    public static class Localization
    {
        public static void TranslateInplaceReportQuerySource(ReportQuerySource querySource)
        {
            if (querySource == null || string.IsNullOrEmpty(querySource.Name))
                return;
            var text = Messages.ResourceManager.GetString(querySource.Name, CultureInfo.CurrentUICulture);
            if (!string.IsNullOrEmpty(text))
                querySource.Name = text;
        }
    }
}
