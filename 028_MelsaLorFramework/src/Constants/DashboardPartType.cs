/*
 * Dashboard part kind names: report part, text and blank.
 */
namespace MelsaLor.Framework.Constants
{
    public struct DashboardPartType
    {
        public const string ReportPart = "ReportPart";
        public const string Text = "Text";
        public const string Blank = "";
    }
}
