using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Oracle;
using Xunit;

namespace Backend.Tests.SystemRepository
{
    public class OracleQueryCommandTests
    {
        // Oracle takes at most 1000 expressions in one IN list: longer id lists are split, an id
        // in any chunk matches (OR) and NOT IN must hold for every chunk (AND).
        [Fact]
        public void LongIdListsAreSplitIntoInListsOfAtMostAThousand()
        {
            var command = new QueryCommand();
            var ids = Enumerable.Range(1, 2500).ToList();

            var inCondition = command.CustomizeFilterInCondition("t.Id", ids);
            var lists = Regex.Matches(inCondition, @"t\.Id IN \(([^)]*)\)").Cast<Match>().Select(m => m.Groups[1].Value.Split(',').Length).ToList();
            Assert.Equal(new List<int> { 1000, 1000, 500 }, lists);
            Assert.Equal(2, Regex.Matches(inCondition, @"\) OR t\.Id IN").Count);

            var notInCondition = command.CustomizeFilterNotInCondition("t.Id", ids);
            Assert.Equal(2, Regex.Matches(notInCondition, @"\) AND t\.Id NOT IN").Count);

            Assert.Equal("t.Id IN (1, 2)", command.CustomizeFilterInCondition("t.Id", new List<int> { 1, 2 }));
        }

        // A criterion on a column qualified by its table alias compares the column with a bind
        // variable whose name keeps no dot, which Oracle would not accept in a name.
        [Fact]
        public void ASubscriptionCriterionOnAnAliasedColumnBindsANameWithoutADot()
        {
            var request = new PagedRequest();
            request.Criteria.Add(new SearchCriteria { Key = "s.Description", Operation = SearchOperation.AND, Value = "Weekly" });

            var query = new OracleSubscriptionPagingBuilder().BuildQuery(request);

            Assert.Contains("AND s.Description = :s_Description", query);
        }
    }
}
