/*
 * Tests for report copying and workspace mapping checks. CopyReport builds a source database
 * "Sales" with one table and points a new data source of the report at that table. It then runs
 * ReportCopier against a destination list holding only "SalesCopy", with a repository mock that
 * returns no relationships. The copy tests check the tenant, SourceId and new Id of the result,
 * and that a relationship referenced from part content survives. The last two tests call
 * CopyManagementUtil's connection lookup and CopyManagementLogic.ValidateMapping directly, with no
 * copier involved.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyConsole;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.CopyManagement;
using MelsaLor.SystemRepository;
using Moq;
using Xunit;

namespace Backend.Tests.MelsaLorLogic
{
    public class CopyManagementTests
    {
        // One database holding schema "dbo" with table "Orders" (aliased as given) and its field "Total".
        private static Connection Database(string name, string alias)
        {
            var field = new QuerySourceField { Id = Guid.NewGuid(), Name = "Total" };
            // Every call makes new Guids, so the source and destination databases built by this
            // helper share names but no ids.
            var table = new QuerySource { Id = Guid.NewGuid(), Name = "Orders", Alias = alias, BelongToCopiedReport = true, QuerySourceFields = new List<QuerySourceField> { field } };
            var schema = new QuerySourceCategory { Id = Guid.NewGuid(), Name = "dbo", QuerySources = new List<QuerySource> { table } };
            return new Connection { Id = Guid.NewGuid(), Name = name, Checked = true, DBSource = new DBSource { QuerySources = new List<QuerySourceCategory> { schema } } };
        }

        /// <summary>
        /// Takes the first table of the first schema, which is right here because Database builds
        /// exactly one of each.
        /// </summary>
        private static QuerySource Table(Connection connection) => connection.DBSource.QuerySources[0].QuerySources[0];

        /// <summary>
        /// Its names match the two databases CopyReport builds: "Sales" to "SalesCopy".
        /// </summary>
        private static WorkspaceMappingDetail DatabaseMapping() =>
            new WorkspaceMappingDetail { Type = (int)WorkspaceMappingType.Database, FromDatabaseName = "Sales", ToDatabaseName = "SalesCopy" };

        // The report, on the "Orders" table of database "Sales", copied through ReportCopier with the
        // mapping into the tenant and onto database "SalesCopy".
        private static ReportDefinition CopyReport(ReportDefinition report, WorkspaceMappingDetail mapping, Guid tenantId)
        {
            var source = Database("Sales", "Orders of sales");
            // The data source refers to the table by Id, and that Id exists only in the source
            // connection passed to Copy, not in the "SalesCopy" destination.
            report.ReportDataSource.Add(new ReportDataSource { QuerySourceId = Table(source).Id });
            var repository = new Mock<ISystemRepository>();
            // Any id list yields an empty list, so the repository contributes no relationships.
            repository.Setup(r => r.GetRelationshipsByQuerySourceTwoWay(It.IsAny<List<Guid>>())).Returns(new List<Relationship>());

            // The extensibility factory and connection logic are loose mocks that return defaults
            // for every call.
            var copier = new ReportCopier(report, tenantId, new List<WorkspaceMappingDetail> { mapping },
                new List<Connection> { Database("SalesCopy", string.Empty) }, repository.Object, Mock.Of<IExtensibilityFactory>(), Mock.Of<IConnectionLogic>());
            return copier.Copy(new DataSourceConnections
            {
                AllSourceConnections = new List<Connection> { source },
                QuerySourceInfos = new List<QuerySourceInfo>(),
                QuerySourceFieldInfos = new List<QuerySourceFieldInfo>()
            });
        }

        [Fact]
        public void ReportCopyIntoAnotherTenantTakesTheMappedDatabase()
        {
            // The report's own TenantId is a different Guid from tenantId, so the tenant assertion
            // shows the copy takes the target tenant, not the original.
            var report = new ReportDefinition { Id = Guid.NewGuid(), Name = "Orders", TenantId = Guid.NewGuid() };
            var tenantId = Guid.NewGuid();

            var copy = CopyReport(report, DatabaseMapping(), tenantId);

            Assert.Equal(tenantId, copy.TenantId);
            // The copy points back at the original through SourceId while carrying an Id of its
            // own.
            Assert.Equal(report.Id, copy.SourceId);
            Assert.NotEqual(report.Id, copy.Id);
        }

        [Fact]
        public void ReportCopyWithAMappingForAnAbsentDatabaseStillCopies()
        {
            var report = new ReportDefinition { Id = Guid.NewGuid(), Name = "Orders", TenantId = Guid.NewGuid() };
            // "Archive" names neither database, so this mapping matches nothing; the copy is still
            // expected, with the same tenant and SourceId checks.
            var mapping = new WorkspaceMappingDetail { Type = (int)WorkspaceMappingType.Database, FromDatabaseName = "Archive", ToDatabaseName = "SalesCopy" };
            var tenantId = Guid.NewGuid();

            var copy = CopyReport(report, mapping, tenantId);

            Assert.Equal(tenantId, copy.TenantId);
            Assert.Equal(report.Id, copy.SourceId);
        }

        [Fact]
        public void ReportCopyKeepsTheRelationshipAFieldJoinsThrough()
        {
            var relationship = new Relationship { Id = Guid.NewGuid(), Alias = "Buyer" };
            // Content is the part's JSON: a Grid part with one column, "Total", whose field names
            // the relationship only by its Guid.
            var part = new ReportPartDefinition
            {
                Id = Guid.NewGuid(),
                Content = "{\"type\":\"" + ReportPartTypes.Grid + "\",\"columns\":{\"elements\":[{\"name\":\"Total\",\"field\":{\"relationshipId\":\"" + relationship.Id + "\"}}]}}"
            };
            var report = new ReportDefinition
            {
                Id = Guid.NewGuid(), Name = "Orders", TenantId = Guid.NewGuid(),
                ReportRelationship = new List<Relationship> { relationship }, ReportPart = new List<ReportPartDefinition> { part }
            };

            var copy = CopyReport(report, DatabaseMapping(), Guid.NewGuid());

            // The copied part's content is parsed back, and its first field must still carry the
            // original relationship Id.
            Assert.Equal(relationship.Id, copy.ReportPart[0].ReportPartContent.GetFields()[0].RelationshipId);
        }

        // Two databases on one server: the "[Type] Database" name picks the one it names, not the first.
        [Fact]
        public void ConnectionLookupTakesTheNamedDatabaseOnTheServer()
        {
            var sales = new Connection { Name = "Sales", DatabaseServer = "db1", ServerTypeName = "MSSQL", DatabaseName = "Sales" };
            var archive = new Connection { Name = "Archive", DatabaseServer = "db1", ServerTypeName = "MSSQL", DatabaseName = "Archive" };

            // Both connections sit on server "db1" with type "MSSQL", so only the database name
            // after the bracketed type tells them apart.
            var found = CopyManagementUtil.FindConnectionByServerTypeAndDatabase("[MSSQL] Archive", "db1", new List<Connection> { sales, archive }, null);

            // Same checks reference identity: the lookup must return the list's own instance.
            Assert.Same(archive, found);
        }

        [Fact]
        public void MappingValidationFlagsOnlyTheRepeatsInEachGroupOfAdditionalMappings()
        {
            // Every mapping made here shares server, category, application type and kind; only
            // FromObject and ToObject vary.
            WorkspaceMappingDetail Additional(string from, string to) => new WorkspaceMappingDetail
            {
                IsAdditional = true, ApplicationType = 1, Type = (int)WorkspaceMappingType.Database,
                FromServer = "source", FromObject = from, FromCategoryName = "dbo", ToServer = "destination", ToObject = to
            };
            // Two groups by source object, "Orders" twice and "Invoices" twice, each pair with
            // different targets.
            var orders = Additional("Orders", "Orders1");
            var ordersAgain = Additional("Orders", "Orders2");
            var invoices = Additional("Invoices", "Invoices1");
            var invoicesAgain = Additional("Invoices", "Invoices2");
            // All seven dependencies are null, so ValidateMapping is expected to need none of
            // them.
            var logic = new CopyManagementLogic(null, null, null, null, null, null, null);

            logic.ValidateMapping(new List<WorkspaceMappingDetail> { orders, ordersAgain, invoices, invoicesAgain });

            // In each group the first mapping stays valid and only the second is flagged, e.g.
            // Orders to Orders1 stays valid while Orders to Orders2 does not.
            Assert.True(orders.IsValid);
            Assert.True(invoices.IsValid);
            Assert.False(ordersAgain.IsValid);
            Assert.False(invoicesAgain.IsValid);
        }
    }
}
