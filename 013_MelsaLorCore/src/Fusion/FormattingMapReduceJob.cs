/*
 * Applies display formatting and image encoding to the rows that a formatting node's child
 * produced in the query tree. Map reads the child's row list from the shared dataStorage
 * dictionary, which is keyed by node Id, and stores the result under the formatting node's own Id.
 * Format rules from selected, grand-total, subtotal and side-total fields are matched by custom
 * format name to configured data formats, and each rule is run against every row. Image fields
 * that hold byte arrays are re-encoded as JPEG and written back as base64 inside a text template.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.Models;
using System;
using System.IO;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing;
using System.Collections;
using MelsaLor.Framework.Utility;
using DBStructure = MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Core.Fusion
{
    public partial class FormattingMapReduceJob : CalculateTotalMapReduceJob
    {
        public FormattingMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : 
            base(contextData, rootNode, queryTreeNode)
        {
        }

        protected override string Name => "Formatting";

        /// <summary>
        /// Order matters: both steps work on the same child list object, so image conversion sees
        /// rows that have already passed through every format operation.
        /// </summary>
        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            AppliedFormattingField(dataStorage);
            FormattingImage(dataStorage);
        }

        private void AppliedFormattingField(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var formattingOperator = (FormattingOperator)queryTreeNode;
            // When there are no selected, grand-total or subtotal format options, the child's list
            // is stored under this node's Id by reference, so both entries point to one list.
            if (!formattingOperator.FormatFields.Any() &&
                (formattingOperator.GrandTotalFormatFields == null || !formattingOperator.GrandTotalFormatFields.Any()) &&
                (formattingOperator.SubTotalLevelsFormat == null || !formattingOperator.SubTotalLevelsFormat.FieldOptions.Any()))
            {
                dataStorage[formattingOperator.Id] = dataStorage[formattingOperator.ChildOperand.Id];
                return;
            }

            var beforeData = dataStorage[formattingOperator.ChildOperand.Id];

            var customDataFormats = GetCustomDataFormat();
            var results = GetFormatFieldContexts(formattingOperator);
            // This is a left outer join. Each context is paired with every custom format whose
            // Name equals its CustomFormatName, or with null when none matches. A context whose
            // name matches two formats therefore yields two operations.
            var joinFormatsAndFormatFieldContexts =
                results
                    .GroupJoin(customDataFormats, result => result.CustomFormatName, dataFormat => dataFormat.Name, (result, joinData) => new { field = result, joinData })
                    .SelectMany(a => a.joinData.DefaultIfEmpty(), (a, dataFormat) => new { a.field, dataFormat });

            List<FormatOperation> formatOperations = joinFormatsAndFormatFieldContexts
                .Select(f => new FormatOperation(f.field, f.dataFormat))
                .ToList();

            Format(formatOperations, beforeData);
            dataStorage[formattingOperator.Id] = beforeData;
        }

        private IEnumerable<FormatFieldContext> GetFormatFieldContexts(FormattingOperator node)
        {
            // Union drops contexts that FormatFieldContext equality treats as duplicates, so a
            // field reached through two sources is formatted once.
            return node.GetAppliedSelectedFormatFields(contextData)
                .Union(node.GetAppliedGrandTotalFormatFields())
                .Union(node.GetAppliedSubTotalFormatFields())
                .Union(node.GetAppliedSideTotalFormatFields());
        }

        private IList<DataFormat> GetCustomDataFormat()
        {
            return AdHocConfig.Instance.InnerLoadCustomDataFormat();
        }

        // No setting here asks for empty numbers to take the default value, so the format string stays in use.
        private static bool IsEmptyNumberFormatDefaultValue() => false;

        private void Format(List<FormatOperation> formatOperations, List<IDictionary<string, object>> data)
        {
            // If there are no operations or no rows, the data is left untouched.
            if (!formatOperations.Any() || !data.Any()) return;

            var isEmptyNumberFormatDefaultValue = IsEmptyNumberFormatDefaultValue();
            foreach (var row in data)
            {
                // Operations run in list order on each row, so a later operation sees whatever an
                // earlier one did to the same row.
                foreach (var formatOperation in formatOperations)
                {
                    formatOperation.Format(row, isEmptyNumberFormatDefaultValue);
                }
            }
        }

        #region FormatImage, FormatImageToData
        private void FormattingImage(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var formattingOperator = (FormattingOperator)queryTreeNode;
            // With no image fields nothing is written, so the entry set by AppliedFormattingField
            // stays as this node's output.
            if (!formattingOperator.ImageFields.Any())
            {
                return;
            }

            var beforeData = dataStorage[formattingOperator.ChildOperand.Id];
            List<DBStructure.ReportField> fields = formattingOperator.ImageFields;
            List<string> aliases = fields.Select(x => FieldUtil.GenerateFieldAlias(x, contextData)).ToList();

            foreach (var item in beforeData)
            {
                foreach (var alias in aliases)
                {
                    // Null values are skipped. The exact type check also skips anything that is
                    // not a byte array, for example a value that is already a string.
                    if (item[alias] != null)
                    {
                        if (!item[alias].GetType().Equals(typeof(Byte[])))
                        {
                            continue;
                        }

                        // If decoding fails, FormatImageToData returns an empty string, and the
                        // template is still written with an empty payload.
                        var base64String = FormatImageToData((byte[])item[alias]);
                        item[alias] = string.Format(TextConstants.ImageDataFormat, base64String);
                    }
                }
            }
            dataStorage[formattingOperator.Id] = beforeData;

        }
        /// <summary>
        /// ImageConverter decodes the bytes into an Image, which is then re-saved as JPEG whatever
        /// its source format. Both the image and the stream are disposed, and any exception
        /// produces an empty string.
        /// </summary>
        private string FormatImageToData(byte[] buf)
        {
            try
            {
                var converter = new ImageConverter();
                using (var img = (Image)converter.ConvertFrom(buf))
                using (var ms = new MemoryStream())
                {
                    img.Save(ms, ImageFormat.Jpeg);
                    var data = ms.ToArray();
                    var base64String = Convert.ToBase64String(data);

                    return base64String;
                }
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
