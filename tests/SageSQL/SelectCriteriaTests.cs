using System.Data.SqlClient;
using System.Reflection;
using Sage.ALLAREL.dbo;
using Sage.SQL;
using Xunit;

namespace Backend.Tests.SageSQL
{
    public class SelectCriteriaTests
    {
        // The WHERE and ORDER BY text and the parameters that
        // JCM_MASTER__COST_CODE_Thin.SelectList_WithCriteriaOrderBy puts on its command.
        [Fact]
        public void SelectList_WithCriteriaOrderBy_BuildsParameterizedSqlAndOrdering()
        {
            var whereTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms();
            whereTerms.Add(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns.Job, ComparisonOperator.Equals, "J-100'; DROP TABLE x");
            var orderBy = new JCM_MASTER__COST_CODE_Thin.OrderByTerms(0, int.MaxValue);
            orderBy.Add("Job", OrderByDirection.Descending);

            string where = whereTerms.ToString();
            Assert.StartsWith("WHERE", where);
            Assert.Contains("[Job]", where);
            Assert.DoesNotContain("J-100", where);
            Assert.Equal("ORDER BY [Job] DESC", orderBy.ToString());

            // A command as Transaction.CreateCommand makes it, over a raw SqlCommand (no server needed to bind).
            var raw = new SqlCommand();
            var command = (Command)typeof(Command).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(Connection), typeof(Transaction), typeof(SqlCommand) }, null)
                .Invoke(new object[] { null, null, raw });
            whereTerms.BindParameters(command);

            Assert.Single(raw.Parameters);
            Assert.Contains(raw.Parameters[0].ParameterName.TrimStart('@'), where);
            Assert.Equal("J-100'; DROP TABLE x", raw.Parameters[0].Value);
        }

        // Removing a key the container does not hold answers false, as SortedDictionary.Remove does.
        [Fact]
        public void PrimaryKeyContainer_RemoveOfAbsentKeyIsFalse()
        {
            var container = new PJF_FIELDREPORTS__LABOR_WITH_CONTACT.PrimaryKeyContainer();

            Assert.False(container.Remove(new PJF_FIELDREPORTS__LABOR_WITH_CONTACT.PrimaryKey(System.Guid.NewGuid())));
            Assert.False(container._Dirty);
        }
    }
}
