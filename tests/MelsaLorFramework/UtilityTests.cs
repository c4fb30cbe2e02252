using System;
using System.Linq;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Utility;
using Xunit;

namespace Backend.Tests.MelsaLorFramework
{
    public class UtilityTests
    {
        [Fact]
        public void A_query_source_name_holds_the_name_and_the_whole_id()
        {
            var id = Guid.NewGuid();

            var name = FieldUtil.GenerateQuerySourceName("Orders", id);

            // Hyphens in the id become underscores, and more text follows the last underscore, so
            // only the prefix is checked.
            Assert.StartsWith("Orders_" + id.ToString().Replace('-', '_') + "_", name);
        }

        [Fact]
        public void A_page_by_index_holds_only_that_page()
        {
            var items = Enumerable.Range(1, 25).ToList();

            var first = items.CreatePageResult(new PagedRequest { PageIndex = 1, PageSize = 10 });
            // PageIndex counts from 1: page 3 of size 10 over 25 items holds 21 to 25, and Total
            // stays 25.
            var third = items.CreatePageResult(new PagedRequest { PageIndex = 3, PageSize = 10 });

            Assert.Equal(Enumerable.Range(1, 10), first.Result);
            Assert.Equal(Enumerable.Range(21, 5), third.Result);
            Assert.Equal(25, first.Total);
        }

        [Fact]
        public void The_cycle_finder_reports_a_triangle_once_and_a_chain_not_at_all()
        {
            // Each row is an edge from one index to another: 0→1→2 has no cycle, and adding 2→0
            // closes exactly one.
            var chain = new RelationshipCycleFinder().FindCycles(new[,] { { 0, 1 }, { 1, 2 } });
            var triangle = new RelationshipCycleFinder().FindCycles(new[,] { { 0, 1 }, { 1, 2 }, { 2, 0 } });

            Assert.Empty(chain);
            // The cycle is sorted before comparing because its starting vertex is not fixed.
            Assert.Equal(new[] { 0, 1, 2 }, Assert.Single(triangle).OrderBy(x => x));
        }
    }
}
