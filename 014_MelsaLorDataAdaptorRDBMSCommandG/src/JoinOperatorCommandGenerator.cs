/*
 * Turns a join node of a query expression tree into a SQL SELECT over two already-generated child
 * commands, named TABLE_LEFT and TABLE_RIGHT. GenerateCommand first builds a template in which
 * {0}..{4} are left open, with doubled braces so the first string.Format keeps them. It then
 * appends one condition per relationship key join, and finally fills in the child commands, both
 * join-field expressions and the join type. Field names come from visitor.ContextData.Fields, and
 * comparison values are registered in visitor.ContextData.Parameters. DateTime join fields can be
 * wrapped in a date-only function that is parsed and rendered by an ExpressionCommandGenerator.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using static MelsaLor.Framework.Constants.SpecialCharacter;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public partial class JoinOperatorCommandGenerator : BinaryOperatorCommandGenerator
    {
        /// <summary>
        /// Backing field for SelectFieldCommandFormat, which creates it on first access and reuses
        /// it for the life of this generator.
        /// </summary>
        protected SelectFieldCommandFormat selectFieldCommandFormat;

        public JoinOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        protected virtual SelectFieldCommandFormat SelectFieldCommandFormat
        {
            get
            {
                if (selectFieldCommandFormat == null)
                {
                    selectFieldCommandFormat = new SelectFieldCommandFormat();
                }
                return selectFieldCommandFormat;
            }
        }

        /// <summary>
        /// Each access returns a new NameFormatter, so subclasses override this property to change
        /// how parameter names are written.
        /// </summary>
        public virtual NameFormatter NameFormatter
        {
            get { return new NameFormatter(); }
        }

        /// <summary>
        /// Each access finds a type assignable to ExpressionCommandGenerator in the assembly of
        /// this generator's runtime type and creates it by reflection. It is given the context's
        /// functions and Parameters, so parameters it adds land in the same collection as those
        /// from FormatParameterName.
        /// </summary>
        public virtual ExpressionCommandGenerator ExpressionCommandGenerator
        {
            get
            {
                var expressionCommandGenerator = TypeUtil.GetAssignableInstanceFromAssembly(GetType(), typeof(ExpressionCommandGenerator), new object[0]) as ExpressionCommandGenerator;
                expressionCommandGenerator.SupportedFunctions = visitor.ContextData.AllSupportedFunctions;
                expressionCommandGenerator.Parameters = visitor.ContextData.Parameters;
                return expressionCommandGenerator;
            }
        }

        /// <summary>
        /// Result shape for an inner join with no key joins: "SELECT TABLE_LEFT.* FROM ((left)
        /// TABLE_LEFT INNER JOIN (right) TABLE_RIGHT ON TABLE_LEFT.a = TABLE_RIGHT.b)WHERE 1=1 ".
        /// Key-join conditions are appended after the WHERE.
        /// </summary>
        public override string GenerateCommand(MelsaLor.Framework.Components.QueryExpressionTree.Operator.BinaryOperator binaryOperator, string leftCommand, string rightCommand)
        {
            // The cast is unchecked, so a BinaryOperator that is not a JoinOperator leaves
            // joinOperator null and fails on the next line.
            var joinOperator = binaryOperator as JoinOperator;
            var relationship = joinOperator.JoinRelationship;
            // Writes an empty list back onto the relationship, so later code can call Any() and
            // foreach without null checks.
            relationship.RelationshipKeyJoins = relationship.RelationshipKeyJoins ?? new List<RelationshipKeyJoin>();
            var query = new StringBuilder();
            var defaultOperator = string.Empty;
            // The setting is read once here and passed down to every field command, so all join
            // fields in one command trim time the same way.
            var trimTimeInJoin = visitor.ContextData.OtherSetting.TrimTimeInJoinsValue;

            //Setting for generate join command.
            var SelectedTableField = GenerateSelectedTableField(joinOperator);
            // When only the left child is selected, the literal "{RecursiveTableText}" text stands
            // in for TABLE_LEFT, both in the FROM clause and in GenerateSelectedTableField.
            var tableIdentificationText = joinOperator.SelectLeftChildOnly ? "{RecursiveTableText}" : string.Empty;
            var tableIdentificationCommand = !string.IsNullOrEmpty(tableIdentificationText) ? " 1 = 1 " : string.Empty;
            var ComparisonOperator = GetJoinComparisonOperator(relationship.ComparisonOperator);

            //cross join
            if (IsCrossJoin(relationship))
            {
                query.Append(string.Format("SELECT {0} FROM {1}, {2}", SelectedTableField, "{0}", "{1}"));
                return string.Format(query.ToString(), leftCommand, rightCommand);
            }

            //condition check null
            if (joinOperator.AllowJoinOnNull)
            {
                // Single braces here are filled now (select list, identification text, operator,
                // trailing condition). Doubled braces survive as {0}..{3} for the final Format,
                // and they also repeat TABLE_LEFT.{2} in the IS NULL test.
                query.Append(string.Format("SELECT {0} FROM ({1}({{0}}) TABLE_LEFT LEFT JOIN ({{1}}) TABLE_RIGHT ON TABLE_LEFT.{{2}}{2} TABLE_RIGHT.{{3}}) WHERE TABLE_LEFT.{{2}} IS NULL {3} ",
                                           SelectedTableField, tableIdentificationText, ComparisonOperator.Operator, tableIdentificationCommand));
            }
            else
            {
                // Same template as the branch above, but it keeps {4} open for the relationship's
                // JoinType and ends in "WHERE 1=1 ", so each key join can be appended with a
                // leading connector.
                query.Append(string.Format("SELECT {0} FROM ({1}({{0}}) TABLE_LEFT {{4}} JOIN ({{1}}) TABLE_RIGHT ON TABLE_LEFT.{{2}}{2}TABLE_RIGHT.{{3}}{3})WHERE 1=1 ", SelectedTableField, tableIdentificationText, ComparisonOperator.Operator, tableIdentificationCommand));
            }

            //condition key join in TABLE_LEFT TABLE_RIGHT on {keyjoin}
            if (relationship.RelationshipKeyJoins.Any())
            {
                foreach (var keyJoin in relationship.RelationshipKeyJoins)
                {
                    // Field-to-field key joins and field-to-value key joins go through different
                    // paths, so that only the value path registers parameters.
                    if (IsJoinOnField(keyJoin))
                    {
                        ProcessRelationshipKeyjoinOnField(joinOperator, query, trimTimeInJoin, tableIdentificationText, tableIdentificationCommand, keyJoin);
                    }
                    else
                    {
                        ProcessRelationshipKeyJoinOnValue(joinOperator, query, trimTimeInJoin, tableIdentificationText, keyJoin, "");
                    }
                }
            }

            //condition last join: left join field, right join field
            var joinCondition = GenerateJoinCommand(relationship, joinOperator
                                               , relationship.JoinFieldId
                                               , relationship.Alias
                                               , trimTimeInJoin);

            var joinConditionRightChild = GenerateJoinCommand(relationship, joinOperator
                                               , relationship.ForeignFieldId
                                               , relationship.ForeignAlias
                                               , trimTimeInJoin);
            
            // Argument order must match the placeholders built above: 0 left command, 1 right
            // command, 2 left join field, 3 right join field, 4 JoinType.
            return string.Format(query.ToString(), leftCommand, rightCommand, joinCondition, joinConditionRightChild, joinOperator.JoinRelationship.JoinType);
        }

        /// <summary>
        /// RelationshipKeyJoin will be join on ralationship. Exam: A.Aid = B.AId and B.Bid = C.Bid and a = 5. Condition a= 5 will is comparison with value not compare with field in this method and it will be processed in ProcessRelationshipKeyJoinOnValue.
        /// </summary>
        /// <param name="joinOperator"></param>
        /// <param name="query"></param>
        /// <param name="TrimTimeInJoin"></param>
        /// <param name="leftTable"></param>
        /// <param name="rightTable"></param>
        /// <param name="keyJoin"></param>
        protected void ProcessRelationshipKeyjoinOnField(JoinOperator joinOperator, StringBuilder query, bool TrimTimeInJoin, string leftTable, string rightTable, RelationshipKeyJoin keyJoin, string defaultOperator="")
        {
            // Each side is rendered with its own source alias, so the two fields of one key join
            // can belong to different tables.
            var joinFieldCommand = GetJoinFieldCommand(joinOperator, keyJoin.JoinFieldId, keyJoin.JoinSourceAlias, TrimTimeInJoin);//tableAlias
            var foreignFieldCommand = GetJoinFieldCommand(joinOperator, keyJoin.ForeignFieldId, keyJoin.ForeignSourceAlias, TrimTimeInJoin);
            var joinOn = GetJoinOnOperator(keyJoin);
            // When the key join's operator is not found in the join-operator table, equality is
            // used.
            joinOn = string.IsNullOrEmpty(joinOn) ? " = " : joinOn;
            // keyJoin.Operator is the connector that links this condition to the text already in
            // the query; a non-empty defaultOperator takes its place.
            var comparisonOperator = string.IsNullOrEmpty(defaultOperator) ? keyJoin.Operator : defaultOperator;
            //process command key join in table
            if (joinOperator.AllowJoinOnNull)
            {
                query.Append(string.Format(@" OR CASE WHEN ({0}.{1}{2}{3}.{4}) THEN 'NoCompare' ELSE 'No'END = 'No' AND ({5}.{6}{2}{3}.{7})"
                                                                                                              , comparisonOperator
                                                                                                              , leftTable
                                                                                                              , joinFieldCommand
                                                                                                              , joinOn
                                                                                                              , rightTable
                                                                                                              , foreignFieldCommand
                                                                                                              , leftTable
                                                                                                              , joinFieldCommand
                                                                                                              , rightTable
                                                                                                              , foreignFieldCommand
                                                                                                              ));
            }
            else
            {
                query.Append(string.Format(@" AND {5}.{0}{1}{2}.{3}"
                                                  , comparisonOperator
                                                  , leftTable
                                                  , joinFieldCommand
                                                  , joinOn
                                                  , rightTable
                                                  , foreignFieldCommand
                                                  ));
            }
        }

        /// <summary>
        /// Adds a key-join condition that compares a join field with a value (a = 5) rather than
        /// with another field: the value comes from GetForeignFieldCommand.
        /// </summary>
        protected void ProcessRelationshipKeyJoinOnValue(JoinOperator joinOperator, StringBuilder query, bool trimTimeInJoin, string leftTable, RelationshipKeyJoin keyJoin, string defaultOperator = "")
        {
            bool isFieldComparison;
            // Besides building the value text, this call can overwrite keyJoin.ComparisonValue for
            // "is blank" and "is not blank" comparisons.
            var valueCommand = GetForeignFieldCommand(keyJoin, out isFieldComparison);
            // An empty value means the comparison key was not in the join-operator table, or its
            // type was neither Operator nor CheckNull. The key join then adds nothing to the
            // query.
            if (string.IsNullOrEmpty(valueCommand))
            {
                return;
            }
            var comparisonOperator = string.IsNullOrEmpty(defaultOperator) ? keyJoin.Operator : defaultOperator;
            var joinFieldCommand = GetJoinFieldCommand(joinOperator, keyJoin.JoinFieldId, keyJoin.JoinSourceAlias, trimTimeInJoin);
            var joinOn = GetJoinOnOperator(keyJoin);
            // Example: connector "AND", left "TABLE_LEFT", field "F1", operator "=", value "@p1"
            // gives " AND TABLE_LEFT.F1 = @p1".
            query.Append(string.Format(" {0} {1}.{2} {3} {4}", comparisonOperator, leftTable, joinFieldCommand, joinOn, valueCommand));
        }

        /// <summary>
        /// True only for an Operator-type comparison with both field ids set. A null id counts as
        /// Guid.Empty through GetValueOrDefault, so a half-filled key join is handled as a value
        /// comparison.
        /// </summary>
        protected bool IsJoinOnField(RelationshipKeyJoin keyJoin)
        {
            var comparisonOperator = GetJoinComparisonOperator(keyJoin.ComparisonOperator);
            if (comparisonOperator.ComparisonType == MelsaLor.Framework.Constants.ComparisonType.Operator)
            {
                return keyJoin.JoinFieldId.GetValueOrDefault() != Guid.Empty
                    && keyJoin.ForeignFieldId.GetValueOrDefault() != Guid.Empty;
            }
            return false;

        }

        /// <summary>
        /// Example: with regrouped fields f1 and f2, the result is "TABLE_LEFT.*," followed by both
        /// select texts joined by commas. With none, the result is "TABLE_LEFT.*".
        /// </summary>
        protected virtual string GenerateSelectedTableField(JoinOperator joinOperator)
        {
            var identificationText = joinOperator.SelectLeftChildOnly ? "{RecursiveTableText}" : "TABLE_LEFT";
            if (joinOperator.ReGroupAggregatedFields != null
                && joinOperator.ReGroupAggregatedFields.Any())
            {
                return string.Format("{0}.*,{1}", identificationText, string.Join(",", joinOperator.ReGroupAggregatedFields
                                                                         .Select(GenerateSelectFieldText)
                                                                         .ToList()));
            }

            return identificationText + ".*";
        }

        /// <summary>
        /// A null key is looked up as "". An unknown key falls back to the entry stored under "",
        /// so the table must hold an entry for the empty key.
        /// </summary>
        private ComparisonOperator GetJoinComparisonOperator(string join)
        {
            var comparisonOperator = DictionaryUtil.GetValueOrDefault(ComparisonOperatorManager.JoinComparisonOperators, join ?? string.Empty, null);

            if (comparisonOperator == null)
            {
                return ComparisonOperatorManager.JoinComparisonOperators[""];
            }
            return comparisonOperator;
        }

        /// <summary>
        /// fieldId.Value throws when the id is null. A null alias is replaced by an empty string
        /// before the column alias is generated.
        /// </summary>
        private string GetJoinFieldCommand(JoinOperator joinOperator, Guid? fieldId, string tableAlias, bool trimTimeInJoin)
        {
            var field = visitor.ContextData.Fields[fieldId.Value];
            var fieldCommand = FieldUtil.GenerateFieldAlias(field.Name, fieldId.Value, tableAlias ?? string.Empty, "", "");
            // Time is trimmed only when the operator does not ignore value formats, the setting is
            // on, and the field is DateTime; otherwise dateCommand stays empty and the plain alias
            // is returned.
            var dateCommand = joinOperator.IgnoreFieldValueFormat == false && trimTimeInJoin && field.TelteraDataType.Equals(TelteraDataType.DateTime) ? FunctionConstant.DateFunction["dateonly"] : string.Empty;
            return GenerateJoinCommand(fieldCommand, dateCommand);
        }

        /// <summary>
        /// Unlike GetJoinComparisonOperator, an unknown key returns an empty string here rather
        /// than the default operator, and callers decide what to use instead.
        /// </summary>
        private string GetJoinOnOperator(RelationshipKeyJoin relationshipKeyJoin)
        {
            var comparisonOperator = DictionaryUtil.GetValueOrDefault(ComparisonOperatorManager.JoinComparisonOperators, relationshipKeyJoin.ComparisonOperator, null);
            if (comparisonOperator != null)
            {
                return comparisonOperator.Operator;
            }
            return string.Empty;
        }

        private string GetForeignFieldCommand(RelationshipKeyJoin keyJoin, out bool isFieldComparison)
        {
            // Runs first because it may rewrite keyJoin.ComparisonValue, which the CheckNull
            // branch below then reads.
            isFieldComparison = IsComparingAtField(keyJoin);
            var comparisonOperator = DictionaryUtil.GetValueOrDefault(ComparisonOperatorManager.JoinComparisonOperators, keyJoin.ComparisonOperator, null);
            if (comparisonOperator == null)
            {
                return string.Empty;
            }
            if (isFieldComparison)
            {
                if (comparisonOperator.ComparisonType == MelsaLor.Framework.Constants.ComparisonType.Operator)
                {
                    // For an Operator comparison, the operator's own Value is stored as a
                    // parameter keyed by the join field id, and the parameter name is returned.
                    return FormatParameterName(keyJoin.JoinFieldId.ToString(), comparisonOperator.Value);
                }
                if (comparisonOperator.ComparisonType == MelsaLor.Framework.Constants.ComparisonType.CheckNull)
                {
                    // For a CheckNull comparison, the (possibly rewritten) ComparisonValue becomes
                    // the parameter value. It is then wrapped in the format that
                    // SelectFieldCommandFormat holds for the operator's data type, if one exists.
                    var fieldCommandText = FormatParameterName(keyJoin.JoinFieldId.ToString(), keyJoin.ComparisonValue);
                    if (SelectFieldCommandFormat.FormatsGetValue.ContainsKey(comparisonOperator.TelteraDataType ?? string.Empty))
                    {
                        var format = SelectFieldCommandFormat.FormatsGetValue[comparisonOperator.TelteraDataType];
                        var result = string.Format(format, fieldCommandText);
                        return result;
                    }
                    return fieldCommandText;
                }
            }
            else
            {
                // A non-field comparison returns ComparisonValue as written, with no parameter.
                return keyJoin.ComparisonValue;
            }
            return string.Empty;
        }

        private bool IsComparingAtField(RelationshipKeyJoin costo)
        {
            // The indexer runs before the null check below, and a null JoinFieldId throws at
            // .Value.
            var costoField = visitor.ContextData.Fields[costo.JoinFieldId.Value];
            var costoFieldAlias = FieldUtil.GenerateFieldAlias(costoField.Name, costo.JoinFieldId.Value, costo.JoinSourceAlias ?? string.Empty, "", "");
            if (costoField == null)
            {
                return false;
            }
            // Only the exact strings "is blank" and "is not blank" count as field comparisons.
            // String fields get the text variants of the blank-check formats, and other types get
            // the general ones.
            if (costo.ComparisonOperator.Equals("is blank"))
            {
                if (costoField.TelteraDataType.Equals(TelteraDataType.String))
                {
                    costo.ComparisonValue = string.Format(FunctionFormat.CheckBlankFormatText, costoFieldAlias);
                    return true;
                }
                costo.ComparisonValue = string.Format(FunctionFormat.CheckBlankFormat, costoFieldAlias);
                return true;
            }
            if (costo.ComparisonOperator.Equals("is not blank"))
            {
                if (costoField.TelteraDataType.Equals(TelteraDataType.String))
                {
                    costo.ComparisonValue = string.Format(FunctionFormat.CheckNotBlankFormatText, costoFieldAlias);
                    return true;
                }
                costo.ComparisonValue = string.Format(FunctionFormat.CheckNotBlankFormat, costoFieldAlias);
                return true;
            }
            return false;
        }

        private string FormatParameterName(string key, string value)
        {
            // A key that contains any special character is replaced by its MD5 hash before it is
            // used as a parameter key.
            var hashKey = key.Any(x => SpecialCharacters.Contains(x)) ? FieldUtil.GetMd5Hash(key, "x") : key;
            // The auto-increase dictionary decides the final key, which is prefixed with "@" and
            // passed through NameFormatter.
            return this.NameFormatter.FormatParameter(string.Format("@{0}", visitor.ContextData.Parameters.AddToAutoIncreaseDictionary(hashKey, value)));
        }

        protected string GenerateJoinCommand(Relationship relationship, JoinOperator joinOperator
                                       , Guid? fieldId
                                       , string joinFieldAlias
                                       , bool TrimTimeInJoin)
        {
            // Unlike GetJoinFieldCommand, this overload passes the alias on without replacing
            // null, and it takes the id for the alias from the field record.
            var field = visitor.ContextData.Fields[fieldId.Value];
            var leftColumn = FieldUtil.GenerateFieldAlias(field.Name, field.Id, joinFieldAlias, "", "");

            var dateFormat = joinOperator.IgnoreFieldValueFormat == false && TrimTimeInJoin && field.TelteraDataType.Equals(TelteraDataType.DateTime) ? FunctionConstant.DateFunction["dateonly"] : string.Empty;

            return GenerateJoinCommand(leftColumn, dateFormat);
        }

        private bool IsCrossJoin(Relationship relationship)
        {
            // The comparison is case-sensitive, so "cross" or "CROSS" is not treated as a cross
            // join, and a null JoinType throws.
            return relationship.JoinType.Equals("Cross", StringComparison.CurrentCulture);
        }

        private string GenerateJoinCommand(string fieldName, string fieldFormat)
        {
            if (string.IsNullOrEmpty(fieldFormat))
            {
                // Without a date function the join field is its column alias as it stands.
                return fieldName;
            }
            // The date function template is filled with the column alias and then parsed into a
            // token tree. That lets ExpressionCommandGenerator render it as the dialect's SQL
            // instead of the raw template.
            var generatedCommand = string.Format(fieldFormat, fieldName);
            var expressionParser = new ExpressionParser(generatedCommand, false);
            var tokenTree = expressionParser.BuildTree();
            var result = this.ExpressionCommandGenerator.GenerateCommand(tokenTree);
            return result;
        }

        private string GenerateSelectFieldText(ReportField reportField)
        {
            return string.Format("{1}.{2} {0}{2}{0}", "{", FieldUtil.GenerateFieldAlias(reportField, visitor.ContextData), "}");
        }
    }
}
