using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models.DBStructure
{
    using MelsaLor.Framework.CustomAttributes;

    /// <summary>
    /// The members of ReportField that the designer, the expression parser and the group
    /// percentage use.
    /// </summary>
    public partial class ReportField
    {
        /// <summary>
        /// Identifies the definition of the query source the field comes from; with FillPath it
        /// finds the same field again in a reloaded data source.
        /// </summary>
        public Guid? QuerySourceDefineId { get; set; }
        public string FillPath { get; set; }

        // The provider, category and connection names that a field reference may be qualified by.
        public string Provider { get; set; }
        public string QueryCategory { get; set; }
        public string ConnectionName { get; set; }

        // Names that tie a copied field to its calculated field and relationship.
        public string CalculatedName { get; set; }
        public string RelationshipName { get; set; }

        // Layout of the field in a grid.
        public int SortIndex { get; set; }
        public string SubTotalType { get; set; }
        public string PivotType { get; set; }
        public int GroupIndex { get; set; }

        // The aggregation and the element tag a percent-of-group clone keeps.
        public string AggregationFunction
        {
            get { return Function; }
            set { Function = value; }
        }
        public string OrignalTag { get; set; }

        /// <summary>
        /// True when the field's own format is a percent-of-group format, or it asks for a hidden
        /// percent-of-group field.
        /// </summary>
        [TelteraJsonIgnore]
        public bool HasNormalGroupPercentage => Formating != null
            && ((!string.IsNullOrEmpty(Formating.Format) && Constants.Formating.PercentFormatIds.Contains(Formating.Format))
                || Formating.CreateNewHiddenPercenOfGroupField);

        /// <summary>
        /// A non-calculated field with a function is invalid when the functions available for its
        /// data type hold none of that name.
        /// </summary>
        public bool InvalidFunction(Dictionary<string, List<ReportFunction>> availableFunctions)
        {
            if (IsCalculated || string.IsNullOrWhiteSpace(Function) || availableFunctions == null)
            {
                return false;
            }

            List<ReportFunction> functions;
            if (DataFieldType == null || !availableFunctions.TryGetValue(DataFieldType, out functions) || functions == null)
            {
                return true;
            }

            return !functions.Any(f => string.Equals(f.Name, Function, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A copy of this field that holds its percent of the group: the same field under an alias
        /// of its own, with its calculated tree cloned.
        /// </summary>
        public ReportField ClonePercenOfGroupField()
        {
            var clone = new ReportField(this)
            {
                FieldNameAlias = FieldNameAlias + "_PercentOfGroup",
                SortIndex = SortIndex,
                SubTotalType = SubTotalType,
                PivotType = PivotType,
                GroupIndex = GroupIndex,
                OrignalTag = OrignalTag
            };
            clone.CalculatedTree = MelsaLor.Utility.ObjectCloner.Clone(CalculatedTree);
            return clone;
        }
    }
}
