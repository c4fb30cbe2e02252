/*
 * Runs the group-percentage map-reduce job over two child rows. It checks that a percentage of the
 * grand total, added as a new field, goes to its own column while the source column keeps its
 * value. The field, its option and the operator tree are wired through a shared FusionContextData.
 * The input rows are keyed by the child operand's id, and the results are read back under the
 * parent operator's id.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Core.Fusion;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Xunit;

namespace Backend.Tests.MelsaLorCore
{
    public class GroupPercentForNormalFieldMapReduceJobTests
    {
        /// <summary>A percentage added as a new field goes to that field's column; the source field keeps its value.</summary>
        [Fact]
        public void PercentageAddedAsNewFieldKeepsTheSourceValue()
        {
            // The source field is registered in the context under its id before any alias is
            // generated from that context.
            var sourceField = new QuerySourceField { Id = Guid.NewGuid(), Name = "Amount" };
            var field = new ReportField { FieldId = sourceField.Id, FieldName = "Amount", FieldNameAlias = "[Amount]", Formating = new DataFormating { Format = Formating.PercentOfGrandTotalId } };
            var option = new FieldOption { Field = field, AddNewFieldToResultSet = true };
            var context = new FusionContextData();
            context.Fields[sourceField.Id] = sourceField;
            context.FieldOptions.Add(option);
            // The child operand's Id keys the input rows; the job writes its output under the
            // parent's Id (see the read below).
            var percent = new GroupPercentNormalFieldOperator { ChildOperand = new GroupPercentNormalFieldOperator() };
            percent.PercentageOptions.Add(new PercentageOption { PercentageFields = new List<FieldOption> { option } });
            var alias = FieldUtil.GenerateFieldAlias(field, context);
            // Worked numbers: the grand total is 25 + 175 = 200, so the first row's share is 25 /
            // 200 = 12.5 percent.
            var data = new Dictionary<Guid, List<IDictionary<string, object>>>
            {
                [percent.ChildOperand.Id] = new List<IDictionary<string, object>>
                {
                    new Dictionary<string, object> { { alias, 25m } },
                    new Dictionary<string, object> { { alias, 175m } },
                },
            };

            // The second dictionary passed in is empty.
            new GroupPercentForNormalFieldMapReduceJob(context, percent, percent).Execute(data, new Dictionary<Guid, List<IDictionary<string, object>>>());

            var row = data[percent.Id][0];
            Assert.Equal(25m, row[alias]);
            // The alias built with the flags true and false names the added percentage column,
            // which is expected to hold 12.5.
            Assert.Equal(12.5m, row[FieldUtil.GenerateFieldAlias(field, context, true, false)]);
        }
    }
}
