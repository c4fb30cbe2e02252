/*
 * Two token styles are defined: ones wrapped in double dollar signs, and bracketed ones.
 */
namespace MelsaLor.Logic
{
    /// <summary>
    /// Place holders an e-mail template's body holds, replaced when a report is sent.
    /// </summary>
    public static class EmailConstants
    {
        public const string EMAIL_PLACE_HOLDER_DOMAIN_USERNAME = "$$DomainUserName$$";
        public const string EMAIL_PLACE_HOLDER_REPORT_NAME = "$$ReportName$$";
        public const string EMAIL_PLACE_HOLDER_CREATE_DATE = "$$CreateDate$$";
        public const string EMAIL_PLACE_HOLDER_CREATE_USER = "$$CreateUser$$";
        public const string EMAIL_PLACE_HOLDER_Ext_Attachment = "$$ExtensionAttachment$$";
        public const string EMAIL_PLACE_HOLDER_ATTACH_EXPORT_CONTENT = "$$AttachExportContent$$";
        /// <summary>
        /// These bracketed tokens stand for the same two values as the $$DomainUserName$$ and
        /// $$ReportName$$ tokens, in a second written form.
        /// </summary>
        public const string EMAIL_PLACE_HOLDER_MAP_DOMAIN_USERNAME = "[DomainUserName]";
        public const string EMAIL_PLACE_HOLDER_MAP_REPORT_NAME = "[ReportName]";
    }
}
