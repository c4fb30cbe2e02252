/*
 * Builds the SQL for one data-source leaf of the query tree: a SELECT of aliased fields from a
 * table, a custom subquery or a stored procedure's result, plus an optional WHERE from the
 * operand's filter. For stored procedures, GenerateQueryHeaderFooter appends a script to the
 * shared context's QueryHeader and QueryFooter that fills a global temporary table, and the SELECT
 * then reads from that table. When a custom table definition carries a common table expression,
 * the definition moves into the context's CTE list, which the outer generator places ahead of the
 * whole command. AppendField renders each field, choosing either a configured format or a
 * type-based wrapper.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public partial class OperandCommandGenerator : ICommandGenerator
    {
        /// <summary>
        /// Supplies ContextData, whose Fields, Parameters, header, footer and CTE list this
        /// generator reads and appends to.
        /// </summary>
        protected QueryTreeCommandGeneratorVisitor visitor;

        /// <summary>
        /// Upper-cased source data types that become NVARCHAR(500) columns in the stored
        /// procedure's temporary table; for example "varchar2" upper-cases to VARCHAR2 and matches.
        /// </summary>
        protected List<string> textType = new List<string> { "STRING","[]","CHAR","NVARCHAR","VARCHAR", "VARCHAR2", "CLOB", "NCHAR", "NCLOB" };
        protected List<string> decimalType = new List<string> { "DECIMAL" };
        /// <summary>
        /// Precision and scale appended to DECIMAL columns, giving DECIMAL(10,8).
        /// </summary>
        protected string scaleDigits = "10,8";

        /// <summary>
        /// Stands in an inserted row for a cursor-typed parameter until the cursor block is
        /// formatted, where it becomes repeateCursorParamHeader.
        /// </summary>
        public const string repeateCursorParamPlaceholder = "#CURSOR_PARAM#";
        public const string repeateCursorParamHeader = "CURSOR_ROW";

        public OperandCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
        {
            this.visitor = visitor;
        }

        private SelectFieldCommandFormat selectFieldCommandFormat;

        /// <summary>
        /// Created on first access and then reused for the life of this generator.
        /// </summary>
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
        /// Each access builds a new generator bound to the shared ExpressionCommandGeneratorVisitor
        /// instance; the cast and right-trim properties below work the same way.
        /// </summary>
        public virtual DateAddTokenCommandGenerator DateAddTokenCommandGenerator
        {
            get
            {
                return new DateAddTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);
            }
        }

        public virtual CastTokenCommandGenerator CastTokenCommandGenerator
        {
            get
            {
                return new CastTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);
            }
        }

        public virtual RightTrimTokenCommandGenerator RightTrimTokenCommandGenerator
        {
            get
            {
                return new RightTrimTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);
            }
        }

        /// <summary>
        /// Assembles " SELECT fields FROM source " and appends " WHERE filter" when the filter
        /// yields text. When CanSelectQuerySource returns false, only the source text comes back,
        /// with no SELECT and no WHERE.
        /// </summary>
        public string GenerateCommand(QueryTreeNode treeNode)
        {
            Operand operand = Operand.GetData(treeNode);

            StringBuilder commandBuilder = new StringBuilder();
            string command = string.Empty;
            // The filter text is built before the source and fields, and is empty when the operand
            // has no FilterConditional.
            string whereCommand = WhereCommand(operand);

            commandBuilder.Append(" SELECT {0} FROM {1} ");
            StringBuilder fieldBuilder = new StringBuilder();
            // The default source is the category plus the bracketed name, for example
            // dbo.[Orders]; the stored procedure and custom table branches below replace it.
            string source = string.Format("{0}.[{1}]", operand.QuerySource.QuerySourceCategoryName, operand.QuerySource.Name);

            var filterFields = operand.QuerySource.QuerySourceFields;
            // The match is case-sensitive. This branch writes the temp table script into the
            // context, swaps the source for the temp table name, and leaves cursor-typed fields
            // out of the select list.
            if (operand.QuerySource.Type.Equals("StoredProcedure"))
            {
                source = GenerateQueryHeaderFooter(operand.QuerySource, operand.Parameters);
                filterFields = operand.QuerySource.QuerySourceFields.Where(x => !IsCursorDataType(x)).ToList();
            }
            foreach (var field in filterFields)
            {
                // The alias combines the context's field name for this Id with the operand alias.
                // It is stored on the field as HashedName for every field, including fields with
                // an Expression, which are not selected here.
                var aliasName = FieldUtil.GenerateFieldAlias(this.visitor.ContextData.Fields[field.Id].Name,
                                                 field.Id,
                                                 operand.Alias,
                                                 string.Empty,
                                                 string.Empty);
                field.HashedName = aliasName;
                if (string.IsNullOrEmpty(field.Expression))
                {
                    // Only fields without an Expression are selected; the operand's timezone
                    // offset in hours is passed on for DATETIME shifting.
                    this.AppendField(fieldBuilder, aliasName, field,Convert.ToDouble(operand.TimezoneForDataOffset));
                }
            }

            //Build CTE
            if (operand.QuerySource.Type.Equals("Table", StringComparison.OrdinalIgnoreCase))
            {
                // A custom table's definition is used as a parenthesised subquery. If it holds a
                // common table expression, the definition goes into the context once (an
                // exact-text duplicate is skipped) and only the body stays inline.
                if (operand.QuerySource.IsCustomQuerySource)
                {
                    string customDefinition = operand.QuerySource.CustomDefinition;
                    if (CommonTableExpressionUtils.IsCommonTableExpression(operand.QuerySource.CustomDefinition))
                    {
                        string commonTableExpressionDefinition = CommonTableExpressionUtils.ExtractCommonTableExpressionDefinition(operand.QuerySource.CustomDefinition);
                        if (!visitor.ContextData.CommonTableExpressions.Any(cte => cte == commonTableExpressionDefinition))
                        {
                            visitor.ContextData.CommonTableExpressions.Add(commonTableExpressionDefinition);
                        }
                        customDefinition = CommonTableExpressionUtils.ExtractCommonTableExpressionBody(operand.QuerySource.CustomDefinition);
                    }

                    source = $"({customDefinition})";
                }
            }

            if (this.CanSelectQuerySource(operand.QuerySource))
            {
                // TrimEnd removes every trailing comma and space left by AppendField, so " a AS x,
                // b AS y," becomes " a AS x, b AS y".
                command = string.Format(commandBuilder.ToString(), fieldBuilder.ToString().TrimEnd(", ".ToCharArray()), source);

                if (!string.IsNullOrEmpty(whereCommand))
                {
                    command = string.Format("{0} WHERE {1}", command, whereCommand);
                }
            }
            else
            {
                command = source;
            }

            return command;
        }

        /// <summary>
        /// Delegates to FilterCommandGenerator with the visitor's context.
        /// </summary>
        private string WhereCommand(Operand operand)
        {
            string command = string.Empty;

            if (operand.FilterConditional != null)
            {
                var selectionOperator = operand.FilterConditional;
                FilterGenerators.FilterCommandGenerator commandGenerator = new FilterGenerators.FilterCommandGenerator(this.visitor.ContextData);
                command = commandGenerator.GenerateFilterCondition(selectionOperator);
            }

            return command;
        }

        /// <summary>
        /// Writes the stored procedure script into the context and returns the global temporary
        /// table name ("##" plus a name from FieldUtil with suffix "T"), which the caller then
        /// selects from. QueryHeader and QueryFooter are appended to, so each procedure operand in
        /// one query adds its own script, and the footer gains a "select * from ##name" for this
        /// table.
        /// </summary>
        protected virtual string GenerateQueryHeaderFooter(QuerySource querySource, List<ReportFilterField> filterParameters)
        {
            string head = @"if object_id ('tempdb..##{0}') is null
                            BEGIN 

                                IF OBJECT_ID (N'{3}', N'P') IS NULL 
                                    CREATE PROCEDURE {3} {1} AS BEGIN SET NOCOUNT ON; SELECT 1; END 

                                create table ##{0} ({2})
                                insert into ##{0} exec {3} {4}
                            END
                    ";
            string declared = @"IF {0}
                                BEGIN 
                                    PRINT 'already created'
                                END
                                ELSE
                                BEGIN
                                    print 'not created'
                                    DROP TABLE IF EXISTS ##{1};
                                   {2}
                                END
                            ";

            string footer = @"
                                IF EXISTS (SELECT * FROM tempdb.dbo.sysobjects o WHERE o.xtype = 'U' and o.id = object_id(N'tempdb..##{0}'))
                                BEGIN 
                                   DROP TABLE ##{0};
                                END
                        ";

            var tempTableName = FieldUtil.GenerateQuerySourceName(querySource.Name, querySource.Id, "T");
            StringBuilder declareBuilder = new StringBuilder();
            StringBuilder paramBuilder = new StringBuilder();
            StringBuilder paramDefinitionBuilder = new StringBuilder();
            StringBuilder insertParamBuilder = new StringBuilder();


            var fields = querySource.QuerySourceFields;
            // All fields, ordered by Type and then Position, define the temp table columns; the
            // parameter fields, reordered by Position alone, are the values passed to the
            // procedure.
            var mandaoryFields = fields.OrderBy(x => x.Type).ThenBy(x => x.Position).ToList();
            var sortedFields = mandaoryFields.Where(x => IsParameterField(x)).OrderBy(x => x.Position).ToList();
            
            foreach (var mandaoryField in mandaoryFields)
            {
                string dataType = mandaoryField.DataType.ToUpper();

                // Text types collapse to NVARCHAR(500) before the decimal check, so the two
                // mappings never both apply; for example "decimal" becomes DECIMAL(10,8).
                if (textType.Contains(dataType))
                {
                    dataType = "NVARCHAR(500)";
                }

                if(decimalType.Contains(dataType))
                {
                    dataType = string.Format("{0}({1})", dataType, scaleDigits);
                }

                paramDefinitionBuilder.AppendFormat("{0} {1}, ", mandaoryField.Name, dataType);

                // Non-parameter fields are listed by name for the execute part.
                if (!IsParameterField(mandaoryField))
                {
                    insertParamBuilder.AppendFormat("{0}, ", mandaoryField.Name);
                }
            }
            // Stays true when there are no parameter fields, so the declare section is still
            // emitted.
            bool allowParameter = true;

            // Each parameter field is matched to the filter named "@" plus the field name
            // (case-sensitive). The first parameter that fails CheckUsedAllowParameterValue stops
            // the loop and empties both the declare section and the footer; values already
            // registered earlier in the loop remain in the context's Parameters.
            foreach (var field in sortedFields)
            {
                string paramValue = string.Empty;
                var filterParam = filterParameters.FirstOrDefault(x => x.ParameterName.Equals($"@{field.Name}"));

                allowParameter = CheckUsedAllowParameterValue(field, filterParam);

                if (!allowParameter)
                {
                    break;
                }
                
                paramValue = ModifiedFilterParamValue(filterParam);

                // Registers the value in the shared Parameters under the field name with any
                // leading "@" and every "[]" removed, so "@Ids[]" registers as "Ids". The returned
                // name is written after the parameter in both the argument list and the DECLARE.
                var tempParam = FieldUtil.AddToAutoIncreaseDictionary(this.visitor.ContextData.Parameters, field.Name.TrimStart('@').Replace("[]", ""), paramValue);
                paramBuilder.AppendFormat("@{0} {1}, ", field.Name.TrimStart('@'), tempParam);
                declareBuilder.AppendFormat("DECLARE @{0} {1};", field.Name.TrimStart('@'), tempParam);
            }

            string source = string.Format("{0}.[{1}]", querySource.QuerySourceCategoryName, querySource.Name);
            string execucteCommandPart = string.Format("exec {0} {1}", tempTableName, insertParamBuilder.ToString().TrimEnd(", ".ToCharArray()));

            declared = (allowParameter) ? string.Format(declared, execucteCommandPart, source, paramBuilder.ToString().TrimEnd(", ".ToCharArray())) : string.Empty;
            // The footer is kept only when at least one parameter field exists and none was
            // rejected.
            footer = (sortedFields.Count > 0 && allowParameter != false) ? string.Format(footer, tempTableName, declareBuilder.ToString().TrimEnd("; ".ToCharArray())) : string.Empty;

            string query = string.Format(head, tempTableName, paramDefinitionBuilder.ToString().TrimEnd(", ".ToCharArray()), declared, footer);
            string output = string.Format("select * from ##{0}", tempTableName);

            // The script is appended rather than assigned, so scripts from earlier procedure
            // operands in the same query stay ahead of this one.
            this.visitor.ContextData.QueryHeader += query;
            this.visitor.ContextData.QueryFooter += output;

            return string.Format("##{0}", tempTableName);
        }

        /// <summary>
        /// A parameter is used only when a filter exists for it, its value is "Threshold" (any
        /// case), and its FilteredValue is one of the two bested types. For the Name type, at least
        /// one non-blank user value must remain.
        /// </summary>
        /// <summary>Whether a procedure source with no parameter fields runs.</summary>
        protected virtual bool DoNotCheckUseParameterValue => true;

        /// <summary>
        /// The checks run in order: a missing filter, then a tenant-matched field whose value is
        /// exactly "TENANT_ID", then the Threshold and FilteredValue rules. The first failure
        /// returns false.
        /// </summary>
        protected virtual bool CheckUsedAllowParameterValue(QuerySourceField querySourceField, ReportFilterField filterParam)
        {
            //Not Used
            if (filterParam == null)
                return false;

            //Used and not required 
            if(querySourceField.MatchedTenant)
            {
                if (filterParam.Value.Equals("TENANT_ID"))
                    return false;
            }

            const string THRESHOLD = "Threshold";

            if (!THRESHOLD.Equals(filterParam.Value, StringComparison.CurrentCultureIgnoreCase))
                return false;

            // A null result from FromJson falls through to false.
            var filteredValue = MelsaLor.Framework.Models.FilteredValueExtendedProperty.FromJson(querySourceField.FilteredValue);
            if(filteredValue != null)
            {
                if(filteredValue.Type == MelsaLor.Framework.Constants.ReportConstants.ParameterNameBested || filteredValue.Type == MelsaLor.Framework.Constants.ReportConstants.ParameterTopBested)
                {
                    if (filteredValue.Type == MelsaLor.Framework.Constants.ReportConstants.ParameterNameBested)
                    {
                        // Blank and whitespace-only entries are removed from the parsed list
                        // before counting, so a list holding only blanks counts as empty.
                        var removeBlankValues = filteredValue.UserDefinedValues.RemoveAll(x => string.IsNullOrWhiteSpace(x));

                        if (filteredValue.UserDefinedValues.Count > 0)
                            return true;
                    }
                    else
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The value a used parameter filter hands to the procedure.
        /// </summary>
        protected virtual string ModifiedFilterParamValue(ReportFilterField filterParam)
        {
            // A null filter or a null value yields an empty string; subclasses can override this
            // to reshape the value.
            return filterParam?.Value ?? string.Empty;
        }

        protected bool IsParameterField(QuerySourceField field)
        {
            return (field.BIType == MelsaLor.Framework.Constants.QuerySourceFieldType.Parameter);
        }

        protected bool IsCursorDataType(QuerySourceField field)
        {
            // Upper-casing lets "cursor" or "Ref Cursor" match as well.
            var dataType = field.DataType.ToUpper();

            if (dataType.Equals("CURSOR", StringComparison.CurrentCultureIgnoreCase)
                || dataType.Equals("REF CURSOR", StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returning false makes GenerateCommand hand back the bare source text instead of a
        /// SELECT.
        /// </summary>
        protected virtual bool CanSelectQuerySource(QuerySource querySource)
        {
            return true;
        }

        /// <summary>
        /// Every branch appends " expr AS alias," with a trailing comma that the caller trims. A
        /// configured format for the data type takes priority over the Teltera type rules.
        /// </summary>
        private void AppendField(StringBuilder commandBuilder, string aliasName, QuerySourceField field, double added = 0)
        {
            // The configured format receives the field name as {0}. This lookup uses DataType
            // exactly as given, while the checks below compare TelteraDataType ignoring case.
            if (this.SelectFieldCommandFormat.Formats.ContainsKey(field.DataType))
            {
                string format = this.SelectFieldCommandFormat.Formats[field.DataType];
                string fieldName = string.Format(format, field.Name);
                commandBuilder.AppendFormat(" {0} AS {1},", fieldName, aliasName);
                return;
            }

            if(field.TelteraDataType != null)
            {
                if (field.TelteraDataType.Equals("DATETIME", StringComparison.OrdinalIgnoreCase))
                {
                    var castedData = CastTokenCommandGenerator.GenerateSelfCommand(string.Format(" {0} ", field.Name), "DATETIME", false);
                    // The offset in hours becomes whole minutes, truncated toward zero: 5.5 gives
                    // 330, -3.75 gives -225, and 5.508 gives 330.
                    var dateAddedData = DateAddTokenCommandGenerator.GenerateSelfCommand("MI", ((int)(added * 60)).ToString(), castedData);
                    commandBuilder.AppendFormat(" {0} AS {1},", dateAddedData, aliasName);
                    return;
                }
            }

            if(field.TelteraDataType != null)
            {
                if (field.TelteraDataType.Equals("STRING", StringComparison.OrdinalIgnoreCase))
                {
                    // STRING columns are wrapped by the right-trim generator, with the name padded
                    // by a space on each side.
                    var rightTrimmedData = RightTrimTokenCommandGenerator.GenerateSelfCommand(string.Format(" {0} ", field.Name));
                    commandBuilder.AppendFormat(" {0} AS {1},", rightTrimmedData, aliasName);
                    return;
                }
            }

            // Any other type, or a null TelteraDataType, is selected as it is.
            commandBuilder.AppendFormat(" {0} AS {1},", field.Name, aliasName);
        }
    }
}
