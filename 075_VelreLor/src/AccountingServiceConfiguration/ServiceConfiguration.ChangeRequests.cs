/*
 * Registers, in a Unity container, the change request, change order, add-on, grid line and
 * commitment change order services, with the validators, mappers and repositories they need. Every
 * method first checks whether its main interface is already registered and returns if so. This
 * lets the methods call one another and be called again without registering that interface twice.
 * Registrations use container-controlled lifetimes, so each resolves to one shared instance per
 * container. Where a service needs a named dependency, an explicit InjectionConstructor lists its
 * constructor parameters, and DocumentContactService supplies the named contact services those
 * lists ask for.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Services.JC;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AcctgInfrastructure.Repositories.MetaData;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.MetaData;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// The change request and commitment change order services.
    /// </summary>
    public partial class ServiceConfiguration
    {
        /// <summary>
        /// The guard tests only the service interface. If something else has already registered it,
        /// this method does not register the repository below either.
        /// </summary>
        public static void PJCRChangeRequestNotesService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestNotesService>()) return;
            container.RegisterType<IPJChangeRequestNotesService, PJChangeRequestNotesService>(new ContainerControlledLifetimeManager());
            Repository<IPJChangeRequestRepository, PJChangeRequestRepository>(container);
        }

        public static void PJDCRChangeRequestAuxiliaryService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCRChangeRequestAuxiliaryService>()) return;
            container.RegisterType<IPJDCRChangeRequestAuxiliaryService, PJDCRChangeRequestAuxiliaryService>(new ContainerControlledLifetimeManager());
            Repository<IPJChangeRequestRepository, PJChangeRequestRepository>(container);
            CustomDescriptionService(container);
        }

        public static void PJCommitmentChangeOrderStatusService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJCommitmentChangeOrderStatusService>()) return;
            // This registration brings in the commitment change order repository, which both the
            // detail and full services list as a constructor argument.
            container.RegisterType<IPJCommitmentChangeOrderStatusService, PJCommitmentChangeOrderStatusService>(new ContainerControlledLifetimeManager());
            Repository<IPJDCommitmentChangeOrderRepository, PJDCommitmentChangeOrderRepository>(container);
            RolesProviderService(container);
        }

        public static void PJDCommitmentChangeOrderFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderFullService>()) return;
            // Called so that the detail service exists for the constructor list below. Its
            // registration also brings the mapper, the base validator and the job, commitment and
            // change request detail repositories that the list asks for.
            PJDCommitmentChangeOrderDetailService(container);
            // Registers a contact service under the name
            // "CommitmentChangeOrderDocumentTypeHelper", the same string that nameof yields in the
            // constructor list. The header therefore gets the contact service built with the
            // header's document type helper.
            DocumentContactService<CommitmentChangeOrderDocumentTypeHelper>(container);
            container.RegisterType<IPJDCommitmentChangeOrderFullServiceValidator, PJDCommitmentChangeOrderFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IAPVendorRepository, APVendorRepository>(container);
            Repository<IJCMCommitmentItemRepository, JCMCommitmentItemRepository>(container);
            // Unity uses the constructor whose parameter types match these fifteen entries in this
            // order. Each ResolvedParameter is looked up only when the service is first resolved,
            // so every listed type, including the key factory repository and the transaction
            // factory, must be registered by then, here or elsewhere.
            container.RegisterType<IPJDCommitmentChangeOrderFullService, PJDCommitmentChangeOrderFullService>(new ContainerControlledLifetimeManager(),
                new InjectionConstructor(new ResolvedParameter<IPJDocumentContactRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderRepository>(),
                    new ResolvedParameter<IPJDCommitmentChangeOrderDetailRepository>(), new ResolvedParameter<IPJJobRepository>(), new ResolvedParameter<IAPVendorRepository>(),
                    new ResolvedParameter<IPJDCommitmentChangeOrderMapper>(), new ResolvedParameter<IPJKeyFactoryRepository>(), new ResolvedParameter<IPJChangeRequestDetailRepository>(),
                    new ResolvedParameter<IJCMCommitmentRepository>(), new ResolvedParameter<IJCMCommitmentItemRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderFullServiceValidator>(),
                    new ResolvedParameter<IPervasiveTransactionFactory>(), new ResolvedParameter<IPJDCommitmentChangeOrderBaseServiceValidator>(),
                    new ResolvedParameter<IPJDocumentContactService>(nameof(CommitmentChangeOrderDocumentTypeHelper)), new ResolvedParameter<IPJDCommitmentChangeOrderDetailService>()));
        }

        public static void PJDCommitmentChangeOrderDetailService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderDetailService>()) return;
            // Called for the commitment change order repository and the roles provider that the
            // status service registration brings in, not only for the status service.
            PJCommitmentChangeOrderStatusService(container);
            // The detail lines get their own contact service, named after the detail helper and
            // separate from the header's.
            DocumentContactService<CommitmentChangeOrderDetailDocumentTypeHelper>(container);
            container.RegisterType<IPJDCommitmentChangeOrderMapper, PJDCommitmentChangeOrderMapper>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDCommitmentChangeOrderDetailMapper, PJDCommitmentChangeOrderDetailMapper>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDCommitmentChangeOrderDetailServiceValidator, PJDCommitmentChangeOrderDetailServiceValidator>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDCommitmentChangeOrderBaseServiceValidator, PJDCommitmentChangeOrderBaseServiceValidator>(new ContainerControlledLifetimeManager());
            // Registered only when absent, so an IJCMCommitmentItemService mapping made elsewhere
            // is kept rather than replaced.
            if (!container.IsRegistered<IJCMCommitmentItemService>())
            {
                container.RegisterType<IJCMCommitmentItemService, JCMCommitmentItemService>(new ContainerControlledLifetimeManager());
            }
            Repository<IJCMCommitmentItemRepository, JCMCommitmentItemRepository>(container);
            Repository<IJCMCommitmentRepository, JCMCommitmentRepository>(container);
            Repository<IPJDCommitmentChangeOrderDetailRepository, PJDCommitmentChangeOrderDetailRepository>(container);
            Repository<IPJChangeRequestDetailRepository, PJChangeRequestDetailRepository>(container);
            Repository<IPJJobRepository, PJJobRepository>(container);
            Repository<IAPMasterControlsRepository, APMasterControlsRepository>(container);
            Repository<IPJMasterSettingsRepository, PJMasterSettingsRepository>(container);
            Repository<ITXMMasterTaxGroupGeneralRepository, TXMMasterTaxGroupGeneralRepository>(container);
            ChangeRequestRepositories(container);
            // Seventeen arguments are matched by type and order against a constructor of the
            // detail service. The contact service among them is the one named after the detail
            // helper.
            container.RegisterType<IPJDCommitmentChangeOrderDetailService, PJDCommitmentChangeOrderDetailService>(new ContainerControlledLifetimeManager(),
                new InjectionConstructor(new ResolvedParameter<IPJDCommitmentChangeOrderDetailMapper>(), new ResolvedParameter<IPJDCommitmentChangeOrderDetailRepository>(),
                    new ResolvedParameter<IPJDCommitmentChangeOrderDetailServiceValidator>(), new ResolvedParameter<IJCMCommitmentItemService>(),
                    new ResolvedParameter<IPJDCommitmentChangeOrderRepository>(), new ResolvedParameter<IPJChangeRequestDetailRepository>(), new ResolvedParameter<IPJJobRepository>(),
                    new ResolvedParameter<IPJDCommitmentChangeOrderMapper>(), new ResolvedParameter<IPJKeyFactoryRepository>(), new ResolvedParameter<IPervasiveTransactionFactory>(),
                    new ResolvedParameter<IPJDCommitmentChangeOrderBaseServiceValidator>(), new ResolvedParameter<IAPMasterControlsRepository>(),
                    new ResolvedParameter<IPJChangeRequestRepository>(), new ResolvedParameter<IPJMasterSettingsRepository>(), new ResolvedParameter<IJCMCommitmentRepository>(),
                    new ResolvedParameter<IPJDocumentContactService>(nameof(CommitmentChangeOrderDetailDocumentTypeHelper)), new ResolvedParameter<ITXMMasterTaxGroupGeneralRepository>()));
        }

        public static void PJChangeRequestFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestFullService>()) return;
            // This service is registered without an InjectionConstructor, unlike the commitment
            // change order services, so Unity chooses its constructor and resolves every parameter
            // itself.
            container.RegisterType<IPJChangeRequestFullService, PJChangeRequestFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJChangeRequestFullServiceValidator, PJChangeRequestFullServiceValidator>(new ContainerControlledLifetimeManager());
            ChangeRequestRepositories(container);
            Repository<IPJDCRHeaderRepository, PJDCRHeaderRepository>(container);
            Repository<IPJDCRDetailTabRepository, PJDCRDetailTabRepository>(container);
            Repository<IPJDCRChangeRequestTabRepository, PJDCRChangeRequestTabRepository>(container);
            Repository<IPJChangeOrderRepository, PJChangeOrderRepository>(container);
            Repository<IJCMJobRepository, JCMJobRepository>(container);
            Repository<ICNActiveContractItemRepository, CNActiveContractItemRepository>(container);
            JCExtraService(container);
            ABContactService(container);
            RolesProviderService(container);
            MetadataDictionary(container);
        }

        public static void PJDChangeOrderFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDChangeOrderFullService>()) return;
            // Registered before its dependencies. Unity resolves constructor parameters only when
            // the service is first resolved, so the order of registrations inside a method does
            // not matter.
            container.RegisterType<IPJDChangeOrderFullService, PJDChangeOrderFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDChangeOrderFullServiceValidator, PJDChangeOrderFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJChangeOrderRepository, PJChangeOrderRepository>(container);
            Repository<IPJChangeRequestRepository, PJChangeRequestRepository>(container);
            Repository<IPJKeyFactoryRepository, PJKeyFactoryRepository>(container);
            PJSectionedNumberService(container);
            PervasiveTransactionFactory(container);
        }

        public static void PJDAddOnService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDAddOnService>()) return;
            container.RegisterType<IPJDAddOnService, PJDAddOnService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDAddOnServiceValidator, PJDAddOnServiceValidator>(new ContainerControlledLifetimeManager());
            // Each add-on change recalculates the totals through the grid line service.
            PJDCRGridLineService(container);
        }

        public static void PJDCRGridLineService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCRGridLineService>()) return;
            container.RegisterType<IPJDCRGridLineService, PJDCRGridLineService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJDCRGridLineServiceValidator, PJDCRGridLineServiceValidator>(new ContainerControlledLifetimeManager());
            // The calculator is private to this class and is registered here through the grid line
            // service.
            PJDCRCalculator(container);
            ChangeRequestRepositories(container);
            JCCategoryService(container);
            Repository<IPJDAddOnRepository, PJDAddOnRepository>(container);
            Repository<IPJChangeRequestDetailRepository, PJChangeRequestDetailRepository>(container);
            Repository<IJCCostControlSettingsRepository, JCCostControlSettingsRepository>(container);
            Repository<IJCStandardCategoryThinRepository, JCStandardCategoryThinRepository>(container);
            Repository<IJCMCostCodeForExistenceCheckRepository, JCMCostCodeForExistenceCheckRepository>(container);
            Repository<IABContactRepository, ABContactRepository>(container);
            Repository<ICNContractItemRepository, CNContractItemRepository>(container);
            Repository<IJCMCommitmentRepository, JCMCommitmentRepository>(container);
            Repository<IPJDCommitmentChangeOrderRepository, PJDCommitmentChangeOrderRepository>(container);
            Repository<IPJDCRHeaderRepository, PJDCRHeaderRepository>(container);
        }

        private static void PJDCRCalculator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCRCalculator>()) return;
            container.RegisterType<IPJDCRCalculator, PJDCRCalculator>(new ContainerControlledLifetimeManager());
        }

        private static void PJDCRChangeRequestContactService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCRChangeRequestContactService>()) return;
            container.RegisterType<IPJDCRChangeRequestContactService, PJDCRChangeRequestContactService>(new ContainerControlledLifetimeManager());
            // Also registers the general contact service, along with the address book and document
            // contact repositories that its registration brings.
            PJContactService(container);
        }

        private static void MetadataDictionary(IUnityContainer container)
        {
            if (container.IsRegistered<IMetadataDictionary>()) return;
            // The dictionary interface maps to MetadataDictionaryPervasive. Because the guard
            // looks only at IMetadataDictionary, IMetadataService is registered here only when the
            // dictionary is not yet registered.
            container.RegisterType<IMetadataDictionary, MetadataDictionaryPervasive>(new ContainerControlledLifetimeManager());
            container.RegisterType<IMetadataService, MetadataService>(new ContainerControlledLifetimeManager());
            Repository<IMetaDataRepository, MetaDataRepository>(container);
            CustomDescriptionService(container);
        }

        /// <summary>
        /// The document contact service of one kind of document, registered under its helper's name.
        /// </summary>
        private static void DocumentContactService<THelper>(IUnityContainer container) where THelper : IDocumentTypeHelper
        {
            // The helper's simple type name becomes the registration name. Each helper type thus
            // gets its own pair of named registrations, and a second call with the same helper
            // returns at the guard.
            var name = typeof(THelper).Name;
            if (container.IsRegistered<IPJDocumentContactService>(name)) return;
            // The helper is registered under that name rather than as the default. This lets
            // several helpers coexist and lets the constructor below pick out the right one.
            container.RegisterType<IDocumentTypeHelper, THelper>(name, new ContainerControlledLifetimeManager());
            // The three constructor arguments are the default contact repository, the helper
            // registered under the same name, and the default address book repository. The contact
            // service is kept as one instance per name.
            container.RegisterType<IPJDocumentContactService, PJDocumentContactService>(name, new ContainerControlledLifetimeManager(),
                new InjectionConstructor(new ResolvedParameter<IPJDocumentContactRepository>(), new ResolvedParameter<IDocumentTypeHelper>(name), new ResolvedParameter<IABContactRepository>()));
            Repository<IPJDocumentContactRepository, PJDocumentContactRepository>(container);
            Repository<IABContactRepository, ABContactRepository>(container);
        }
    }
}
