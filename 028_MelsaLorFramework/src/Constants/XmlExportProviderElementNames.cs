/*
 * Names the XML elements and attributes used for exports: plural container elements such as
 * Reports, Records and SubTotals, each paired with a singular element for one entry, plus
 * attribute names for fields and totals.
 */
using System;

namespace MelsaLor.Framework.Constants
{
    public class XmlExportProviderElementNames
    {
        public const String DashboardElementName = "Dashboard";
        public const String ReportsElementName = "Reports";
        public const String ReportElementName = "Report";
        public const String RecordsElementName = "Records";
        public const String SeparatorElementName = "Separator";
        public const String RecordElementName = "Record";
        public const String FieldElementName = "Field";
        /// <summary>
        /// XML names are case-sensitive, so the lowercase attribute names and the capitalized
        /// element names must be matched exactly by anything that reads the output.
        /// </summary>
        public const String FieldAttributeName = "name";
        public const String ValueAttributeName = "value";
        /// <summary>
        /// Each total kind has a container element and a per-entry element, with its own attribute
        /// for the value.
        /// </summary>
        public const String SubTotalsElementName = "SubTotals";
        public const String SubTotalElementName = "SubTotal";
        public const String SideTotalsElementName = "SideTotals";
        public const String SideTotalElementName = "SideTotal";
        public const String FieldNameAttributeName = "fieldName";
        public const String GroupFieldLevelAttributeName = "groupFieldLevel";
        public const String GroupFieldValueAttributeName = "groupFieldValue";
        public const String SubTotalValueAttributeName = "subTotalValue";
        public const String SideTotalValueAttributeName = "sideTotalValue";
        public const String GrandTotalsElementName = "GrandTotals";
        public const String GrandTotalElementName = "GrandTotal";

    };
}
