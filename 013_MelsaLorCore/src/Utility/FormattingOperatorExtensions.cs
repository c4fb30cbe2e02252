/*
 * Turns a formatting operator's field lists into FormatFieldContext entries. Each entry pairs a
 * field with the result column alias it appears under and the custom format name to apply. There
 * are separate sequences for selected fields, grand totals, subtotals per level and side totals
 * per grouping field. Each method is an iterator, so its null checks and alias generation run only
 * when the sequence is enumerated, and again on every enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.Utility
{
    public static class FormattingOperatorExtensions
    {
        /// <summary>
        /// AliasField is generated with useCategoryAnyway set and OriginalAlias without it, so the
        /// two can differ for the same field. The format name comes from the field's
        /// Formating.Format. FormatFields has no null check here, so it must be non-null when the
        /// sequence is enumerated.
        /// </summary>
        public static IEnumerable<FormatFieldContext> GetAppliedSelectedFormatFields(this FormattingOperator formattingOperator, FusionContextData contextData)
        {
            if (formattingOperator.FormatFields.Any())
            {
                foreach (var field in formattingOperator.FormatFields)
                {
                    var alias = FieldUtil.GenerateFieldAlias(field, contextData, useCategoryAnyway: true);
                    var orgAlias = FieldUtil.GenerateFieldAlias(field, contextData);

                    yield return new FormatFieldContext
                    {
                        Field = field,
                        AliasField = alias,
                        OriginalAlias = orgAlias,
                        CustomFormatName = field.Formating.Format
                    };
                }
            }
        }

        /// <summary>
        /// Gets the format contexts of the grand total fields
        /// </summary>
        public static IEnumerable<FormatFieldContext> GetAppliedGrandTotalFormatFields(this FormattingOperator formattingOperator)
        {
            if (formattingOperator.GrandTotalFormatFields != null && formattingOperator.GrandTotalFormatFields.Any())
            {
                foreach (var field in formattingOperator.GrandTotalFormatFields)
                {
                    // A grand total column has a single alias derived from the field's own alias,
                    // so AliasField and OriginalAlias carry the same value, and the format comes
                    // from GrandTotalFormat.
                    var origFieldAlias = field.FieldNameAlias;
                    var alias = FieldUtil.GenerateGrandTotalAlias(origFieldAlias);

                    yield return new FormatFieldContext
                    {
                        Field = field,
                        AliasField = alias,
                        OriginalAlias = alias,
                        CustomFormatName = field.GrandTotalFormat
                    };
                }
            }
        }

        /// <summary>
        /// Gets the format contexts of the subtotal fields of every subtotal level
        /// </summary>
        public static IEnumerable<FormatFieldContext> GetAppliedSubTotalFormatFields(this FormattingOperator formattingOperator)
        {
            if (formattingOperator.SubTotalLevelsFormat?.FieldOptions != null && formattingOperator.SubTotalLevelsFormat.FieldOptions.Any())
            {
                foreach (var option in formattingOperator.SubTotalLevelsFormat.FieldOptions)
                {
                    var level = option.Key;

                    foreach (var item in option.Value)
                    {
                        var field = item.Field;
                        var origFieldAlias = field.FieldNameAlias;
                        // A null level key gives an empty level alias instead of failing. Each
                        // level yields one context per option, formatted with SubtotalFormat, so
                        // two levels with three options each give six contexts, level by level.
                        var levelAlias = level?.FieldNameAlias ?? string.Empty;
                        var alias = FieldUtil.GenerateSubTotalAlias(origFieldAlias, levelAlias);

                        yield return new FormatFieldContext
                        {
                            Field = item.Field,
                            AliasField = alias,
                            OriginalAlias = alias,
                            CustomFormatName = item.Field.SubtotalFormat
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Gets the format contexts of the side total fields for every side total grouping field
        /// </summary>
        public static IEnumerable<FormatFieldContext> GetAppliedSideTotalFormatFields(this FormattingOperator formattingOperator)
        {
            if (formattingOperator.SideTotalFields != null && formattingOperator.SideTotalFields.Any())
            {
                // Yields the cross product of grouping fields and side total fields, with the
                // grouping field outermost: two grouping fields and three side total fields give
                // six contexts. Only SideTotalFields is checked, so SideTotalGroupingFields must
                // be non-null once that list has items.
                foreach (var groupField in formattingOperator.SideTotalGroupingFields)
                {
                    foreach (var sideTotalField in formattingOperator.SideTotalFields)
                    {
                        var orgFieldAlias = sideTotalField.FieldNameAlias;
                        var levelAlias = groupField.FieldNameAlias;
                        var alias = FieldUtil.GenerateSideTotalAlias(orgFieldAlias, levelAlias);

                        yield return new FormatFieldContext
                        {
                            Field = sideTotalField,
                            AliasField = alias,
                            OriginalAlias = alias,
                            CustomFormatName = sideTotalField.Formating.Format
                        };
                    }
                }
            }
        }
    }
}
