/*
 * Runs a join job on in-memory rows keyed by operator Id and checks the inner-join result it
 * writes under the join's own Id.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Core.Fusion;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using Xunit;

namespace Backend.Tests.MelsaLorCore
{
    public class JoinMapReduceJobTests
    {
        /// <summary>A key join with another operator than "=" sends the inner join to the pairwise check.</summary>
        [Fact]
        public void PairwiseInnerJoinKeepsRowsWithEqualJoinFields()
        {
            var relationship = new Relationship { JoinType = JoinType.Inner, ComparisonOperator = "=", JoinFieldName = "Id", ForeignFieldName = "CustomerId" };
            // The extra key join's ">" is what takes the join off the plain equality path, while
            // the main relationship still compares Id with CustomerId.
            relationship.RelationshipKeyJoins.Add(new RelationshipKeyJoin { ComparisonOperator = ">" });
            var join = new JoinOperator { LeftOperation = new JoinOperator(), RightOperation = new JoinOperator(), JoinRelationship = relationship };
            join.JoinOnFields.Add(new KeyValuePair<string, string>("Id", "CustomerId"));
            // Inputs are found by the left and right operators' Ids. The left side has ids 1 and
            // 2; the right side has only customer 1.
            var data = new Dictionary<Guid, List<IDictionary<string, object>>>
            {
                [join.LeftOperation.Id] = new List<IDictionary<string, object>>
                {
                    new Dictionary<string, object> { { "Id", 1 } },
                    new Dictionary<string, object> { { "Id", 2 } },
                },
                [join.RightOperation.Id] = new List<IDictionary<string, object>>
                {
                    new Dictionary<string, object> { { "CustomerId", 1 }, { "Total", 10m } },
                },
            };

            // The output is read from the first dictionary, under join.Id.
            new JoinMapReduceJob(new FusionContextData(), join, join).Execute(data, new Dictionary<Guid, List<IDictionary<string, object>>>());

            // Only Id 1 has a match, so one row remains, carrying fields from both sides.
            var row = Assert.Single(data[join.Id]);
            Assert.Equal(1, row["Id"]);
            Assert.Equal(10m, row["Total"]);
        }
    }
}
