/*
 * Tag and attribute names used in report HTML for inserted fields and embedded reports.
 */
namespace MelsaLor.Framework.Constants
{
    public static class HTMLDataProperty
    {
        /// <summary>
        /// These tag and property names are in kebab case, while the keys below are camel case, so
        /// each must be matched with its own spelling.
        /// </summary>
        public const string FieldTag = "field";
        public const string EmbededReportTag = "embedded-report";
        public const string FieldProp = "field-prop";
        public const string FieldName = "field-name";
        public const string Value = "value";
        public const string Key = "key";

        //report inserted field
        public const string FieldId = "fieldId";
        /// <summary>
        /// Ids carried by a field inserted into a report.
        /// </summary>
        public const string QuerySourceId = "querySourceId";

        //report inserted embedded report
        public const string SelectedSubReport = "subReportSelReport";
        /// <summary>
        /// The selected sub-report and the part of it that is used.
        /// </summary>
        public const string SelectedSubReportPart = "subReportReportPartUsed";
        public const string Id = "id";
    }
}
