/*
 * Helper methods for the report designer logic. ExtractReportFields parses a field expression
 * against the query tree context. It then gives fields that come from extra connection tables the
 * connection of their relationship. ThrowInvalidFilterErrors turns filter exceptions into model
 * errors under one property name and throws them as a TelteraModelException. FlattenCategories
 * clears the report lists of subcategories one or two levels below the given categories.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Secondary Methods

        private List<ReportField> ExtractReportFields(ReportDefinition reportDefinition, QueryTreeBuilderContext queryTreeContext,
            string fieldExpression)
        {
            // The expression is evaluated against the query sources, fields, aliases and supported
            // functions gathered in the query tree context.
            var calculatedFieldExpressionEvaluation = new CalculatedFieldExpressionEvaluation
            (
                queryTreeContext.AllQuerySources,
                queryTreeContext.AllQuerySourceFields,
                queryTreeContext.AllSourceAlias,
                string.Empty,
                fieldExpression,
                queryTreeContext.SupportedFunctions,
                null,
                false,
                false,
                null,
                null
            );

            var result = calculatedFieldExpressionEvaluation.GetAllReportFieldFromExpression();

            var extraReportRelationship = reportDefinition.ReportRelationship.Where(r => r.IsExtraConnectionTable);

            if (extraReportRelationship.Any())
            {
                foreach (var item in extraReportRelationship)
                {
                    // Each field whose query source matches takes that relationship's Connection,
                    // and fields from other sources keep theirs. If two extra relationships share
                    // a query source id, the later one in the list wins.
                    result.Where(r => r.QuerySourceId == item.ExtraTableQuerySourceId).ToList()
                        .ForEach(r => r.Connection = item.Connection);
                }
            }

            return result;
        }

        private void ThrowInvalidFilterErrors(TelteraException ex, string errorPropertyName)
        {
            var modelError = new ModelErrors();

            // An operator failure adds the unsupported operators' message.
            if (ex as InvalidOperatorInFilterException != null)
            {
                modelError.AddError(errorPropertyName,
                    string.Format(Messages.InvalidOperatorInFilterLogic, string.Join(Constant.Comma, ((InvalidOperatorInFilterException)ex).InvalidFilters.Select(f => f))), (int)ReportDesignerErrorType.FilterSyntax);
            }

            // This case is checked separately from the operator case, so each recognised exception
            // type adds its own message with the FilterSyntax error type.
            if (ex as InvalidParamFilterException != null)
            {
                modelError.AddError(errorPropertyName,
                    string.Format(Messages.InvalidParamFieldInFilter, string.Join(Constant.Comma, ((InvalidParamFilterException)ex).InvaliFilterFields.Select(f => f.ParameterName))), (int)ReportDesignerErrorType.FilterSyntax);
            }

            // This line is reached on every call, so the method always throws. For an exception of
            // neither type, no error has been added to the model error.
            throw new TelteraModelException(modelError);
        }

        private void FlattenCategories(List<Category> categories, bool includeNested)
        {
            // Categories whose Reports list is null are skipped instead of raising an error.
            Action<List<Category>> clearReports = items => items.ForEach(c => c.Reports?.Clear());

            List<Category> subCategories;

            // With includeNested, only grandchildren are cleared. For example, A → B → C clears
            // C's reports but leaves B's. Otherwise only direct children such as B are cleared.
            if (includeNested)
            {
                subCategories = categories
                    .SelectMany(c => c.SubCategories)
                    .SelectMany(c => c.SubCategories)
                    .ToList();
            }
            else
            {
                subCategories = categories
                    .SelectMany(c => c.SubCategories)
                    .ToList();
            }

            clearReports(subCategories);
        }

        #endregion
    }
}
