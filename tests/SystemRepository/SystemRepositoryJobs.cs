/*
 * An abstract xUnit test class that checks one RDBMSSystemRepository against a real database. Each
 * dialect derives from it and supplies the repository, the connection string and the teardown.
 * Every test calls Provision with ConnectionString first, because the tables it then uses come
 * from that call. Most tests save entities through the repository's insert methods and read them
 * back through its getters, so each fact covers a write path and a read path together. A few tests
 * only read, passing in request objects whose carried items shape the result.
 */
using System;
using System.Linq;
using Dapper;
using DashboardDefinition = MelsaLor.Framework.Models.Dashboard.DashboardDefinition;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Interfaces;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Scheduling;
using MelsaLor.SystemRepository.RDBMS;
using MelsaLor.SystemRepository.RDBMS.TypeHandlers;
using Moq;
using Xunit;

namespace Backend.Tests.SystemRepository
{
    /// <summary>
    /// The system repository's jobs, run by each dialect's test class against its server on
    /// 127.0.0.1 (.ci/db-setup), in a database made for the test, provisioned from the embedded
    /// schema through the repository's own Provision, and dropped after it.
    /// </summary>
    public abstract class SystemRepositoryJobs : IDisposable
    {
        // As the API's start (TelteraBootstraper.RegisterDapperJsonHandler) does, Permission values go to Dapper as JSON.
        static SystemRepositoryJobs()
        {
            // Dapper's type handlers are global to the process, so registering here runs once,
            // before the first derived test instance touches Repository.
            SqlMapper.AddTypeHandler(typeof(Permission), new JsonObjectTypeHandler());
        }

        /// <summary>
        /// Supplied per dialect and already bound to that dialect's server; the tests assume
        /// Provision runs on it before anything else.
        /// </summary>
        protected abstract RDBMSSystemRepository Repository { get; }
        /// <summary>
        /// Names the database made for the test; Provision builds the schema in it, and each test
        /// passes it to Provision.
        /// </summary>
        protected abstract string ConnectionString { get; }

        /// <summary>
        /// Left abstract so each dialect drops its own database; xUnit makes a fresh instance per
        /// fact and disposes it after, so every fact gets its own teardown.
        /// </summary>
        public abstract void Dispose();

        [Fact]
        public void ProvisionsTheEmbeddedSchemaThenSavesAndReadsBackAConnection()
        {
            // Only this test asserts Provision's result; the other facts call it and rely on it
            // having worked.
            Assert.True(Repository.Provision(ConnectionString));

            // The same fixed ServerTypeId is used by every connection test in this class.
            var saved = new Connection
            {
                Id = Guid.NewGuid(),
                Name = "Sales",
                ConnectionString = "Host=db;Database=sales",
                ServerTypeId = Guid.Parse("F2638ED5-70E5-47DA-A052-4DA0C1888FCF"),
                Visible = true
            };
            Assert.True(Repository.AddConnection(saved));

            var read = Repository.GetConnection(saved.Id);
            Assert.Equal("Sales", read.Name);
            Assert.Equal("Host=db;Database=sales", read.ConnectionString);
            Assert.Equal(saved.ServerTypeId, read.ServerTypeId);
            // Assert.Empty throws on null, so a connection saved with no query sources must read
            // back with an empty, non-null QuerySourceCategories.
            Assert.Empty(read.QuerySourceCategories);
        }

        [Fact]
        public void SavesAndReadsBackATenant()
        {
            Repository.Provision(ConnectionString);
            var tenant = new Tenants { Id = Guid.NewGuid(), TenantID = "acme", Name = "Acme", Active = true, State = EntityState.Insert };

            // AddTenant returns a count of affected rows, and one tenant must give exactly 1.
            Assert.Equal(1, Repository.AddTenant(tenant));

            var read = Repository.GetTenantById(tenant.Id);
            Assert.Equal("acme", read.TenantID);
            Assert.Equal("Acme", read.Name);
            // The lookup is by Name ("Acme"), not by TenantID ("acme"), so both columns must
            // round-trip separately.
            Assert.Equal(tenant.Id, Repository.GetTenantByName("Acme").Id);
        }

        [Fact]
        public void RejectsTheUpdateOfATenantNoLongerStored()
        {
            Repository.Provision(ConnectionString);
            // The tenant is marked for update but was never inserted. The test expects an update
            // that matches no stored row to raise ConcurrentConflictException rather than pass
            // silently.
            var tenant = new Tenants { Id = Guid.NewGuid(), TenantID = "gone", Name = "Gone", State = EntityState.Update };

            Assert.Throws<ConcurrentConflictException>(() => Repository.Update(tenant));
        }

        [Fact]
        public void SavesARoleAndReadsItBack()
        {
            Repository.Provision(ConnectionString);
            var role = new RoleDetail { Id = Guid.NewGuid(), Name = "Analysts", Active = true, State = EntityState.Insert };

            Repository.InsertRole(role);

            var read = Repository.GetRoleById(role.Id, false);
            Assert.Equal("Analysts", read.Name);
        }

        [Fact]
        public void SavesAndReadsBackACategory()
        {
            Repository.Provision(ConnectionString);
            var tenantId = Guid.NewGuid();
            var category = new Category { Id = Guid.NewGuid(), Name = "Finance", Type = CategoryType.Report, TenantId = tenantId };

            Assert.True(Repository.AddCategory(category, null));

            // Categories are found by tenant, name and type together, so the same name under
            // another type must miss, as the next assert checks.
            var read = Repository.GetCategory(tenantId, "Finance", CategoryType.Report);
            Assert.Equal(category.Id, read.Id);
            Assert.Null(Repository.GetCategory(tenantId, "Finance", CategoryType.Dashboard));
        }

        [Fact]
        public void SavesAndReadsBackAReportDefinition()
        {
            Repository.Provision(ConnectionString);
            var report = new ReportDefinition { Id = Guid.NewGuid(), Name = "Monthly sales", TenantId = Guid.NewGuid(), State = EntityState.Insert };

            Repository.InsertReport(report);

            var read = Repository.GetReportById(report.Id);
            Assert.Equal("Monthly sales", read.Name);
        }

        [Fact]
        public void SavesAReportDraftAndSavesItAgain()
        {
            Repository.Provision(ConnectionString);
            var tenantId = Guid.NewGuid();
            var userId = Guid.NewGuid();
            var draft = new ReportDefinition { Id = Guid.NewGuid(), Name = "Weekly sales" };
            var widgetDraft = new ReportDefinition { Id = Guid.NewGuid(), Name = "Monthly sales" };

            // The ReportKey here is a fresh Guid unrelated to draft.Id, yet the draft is read back
            // by draft.Id below. Lookup therefore goes by the definition's own Id and tenant and
            // user, not by this key.
            Repository.InsertReportAsDraft(new ReportKey { Key = Guid.NewGuid() }, draft, tenantId, userId);
            Repository.InsertOrUpdateReportAsDraft(new ReportKey { Key = widgetDraft.Id }, widgetDraft, tenantId, userId);
            widgetDraft.Name = "Monthly sales by region";
            // A second call with the same key and definition must replace the stored draft: the
            // read below sees the new name, and the first name is gone.
            Repository.InsertOrUpdateReportAsDraft(new ReportKey { Key = widgetDraft.Id }, widgetDraft, tenantId, userId);

            Assert.Equal("Weekly sales", Repository.GetReportAsDraft(draft.Id, tenantId, userId).Name);
            Assert.Equal("Monthly sales by region", Repository.GetReportAsDraft(widgetDraft.Id, tenantId, userId).Name);
        }

        [Fact]
        public void ReadsNoReportForAnIdNotStoredEvenWhenTenantParamsAreGiven()
        {
            Repository.Provision(ConnectionString);

            // The callback supplies connection params per id; for an id never stored the result
            // must still be null, whatever the callback would return.
            Assert.Null(Repository.GetReportBase(Guid.NewGuid(), ReportProperty.Information, id => new System.Collections.Generic.List<ReportConnectionParam>()));
        }

        [Fact]
        public void ListsTheEditedVersionOfAScheduleTheRequestCarries()
        {
            Repository.Provision(ConnectionString);
            var edited = new Subscription { Id = Guid.NewGuid(), Name = "Weekly sales" };
            // Nothing is saved; the edited subscription travels only inside the request, and the
            // page must list it as carried.
            var request = new SubscriptionPagedRequest { ReportId = Guid.NewGuid(), IsReportingOwner = true, Subscriptions = new System.Collections.Generic.List<Subscription> { edited } };

            var page = Repository.LoadReportSchedules(request);

            Assert.Equal("Weekly sales", Assert.Single(page.Result).Name);
        }

        [Fact]
        public void SavesAndReadsBackADashboard()
        {
            Repository.Provision(ConnectionString);
            // Dashboards take EntityState.Added, where the other entities here use Insert.
            var dashboard = new DashboardDefinition { Id = Guid.NewGuid(), Name = "Sales overview", TenantId = Guid.NewGuid(), State = EntityState.Added };

            Repository.InsertDashboard(dashboard);

            var read = Repository.GetDashboard(dashboard.Id, false);
            Assert.Equal("Sales overview", read.Name);
        }

        [Fact]
        public void SavesAUserWithARoleAndReadsThemBack()
        {
            Repository.Provision(ConnectionString);
            var role = new RoleDetail { Id = Guid.NewGuid(), Name = "Viewers", Active = true, State = EntityState.Insert };
            Repository.InsertRole(role);
            var user = new UserDetail { Id = Guid.NewGuid(), UserName = "jdoe", FirstName = "Jane", LastName = "Doe", Active = true, State = EntityState.Insert };
            user.UserRoles = new System.Collections.Generic.List<UserRole> { new UserRole { Id = Guid.NewGuid(), UserId = user.Id, RoleId = role.Id, State = EntityState.Insert } };

            // The selector names the child collection, so the user row and its UserRole rows are
            // written in one call; the role must already exist for the join read below.
            Repository.Insert<UserDetail, UserRole>(user, x => x.UserRoles);

            var read = Repository.GetUserById(user.Id);
            Assert.Equal("jdoe", read.UserName);
            // Roles is filled by joining through UserRole to the role row, so the name comes from
            // the role inserted above.
            Assert.Equal("Viewers", Assert.Single(read.Roles).Name);
        }

        [Fact]
        public void NamesTheUserAPermissionIsSharedWith()
        {
            Repository.Provision(ConnectionString);
            var user = new UserDetail { Id = Guid.NewGuid(), UserName = "jdoe", FirstName = "Jane", LastName = "Doe", Active = true, State = EntityState.Insert };
            // UserRoles is left unset here, so this Insert must cope with a user that has no role
            // rows.
            Repository.Insert<UserDetail, UserRole>(user, x => x.UserRoles);
            var access = new UserPermission { AssignedType = AssignedType.User, Accessors = new System.Collections.Generic.List<Guid> { user.Id } };

            var page = Repository.SearchAccesses(new AccessPagedRequest { Accesses = new System.Collections.Generic.List<UserPermission> { access } });

            // ShareWith is built from the accessor type and the user's UserName, giving "User:
            // jdoe".
            Assert.Equal("User: jdoe", Assert.Single(page.Result).ShareWith);
        }

        [Fact]
        public void ListsEverySelectedQuerySourceOfAConnection()
        {
            Repository.Provision(ConnectionString);
            var connection = new Connection { Id = Guid.NewGuid(), Name = "Sales", ConnectionString = "Host=db;Database=sales", ServerTypeId = Guid.Parse("F2638ED5-70E5-47DA-A052-4DA0C1888FCF"), Visible = true };
            var category = new QuerySourceCategory { Id = Guid.NewGuid(), Name = "dbo", ConnectionId = connection.Id, QuerySources = new System.Collections.Generic.List<QuerySource>() };
            foreach (var name in new[] { "Customers", "Orders" })
            {
                category.QuerySources.Add(new QuerySource { Id = Guid.NewGuid(), Name = name, Type = "Table", ConnectionId = connection.Id, CategoryId = category.Id, Selected = true, QuerySourceFields = new System.Collections.Generic.List<QuerySourceField>() });
            }
            // AddConnection saves the categories and sources placed in DBSource together with the
            // connection itself.
            connection.DBSource.QuerySources.Add(category);
            Repository.AddConnection(connection);

            var listed = Assert.Single(Repository.GetConnectionDetails(null, true));
            // The names come back in the order inserted, Customers then Orders, and both sit under
            // the single "dbo" category.
            Assert.Equal(new[] { "Customers", "Orders" }, Assert.Single(listed.QuerySourceCategories).QuerySources.Select(s => s.Name));
            // Passing both source ids must yield the connection once with both sources, not one
            // entry per source id.
            var bySources = Assert.Single(Repository.GetConnectionByQuerySources(category.QuerySources.Select(s => s.Id).ToList()));
            Assert.Equal(2, Assert.Single(bySources.QuerySourceCategories).QuerySources.Count);
        }

        [Fact]
        public void SavesTheFieldsOfAQuerySourceFoundNewBySchemaChangeDetection()
        {
            Repository.Provision(ConnectionString);
            var connection = new Connection { Id = Guid.NewGuid(), Name = "Sales", ConnectionString = "Host=db;Database=sales", ServerTypeId = Guid.Parse("F2638ED5-70E5-47DA-A052-4DA0C1888FCF"), Visible = true };
            Repository.AddConnection(connection);
            // Category, source and field are all marked New, which is what
            // SaveDetectedChangeOfConnection stores here on a connection that was saved with no
            // sources.
            var source = new QuerySource { Id = Guid.NewGuid(), Name = "Orders", Type = "Table", ConnectionId = connection.Id, Status = QuerySourceStatus.New };
            var category = new QuerySourceCategory { Id = Guid.NewGuid(), Name = "dbo", ConnectionId = connection.Id, Status = QuerySourceStatus.New, QuerySources = new System.Collections.Generic.List<QuerySource> { source } };
            // The id is set only now because the category is built after the source it contains.
            source.CategoryId = category.Id;
            source.QuerySourceFields = new System.Collections.Generic.List<QuerySourceField> { new QuerySourceField { Id = Guid.NewGuid(), Name = "Total", DataType = "decimal", QuerySourceId = source.Id, Status = QuerySourceStatus.New } };
            var dbSource = new DBSource { QuerySources = new System.Collections.Generic.List<QuerySourceCategory> { category } };

            Assert.True(Repository.SaveDetectedChangeOfConnection(dbSource));

            // SelectByField filters on the chosen property, so this reads the fields of this one
            // source directly.
            Assert.Equal("Total", Assert.Single(Repository.SelectByField<QuerySourceField>(x => x.QuerySourceId, source.Id)).Name);
        }

        [Fact]
        public void ListsEachRoleOnceWithItsMembers()
        {
            Repository.Provision(ConnectionString);
            var role = new RoleDetail { Id = Guid.NewGuid(), Name = "Viewers", Active = true, State = EntityState.Insert };
            // A role with no members checks that the listing keeps roles without users.
            var emptyRole = new RoleDetail { Id = Guid.NewGuid(), Name = "Nobody", Active = true, State = EntityState.Insert };
            Repository.InsertRole(role);
            Repository.InsertRole(emptyRole);
            foreach (var name in new[] { "jdoe", "asmith" })
            {
                var user = new UserDetail { Id = Guid.NewGuid(), UserName = name, FirstName = name, LastName = name, Active = true, State = EntityState.Insert };
                user.UserRoles = new System.Collections.Generic.List<UserRole> { new UserRole { Id = Guid.NewGuid(), UserId = user.Id, RoleId = role.Id, State = EntityState.Insert } };
                Repository.Insert<UserDetail, UserRole>(user, x => x.UserRoles);
            }

            var roles = Repository.GetAllAvailableRoleDetails(null);

            // Two roles and two members: the count must be 2, one entry per role, not one per
            // role-user pair.
            Assert.Equal(2, roles.Count);
            // Member order is not part of the contract, so names are sorted before comparing.
            Assert.Equal(new[] { "asmith", "jdoe" }, roles.Single(r => r.Id == role.Id).Users.Select(u => u.UserName).OrderBy(n => n));
            Assert.Empty(roles.Single(r => r.Id == emptyRole.Id).Users);
        }

        [Fact]
        public void ListsTheScheduledReportsOfUsers()
        {
            Repository.Provision(ConnectionString);
            var tenantId = Guid.NewGuid();
            var report = new ReportDefinition { Id = Guid.NewGuid(), Name = "Monthly sales", TenantId = tenantId, State = EntityState.Insert };
            Repository.InsertReport(report);
            // Report_ID ties the schedule to the saved report; the UserId matches no stored user.
            var schedule = new Schedule { Id = Guid.NewGuid(), UserId = Guid.NewGuid(), Report_ID = report.Id };
            // The save takes the caller's transaction, and disposing it without Commit would roll
            // the schedule back before the read below.
            using (var connection = Repository.OpenConnection())
            using (var transaction = connection.BeginTransaction())
            {
                Repository.SaveScheduleWithTransaction(schedule, transaction);
                transaction.Commit();
            }

            // The mocked accessor supplies the same tenant id as the report, which the listing
            // uses to choose reports; the result comes back as a JSON string.
            var json = Repository.GetListScheduledByUserReport(null, Mock.Of<ILiteTenantConfigurationAccessor>(t => t.TenantId == tenantId));

            // The JSON must deserialize into exactly one ScheduledReportItem carrying the schedule
            // id, its user id and the report name.
            var item = Assert.Single(Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<ScheduledReportItem>>(json));
            Assert.Equal(schedule.Id, item.ScheduleId);
            Assert.Equal(schedule.UserId, item.User_ID);
            Assert.Equal("Monthly sales", item.ReportName);
        }
    }
}
