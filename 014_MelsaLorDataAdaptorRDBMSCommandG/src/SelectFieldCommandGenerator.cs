using System;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// Base for field-level select generation; the overload taking a child command returns an empty
    /// string here and is meant to be overridden.
    /// </summary>
    public class SelectFieldCommandGenerator : ConditionalOperatorCommandGenerator
    {
        private string _specificNamespaceForConvertNullToEmpty;

        /// <summary>
        /// The trailing dot lets a type name be appended to form a full name in this namespace.
        /// </summary>
        protected string ConvertNullToEmptyNamespace = "MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator.";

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
                // Finds a concrete ExpressionCommandGenerator through the assembly of the runtime
                // type, so a database-specific subclass gets its own expression generator.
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
            return string.Empty;
        }

        /// <summary>
        /// Returns the generated alias rather than the raw column name, so callers refer to fields
        /// as the inner query names them.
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
        /// True when the node is a grouping placed directly over the base operand, or over a
        /// projection of it. With null conversion on, the grouping must sit on a ConvertNullToEmpty
        /// node instead.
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
        /// True when the node is a null-to-empty conversion over an operand or grouping, either
        /// directly or through one projection.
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
        /// Turns a comma list into ORDER BY text. For a subquery with null conversion it returns
        /// only the ORDER BY clause; otherwise the list comes first and then ORDER BY. An empty
        /// builder gives an empty string.
        /// </summary>
        private string GetPrefixOfSelectForMultipleDB(StringBuilder selectCommand, bool isSubQueryHavingConvertNullToEmpty)
        {
            if (selectCommand.Length == 0)
                return string.Empty;
            if (isSubQueryHavingConvertNullToEmpty)
            {
                const string orderedConvert = @"ORDER
                                                BY {0}";
                // Trailing separators and whitespace are trimmed, so "a, b, " becomes "a, b".
                return string.Format(orderedConvert, selectCommand.ToString().TrimEnd(new [] {' ', ',', '\t', '\r', '\n'}));
            }
            const string ordered = @"{0}
                                    ORDER BY {0}";
            return string.Format(ordered, selectCommand.ToString().TrimEnd(new[] { ' ', ',', '\t', '\r', '\n' }));
        }

        /// <summary>
        /// Returns null when the setting is off, so every caller must check for null.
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
