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

        // A page of run history is the filtered select with the history ordering at its end,
        // where the page's OFFSET follows it.
        [Fact]
        public void AHistoryPageIsTheFilteredSelectOrderedBeforeItsOffset()
        {
            var request = new PagedRequest { PageIndex = 2, PageSize = 20 };
            request.Criteria.Add(new SearchCriteria { Key = "DateFrom" });

            var query = new SQLReportHistoryPagingBuilder().BuildQuery(request);

            Assert.Matches(@"^SELECT \* FROM JoinedHistory WHERE 1 = 1 (AND|OR) \(HistoryExecutedTime >= @DateFrom OR @DateFrom IS NULL\) order by ReportHistory\.ExecuteDate desc OFFSET 20 ROWS FETCH NEXT \(40 - 20\) ROWS ONLY$", query);
        }
    }
}
