/*
 * Adds a formatting operator above the main part's query tree when the part has image-type fields
 * or anything to format. Both passes run before the test, so the custom-format pass records its
 * field options in the tree's context data even when image fields were already found. The
 * custom-format pass fills the node with visible fields, per-level sub-total options, grand-total
 * fields and side-total fields. The node becomes the new root, with the old root as its child,
 * only when one of the passes reports work.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildFormattingActivity : QueryTreeBuilderActivity
    {
        public override int Order
        {
            get { return (int)BuilderOrder.Formatting; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            // Only apply for main report
            if (context.ReportPartIndex < 0) return;
            var reportPart = context.ReportDefinition.ReportPart[context.ReportPartIndex].ReportPartContent;

            // Image detection uses GetAllFields(false), while the custom-format pass asks for
            // GetAllFields(true).
            var allFields = reportPart.GetAllFields(false);
            var formattingNode = new FormattingOperator();

            // Build image fields
            var isBuildImageField = BuildImageFields(formattingNode, allFields);

            // Build custom data format
            var isBuildCustomFormat = BuildCustomDataFormat(context, formattingNode, reportPart);

            if (isBuildImageField || isBuildCustomFormat)
            {
                formattingNode.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = formattingNode;
            }
        }

        public bool BuildImageFields(FormattingOperator formattingNode, List<ReportField> allFields)
        {
            // Fields count as images when their data type is byte array or image. When none match,
            // ImageFields is left untouched and false is returned.
            var imageFields = allFields.Where(i => i.DataFieldType.IsNotNullAndEquals(DataFieldDataType.BYTE_ARRAY) || i.DataFieldType.IsNotNullAndEquals(DataFieldDataType.IMAGE)).ToList();

            if (!imageFields.Any())
            {
                return false;
            }

            formattingNode.ImageFields = imageFields;
            return true;
        }

        public bool BuildCustomDataFormat(QueryTreeBuilderContext context, FormattingOperator formattingNode, Framework.Models.ReportDesigner.ReportPartContent reportPart)
        {
            var allFields = reportPart.GetAllFields(true);
            formattingNode.FormatFields = allFields.Where(i => !i.IsHidden).ToList();
            // Drops only fields that are both special and have a case expression with a
            // multi-column condition sum. Every other visible field gets an option.
            var formatFields = formattingNode.FormatFields.Where(i => !FieldUtil.IsSpecialField(i) || !FieldUtil.CaseExpressionHasMultiColumnConditionSum(i));

            // This is used for applying formatting from UI
            var fieldOptions = formatFields.Select(i => new FieldOption
            {
                AddNewFieldToResultSet = false,
                Field = i
            }).ToList();
            // These options are added to Context's tree, while the grand-total and side-total
            // reads below use the context argument.
            Context.QueryTree.ContextData.FieldOptions.AddRange(fieldOptions);

            var subTotals = reportPart.GetSubTotals();
            // This is used for applying formatting from UI
            var subTotalLevelsFormat = new SubTotalOption();

            // For sub-total levels
            if (subTotals != null)
            {
                foreach (var item in subTotals.FieldOptions)
                {
                    // A sub-total level gets no entry if none of its options appear on the
                    // sub-total level or on the grand total. SubTotalLevelsFormat can therefore
                    // end up empty, but it is still assigned.
                    var appearInSubTotalFields = item.Value.Where(x => x.AppearOnSubTotalLevel || x.AppearOnGrandTotal).ToList();
                    if (appearInSubTotalFields.Any())
                    {
                        subTotalLevelsFormat.FieldOptions[item.Key] = appearInSubTotalFields;
                    }
                }
            }
            formattingNode.SubTotalLevelsFormat = subTotalLevelsFormat;

            // For grand total
            var grandTotalFormatFields = context.QueryTree.ContextData.AllSelectedFields.Where(i => i.AppearOnGrandTotal).ToList();
            formattingNode.GrandTotalFormatFields = grandTotalFormatFields;

            formattingNode.SideTotalGroupingFields = context.QueryTree.ContextData.SideTotalGroupingFields;
            formattingNode.SideTotalFields = context.QueryTree.ContextData.SideTotalFields.Where(i => i.AppearOnSideTotal).ToList();

            // && binds tighter than ||, so the null check guards only the grand-total list.
            var hasFormatFields = formattingNode.FormatFields.Any() || grandTotalFormatFields != null && grandTotalFormatFields.Any();
            // The sub-total test counts the raw option keys, not the filtered ones. A part with
            // only hidden fields, and sub-total options that appear nowhere, still returns true.
            hasFormatFields = hasFormatFields || (subTotals != null && subTotals.FieldOptions.Any()) || formattingNode.SideTotalFields.Any();
            return hasFormatFields;
        }
    }
}
