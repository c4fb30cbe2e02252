/*
 * Unit tests of framework utilities: query source naming, paging, cycle finding among
 * relationships and turning a cycle into a key join, operator mirroring, role filters read from
 * the thread principal, context-variable filter values and chart totals. Each test builds its
 * inputs inline and calls one static helper or one small object. The one test that changes the
 * thread's principal restores it before it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json.Linq;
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

            // The id's hyphens become underscores. StartsWith is used because more text follows
            // the final underscore.
            Assert.StartsWith("Orders_" + id.ToString().Replace('-', '_') + "_", name);
        }

        [Fact]
        public void A_page_by_index_holds_only_that_page()
        {
            var items = Enumerable.Range(1, 25).ToList();

            // Page indexes start at 1: index 1 with size 10 gives items 1 to 10.
            var first = items.CreatePageResult(new PagedRequest { PageIndex = 1, PageSize = 10 });
            var third = items.CreatePageResult(new PagedRequest { PageIndex = 3, PageSize = 10 });

            Assert.Equal(Enumerable.Range(1, 10), first.Result);
            // Index 3 skips 20 items and leaves only 21 to 25, so the last page holds 5.
            Assert.Equal(Enumerable.Range(21, 5), third.Result);
            // Total counts every item, not only the page.
            Assert.Equal(25, first.Total);
        }

        [Fact]
        public void The_cycle_finder_reports_a_triangle_once_and_a_chain_not_at_all()
        {
            // Each row of the array is one edge: the chain runs 0 to 1 to 2. The triangle adds 2
            // to 0, closing a cycle.
            var chain = new RelationshipCycleFinder().FindCycles(new[,] { { 0, 1 }, { 1, 2 } });
            var triangle = new RelationshipCycleFinder().FindCycles(new[,] { { 0, 1 }, { 1, 2 }, { 2, 0 } });

            Assert.Empty(chain);
            // The cycle is sorted first, so the node it starts from does not matter.
            Assert.Equal(new[] { 0, 1, 2 }, Assert.Single(triangle).OrderBy(x => x));
        }

        [Fact]
        public void A_cycle_closed_by_a_source_met_only_as_a_foreign_side_becomes_a_key_join()
        {
            // Three sources, A, B and C.
            var sources = new[] { "A", "B", "C" }.Select(x => new QuerySource { Id = Guid.NewGuid(), Name = x }).ToList();
            // Each relationship joins source j to foreign source f.
            Func<int, int, Relationship> link = (j, f) => new Relationship { Id = Guid.NewGuid(), JoinQuerySourceId = sources[j].Id, ForeignQuerySourceId = sources[f].Id };
            // A to B, B to C and C to A: the last one closes the cycle.
            var relationships = new List<Relationship> { link(0, 1), link(1, 2), link(2, 0) };
            var closing = relationships[2];
            // The closing relationship picks A under its own name, so A needs no alias of its own.
            closing.SelectedForeignAlias = sources[0].Id + "|A";

            // Three relationships come in; the closing one is removed and becomes a key join on
            // the B to C relationship.
            ReportCommon.ProcessRelationshipCycle(relationships, sources);

            Assert.Equal(2, relationships.Count);
            var keyJoin = Assert.Single(relationships[1].RelationshipKeyJoins);
            Assert.Equal(closing.Id, keyJoin.ConvertedFromRelationshipId);
            // The join side is C, named after C; the foreign side is A, with no alias.
            Assert.Equal(sources[2].Id + "-C", keyJoin.SelectedJoinSourceAlias);
            Assert.Equal(string.Empty, keyJoin.ForeignSourceAlias);
        }

        [Fact]
        public void Swapping_the_operands_mirrors_symbol_and_typed_operators()
        {
            // Symbol operators flip direction, typed ones keep their suffix, and "=" maps to
            // itself.
            Assert.Equal("<", ComparisonOperatorManager.GetReverse(">"));
            Assert.Equal(">=datetime", ComparisonOperatorManager.GetReverse("<=datetime"));
            Assert.Equal("<numeric", ComparisonOperatorManager.GetReverse(">numeric"));
            Assert.Equal("=", ComparisonOperatorManager.GetReverse("="));
        }

        [Fact]
        public void A_filter_on_the_users_own_role_keeps_that_role()
        {
            // The principal is saved so the finally block can restore it for later tests on the
            // thread.
            var principal = Thread.CurrentPrincipal;
            Thread.CurrentPrincipal = new UserContext { CurrentUser = new User { UserName = "ann" }, Roles = new List<Role> { new Role { Name = "Sales" } } };
            try
            {
                // The filter's user-defined value is the current user's role token.
                var property = new FilteredValueExtendedProperty { Type = (int)PropertyFilteredValue.UserDefined, UserDefinedValues = new List<string> { ContextVariableType.CurrentUserRole } };

                // With Eq and with no operator set, the result is the user's own role.
                Assert.Equal("Sales", property.GetUserDefinedFilterValue(new ReportFilterField { Value = "Sales", OperatorSetting = ComparisonKeys.Eq }));
                Assert.Equal("Sales", property.GetUserDefinedFilterValue(new ReportFilterField { Value = "Sales" }));
            }
            finally
            {
                Thread.CurrentPrincipal = principal;
            }
        }

        [Fact]
        public void A_single_value_filter_on_a_context_variable_stores_its_token_and_shows_its_display_value()
        {
            var variables = new IContextVariable[] { new CurrentUserContextVariable("ann") };

            // With true, the result is the variable's token alone.
            Assert.Equal("<Current User>", FilterGenerator.GetSpecificSystemVariableValue(new ReportFilterField(), variables, true));
            // With false, it is the token, a colon, then the user name.
            Assert.Equal("<Current User>:ann", FilterGenerator.GetSpecificSystemVariableValue(new ReportFilterField(), variables, false));
        }

        [Fact]
        public void A_chart_with_totals_lists_each_sum_and_count_once()
        {
            var chart = new ReportPartChart();
            // showTotal sits under "optionByType"; with one visible Amount value, both totals come
            // out, sum first, then count.
            chart.Properties["optionByType"] = JObject.Parse("{ \"showTotal\": true }");
            chart.Values.Elements.Add(new Element { Field = new ReportField { FieldName = "Amount", FieldNameAlias = "Amount", Visible = true } });

            Assert.Equal(new[] { "Sum of Amount", "Count of Amount" }, chart.GetCalculatedFields().Select(x => x.FieldNameAlias));
        }
    }
}
