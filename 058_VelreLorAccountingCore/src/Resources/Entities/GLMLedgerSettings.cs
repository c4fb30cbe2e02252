// Display names of the GLMLedgerSettings entity's fields, as its Display attributes read them (the generated resource file was not in the tree).
namespace VelreLor.AccountingCore.Resources.Entities
{
    /// <summary>
    /// DisplayAttribute looks up, on its ResourceType, a public static string property whose name
    /// equals its Name. So each entry must stay a static property, since a const or field would not
    /// be found, and must keep the exact name of the field it labels. Renaming one breaks that
    /// label's lookup, while the quoted text can change freely.
    /// </summary>
    public static class GLMLedgerSettings
    {
        /// <summary>
        /// Each label splits the property name into words and keeps a run of capitals together, so
        /// CLTranOption reads "CL Tran Option".
        /// </summary>
        public static string CLTranOption => "CL Tran Option";
        public static string YTDTranOption => "YTD Tran Option";
        public static string SpacingBetweenAccounts => "Spacing Between Accounts";
        public static string ReportOrder => "Report Order";
        public static string PageBreakControl => "Page Break Control";
        public static string RestartPageNumbering => "Restart Page Numbering";
        public static string PrintPrefixDescription => "Print Prefix Description";
        public static string OverlineControl => "Overline Control";
        /// <summary>
        /// FontOSVersion likewise keeps the run OS whole and reads "Font OS Version".
        /// </summary>
        public static string FontOSVersion => "Font OS Version";
        public static string FontFaceName => "Font Face Name";
        public static string FontPointSize => "Font Point Size";
        public static string FontPointWidth => "Font Point Width";
        public static string FontCharSet => "Font Char Set";
        public static string FontAverageWidth => "Font Average Width";
        public static string FontAttributes => "Font Attributes";
        public static string FontModifiers => "Font Modifiers";
        public static string Orientation => "Orientation";
        public static string ActivitySummarization => "Activity Summarization";
        public static string PrintActivity => "Print Activity";
        public static string PrintCredits => "Print Credits";
        public static string PrintReferences => "Print References";
        public static string PrintBatchNumbers => "Print Batch Numbers";
        public static string Justification => "Justification";
        public static string FooterText => "Footer Text";
    }
}
