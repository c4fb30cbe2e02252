/*
 * Holds the shared registration helpers of ServiceConfiguration, together with the address book,
 * contract item, commitment list, licence, roles, field report, RFI and change request
 * registrations. A service method first registers its own interface, then calls the methods and
 * the Repository helper for what the service takes. As a result, a dependency graph shared by many
 * services is written to the container once, whichever public method the caller starts from.
 * Private helpers such as ChangeRequestRepositories, CustomDescriptionService and
 * MetadataValidator gather sets that several services repeat. For ICurrentUserProvider and
 * IPJDCRTransactionHandlerService, a fallback is registered only when the caller has registered
 * none, so the caller's own must be registered before calling in.
 */
using Microsoft.Practices.Unity;
using Sage.Data.CRE.Transactional;
using VelreLor.Accounting;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.AB;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.CN;
using VelreLor.AccountingServices.CN.Interfaces;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Services.Common;
using VelreLor.AccountingServices.Services.JC;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Services.PJ.Validator;
using IPervasiveTransactionFactory = VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces.IPervasiveTransactionFactory;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AcctgInfrastructure.Transactions;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Infrastructure.Services;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// Registers the accounting services that read and write the company's Pervasive files, with the repositories they take.
    /// As in ReportServiceConfiguration, each method returns when its type is registered, registers it, then what it needs.
    /// The repositories are built from the request's IPervasiveConnect and IVirtualDataFolder, which the caller registers first.
    /// </summary>
    public partial class ServiceConfiguration
    {
        public static void ABContactService(IUnityContainer container)
        {
            // ABContactServiceValidator also calls this method, so the address book service and
            // its five repositories come along with any service that takes that validator.
            if (container.IsRegistered<IABContactService>()) return;
            container.RegisterType<IABContactService, ABContactService>(new ContainerControlledLifetimeManager());
            Repository<IABContactRepository, ABContactRepository>(container);
            Repository<IABPersonRepository, ABPersonRepository>(container);
            Repository<IABCompanyRepository, ABCompanyRepository>(container);
            Repository<IABCompanyPersonAddressRepository, ABCompanyPersonAddressRepository>(container);
            Repository<IABCompanyTradeRepository, ABCompanyTradeRepository>(container);
        }

        public static void CNContractItemService(IUnityContainer container)
        {
            if (container.IsRegistered<ICNContractItemService>()) return;
            // The service resolves its repositories and validator from the container it is given.
            container.RegisterType<ICNContractItemService, CNContractItemService>(new ContainerControlledLifetimeManager());
            // The validator has no guard of its own. It is reached only on the first pass through
            // the service guard.
            container.RegisterType<ICNContractItemServiceValidator, CNContractItemServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<ICNContractItemRepository, CNContractItemRepository>(container);
            Repository<ICNContractItemDerivedRepository, CNContractItemDerivedRepository>(container);
            Repository<ICNContractRepository, CNContractRepository>(container);
            // IJCJobExtraRepository is shared with the payroll interface chain, and the Repository
            // check keeps one mapping.
            Repository<IJCJobExtraRepository, JCJobExtraRepository>(container);
            // CustomDescriptionService brings the description service, its repository, the data
            // formatter and three control repositories.
            CustomDescriptionService(container);
        }

        public static void JCCommitmentListService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCCommitmentsListService>()) return;
            container.RegisterType<IJCCommitmentsListService, JCCommitmentListService>(new ContainerControlledLifetimeManager());
            Repository<IJCMCommitmentForListRepository, JCMCommitmentForListRepository>(container);
        }

        public static void LicenseService(IUnityContainer container)
        {
            // The three licence registrations are made together and guarded by the first alone. A
            // second call therefore adds nothing, even when only ILicenseAdminService or
            // ILicenseProxyService is missing.
            if (container.IsRegistered<IMobileLicenseService>()) return;
            container.RegisterType<IMobileLicenseService, MobileLicenseService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILicenseAdminService, LicenseAdminService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILicenseProxyService, LicenseProxyService>(new ContainerControlledLifetimeManager());
        }

        public static void MeasurementStandardService(IUnityContainer container)
        {
            if (container.IsRegistered<IMeasurementStandardService>()) return;
            // No dependencies are registered with this service.
            container.RegisterType<IMeasurementStandardService, MeasurementStandardService>(new ContainerControlledLifetimeManager());
        }

        public static void PervasiveTransactionFactory(IUnityContainer container)
        {
            // ChangeRequestRepositories, PJRFIFullService and the payroll interface chain all
            // reach this method. The guard leaves one factory per container.
            if (container.IsRegistered<IPervasiveTransactionFactory>()) return;
            container.RegisterType<IPervasiveTransactionFactory, PervasiveTransactionFactory>(new ContainerControlledLifetimeManager());
        }

        public static void RolesProviderService(IUnityContainer container)
        {
            if (container.IsRegistered<IRolesProviderService>()) return;
            container.RegisterType<IRolesProviderService, RolesProviderService>(new ContainerControlledLifetimeManager());
            // The roles provider takes the QXM master repository and a current user provider.
            Repository<IQXMMasterRepository, QXMMasterRepository>(container);
            // The request registers its own user; this one stands only where it did not.
            if (!container.IsRegistered<ICurrentUserProvider>())
            {
                container.RegisterType<ICurrentUserProvider, CurrentUserProvider>(new ContainerControlledLifetimeManager());
            }
        }

        public static void PJFRFieldReportParentContextRepository(IUnityContainer container)
        {
            // This has no guard of its own, but the Repository check makes repeat calls from the
            // field report validator return at once.
            Repository<IPJFRFieldReportParentContextRepository, PJFRFieldReportParentContextRepository>(container);
        }

        public static void PJFRFieldReportFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRFieldReportFullService>()) return;
            // The full service registers first, then its repositories, JCTBatchService and its
            // validator. Repeat calls stop at the guard before any of them.
            container.RegisterType<IPJFRFieldReportFullService, PJFRFieldReportFullService>(new ContainerControlledLifetimeManager());
            Repository<IPJFRFieldReportRepository, PJFRFieldReportRepository>(container);
            Repository<IPJFRWorkActivitiesRepository, PJFRWorkActivitiesRepository>(container);
            // JCTBatchService registers the same repository next. Its Repository call finds the
            // mapping and returns.
            Repository<IJCTransactionRepository, JCTransactionRepository>(container);
            JCTBatchService(container);
            PJFRFieldReportFullServiceValidator(container);
        }

        public static void PJFRFieldReportFullServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRFieldReportFullServiceValidator>()) return;
            container.RegisterType<IPJFRFieldReportFullServiceValidator, PJFRFieldReportFullServiceValidator>(new ContainerControlledLifetimeManager());
            // PJFRFieldReportFullService has already registered this repository when it calls in
            // here, so this line only takes effect when the validator method is called directly.
            Repository<IPJFRFieldReportRepository, PJFRFieldReportRepository>(container);
            PJFRFieldReportParentContextRepository(container);
            // On the full service path, RolesProviderService has already been reached through
            // JCTBatchService, so this call returns at its guard.
            RolesProviderService(container);
            // This brings in the whole address book contact service as well as its validator.
            ABContactServiceValidator(container);
            Repository<IPJJobRepository, PJJobRepository>(container);
            Repository<IJCMJobRepository, JCMJobRepository>(container);
            MetadataValidator(container);
        }

        public static void PJRFINextNumberService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJRFINextNumberService>()) return;
            container.RegisterType<IPJRFINextNumberService, PJRFINextNumberService>(new ContainerControlledLifetimeManager());
            // Next numbers are built on the sectioned number service, which is a single instance
            // created with a section length.
            PJSectionedNumberService(container);
            CustomDescriptionService(container);
            Repository<IPJRFIRepository, PJRFIRepository>(container);
            Repository<IPJJobRepository, PJJobRepository>(container);
        }

        public static void PJRFIFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJRFIFullService>()) return;
            container.RegisterType<IPJRFIFullService, PJRFIFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJRFIFullServiceValidator, PJRFIFullServiceValidator>(new ContainerControlledLifetimeManager());
            // The next number service brings in the sectioned number service, the custom
            // descriptions and the RFI and job repositories, all of them guarded.
            PJRFINextNumberService(container);
            PJContactService(container);
            Repository<IPJKeyFactoryRepository, PJKeyFactoryRepository>(container);
            Repository<IPJDocumentContactRepository, PJDocumentContactRepository>(container);
            Repository<IABContactRepository, ABContactRepository>(container);
            Repository<IPJChangeRequestRepository, PJChangeRequestRepository>(container);
            // RFI custom fields: table 5 of DOCUMENT.PJD, through the request's connection and data folder.
            if (!container.IsRegistered<ICustomFieldsRepository>())
            {
                // There is no lifetime manager, so the factory runs on every resolve. Each run
                // builds a new repository and asks the resolved connection for the file number
                // again. IVirtualDataFolder and IPervasiveConnect therefore only need to be
                // registered before the first resolve, not before this call.
                container.RegisterType<ICustomFieldsRepository, CustomFieldsRepository>(new InjectionFactory(c =>
                    new CustomFieldsRepository(5, c.Resolve<IVirtualDataFolder>(), c.Resolve<IPervasiveConnect>().GetFileNum("DOCUMENT.PJD"))));
            }
            ABContactServiceValidator(container);
            MetadataValidator(container);
            // The transaction factory is also reached through other methods, and its guard keeps
            // one factory per container.
            PervasiveTransactionFactory(container);
        }

        public static void PJDCRPriceCostSectionService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCRPriceCostSectionService>()) return;
            container.RegisterType<IPJDCRPriceCostSectionService, PJDCRPriceCostSectionService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDCRPriceCostSectionServiceValidator, PJDCRPriceCostSectionServiceValidator>(new ContainerControlledLifetimeManager());
            // The fallback handler is registered only when no handler is registered yet. A caller
            // that wants its own handler must register it before calling this method.
            if (!container.IsRegistered<IPJDCRTransactionHandlerService>())
            {
                container.RegisterType<IPJDCRTransactionHandlerService, PJDCRNoOpTransactionHandlerService>(new ContainerControlledLifetimeManager());
            }
            // All three change request section services call ChangeRequestRepositories. Its
            // repositories go through Repository, and its two services have guards, so repeating
            // it adds nothing.
            ChangeRequestRepositories(container);
            Repository<IPJDAddOnRepository, PJDAddOnRepository>(container);
            Repository<IPJChangeRequestDetailRepository, PJChangeRequestDetailRepository>(container);
            Repository<IJCCostControlSettingsRepository, JCCostControlSettingsRepository>(container);
            Repository<IJCStandardCategoryThinRepository, JCStandardCategoryThinRepository>(container);
            Repository<IJCMCostCodeForExistenceCheckRepository, JCMCostCodeForExistenceCheckRepository>(container);
            Repository<IPJCommitmentCoDetailRepository, PJCommitmentCoDetailRepository>(container);
            Repository<ICNContractItemRepository, CNContractItemRepository>(container);
            // PJDCRCalculator and PJJCLGroupService are shared with
            // PJDCRSaveBaseChangeRequestService. Whichever of the two services runs second gets no
            // new registrations from these calls.
            PJDCRCalculator(container);
            PJJCLGroupService(container);
        }

        public static void PJDCRSaveBaseChangeRequestService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCRSaveBaseChangeRequestService>()) return;
            container.RegisterType<IPJDCRSaveBaseChangeRequestService, PJDCRSaveBaseChangeRequestService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDCRSaveBaseChangeRequestServiceValidator, PJDCRSaveBaseChangeRequestServiceValidator>(new ContainerControlledLifetimeManager());
            // The base save service takes the same change request set as the section services,
            // plus the job files, numbering, add-ons, the calculator, contacts and groups.
            ChangeRequestRepositories(container);
            Repository<IJCMJobRepository, JCMJobRepository>(container);
            Repository<IPJJobRepository, PJJobRepository>(container);
            PJSectionedNumberService(container);
            PJDAddOnService(container);
            PJDCRCalculator(container);
            PJContactService(container);
            PJJCLGroupService(container);
        }

        public static void PJDCRSaveChangeRequestTabService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCRSaveChangeRequestTabService>()) return;
            container.RegisterType<IPJDCRSaveChangeRequestTabService, PJDCRSaveChangeRequestTabService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDCRSaveChangeRequestTabServiceValidator, PJDCRSaveChangeRequestTabServiceValidator>(new ContainerControlledLifetimeManager());
            // The change request tab service takes the change request contact service as well as
            // the shared change request set.
            PJDCRChangeRequestContactService(container);
            ChangeRequestRepositories(container);
            PJSectionedNumberService(container);
        }

        /// <summary>
        /// What every change request section service takes: the change request, its totals, keys and contacts, the
        /// custom descriptions and the transaction factory.
        /// </summary>
        private static void ChangeRequestRepositories(IUnityContainer container)
        {
            // This helper has no guard of its own. Every line in it either goes through Repository
            // or calls a method with a guard.
            Repository<IPJChangeRequestRepository, PJChangeRequestRepository>(container);
            Repository<IPJChangeRequestTotalRepository, PJChangeRequestTotalRepository>(container);
            Repository<IPJKeyFactoryRepository, PJKeyFactoryRepository>(container);
            Repository<IPJDocumentContactRepository, PJDocumentContactRepository>(container);
            CustomDescriptionService(container);
            PervasiveTransactionFactory(container);
        }

        private static void JCTBatchService(IUnityContainer container)
        {
            // This is private and reached from PJFRFieldReportFullService. It shares
            // IJCTransactionRepository with that service and RolesProviderService with the field
            // report validator.
            if (container.IsRegistered<IJCTBatchService>()) return;
            container.RegisterType<IJCTBatchService, JCTBatchService>(new ContainerControlledLifetimeManager());
            Repository<IJCBatchRepository, JCBatchRepository>(container);
            Repository<IJCTransactionRepository, JCTransactionRepository>(container);
            Repository<IJCMasterRepository, JCMasterRepository>(container);
            Repository<IPJMProcessingControlsRepository, PJMProcessingControlsRepository>(container);
            CustomDescriptionService(container);
            RolesProviderService(container);
        }

        private static void ABContactServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IABContactServiceValidator>()) return;
            // The validator is registered before the service it works with. ABContactService then
            // checks its own guard, so calling either method first leaves the same registrations.
            container.RegisterType<IABContactServiceValidator, ABContactServiceValidator>(new ContainerControlledLifetimeManager());
            ABContactService(container);
        }

        private static void MetadataValidator(IUnityContainer container)
        {
            // The metadata validator takes the metadata dictionary. Job cost category and extra,
            // the field report validator and the RFI service all reach this method, and only the
            // first call registers it.
            if (container.IsRegistered<IMetadataValidator>()) return;
            container.RegisterType<IMetadataValidator, MetadataValidator>(new ContainerControlledLifetimeManager());
            MetadataDictionary(container);
        }

        private static void PJSectionedNumberService(IUnityContainer container)
        {
            // This is a single instance, built through the constructor that takes one int
            // parameter, which is given the value twelve.
            if (container.IsRegistered<IPJSectionedNumberService>()) return;
            // Numbers are sorted in sections of twelve characters.
            container.RegisterType<IPJSectionedNumberService, PJSectionedNumberService>(new ContainerControlledLifetimeManager(), new InjectionConstructor(12));
        }

        private static void CustomDescriptionService(IUnityContainer container)
        {
            // ICustomDescriptionsRepository and IDataFormat are registered directly, not through
            // Repository. They are made only on the first pass through this guard, with no check
            // of their own.
            if (container.IsRegistered<ICustomDescriptionService>()) return;
            container.RegisterType<ICustomDescriptionService, CustomDescriptionService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ICustomDescriptionsRepository, CustomDescriptionsRepository>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDataFormat, DataFormatter>(new ContainerControlledLifetimeManager());
            Repository<ICtlSectionsRepository, CtlSectionsRepository>(container);
            Repository<ITsFieldDataRepository, TsFieldDataRepository>(container);
            Repository<ICtlCustomListRepository, CtlCustomListRepository>(container);
        }

        /// <summary>
        /// The constraint TTo : TFrom makes a mapping to a class that does not implement the
        /// interface a compile error. For example, when JCCategoryService and then
        /// JCCostCodeService both map IJCMCostCodeForExistenceCheckRepository, the second call
        /// returns at once, and both services get the one instance created on first resolve.
        /// </summary>
        private static void Repository<TFrom, TTo>(IUnityContainer container) where TTo : TFrom
        {
            // Only an unnamed registration counts here. A registration under a name, such as the
            // payroll interface chain's, does not stop the unnamed mapping from being made.
            if (container.IsRegistered<TFrom>()) return;
            container.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
        }
    }
}
