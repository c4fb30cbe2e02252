/*
 * Registers in a Unity container the eleven field report observation services, the master service
 * that pulls all of them in, the observation count service, the send-to-payroll service and the
 * job contact list group service. Each observation method follows one pattern: a guard on its own
 * service interface, then the service and its validator as container-controlled singletons, then
 * the observation's own repository, then the shared registrations from ObservationServiceParts. A
 * few add what only their observation needs, such as equipment lookups, payroll employee and cost
 * checks, or the subcontractor hours-worked list.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.EQ;
using VelreLor.AccountingServices.EQ.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.PR.Interfaces.Services;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.FieldReports;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// The field report observation services, the whole-report services and the job contact list.
    /// </summary>
    public partial class ServiceConfiguration
    {
        public static void PJFREquipmentFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFREquipmentFullService>()) return;
            // Observation services are registered without an InjectionConstructor, so Unity picks
            // the constructor and resolves its parameters from the registrations made here and in
            // ObservationServiceParts.
            container.RegisterType<IPJFREquipmentFullService, PJFREquipmentFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFREquipmentFullServiceValidator, PJFREquipmentFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFREquipmentRepository, PJFREquipmentRepository>(container);
            // Registered only when absent, so an existing IEQEquipmentServiceValidator mapping is
            // kept rather than replaced.
            if (!container.IsRegistered<IEQEquipmentServiceValidator>())
            {
                container.RegisterType<IEQEquipmentServiceValidator, EQEquipmentServiceValidator>(new ContainerControlledLifetimeManager());
            }
            Repository<IEQEquipmentRepository, EQEquipmentRepository>(container);
            // On a fresh container reached through the master service, every observation method
            // passes its guard, so this runs eleven times.
            ObservationServiceParts(container);
        }

        public static void PJFREventFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFREventFullService>()) return;
            container.RegisterType<IPJFREventFullService, PJFREventFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFREventFullServiceValidator, PJFREventFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFREventRepository, PJFREventRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRExtraFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRExtraFullService>()) return;
            container.RegisterType<IPJFRExtraFullService, PJFRExtraFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRExtraFullServiceValidator, PJFRExtraFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRExtraRepository, PJFRExtraRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRJournalEntryFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRJournalEntryFullService>()) return;
            container.RegisterType<IPJFRJournalEntryFullService, PJFRJournalEntryFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRJournalEntryFullServiceValidator, PJFRJournalEntryFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRJournalEntryRepository, PJFRJournalEntryRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRLaborFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRLaborFullService>()) return;
            container.RegisterType<IPJFRLaborFullService, PJFRLaborFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRLaborFullServiceValidator, PJFRLaborFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRLaborRepository, PJFRLaborRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRMaterialFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRMaterialFullService>()) return;
            container.RegisterType<IPJFRMaterialFullService, PJFRMaterialFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRMaterialFullServiceValidator, PJFRMaterialFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRMaterialRepository, PJFRMaterialRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRPayrollTimeFullService(IUnityContainer container)
        {
            // Payroll time is the observation the send-to-payroll service works on, which is why
            // PJFRSendToPayrollService calls this method.
            if (container.IsRegistered<IPJFRPayrollTimeFullService>()) return;
            container.RegisterType<IPJFRPayrollTimeFullService, PJFRPayrollTimeFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRPayrollTimeFullServiceValidator, PJFRPayrollTimeFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRPayrollTimeRepository, PJFRPayrollTimeRepository>(container);
            // In this class, only the payroll time observation registers the employee repository
            // and the category, cost code, extra and pay services below.
            Repository<IPRMEmployeeRepository, PRMEmployeeRepository>(container);
            // Its validator checks the category, cost code and extra through these services.
            JCCategoryService(container);
            JCCostCodeService(container);
            JCExtraService(container);
            PRPayService(container);
            ObservationServiceParts(container);
        }

        /// <summary>
        /// The send itself goes through payroll's interface time entry service, registered under the name "PRInterfaceTransactionService".
        /// </summary>
        public static void PJFRSendToPayrollService(IUnityContainer container)
        {
            // If IPJFRSendToPayrollService is already registered, none of the calls below run,
            // including the payroll time registration.
            if (container.IsRegistered<IPJFRSendToPayrollService>()) return;
            // The first three arguments resolve from default registrations. The fourth picks the
            // IPRInterfaceTimeEntryService registered under the PRInterfaceTransaction name, so a
            // default registration of that interface is not used here.
            container.RegisterType<IPJFRSendToPayrollService, PJFRSendToPayrollService>(new ContainerControlledLifetimeManager(), new InjectionConstructor(
                new ResolvedParameter<IPJFRSendToPayrollServiceValidator>(), new ResolvedParameter<IPJFRSendToPayrollMapper>(),
                new ResolvedParameter<IPJFRPayrollTimeFullService>(), new ResolvedParameter<IPRInterfaceTimeEntryService>(PRInterfaceTransaction)));
            // These two are registered after the service that needs them. This order works because
            // Unity looks them up only when the send service is first resolved.
            container.RegisterType<IPJFRSendToPayrollServiceValidator, PJFRSendToPayrollServiceValidator>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRSendToPayrollMapper, PJFRSendToPayrollMapper>(new ContainerControlledLifetimeManager());
            // Provides the IPJFRPayrollTimeFullService argument, together with everything its own
            // registration brings in.
            PJFRPayrollTimeFullService(container);
            PRInterfaceTimeEntryService(container);
            CustomDescriptionService(container);
        }

        public static void PJFRSubcontractorFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRSubcontractorFullService>()) return;
            container.RegisterType<IPJFRSubcontractorFullService, PJFRSubcontractorFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRSubcontractorFullServiceValidator, PJFRSubcontractorFullServiceValidator>(new ContainerControlledLifetimeManager());
            // The hours-worked list validator is registered only when absent, so a mapping made
            // elsewhere is kept. The guard above does not cover it.
            if (!container.IsRegistered<IPJFRSubcontractorHrsWorkedListValidator>())
            {
                container.RegisterType<IPJFRSubcontractorHrsWorkedListValidator, PJFRSubcontractorHrsWorkedListValidator>(new ContainerControlledLifetimeManager());
            }
            Repository<IPJFRSubcontractorRepository, PJFRSubcontractorRepository>(container);
            // Subcontractor observations keep their hours worked in a repository of their own,
            // registered alongside the main one.
            Repository<IPJFRSubcontractorHrsWorkedRepository, PJFRSubcontractorHrsWorkedRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRVisitorFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRVisitorFullService>()) return;
            container.RegisterType<IPJFRVisitorFullService, PJFRVisitorFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRVisitorFullServiceValidator, PJFRVisitorFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRVisitorRepository, PJFRVisitorRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRWeatherSiteConditionsFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWeatherSiteConditionsFullService>()) return;
            container.RegisterType<IPJFRWeatherSiteConditionsFullService, PJFRWeatherSiteConditionsFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRWeatherSiteConditionsFullServiceValidator, PJFRWeatherSiteConditionsFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRWeatherSiteConditionsRepository, PJFRWeatherSiteConditionsRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRWorkActivitiesFullService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWorkActivitiesFullService>()) return;
            container.RegisterType<IPJFRWorkActivitiesFullService, PJFRWorkActivitiesFullService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRWorkActivitiesFullServiceValidator, PJFRWorkActivitiesFullServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IPJFRWorkActivitiesRepository, PJFRWorkActivitiesRepository>(container);
            ObservationServiceParts(container);
        }

        public static void PJFRFieldReportMasterService(IUnityContainer container)
        {
            // The guard covers the master service only. Once it passes, each observation method
            // below still checks its own guard, so observations already registered on their own
            // are left as they are.
            if (container.IsRegistered<IPJFRFieldReportMasterService>()) return;
            container.RegisterType<IPJFRFieldReportMasterService, PJFRFieldReportMasterService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPJFRFieldReportMasterServiceValidator, PJFRFieldReportMasterServiceValidator>(new ContainerControlledLifetimeManager());
            // Registers all eleven observation services, so a caller needs only this method to
            // have every service of a whole report in the container.
            PJFREquipmentFullService(container);
            PJFREventFullService(container);
            PJFRExtraFullService(container);
            PJFRJournalEntryFullService(container);
            PJFRLaborFullService(container);
            PJFRMaterialFullService(container);
            PJFRPayrollTimeFullService(container);
            PJFRSubcontractorFullService(container);
            PJFRVisitorFullService(container);
            PJFRWeatherSiteConditionsFullService(container);
            PJFRWorkActivitiesFullService(container);
        }

        public static void PJFRObservationCountService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRObservationCountService>()) return;
            // Neither a validator nor ObservationServiceParts is registered here: only the service
            // and eleven count repositories, one for each observation kind including payroll time.
            container.RegisterType<IPJFRObservationCountService, PJFRObservationCountService>(new ContainerControlledLifetimeManager());
            Repository<IPJFREquipmentCountRepository, PJFREquipmentCountRepository>(container);
            Repository<IPJFREventCountRepository, PJFREventCountRepository>(container);
            Repository<IPJFRExtraCountRepository, PJFRExtraCountRepository>(container);
            Repository<IPJFRJournalEntryCountRepository, PJFRJournalEntryCountRepository>(container);
            Repository<IPJFRLaborCountRepository, PJFRLaborCountRepository>(container);
            Repository<IPJFRMaterialCountRepository, PJFRMaterialCountRepository>(container);
            Repository<IPJFRSubcontractorCountRepository, PJFRSubcontractorCountRepository>(container);
            Repository<IPJFRVisitorCountRepository, PJFRVisitorCountRepository>(container);
            Repository<IPJFRWeatherSiteConditionCountRepository, PJFRWeatherSiteConditionCountRepository>(container);
            Repository<IPJFRWorkActivitiesCountRepository, PJFRWorkActivitiesCountRepository>(container);
            Repository<IPJFRPayrollTimeCountRepository, PJFRPayrollTimeCountRepository>(container);
        }

        public static void PJJCLGroupService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJJCLGroupService>()) return;
            // Registered with the three repositories listed below; no validator is registered for
            // this service.
            container.RegisterType<IPJJCLGroupService, PJJCLGroupService>(new ContainerControlledLifetimeManager());
            Repository<IPJJobJCLIdRepository, PJJobJCLIdRepository>(container);
            Repository<IABGroupMemberRepository, ABGroupMemberRepository>(container);
            Repository<IABContactRepository, ABContactRepository>(container);
        }

        private static void PJContactService(IUnityContainer container)
        {
            // Private helper reached from PJDCRChangeRequestContactService. It registers the same
            // address book and document contact repository interfaces that ObservationServiceParts
            // and DocumentContactService register.
            if (container.IsRegistered<IPJContactService>()) return;
            container.RegisterType<IPJContactService, PJContactService>(new ContainerControlledLifetimeManager());
            Repository<IABContactRepository, ABContactRepository>(container);
            Repository<IPJDocumentContactRepository, PJDocumentContactRepository>(container);
        }

        /// <summary>
        /// What every observation service and its validator take besides their own repository: the report, its
        /// parent context and validator, the document contacts and the address book.
        /// </summary>
        private static void ObservationServiceParts(IUnityContainer container)
        {
            // With no guard of its own, each call repeats all nine calls below. The helpers they
            // go to decide whether a second registration is skipped.
            Repository<IPJFRFieldReportRepository, PJFRFieldReportRepository>(container);
            PJFRFieldReportParentContextRepository(container);
            Repository<IPJDocumentContactRepository, PJDocumentContactRepository>(container);
            Repository<IABContactRepository, ABContactRepository>(container);
            PJFRFieldReportFullServiceValidator(container);
            RolesProviderService(container);
            ABContactServiceValidator(container);
            MetadataValidator(container);
            CustomDescriptionService(container);
        }
    }
}
