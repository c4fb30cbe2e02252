using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.SQL;
using Xunit;

namespace Backend.Tests.SystemRepository
{
    public class SQLSubscriptionPagingBuilderTests
    {
        // A criterion on a subscription column compares the column with the parameter of the same
        // name, which the caller binds to the criterion's value.
        [Fact]
        public void ACriterionOnAColumnIsComparedWithItsParameter()
        {
            var request = new PagedRequest();
            request.Criteria.Add(new SearchCriteria { Key = "Name", Value = "Weekly sales" });

            var query = new SQLSubscriptionPagingBuilder().BuildQuery(request);

            Assert.Contains("AS_TEMPTABLE_ALAIS.[Name] = @Name", query);
        }
    }
}
