/*
 * Integration tests that resolve the report, dashboard and connection logic from the API's
 * container and exercise the checks they make. The constructor provisions the PostgreSQL system
 * database, then builds the container through Bootstrapper with an ExtensibilityFactory whose only
 * system repository is that database's repository. Each test sets Thread.CurrentPrincipal to a
 * UserContext, mostly through SignIn, before calling the logic. Dispose restores the principal
 * captured at construction and disposes the database. The tests cover permission refusals, change
 * detection of calculated filters, grouping of data sources by relationships, schema merging and
 * the access right a user gets from report shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using MelsaLor.API.Bootstrappers;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.ReportDesigner;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using Backend.Tests.SystemRepository;
using Nancy.TinyIoc;
using Xunit;

namespace Backend.Tests.MelsaLorLogic
{
    /// <summary>
    /// The reporting logic's jobs through the logic classes as the API's container
    /// (TelteraBootstraper) builds them, with the PostgreSQL system repository on 127.0.0.1 handed
    /// out by the extensibility factory. The logic's own repository (BusinessLogicBase.Repository)
    /// is reached only through SystemConfiguration, whose hidden resources cannot be read (see
    /// README), so what is tested here is what runs before it.
    /// </summary>
    public class MelsaLorLogicJobs : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test provisions and
        /// disposes its own database object.
        /// </summary>
        private readonly PostgreSQLSystemDatabase database = new PostgreSQLSystemDatabase();
        /// <summary>
        /// Captured before any test changes it, since SignIn and several tests overwrite the
        /// thread's principal.
        /// </summary>
        private readonly IPrincipal principal = Thread.CurrentPrincipal;
        private readonly TinyIoCContainer container;

        /// <summary>The API's container set-up, with the given extensibility factory.</summary>
        private class Bootstrapper : TelteraBootstraper
        {
            /// <summary>
            /// Registers the given factory on a fresh container, then adds the API's registrations
            /// from the inherited ConfigureApplicationContainer to that same container.
            /// </summary>
            public TinyIoCContainer Configure(IExtensibilityFactory extensibility)
            {
                var container = new TinyIoCContainer();
                container.Register(extensibility);
                ConfigureApplicationContainer(container);
                return container;
            }
        }

        public MelsaLorLogicJobs()
        {
            database.Repository.Provision(database.ConnectionString);
            // Copied to a local so the Lazy's factory closes over the repository itself rather
            // than over this test instance.
            var repository = database.Repository;
            // The factory's SystemRepositories is replaced by a single lazy entry with null
            // metadata, so that entry is the only system repository the factory holds.
            container = new Bootstrapper().Configure(new ExtensibilityFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mef"))
            {
                SystemRepositories = new List<Lazy<ISystemRepository, IServerTypeMetaData>>
                {
                    new Lazy<ISystemRepository, IServerTypeMetaData>(() => repository, null)
                }
            });
        }

        public void Dispose()
        {
            // Restored first, so a failing database disposal cannot leave a test's user on the
            // thread.
            Thread.CurrentPrincipal = principal;
            database.Dispose();
        }

        private static void SignIn(Permission permission)
        {
            // Each sign-in gets a new user id and no roles, so the only thing that varies between
            // tests is the Permission.
            Thread.CurrentPrincipal = new UserContext
            {
                CurrentUser = new User { Id = Guid.NewGuid(), UserName = "analyst" },
                Permissions = permission,
                Roles = new List<Role>()
            };
        }

        [Fact]
        public void AUserWithoutThePermissionToCreateReportsIsRefused()
        {
            // A default-constructed Permission with no right set by this test; updating the data
            // model is expected to throw UnAuthorizeException.
            SignIn(new Permission());
            var logic = container.Resolve<IReportDesignerLogic>();

            Assert.Throws<UnAuthorizeException>(() => logic.UpdateReportDataModel(new ReportKey(), new ReportDefinition { Name = "Sales" }));
        }

        [Fact]
        public void AUserWhoMayOnlyOverwriteReportsIsRefusedSavingANewOne()
        {
            var permission = new Permission();
            // Only the overwrite right is set, and the empty ReportKey has no stored report behind
            // it; the refusal here is a TelteraException carrying Messages.Unauthorized, not
            // UnAuthorizeException.
            permission.Reports.Actions.OverwriteExistingReport = true;
            SignIn(permission);
            var logic = container.Resolve<IReportDesignerLogic>();

            var refusal = Assert.Throws<TelteraException>(() => logic.SaveReport(new ReportKey(), new ReportDefinition { Name = "Sales" },
                default(ReportSection), null, saveAsDraft: false, isSaveAs: false, ignoreCheckChange: true));
            Assert.Equal(Messages.Unauthorized, refusal.Message);
        }

        [Fact]
        public void AUserWithNoAccessRightOnAnotherUsersStoredReportIsRefusedSavingIt()
        {
            var owner = Guid.NewGuid();
            // Owned and created by a fresh Guid that is not the signed-in user; State is set to
            // Insert before InsertReport stores it.
            var stored = new ReportDefinition { Id = Guid.NewGuid(), Name = "Monthly sales", OwnerId = owner, CreatedById = owner, State = EntityState.Insert };
            database.Repository.InsertReport(stored);
            // Even with FullReportAndDashboardAccess, saving the stored report as published with
            // isSaveAs is expected to be refused, since the user holds no share on it.
            SignIn(new Permission { FullReportAndDashboardAccess = true });
            var logic = container.Resolve<IReportDesignerLogic>();

            var refusal = Assert.Throws<TelteraException>(() => logic.SaveReport(new ReportKey { Key = stored.Id },
                new ReportDefinition { Id = stored.Id, Name = "Monthly sales", Published = true },
                default(ReportSection), null, saveAsDraft: false, isSaveAs: true, ignoreCheckChange: true));
            Assert.Equal(Messages.Unauthorized, refusal.Message);
        }

        [Fact]
        public void AUserWithoutTheRightToManageCategoriesIsRefusedDeletingOne()
        {
            SignIn(new Permission());
            // Only the Dashboard license module is given; both category deletions, each with a
            // random id, are expected to throw UnAuthorizeException.
            UserContext.Current.LicenseModules = new List<string> { TelteraLicenseModule.Dashboard };

            Assert.Throws<UnAuthorizeException>(() => container.Resolve<IDashboardLogic>().DeleteDashboardCategory(Guid.NewGuid()));
            Assert.Throws<UnAuthorizeException>(() => container.Resolve<IReportDesignerLogic>().DeleteReportCategory(Guid.NewGuid()));
        }

        // Filters on plain fields are checked elsewhere; the calculated filter whose field's
        // expression uses a field no longer in the report is the one reported as missing.
        [Fact]
        public void AChangeCheckReportsTheCalculatedFilterWhoseFieldIsGone()
        {
            // Set directly rather than through SignIn because this user is a system administrator.
            Thread.CurrentPrincipal = new UserContext
            {
                CurrentUser = new User { Id = Guid.NewGuid(), UserName = "admin", SystemAdmin = true },
                Permissions = new Permission(),
                Roles = new List<Role>()
            };
            // ExtendedProperties lists one FieldId, a fresh Guid matching no field of the report,
            // and UniqueIdWithValues equals the calculated filter's UniqueId "Margin".
            var margin = new QuerySourceField
            {
                Id = Guid.NewGuid(), Name = "Margin", IsCalculated = true, UniqueIdWithValues = "Margin",
                ExtendedProperties = "[{\"FieldId\":\"" + Guid.NewGuid() + "\"}]"
            };
            var report = new ReportDefinition { Name = "Sales", CalculatedFields = new List<QuerySourceField> { margin } };
            // The plain "Region" filter points at a random field id, yet the expected messages
            // name only "Margin".
            report.ReportFilter.FilterFields.Add(new ReportFilterField { UniqueId = "Region", QuerySourceFieldId = Guid.NewGuid() });
            report.ReportFilter.FilterFields.Add(new ReportFilterField { UniqueId = "Margin", IsCalculated = true });
            var logic = container.Resolve<IReportDesignerLogic>();

            // No previous report is given and IsSavingReport is false; the refusal is a
            // TelteraModelException listing its messages.
            var refusal = Assert.Throws<TelteraModelException>(() => logic.DetectReportChange(null, report, default(ReportSection), IsSavingReport: false));

            // Exactly one message key is expected: the not-exist message formatted with "Margin".
            Assert.Equal(new[] { string.Format(Messages.Error_Filter_FieldName_NotExist, "Margin") }, refusal.Messages.Select(m => m.Key));
        }

        [Fact]
        public void DataSourcesChainedThroughRelationshipsFormOneGroup()
        {
            ReportDataSource Source(Guid id) => new ReportDataSource { QuerySourceId = id };
            Relationship Join(Guid foreignId, string foreign, Guid joinId, string join) => new Relationship
            {
                ForeignQuerySourceId = foreignId, ForeignQuerySourceName = foreign, JoinQuerySourceId = joinId, JoinQuerySourceName = join, IsCheckedRelationship = true
            };
            // Orders joins Lines and Lines joins Items; no relationship links Orders to Items
            // directly, so only chaining puts all three in one group.
            Guid orders = Guid.NewGuid(), lines = Guid.NewGuid(), items = Guid.NewGuid();
            var report = new ReportDefinition { Name = "Sales", AdvancedMode = true };
            report.ReportDataSource.AddRange(new[] { Source(orders), Source(lines), Source(items) });
            report.ReportRelationship.AddRange(new[] { Join(orders, "Orders", lines, "Lines"), Join(lines, "Lines", items, "Items") });
            // The cast reaches ValidateSelectedDataSourceHasRelationship on ReportDesignerLogic,
            // so the container must hand out that concrete type.
            var logic = (ReportDesignerLogic)container.Resolve<IReportDesignerLogic>();

            Assert.True(logic.ValidateSelectedDataSourceHasRelationship(report));
        }

        [Fact]
        public void AnUnchangedSchemaIsNotReportedAsUpdated()
        {
            // Builds one selected table "Orders" in "dbo" whose only field "Total" differs between
            // calls solely by data type.
            DBSource Schema(string totalType) => new DBSource
            {
                QuerySources = new List<QuerySourceCategory>
                {
                    new QuerySourceCategory
                    {
                        Name = "dbo",
                        QuerySources = new List<QuerySource>
                        {
                            new QuerySource
                            {
                                Name = "Orders", Type = QuerySource.QuerySourceConstants.Table, Selected = true,
                                QuerySourceFields = new List<QuerySourceField> { new QuerySourceField { Name = "Total", DataType = totalType } }
                            }
                        }
                    }
                }
            };
            // Built directly with the container's extensibility factory instead of resolved.
            var logic = new ConnectionLogic(container.Resolve<IExtensibilityFactory>());

            // Equal schemas report no update, while "decimal" in the first argument against "int"
            // in the second reports one.
            Assert.False(logic.MergeDBSource(Schema("int"), Schema("int"), Guid.NewGuid()));
            Assert.True(logic.MergeDBSource(Schema("decimal"), Schema("int"), Guid.NewGuid()));
        }

        /// <summary>
        /// Each share gets a new ReportId and lists its accessors; with none the list is empty, as
        /// for the Everyone share.
        /// </summary>
        private static UserPermission Share(AssignedType type, Guid right, params Guid[] accessors) =>
            new UserPermission { ReportId = Guid.NewGuid(), AssignedType = type, AccessRightId = right, Accessors = new List<Guid>(accessors) };

        [Fact]
        public void AReportSharedWithSeveralRolesGivesTheUserOnlyTheRightOfTheRoleHeld()
        {
            var analysts = new Role { Id = Guid.NewGuid(), Name = "Analysts" };
            var user = new User { Id = Guid.NewGuid(), UserName = "analyst" };
            // The user holds only the Analysts role.
            Thread.CurrentPrincipal = new UserContext { CurrentUser = user, Permissions = new Permission(), Roles = new List<Role> { analysts } };

            // FullAccess goes to a role the user does not hold and ViewOnly to Analysts, so the
            // expected right is ViewOnly, not the higher FullAccess.
            var right = ReportPermissionFilter.GetReportAccessRight(new List<UserPermission>
            {
                Share(AssignedType.Role, ReportAccessRight.FullAccess, Guid.NewGuid()),
                Share(AssignedType.Role, ReportAccessRight.ViewOnly, analysts.Id)
            }, user.Id);

            Assert.Equal(ReportAccessRight.ViewOnly, right);
        }

        [Fact]
        public void TheCreatorsShareOfAReportGivesAnotherUserNothing()
        {
            SignIn(new Permission());
            var reader = UserContext.Current.CurrentUser.Id;

            // FullAccess is given through a CreatedByUser share to another Guid; the reader
            // matches only the Everyone share, so ViewOnly is expected.
            var right = ReportPermissionFilter.GetReportAccessRight(new List<UserPermission>
            {
                Share(AssignedType.CreatedByUser, ReportAccessRight.FullAccess, Guid.NewGuid()),
                Share(AssignedType.Everyone, ReportAccessRight.ViewOnly)
            }, reader);

            Assert.Equal(ReportAccessRight.ViewOnly, right);
        }
    }
}
