/*
 * Registers payroll services in a Unity container. PRPayService is one unnamed instance per
 * container. The interface time entry chain is a set of named, per-resolve registrations: a
 * service, its transaction service, a validator built from fifteen field validators, and a prefill
 * service built from nineteen lazily resolved prefill services. InjectionConstructor and
 * ResolvedParameter wire the named registrations together, so resolving
 * IPRInterfaceTimeEntryService under the name builds the whole named chain. The helpers, the
 * licence, roles and custom description services, the transaction factory, and the payroll, job
 * cost, general ledger and equipment repositories are taken unnamed and shared. Registration order
 * inside the method does not matter, because Unity looks parameters up only at resolve time.
 */
using System;
using Microsoft.Practices.Unity;
using VelreLor.Accounting;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.ApplicationSettings;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.PR.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.AccountingServices.Services.PR;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Helper;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using VelreLor.TimeEntryServices.Services;
using VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Services;
using VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// The payroll services: pay IDs, and the interface time entry chain that other applications post payroll time through.
    /// </summary>
    public partial class ServiceConfiguration
    {
        /// <summary>The name that the interface transaction chain is registered under, as in the DPP API.</summary>
        private const string PRInterfaceTransaction = "PRInterfaceTransactionService";

        public static void PRPayService(IUnityContainer container)
        {
            // IPRSPayRepository is registered here and again by PRInterfaceTimeEntryService.
            // Repository keeps whichever call comes first, so both services share one instance.
            if (container.IsRegistered<IPRPayService>()) return;
            container.RegisterType<IPRPayService, PRPayService>(new ContainerControlledLifetimeManager());
            Repository<IPRSPayRepository, PRSPayRepository>(container);
        }

        /// <summary>
        /// The time entry service that posts other applications' time to payroll, registered under the name
        /// "PRInterfaceTransactionService" with its own transaction service, validators and prefill services, so the
        /// unnamed registrations of the same interfaces stay free for the time sheet path.
        /// </summary>
        public static void PRInterfaceTimeEntryService(IUnityContainer container)
        {
            // The guard checks the named registration only. An unnamed
            // IPRInterfaceTimeEntryService registration, or an earlier PRPayService call, does not
            // stop this method.
            if (container.IsRegistered<IPRInterfaceTimeEntryService>(PRInterfaceTransaction)) return;
            // Unity picks the constructor whose parameter types match these three, and fills each
            // one from the registration under the interface name. There is no lifetime manager, so
            // every resolve builds a new service, transaction service, validator and prefill
            // service. The named registrations used here are made further down; this works because
            // ResolvedParameter is looked up only when the service is built.
            container.RegisterType<IPRInterfaceTimeEntryService, PRInterfaceTimeEntryService>(PRInterfaceTransaction, new InjectionConstructor(new ResolvedParameter<IPRTransactionService>(PRInterfaceTransaction), new ResolvedParameter<IPRTransactionValidator>(PRInterfaceTransaction), new ResolvedParameter<IPRPrefillService>(PRInterfaceTransaction)));
            // The transaction service has no InjectionConstructor, so Unity fills its constructor
            // from the unnamed registrations, the same way as in the default case.
            container.RegisterType<IPRTransactionService, PRInterfaceTransactionService>(PRInterfaceTransaction);

            // The fifteen field validators are registered under the interface name with no
            // lifetime manager. Each resolve of the transaction validator gets new instances of
            // them.
            container.RegisterType<IPRCertifiedClassValidator, PRInterfaceTransactionCertifiedClassValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRCheckSequenceValidator, PRInterfaceTransactionCheckSequenceValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRDateValidator, PRInterfaceTransactionDateValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRDepartmentValidator, PRInterfaceTransactionDepartmentValidator>(PRInterfaceTransaction);
            container.RegisterType<IPREmployeeValidator, PRInterfaceTransactionEmployeeValidator>(PRInterfaceTransaction);
            container.RegisterType<IPREQInfoValidator, PRInterfaceTransactionEQInfoValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRGLAccountValidator, PRInterfaceTransactionGLAccountValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRJCInfoValidator, PRInterfaceTransactionJCInfoValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRLocalValidator, PRInterfaceTransactionLocalValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRPayIdValidator, PRInterfaceTransactionPayIdValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRPeriodBeginDateValidator, PRInterfaceTransactionPeriodBeginDateValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRPeriodEndDateValidator, PRInterfaceTransactionPeriodEndDateValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRSMTimeTransactionIdValidator, PRInterfaceTransactionSMTimeTransactionIdValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRStateValidator, PRInterfaceTransactionStateValidator>(PRInterfaceTransaction);
            container.RegisterType<IPRUnionInfoValidator, PRInterfaceTransactionUnionInfoValidator>(PRInterfaceTransaction);
            // These eighteen parameter types, in this order, select the validator's constructor.
            // Adding, removing or reordering a constructor parameter needs the same change here.
            // The first fifteen are the named validators. The last three are unnamed:
            // IApplicationInterfacesService and IAuthorizationHelper come from the Repository
            // calls below, and IPervasiveConnect comes from the caller's registration.
            container.RegisterType<IPRTransactionValidator, PRInterfaceTransactionValidator>(PRInterfaceTransaction, new InjectionConstructor(
                new ResolvedParameter<IPRCertifiedClassValidator>(PRInterfaceTransaction), new ResolvedParameter<IPRCheckSequenceValidator>(PRInterfaceTransaction),
                new ResolvedParameter<IPRDateValidator>(PRInterfaceTransaction), new ResolvedParameter<IPRDepartmentValidator>(PRInterfaceTransaction),
                new ResolvedParameter<IPREmployeeValidator>(PRInterfaceTransaction), new ResolvedParameter<IPREQInfoValidator>(PRInterfaceTransaction),
                new ResolvedParameter<IPRGLAccountValidator>(PRInterfaceTransaction), new ResolvedParameter<IPRJCInfoValidator>(PRInterfaceTransaction),
                new ResolvedParameter<IPRLocalValidator>(PRInterfaceTransaction), new ResolvedParameter<IPRPayIdValidator>(PRInterfaceTransaction),
                new ResolvedParameter<IPRPeriodBeginDateValidator>(PRInterfaceTransaction), new ResolvedParameter<IPRPeriodEndDateValidator>(PRInterfaceTransaction),
                new ResolvedParameter<IPRSMTimeTransactionIdValidator>(PRInterfaceTransaction), new ResolvedParameter<IPRStateValidator>(PRInterfaceTransaction),
                new ResolvedParameter<IPRUnionInfoValidator>(PRInterfaceTransaction), new ResolvedParameter<IApplicationInterfacesService>(),
                new ResolvedParameter<IAuthorizationHelper>(), new ResolvedParameter<IPervasiveConnect>()));

            // Each prefill service is passed as Lazy<T>, which Unity builds itself. The named
            // prefill service is resolved only when Value is first read, so a prefill whose own
            // dependencies cannot be built fails at that moment, not when the chain is resolved.
            // This parameter order follows the constructor, with PayType and PayGroupCheck last;
            // it does not follow the registration list below.
            container.RegisterType<IPRPrefillService, PRInterfaceTransactionPrefillService>(PRInterfaceTransaction, new InjectionConstructor(
                new ResolvedParameter<Lazy<IPRAmountPrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRCertifiedClassPrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRCertifiedPrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRCheckSequencePrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRDepartmentPrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRLocalPrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRMisc1PrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRMisc2PrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRPayGroupPrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRRatePrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRShiftPrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRStatePrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRUnionClassPrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRUnionLocalPrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRUnionPrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRWCCodePrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRWCStatePrefillService>>(PRInterfaceTransaction), new ResolvedParameter<Lazy<IPRPayTypePrefillService>>(PRInterfaceTransaction),
                new ResolvedParameter<Lazy<IPRPayGroupCheckPrefillService>>(PRInterfaceTransaction)));
            // Registration order here is free. Each interface just needs one registration under
            // the name before the chain is resolved.
            container.RegisterType<IPRAmountPrefillService, PRInterfaceTransactionAmountPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRCertifiedClassPrefillService, PRInterfaceTransactionCertifiedClassPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRCertifiedPrefillService, PRInterfaceTransactionCertifiedPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRCheckSequencePrefillService, PRInterfaceTransactionCheckSequencePrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRDepartmentPrefillService, PRInterfaceTransactionDepartmentPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRLocalPrefillService, PRInterfaceTransactionLocalPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRMisc1PrefillService, PRInterfaceTransactionMisc1PrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRMisc2PrefillService, PRInterfaceTransactionMisc2PrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRPayGroupCheckPrefillService, PRInterfaceTransactionPayGroupCheckPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRPayGroupPrefillService, PRInterfaceTransactionPayGroupPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRPayTypePrefillService, PRInterfaceTransactionPayTypePrefillService>(PRInterfaceTransaction);
            // From Rate onward, the PRTimeEntry prefill classes are registered under the interface
            // name. Each resolve of the chain gets its own instances of them, apart from any
            // unnamed registrations of the same interfaces.
            container.RegisterType<IPRRatePrefillService, PRTimeEntryRatePrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRShiftPrefillService, PRTimeEntryShiftPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRStatePrefillService, PRTimeEntryStatePrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRUnionClassPrefillService, PRTimeEntryUnionClassPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRUnionLocalPrefillService, PRTimeEntryUnionLocalPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRUnionPrefillService, PRTimeEntryUnionPrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRWCCodePrefillService, PRTimeEntryWCCodePrefillService>(PRInterfaceTransaction);
            container.RegisterType<IPRWCStatePrefillService, PRTimeEntryWCStatePrefillService>(PRInterfaceTransaction);

            // What the chain takes unnamed: the helpers, the application interface settings, the licence check and the payroll,
            // job cost, general ledger and equipment files. IJobAllFieldsRepository, which the job checks and several prefill
            // services take, has no built class yet (062 leaves JobAllFieldsRepository out): those fail when first used.
            Repository<IPRTimeEntryCheckHelper, PRTimeEntryCheckHelper>(container);
            // The helpers also go through Repository, so each one is a single shared instance per
            // container. A mapping that another configuration made earlier for the same interface
            // is kept.
            Repository<IPRBatchHelper, PRBatchHelper>(container);
            Repository<IPRRunNumberHelper, PRRunNumberHelper>(container);
            Repository<IPRTransactionCheckOrderHelper, PRTransactionCheckOrderHelper>(container);
            Repository<IPRTransactionTimeDataMapper, PRTransactionTimeDataMapper>(container);
            Repository<IAuthorizationHelper, AuthorizationHelper>(container);
            Repository<IApplicationInterfacesService, ApplicationInterfacesService>(container);
            Repository<ICtlInterfacesRepository, CtlInterfacesRepository>(container);
            // LicenseService, RolesProviderService, CustomDescriptionService and
            // PervasiveTransactionFactory each return when already registered. The chain therefore
            // shares them with any services registered before or after it.
            LicenseService(container);
            RolesProviderService(container);
            CustomDescriptionService(container);
            PervasiveTransactionFactory(container);
            // The time, check, batch and general transaction interfaces map to the PRTNew classes.
            // Repository keeps the first mapping, so an earlier registration of one of these
            // interfaces to another class would take precedence here.
            Repository<IPRTTimeRepository, PRTNewTimeRepository>(container);
            Repository<IPRTCheckRepository, PRTNewCheckRepository>(container);
            Repository<IPRTNewBatchRepository, PRTNewBatchRepository>(container);
            Repository<IPRTNewGeneralRepository, PRTNewGeneralRepository>(container);
            Repository<IPRMPayrollControlsRepository, PRMPayrollControlsRepository>(container);
            Repository<IPRMEmployeeRepository, PRMEmployeeRepository>(container);
            Repository<IPRMEmployeePayRepository, PRMEmployeePayRepository>(container);
            // PRPayService registers the same mapping, and whichever of the two runs second skips
            // it.
            Repository<IPRSPayRepository, PRSPayRepository>(container);
            Repository<IPRSPayRateRepository, PRSPayRateRepository>(container);
            Repository<IPRSPayRateSettingRepository, PRSPayRateSettingRepository>(container);
            Repository<IPRSPayGroupRepository, PRSPayGroupRepository>(container);
            Repository<IPRSCertifiedClassRepository, PRSCertifiedClassRepository>(container);
            Repository<IPRSDepartmentRepository, PRSDepartmentRepository>(container);
            Repository<IPRSUnionRepository, PRSUnionRepository>(container);
            Repository<IPRSUnionClassRepository, PRSUnionClassRepository>(container);
            Repository<IPRSUnionLocalRepository, PRSUnionLocalRepository>(container);
            Repository<IPRSJobLocalRepository, PRSJobLocalRepository>(container);
            Repository<IPRSCostCodeWCRepository, PRSCostCodeWCRepository>(container);
            Repository<IPRXLocalTaxGroupRepository, PRXLocalTaxGroupRepository>(container);
            Repository<IPRXStateTaxGroupRepository, PRXStateTaxGroupRepository>(container);
            Repository<IPJMProcessingControlsRepository, PJMProcessingControlsRepository>(container);
            // IJCJobExtraRepository is also registered by CNContractItemService.
            // IJCMasterRepository and IPJMProcessingControlsRepository are also registered by
            // JCTBatchService, and the Repository check leaves one mapping of each.
            Repository<IJCJobExtraRepository, JCJobExtraRepository>(container);
            Repository<IJCJobCostCodeRepository, JCJobCostCodeRepository>(container);
            Repository<IJCJobCategoryRepository, JCJobCategoryRepository>(container);
            Repository<IJCMasterRepository, JCMasterRepository>(container);
            // The last three repositories are the general ledger account and equipment files,
            // unnamed like the rest.
            Repository<IGLMAccountRepository, GLMAccountRepository>(container);
            Repository<IEQMEquipmentRepository, EQMEquipmentRepository>(container);
            Repository<IEQMCostCodeMemoRepository, EQMCostCodeMemoRepository>(container);
        }
    }
}
