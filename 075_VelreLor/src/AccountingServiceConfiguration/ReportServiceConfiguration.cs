/*
 * Registers report, inbox, attachment, report-group, role and related SQL services, repositories
 * and validators in a Unity container, one static method per interface. Each method first returns
 * if its interface is already registered, then maps the interface to its class and calls the
 * methods for the classes that one needs, so the calls chain and repeated calls stop at the guard.
 * Most mappings use ContainerControlledLifetimeManager, giving one shared instance per container.
 * Registration only records mappings; instances are built when Resolve is called, so the order of
 * registrations inside a chain does not change what gets resolved.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Services.Common;
using VelreLor.AccountingServices.Validator;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Repositories.Common;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.AccountingServices.Services;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Repositories;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using VelreLor.Mobile.CompanyInfoService;

namespace VelreLor.AccountingServiceConfiguration
{
    public class ReportServiceConfiguration
    {
        public static void ReportService(IUnityContainer container)
        {
            // The IReportService mapping is named "ReportService", so this guard has to pass the
            // same name; an unnamed check would not find it, and a Resolve has to ask for that
            // name too.
            if (container.IsRegistered<IReportService>("ReportService")) return;
            container.RegisterType<IReportService, ReportService>("ReportService", new ContainerControlledLifetimeManager());
            InboxSQLService(container);
        }

        public static void ReportFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IReportFullService>()) return;
            // The guard means a second call returns here without running ReportService or
            // AttachmentSQLService again.
            container.RegisterType<IReportFullService, ReportFullService>(new ContainerControlledLifetimeManager());
            ReportService(container);
            // Passing false registers IAttachmentSQLService with no lifetime manager, so each
            // Resolve builds a new instance, unless an earlier default AttachmentSQLService call
            // already registered it as a singleton, in which case the guard keeps that singleton.
            AttachmentSQLService(container, false);
        }

        public static void ReportSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IReportSQLService>()) return;
            container.RegisterType<IReportSQLService, ReportSQLService>(new ContainerControlledLifetimeManager());
            ReportSQLRepository(container);
            ReportGroupSQLService(container);
            // When ReportGroupSQLService did its full registration just above, it already added
            // the validator and repository, so these two calls return at their guards.
            ReportGroupSQLServiceValidator(container);
            ReportGroupSQLRepository(container);
            ReportSQLServiceValidator(container);
        }

        public static void ReportSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IReportSQLServiceValidator>()) return;
            // The repository is registered before the validator here, unlike the service methods;
            // since nothing is built before Resolve, either order yields the same mappings.
            ReportSQLRepository(container);
            container.RegisterType<IReportSQLServiceValidator, ReportSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        public static void ReportSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IReportSQLRepository>()) return;
            container.RegisterType<IReportSQLRepository, ReportSQLRepository>(new ContainerControlledLifetimeManager());
            // These two mappings have no guard of their own, so every full pass through this
            // method registers them again with a new singleton lifetime, replacing any earlier
            // mapping for them, for example one made by RoleSQLRepository.
            container.RegisterType<ISecurityTaskSQLRepository, SecurityTaskSQLRepository>(new ContainerControlledLifetimeManager());
            container.RegisterType<IRoleSQLRepository, RoleSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void AttachmentSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IAttachmentSQLRepository>()) return;
            // No lifetime manager is given, so each Resolve of IAttachmentSQLRepository builds a
            // new instance.
            container.RegisterType<IAttachmentSQLRepository, AttachmentSQLRepository>();
        }

        public static void AttachmentSQLService(IUnityContainer container, bool useContainerControlledLifetimeManager = true)
        {
            if (container.IsRegistered<IAttachmentSQLService>()) return;
            if (useContainerControlledLifetimeManager)
            {
                container.RegisterType<IAttachmentSQLService, AttachmentSQLService>(new ContainerControlledLifetimeManager());
            }
            else
            {
                container.RegisterType<IAttachmentSQLService, AttachmentSQLService>();
            }
            AttachmentSQLRepository(container);
        }

        public static void InboxSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IInboxSQLService>()) return;
            container.RegisterType<IInboxSQLService, InboxSQLService>(new ContainerControlledLifetimeManager());
            InboxSQLRepository(container);
            InboxSQLServiceValidator(container);
        }

        public static void InboxReportStatusSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IInboxReportStatusSQLService>()) return;
            container.RegisterType<IInboxReportStatusSQLService, InboxReportStatusSQLService>(new ContainerControlledLifetimeManager());
            
            // Pulls in the inbox service, repository and validator, the same chain that
            // ReportService reaches.
            InboxSQLService(container);
        }

        public static void InboxSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IInboxSQLServiceValidator>()) return;
            container.RegisterType<IInboxSQLServiceValidator, InboxSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        public static void InboxSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IInboxSQLRepository>()) return;
            container.RegisterType<IInboxSQLRepository, InboxSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void ReportGroupSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IReportGroupSQLRepository>()) return;
            container.RegisterType<IReportGroupSQLRepository, ReportGroupSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void ReportGroupSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IReportGroupSQLService>()) return;
            container.RegisterType<IReportGroupSQLService, ReportGroupSQLService>(new ContainerControlledLifetimeManager());
            ReportGroupSQLRepository(container);
            ReportGroupSQLServiceValidator(container);
        }

        /// <summary>
        /// Private, so it is reached only through ReportSQLService and ReportGroupSQLService.
        /// </summary>
        private static void ReportGroupSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IReportGroupSQLServiceValidator>()) return;
            container.RegisterType<IReportGroupSQLServiceValidator, ReportGroupSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        public static void RoleSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IRoleSQLService>()) return;
            container.RegisterType<IRoleSQLService, RoleSQLService>(new ContainerControlledLifetimeManager());
            RoleSQLRepository(container);
            RoleSQLServiceValidator(container);
        }

        public static void RoleSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IRoleSQLServiceValidator>()) return;
            container.RegisterType<IRoleSQLServiceValidator, RoleSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        public static void RoleSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IRoleSQLRepository>()) return;
            container.RegisterType<IRoleSQLRepository, RoleSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void DelayedExecutionTaskCredentialManager(IUnityContainer container)
        {
            if (container.IsRegistered<IDelayedExecutionTaskCredentialManager>()) return;
            container.RegisterType<IDelayedExecutionTaskCredentialManager, DelayedExecutionTaskCredentialManager>(
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(
                    new ResolvedParameter<ISQLConnection>(),
                    new ResolvedParameter<ISQLConnection>("GLOBAL"),
                    new ResolvedParameter<IServer>()
                )
            );
        }

        public static void CompanyInfoService(IUnityContainer container)
        {
            if (container.IsRegistered<ICompanyInfoService>()) return;
            // Nothing that CompanyInfoService's constructor needs is registered here.
            container.RegisterType<ICompanyInfoService, CompanyInfoService>(new ContainerControlledLifetimeManager());
        }
    }
}
