/*
 * Builds the Oracle text for a query-source operand and records the PL/SQL that must run around
 * the main query. GenerateQueryHeaderFooter declares the source's columns and binds each
 * parameter's filter value into the shared context's Parameters under a generated name. It then
 * assembles a cursor block and a view-creation footer. The assembled header is merged into
 * visitor.ContextData.QueryHeader, either in place of a marker or appended to it, and the footer
 * receives that marker once, followed by the view statements. The method returns the generated
 * source name, which stands for the operand in the query.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Models;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Utility;
using System.Text;
using MelsaLor.Framework.Models.ReportDesigner;
using System;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleOperandCommandGenerator : OperandCommandGenerator
    {
        /// <summary>
        /// Upper-case Oracle type names, grouped for matching against each field's upper-cased
        /// DataType in the column loop.
        /// </summary>
        List<string> bigIntList = new List<string>() { "LONG" };
        List<string> intList = new List<string>() { "INT", "INT16", "INT32" };
        List<string> decimalList = new List<string>() { "NUMBER", "DEC", "DOUBLE PRECISION", "FLOAT", "FLOAT4" };
        /// <summary>
        /// Types matched last in the column loop, after the three lists above.
        /// </summary>
        List<string> scaleDigitsList = new List<string>() { "INTERVAL YEAR", "INTERVAL DAY", "FLOAT","NUMBER" };
        /// <summary>
        /// PL/SQL block template that declares a cursor variable, opens it for a query and hands it
        /// back with dbms_sql.return_result; its slots are filled with string.Format during the
        /// call.
        /// </summary>
        string queryHeader = "DECLARE V_CONTOSO_DATAADAPTER_RESULTSET {0};{1} BEGIN  {2} OPEN V_CONTOSO_DATAADAPTER_RESULTSET FOR {3};  {4} dbms_sql.return_result(V_CONTOSO_DATAADAPTER_RESULTSET); END;";
        /// <summary>
        /// The same block without the slot for statements before OPEN. It is used only when a
        /// parameter is cursor-typed and every parameter value passed its check.
        /// </summary>
        string queryHeader_NoParamsInCommande = "DECLARE V_CONTOSO_DATAADAPTER_RESULTSET {0};{1} BEGIN OPEN V_CONTOSO_DATAADAPTER_RESULTSET FOR {2};  {3} dbms_sql.return_result(V_CONTOSO_DATAADAPTER_RESULTSET); END;";
        /// <summary>
        /// Cursor loop template: opens {0}_CURSOR, fetches each row into {3} and runs {4} for that
        /// row until %NOTFOUND.
        /// </summary>
        string cursorResultSetHeader = @"{2} DECLARE {0}_CURSOR {1};    BEGIN OPEN {0}_CURSOR FOR {2}; LOOP FETCH {0}_CURSOR INTO {3};   EXIT WHEN {0}_CURSOR%NOTFOUND; {4} END LOOP;";
        // Prefix of the bind names given to parameter values, and the array marker dropped from them.
        const string AutoDsColName_Prefix = "AUTODS_";
        const string DataSourceObject = "[]";
        const string FROM_DUAL = "FROM DUAL";
        // Marks, in the footer, where a later query source's header goes.
        const string SelfCommandTag = "/*{0}*/";
        /// <summary>
        /// Filled with the generated source name, then placed after that name in the CREATE VIEW
        /// statement.
        /// </summary>
        string cursorAppendRow = @"{0} EXCEPTION WHEN OTHERS THEN NULL; END;";

        public OracleOperandCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }

        /// <summary>
        /// Both this generator and the cast generator below are built with a null visitor rather
        /// than one passed in.
        /// </summary>
        public override DateAddTokenCommandGenerator DateAddTokenCommandGenerator
        {
            get { return new OracleDateAddTokenCommandGenerator(null); }
        }

        public override CastTokenCommandGenerator CastTokenCommandGenerator
        {
            get { return new OracleCastTokenCommandGenerator(null); }
        }

        /// <summary>
        /// Reads visitor.ContextData.QueryHeader and QueryFooter without null checks, so both must
        /// be set before the call; filterParameters must also be non-null once a non-cursor
        /// parameter field is found.
        /// </summary>
        protected override string GenerateQueryHeaderFooter(QuerySource querySource, List<ReportFilterField> filterParameters)
        {
            var tableName = MelsaLor.Framework.Utility.FieldUtil.GenerateQuerySourceName(querySource.Name, querySource.Id, string.Empty);

            // Declares a single Varchar2 IN argument and is filled with a shortened source name.
            string parameterDeclare = @"({0} IN Varchar2) AS";
            var columnBuilder = new StringBuilder();
            var selectBuilder = new StringBuilder();
            var insertBuilder = new StringBuilder();
            var autoDataSourceColumnNameBuilder = new StringBuilder();
            var autoDataSourceColumnValueBuilder = new StringBuilder();
            var querySourceFields = querySource.QuerySourceFields;
            // Sorting by Type and then by Position fixes the order of columns and binds;
            // parameterFields keeps the same order.
            var sortedQuerySourceFields = querySourceFields.OrderBy(x => x.Type).ThenBy(x => x.Position).ToList();
            var parameterFields = sortedQuerySourceFields.Where(r => IsParameterField(r)).ToList();

            // Cursor-typed fields add no columns. Every other field is declared with its type, and
            // only non-parameter fields also go into the select list and the two auto data source
            // lists.
            foreach (var field in sortedQuerySourceFields)
            {
                var dataType = field.DataType.ToUpper();
                if (!IsCursorDataType(field))
                {
                    if (bigIntList.Contains(dataType))
                    {
                        dataType = string.Format("{0}", dataType);
                    }
                    else if (intList.Contains(dataType))
                    {
                        dataType = string.Format("{0}", dataType);
                    }
                    else if (decimalList.Contains(dataType))
                    {
                        dataType = string.Format("{0}", dataType);
                    }
                    else if (scaleDigitsList.Contains(dataType))
                    {
                        dataType = string.Format("{0}{1}{2}", scaleDigits);
                    }
                    columnBuilder.AppendFormat("{0} {1},", field.Name, dataType);
                    if (!IsParameterField(field))
                    {
                        autoDataSourceColumnNameBuilder.AppendFormat("{0},", field.Name);
                        selectBuilder.AppendFormat("{0},", field.Name);
                        autoDataSourceColumnValueBuilder.AppendFormat("{0} {1},", field.Name, dataType);
                    }
                }
            }
            queryHeader = string.Format(queryHeader, tableName, columnBuilder.ToString().TrimEnd(','));
            // valid stays true unless a parameter check fails; the first failure stops the loop,
            // and later parameters are not bound.
            var valid = true;
            var autoRsDs_ColumnNameBuilder = new StringBuilder();
            var autoRsDsColumnValueBuilder = new StringBuilder();
            foreach (var field in parameterFields)
            {
                var value = string.Empty;
                if (!IsCursorDataType(field))
                {
                    // The filter is matched where DbName equals the field name; if nothing
                    // matches, a null filter goes to the check.
                    var filter = filterParameters.FirstOrDefault(f => f.DbName == field.Name);
                    valid = CheckUsedAllowParameterValue(field, filter);
                    if (!valid)
                        break;
                    value = ModifiedFilterParamValue(filter);
                    // Registers the value in the shared Parameters under a name formed from
                    // AUTODS_ plus the field name, with a leading @ and any [] removed. For
                    // example, @Region[] gives AUTODS_Region. The returned name is the one used
                    // from here on, and the last argument flags a TelteraDataType of DATE.
                    var autoDsColName = FieldUtil.AddToAutoIncreaseDictionary(visitor.ContextData.Parameters, AutoDsColName_Prefix + field.Name.TrimStart('@').Replace(DataSourceObject, ""), value, StringExtension.IsNotNullAndEquals(field.TelteraDataType, "DATE"));
                    value = ":" + autoDsColName;
                    autoRsDs_ColumnNameBuilder.AppendFormat(", {0} {1}", field.Name, autoDsColName);
                    autoRsDsColumnValueBuilder.AppendFormat(",:{0}", autoDsColName);
                }
                else
                {
                    // Cursor-typed parameters get the shared placeholder, which becomes
                    // repeateCursorParamHeader when the insert list is formatted.
                    value = $"{repeateCursorParamPlaceholder}";
                }
                // Each value is quoted and followed by a comma; the trailing comma is trimmed when
                // the list is used.
                insertBuilder.Append(string.Format(@"'{0}',", value));
            }
            string argumenQuerySourceItems = autoRsDsColumnValueBuilder.ToString();
            // The list stays empty when no parameter was bound.
            if (!string.IsNullOrEmpty(argumenQuerySourceItems))
            {
                string argumenQuerySourceItemconvert = string.Format(",{0}", argumenQuerySourceItems);
                argumenQuerySourceItems = argumenQuerySourceItemconvert.TrimEnd(',');
            }
            // Qualifies the source name with its category, as in Category.Name.
            var selectDataSourceBuilder = string.Format(@"{0}.{1}", querySource.QuerySourceCategoryName, querySource.Name);
            // Takes the generated name without its first character and its last four, so that name
            // must be at least five characters long or Substring throws.
            var querySourceDeclaration = string.Format(parameterDeclare, tableName.Substring(1, tableName.Length - 5));
            // The template's slots {0} to {4} receive the argument declaration, the column name
            // and type list, the placeholder, the declaration again and the qualified source name.
            cursorResultSetHeader = string.Format(cursorResultSetHeader,
                querySourceDeclaration,
                autoDataSourceColumnValueBuilder.ToString().TrimEnd(','),
                repeateCursorParamPlaceholder,
                querySourceDeclaration,
                selectDataSourceBuilder,
                insertBuilder.ToString().Replace(OperandCommandGenerator.repeateCursorParamPlaceholder, OperandCommandGenerator.repeateCursorParamHeader).TrimEnd(','),
                repeateCursorParamPlaceholder,
                tableName,
                selectBuilder.ToString().TrimEnd(','),
                autoDataSourceColumnNameBuilder.ToString().TrimEnd(','),
                repeateCursorParamPlaceholder,
                querySourceDeclaration,
                argumenQuerySourceItems);
            // A failed parameter check drops the whole cursor block.
            if (!valid)
                cursorResultSetHeader = string.Empty;
            // True only when at least one parameter field is cursor-typed and every checked value
            // passed.
            var isRepeateRecalculateSummaries_ValidCursorParameter = parameterFields.Where(r => IsCursorDataType(r)).Count() != 0 && valid;
            queryHeader_NoParamsInCommande = isRepeateRecalculateSummaries_ValidCursorParameter
                ? string.Format(queryHeader_NoParamsInCommande, tableName, autoRsDs_ColumnNameBuilder.ToString().Trim(','), argumenQuerySourceItems, string.Empty)
                : string.Empty;
            // The order is ';', the declaration block, the cursor block, the no-parameter block,
            // ';' and then FROM DUAL; any empty part simply drops out.
            var finedQueryHeader = string.Format("{0}{1}{2}{3}{4}{5}", ";", queryHeader, cursorResultSetHeader, queryHeader_NoParamsInCommande, ";", FROM_DUAL);
            var append = string.Format(cursorAppendRow, tableName);

            // Drops the view named after the source, recreates it, selects from it and drops it
            // again; the two empty arguments leave the view body and the trailing clause blank.
            var viewDeclaration = string.Format("DROP VIEW {0};CREATE VIEW {0}{1} AS {2} END; SELECT * FROM {0} {3};DROP VIEW {0};", tableName, append, string.Empty, string.Empty);

            if (visitor.ContextData.QueryHeader.Contains(string.Format(SelfCommandTag, FROM_DUAL)))
                visitor.ContextData.QueryHeader = visitor.ContextData.QueryHeader.Replace(string.Format(SelfCommandTag, FROM_DUAL), finedQueryHeader);
            else
                visitor.ContextData.QueryHeader += finedQueryHeader;

            // Adds the marker to the footer only once, then appends this source's view statements
            // after it, so footers build up in visit order.
            if (!visitor.ContextData.QueryFooter.Contains(string.Format(SelfCommandTag, FROM_DUAL)))
                visitor.ContextData.QueryFooter += string.Format(SelfCommandTag, FROM_DUAL);
            visitor.ContextData.QueryFooter = string.Format("{0}{1}", visitor.ContextData.QueryFooter,viewDeclaration );
            
            return tableName;
        }
    }
}
