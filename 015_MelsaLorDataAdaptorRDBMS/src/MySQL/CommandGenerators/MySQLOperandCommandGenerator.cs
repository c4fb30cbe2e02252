/*
 * Generates MySQL SQL for query-tree operands, supplying MySQL select formatting, date-add and
 * cast generators. CanSelectQuerySource refuses stored-procedure sources, and the header/footer
 * override builds a CALL statement whose arguments are registered in the shared context's
 * Parameters. When a parameter's value check fails, the source is flagged IgnoredExecution.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.MySQL.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class MySQLOperandCommandGenerator : OperandCommandGenerator
    {
        public MySQLOperandCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {

        }
        private SelectFieldCommandFormat _mySQLSelectFieldCommandFormat;
        protected override SelectFieldCommandFormat SelectFieldCommandFormat
        {
            get
            {
                // Created on first read and reused for this generator's lifetime, whereas the
                // date-add and cast getters build a new generator on every read.
                return _mySQLSelectFieldCommandFormat ?? (_mySQLSelectFieldCommandFormat = new MySQLSelectFieldCommandFormat());
            }
        }

        public override DateAddTokenCommandGenerator DateAddTokenCommandGenerator
        {
            get
            {
                return new MySQLDateAddTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);
            }
        }

        public override CastTokenCommandGenerator CastTokenCommandGenerator
        {
            get
            {
                return new MySQLCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);
            }
        }

        protected override string GenerateQueryHeaderFooter(QuerySource querySource, List<ReportFilterField> filterParameters)
        {
            return GenerateQueryHeaderFooterForMySQL(querySource, filterParameters);
        }

        protected override bool CanSelectQuerySource(QuerySource querySource)
        {
            // A null or blank Type counts as selectable; only StoredProcedure, compared ignoring
            // case, returns false.
            if (!string.IsNullOrWhiteSpace(querySource.Type))
            {
                if (querySource.Type.Equals(QuerySourceType.StoredProcedure, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        private string GenerateQueryHeaderFooterForMySQL(QuerySource querySource, List<ReportFilterField> filterParameters)
        {
            // The {0} slot receives "category`.`name", so the backticks in this template close
            // around both parts.
            string selectCommand = "CALL `{0}`({1})";
            var sbFilterParams = new StringBuilder();
            var linqFilterParameterList = querySource.QuerySourceFields.OrderBy(x => x.Type).ThenBy(x => x.Position).ToList();
            var inputFilterParameterList = linqFilterParameterList.Where(x => IsParameterField(x)).ToList();
            // With no parameter fields the loop never runs, and this setting alone decides
            // IgnoredExecution below.
            bool used = DoNotCheckUseParameterValue;
            foreach (var filterParameter in inputFilterParameterList)
            {
                var values = string.Empty;
                var reportFilter = filterParameters.FirstOrDefault(x => x.QuerySourceFieldId == filterParameter.Id);
                used = CheckUsedAllowParameterValue(filterParameter, reportFilter);
                // The first parameter failing the check stops the loop, so it and every later
                // parameter are left out of the CALL.
                if (!used)
                {
                    break;
                }
                values = ModifiedFilterParamValue(reportFilter);
                // Leading SelectCommandConstant.Bracket characters are trimmed and every
                // Bracket[1] removed before name and value go into the context's Parameters; the
                // returned name is what the CALL references.
                var paramName = FieldUtil.AddToAutoIncreaseDictionary(visitor.ContextData.Parameters, filterParameter.Name.TrimStart(SelectCommandConstant.Bracket).Replace(SelectCommandConstant.Bracket[1].ToString(), ""), values);
                sbFilterParams.AppendFormat("@{0},", paramName);
            }
            var procedureName = string.Format("{0}`.`{1}", querySource.QuerySourceCategoryName, querySource.Name);
            // Example: category "sales", name "totals" and returned names p1, p2 give "CALL
            // `sales`.`totals`(@p1,@p2)"; TrimEnd drops the trailing comma, and no parameters give
            // "()".
            selectCommand = string.Format(selectCommand, procedureName, sbFilterParams.ToString().TrimEnd(','));
            if (!used)
            {
                querySource.IgnoredExecution = true;
            }
            return selectCommand;
        }
    }
}
