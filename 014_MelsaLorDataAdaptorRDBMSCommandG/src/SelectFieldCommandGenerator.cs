/*
 * Builds the select list of a query over a derived table: each field becomes either a computed
 * expression or a reference to the child's column alias, and string columns can be wrapped in a
 * database-specific null-to-empty conversion. The overload taking a field list does the work; the
 * tree-node overload returns an empty string. Expressions come from an ExpressionCommandGenerator
 * found through TypeUtil from this type and filled from the visitor's ContextData, and the
 * conversion comes from a factory given SpecificNamespaceForConvertNullToEmpty. The protected
 * helpers classify tree shapes around grouping and null-to-empty nodes for subclasses.
 */
using System;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;
using System.Collections.Generic;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Models;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class SelectFieldCommandGenerator : ConditionalOperatorCommandGenerator
    {
        /// <summary>
        /// Null until a subclass sets it; passed unchanged to the convertor factory.
        /// </summary>
        private string _specificNamespaceForConvertNullToEmpty;

        /// <summary>
        /// Filled with the dialect folder, the type prefix and the assembly name of the subclass.
        /// </summary>
        protected string ConvertNullToEmptyNamespace = "MelsaLor.DataAdaptor.RDBMS.{0}.CommandGenerators.ConvertNullToEmptyGenerator.{1}NullToEmptyConvertor, {2}";

        public SelectFieldCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        /// <summary>
        /// This handle the case that need to convert null to empty for special database 
        /// </summary>
        protected virtual string SpecificNamespaceForConvertNullToEmpty
        {
            get { return _specificNamespaceForConvertNullToEmpty; }
            set { _specificNamespaceForConvertNullToEmpty = value; }
        }

        public virtual ExpressionCommandGenerator ExpressionCommandGenerator
        {
            get
            {
                // A new generator is created on every read, so in the field loop each computed
                // field gets its own instance, with functions, parameters and raw fields assigned
                // from ContextData.
                var generator =
                    (ExpressionCommandGenerator)TypeUtil.GetAssignableInstanceFromAssembly(GetType(),
                                                                                           typeof(ExpressionCommandGenerator));
                generator.SupportedFunctions = visitor.ContextData.AllSupportedFunctions;
                generator.Parameters = visitor.ContextData.Parameters;
                generator.RawFields = visitor.ContextData.RawFields;
                return generator;
            }
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            // The tree-node form yields nothing; a select list comes only from the overload with
            // explicit fields.
            return string.Empty;
        }

        /// <summary>
        /// Builds "SELECT list FROM (child) alias" for the given fields. A field with a calculated
        /// tree is computed where the node asks for it (or where a grouping aggregates it);
        /// otherwise its column alias from the child is taken. At the top, string columns go
        /// through the database's null-to-empty conversion when that setting is on.
        /// </summary>
        public virtual string GenerateCommand(string childCommand, List<ReportField> fields, QueryTreeNode node, bool isTopProjection, bool includeAllFieldFromChild, bool performCalculatedField)
        {
            var selectBuilder = new StringBuilder();
            var grouping = node as GroupingOperator;
            // The convertor is looked up only for the top projection, and is null there too when
            // the visitor's ConvertNullToEmpty is off, which disables the string branch below.
            var convertor = isTopProjection ? GetNullToEmptyConvertor() : null;
            // Tracks aliases already emitted; a field whose alias is empty or repeats an earlier
            // one is skipped, so two fields sharing an alias give one column.
            var selected = new HashSet<string>();

            if (includeAllFieldFromChild)
            {
                // With every child column already included through *, only computed fields are
                // appended below; plain fields would repeat columns that * already brings.
                selectBuilder.Append(" *,");
            }

            // A null field list is treated as empty.
            foreach (var field in fields ?? new List<ReportField>())
            {
                var fieldAlias = FieldUtil.GenerateFieldAlias(field, visitor.ContextData, false, true);
                if (string.IsNullOrEmpty(fieldAlias) || !selected.Add(fieldAlias))
                    continue;

                // Example: with performCalculatedField false, a calculated field under a grouping
                // that is not a regrouping and not marked NonAggregatedFunction is computed; the
                // same field under any other node falls through to its alias.
                bool compute = field.CalculatedTree != null
                               && (performCalculatedField || (grouping != null && !field.NonAggregatedFunction && !grouping.IsReGrouping));
                if (compute)
                {
                    var expression = ExpressionCommandGenerator.GenerateCommand(field.CalculatedTree);
                    selectBuilder.AppendFormat(" {0} AS {1}{2}{3},", expression, SqlConstant.ColumPrefix, fieldAlias, SqlConstant.ColumSurfix);
                    continue;
                }
                if (includeAllFieldFromChild)
                    continue;

                QuerySourceField sourceField;
                // TryGetValue means a field id missing from ContextData.Fields falls back to the
                // plain alias instead of throwing; only data type STRING, in any letter case, is
                // converted.
                if (convertor != null && visitor.ContextData.Fields.TryGetValue(field.FieldId, out sourceField)
                    && string.Equals(sourceField.TelteraDataType, "STRING", StringComparison.OrdinalIgnoreCase))
                {
                    selectBuilder.Append(" ");
                    convertor.GenerateSelectCommandFormat(selectBuilder, fieldAlias, null);
                    selectBuilder.Append(",");
                    continue;
                }
                selectBuilder.AppendFormat(" {0}{1}{2},", SqlConstant.ColumPrefix, fieldAlias, SqlConstant.ColumSurfix);
            }

            // Drops the trailing comma, and an empty list becomes " *". Example: plain fields with
            // aliases A and B give " ColumPrefix A ColumSurfix, ColumPrefix B ColumSurfix"
            // followed by FROM (child) and the node's table alias.
            var selectList = selectBuilder.ToString().TrimEnd(',');
            if (string.IsNullOrWhiteSpace(selectList))
                selectList = " *";
            return string.Format("SELECT{0} FROM ({1}) {2}", selectList, childCommand, TableAlias(node));
        }

        /// <summary>
        /// The alias of the derived table a node selects from, unique per node.
        /// </summary>
        protected virtual string TableAlias(QueryTreeNode node)
        {
            // Takes the first eight hex digits of the node Id in "N" format (no hyphens) after a
            // T; a null node falls back to Guid.Empty, so every call with a null node gets the
            // same alias.
            return "T" + (node == null ? Guid.Empty : node.Id).ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Indexes ContextData.Fields directly, so a field id that is not present throws
        /// KeyNotFoundException.
        /// </summary>
        protected string GetFieldNameWithoutFormatting(ReportField field)
        {
            // Do not add formatting for SelectField Command
            string fieldName = visitor.ContextData.Fields[field.FieldId].Name;
            // cannot put sourcealias in the field expression, because it is not correct in some case.
            string fieldAlias = FieldUtil.GenerateFieldAlias(fieldName, field.FieldId, field.SourceAlias);

            return fieldAlias;
        }

        /// <summary>
        /// True only for a GroupingOperator. With null-to-empty conversion on, its child must be a
        /// ConvertNullToEmptyOperator; with it off, the child must be an Operand or a projection
        /// directly over an Operand. So a grouping over an Operand counts only while conversion is
        /// off.
        /// </summary>
        protected bool IsOperandGrouping(QueryTreeNode operatorNode)
        {
            if (operatorNode == null)
                return false;
            if ((operatorNode)as GroupingOperator == null)
                return false;
            
            var groupOperator = operatorNode as GroupingOperator;

            if (visitor.ConvertNullToEmpty)
            {
                if (groupOperator.ChildOperand as ConvertNullToEmptyOperator != null)
                    return true;
                return false;
            }

            if (groupOperator.ChildOperand as Operand != null)
                return true;
            if (groupOperator.ChildOperand as ProjectionOperator != null)
            {
                var projOperator = groupOperator.ChildOperand as ProjectionOperator;
                if (projOperator?.ChildOperand as Operand != null)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True when a ConvertNullToEmptyOperator sits directly over an Operand or a grouping, or
        /// over a projection whose child is one of those; any deeper nesting returns false.
        /// </summary>
        protected bool IsOperandConvertNullToEmpty(QueryTreeNode operatorNode)
        {
            if (operatorNode == null)
                return false;
            if ((operatorNode)as ConvertNullToEmptyOperator == null)
                return false;

            var emptyOperator = operatorNode as ConvertNullToEmptyOperator;

            if (emptyOperator.ChildOperand as Operand != null ||
                emptyOperator.ChildOperand as GroupingOperator != null)
                return true;
            if (emptyOperator.ChildOperand as ProjectionOperator != null)
            {
                var projOperator = emptyOperator.ChildOperand as ProjectionOperator;
                if (projOperator?.ChildOperand as Operand != null
                    || projOperator?.ChildOperand as GroupingOperator != null)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Trims trailing spaces, commas, tabs and line breaks from the list. With the flag it
        /// returns an ORDER BY of the list alone; otherwise it returns the list, a line break and
        /// ORDER BY of the same list. Example: "a, b, " gives "a, b" then "ORDER BY a, b". The
        /// verbatim strings keep their embedded line break and indentation in the output.
        /// </summary>
        private string GetPrefixOfSelectForMultipleDB(StringBuilder selectCommand, bool isSubQueryHavingConvertNullToEmpty)
        {
            if (selectCommand.Length == 0)
                return string.Empty;
            if (isSubQueryHavingConvertNullToEmpty)
            {
                const string orderedConvert = @"ORDER
                                                BY {0}";
                return string.Format(orderedConvert, selectCommand.ToString().TrimEnd(new [] {' ', ',', '\t', '\r', '\n'}));
            }
            const string ordered = @"{0}
                                    ORDER BY {0}";
            return string.Format(ordered, selectCommand.ToString().TrimEnd(new[] { ' ', ',', '\t', '\r', '\n' }));
        }

        /// <summary>
        /// A new factory is made on each call; the result is null when the visitor's conversion
        /// setting is off.
        /// </summary>
        private NullToEmptyConvertor GetNullToEmptyConvertor()
        {
            if (!visitor.ConvertNullToEmpty)
                return null;
            var factory = new ConvertNullToEmptyFactory();            
            return factory.GetNullToEmptyConvertor(SpecificNamespaceForConvertNullToEmpty);
        }        
    }
}
