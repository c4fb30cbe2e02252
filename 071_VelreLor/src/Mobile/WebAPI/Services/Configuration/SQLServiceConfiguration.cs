/*
 * Registers SQL-backed repositories, services and validators into a Unity container, with one
 * static helper per interface. Each guarded helper first asks the container whether its interface
 * is already mapped, or for settings services its registration name, and returns at once if so.
 * Otherwise it maps the interface to a concrete type, almost always as a per-container singleton,
 * and then calls the helpers for what that type needs. Calling one public helper therefore pulls
 * in its whole chain, and overlapping chains share one mapping. Settings services share one
 * interface, are told apart by name and are registered together by RegisterApplicationSettings.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.CN;
using VelreLor.AccountingSQLRepositories.Repositories;
using VelreLor.AccountingSQLRepositories.Repositories.PJ;
using VelreLor.AccountingSQLRepositories.Repositories.Common;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AccountingServiceConfiguration;
using Sage.PersistentStorage.Interfaces;

using VelreLor.WeatherService.AccessLayer;
using VelreLor.WeatherService.Interfaces.AccessLayer;
using VelreLor.WeatherService.Interfaces.Services;
using VelreLor.WeatherService.Services;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Validator;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.PJ.Validator;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.ApplicationSettings;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingServices.MetaData;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Services.Common;

using VelreLor.AccountingServices.AB;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.AP;
using VelreLor.AccountingServices.AP.Interfaces;
using VelreLor.AccountingServices.CN;
using VelreLor.AccountingServices.CN.Interfaces;
using VelreLor.AccountingServices.Send;
using VelreLor.AccountingServices.Send.Interfaces;
using VelreLor.AccountingServices.Services;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.Mobile.JobContactListService;


namespace VelreLor.Mobile.WebAPI.Services.Configuration
{
	/// <summary>
	/// The class has no fields, so all state lives in the container passed to each method. The same
	/// container must be passed throughout for the guards and singletons to line up. Calling the
	/// helpers with two different containers registers everything once per container.
	/// </summary>
	public static class SQLServiceConfiguration
	{
        /// <summary>
        /// Maps each two-letter key to the registration name that the matching helper below uses
        /// for its named IApplicationSettingsSQLService mapping. A caller can pass the value as the
        /// name when resolving from the container. There are ten entries, which match the ten calls
        /// in RegisterApplicationSettings one for one.
        /// </summary>
        public static IDictionary<string, string> ApplicationSettingsRegistrations
        {
            get
            {
                // A new dictionary is built on every get, so a caller that adds or removes entries
                // changes only its own copy. Lookups use the default ordinal, case-sensitive
                // string comparer, so "ap" finds nothing and the indexer throws
                // KeyNotFoundException for it.
                return new Dictionary<string, string>
                {
                    { "AP", "APApplicationSettingsSQLService" },
                    { "AR", "ARApplicationSettingsSQLService" },
                    { "BL", "BLApplicationSettingsSQLService" },
                    { "CM", "CMApplicationSettingsSQLService" },
                    { "CN", "CNApplicationSettingsSQLService" },
                    { "EQ", "EQApplicationSettingsSQLService" },
                    { "GL", "GLApplicationSettingsSQLService" },
                    { "JC", "JCApplicationSettingsSQLService" },
                    { "PJ", "PJApplicationSettingsSQLService" },
                    { "PR", "PRApplicationSettingsSQLService" },
                };
            }
        }

        /// <summary>
        /// Registers all ten named settings services together with their repositories. It has no
        /// guard of its own, but calling it twice is harmless because each callee returns as soon
        /// as its name is already mapped.
        /// </summary>
        public static void RegisterApplicationSettings(IUnityContainer container)
        {
            // The ten calls touch disjoint registration names and disjoint repositories, so their
            // order does not change what ends up in the container.
            APApplicationSettingsSQLService(container);
            ARApplicationSettingsSQLService(container);
            BLApplicationSettingsSQLService(container);
            CMApplicationSettingsSQLService(container);
            CNApplicationSettingsSQLService(container);
            EQApplicationSettingsSQLService(container);
            GLApplicationSettingsSQLService(container);
            JCApplicationSettingsSQLService(container);
            PJApplicationSettingsSQLService(container);
            PRApplicationSettingsSQLService(container);
        }

        #region AP

        /// <summary>
        /// Registers the vendor repository alone and pulls in no further types.
        /// </summary>
        public static void APVendorSQLRepository(IUnityContainer container)
        {
            // This is the guard pattern shared by the helpers. Unity's IsRegistered<T>() looks for
            // an unnamed mapping of T, so the helper stops if any earlier call, from this class or
            // from elsewhere, already mapped it. Without the guard, a second RegisterType would
            // replace the mapping and its lifetime manager, and a singleton already built could be
            // superseded by a new instance.
            if (container.IsRegistered<IAPVendorSQLRepository>())
                return;

            // ContainerControlledLifetimeManager makes the container build one instance on first
            // resolve and return that same instance afterwards, disposing it with the container
            // when it is disposable. Every mapping in this class gets a fresh manager, except
            // ReplicatorNotificationService, which gets none.
            container.RegisterType<IAPVendorSQLRepository, APVendorSQLRepository>(new ContainerControlledLifetimeManager());
        }

        #endregion

        #region Common
        /// <summary>
        /// Maps the custom description service and then its repository. Many validators and
        /// services below call this helper; after the first call, each later call returns at the
        /// guard.
        /// </summary>
        public static void SQLCustomDescriptionService(IUnityContainer container)
        {
            if (container.IsRegistered<ISQLCustomDescriptionService>())
                return;

            container.RegisterType<ISQLCustomDescriptionService, CustomDescriptionSQLService>(new ContainerControlledLifetimeManager());

            // The repository is mapped after the service. That order is fine because Unity builds
            // instances only when Resolve is called, so all mappings just need to exist before the
            // first resolve.
            CustomDescriptionsSQLRepository(container);
        }

        /// <summary>
        /// Dependencies come first here: SQLMetaDataServiceBase runs before the master service is
        /// mapped, so while the base chain is being registered, the guard on
        /// IMasterSQLMetaDataService is still false.
        /// </summary>
        public static void MasterSQLMetaDataService(IUnityContainer container)
        {
            if (container.IsRegistered<IMasterSQLMetaDataService>())
                return;

            SQLMetaDataServiceBase(container);

            container.RegisterType<IMasterSQLMetaDataService, MasterSQLMetaDataService>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Has no guard of its own and only forwards to SQLCustomDescriptionService, whose guard
        /// stops any repeat work.
        /// </summary>
        public static void SQLMetaDataServiceBase(IUnityContainer container)
        {
            SQLCustomDescriptionService(container);
        }

        /// <summary>
        /// Repository for custom descriptions; SQLCustomDescriptionService is the only helper in
        /// this class that calls it.
        /// </summary>
        public static void CustomDescriptionsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<ICustomDescriptionsSQLRepository>())
                return;

            container.RegisterType<ICustomDescriptionsSQLRepository, CustomDescriptionsSQLRepository>(new ContainerControlledLifetimeManager());
        }
        #endregion

        #region Weather
        /// <summary>
        /// Maps the weather-observation data service, then its validator (which brings in the
        /// disclaimer status repository) and then a weather service together with its access layer.
        /// </summary>
        public static void PJFRWeatherObservationWeatherDataService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWeatherObservationWeatherDataService>())
                return;

            container.RegisterType<IPJFRWeatherObservationWeatherDataService, PJFRWeatherObservationWeatherDataService>(new ContainerControlledLifetimeManager());
            
            PJFRWeatherObservationWeatherDataServiceValidator(container);
            // Goes through LiveWeatherService rather than calling AerisWeatherService directly.
            // Both reach the same registration, but the extra guard lets an IWeatherService mapped
            // earlier stand untouched.
            LiveWeatherService(container);           
        }

        /// <summary>
        /// Guards on IWeatherService, the same interface AerisWeatherService checks. If any
        /// implementation is already mapped, whether the Aeris one or another, neither it nor
        /// WeatherAccessLayer is touched through this path.
        /// </summary>
        public static void LiveWeatherService(IUnityContainer container)
        {
            if (container.IsRegistered<IWeatherService>())
                return;

            // Delegates without a mapping of its own. AerisWeatherService repeats the same check,
            // which passes here because the check just passed.
            AerisWeatherService(container);
        }

        /// <summary>
        /// Maps IWeatherService to AerisWeatherService and then registers the access layer that
        /// goes with it.
        /// </summary>
        public static void AerisWeatherService(IUnityContainer container)
        {
            if (container.IsRegistered<IWeatherService>())
                return;

            container.RegisterType<IWeatherService, AerisWeatherService>(new ContainerControlledLifetimeManager());

            // Reached only when this helper has just made its mapping. An IWeatherService that was
            // already mapped therefore gets no access layer through this helper.
            WeatherAccessLayer(container);
        }

        /// <summary>
        /// Maps IWeatherAccessLayer to AerisWeatherAccessLayer. It is guarded separately, so an
        /// access layer mapped elsewhere is kept even when the weather service is mapped here.
        /// </summary>
        public static void WeatherAccessLayer(IUnityContainer container)
        {
            if (container.IsRegistered<IWeatherAccessLayer>())
                return;

            container.RegisterType<IWeatherAccessLayer, AerisWeatherAccessLayer>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Standalone repository; in this class it is reached from
        /// PJFRWeatherObservationWeatherDataServiceValidator.
        /// </summary>
        public static void WeatherDisclaimerStatusRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IWeatherDisclaimerStatusRepository>())
                return;

            container.RegisterType<IWeatherDisclaimerStatusRepository, WeatherDisclaimerStatusRepository>(new ContainerControlledLifetimeManager());
        }
        #endregion

        #region Generic
        /// <summary>
        /// Maps the weather-observation validator and then the disclaimer status repository.
        /// PJFRWeatherObservationWeatherDataService calls it, and it can also be called on its own.
        /// </summary>
        public static void PJFRWeatherObservationWeatherDataServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWeatherObservationWeatherDataServiceValidator>())
                return;

            container.RegisterType<IPJFRWeatherObservationWeatherDataServiceValidator, PJFRWeatherObservationWeatherDataServiceValidator>(new ContainerControlledLifetimeManager());

            WeatherDisclaimerStatusRepository(container);
        }
        #endregion

        #region ApplicationSettings
        /// <summary>
        /// Maps the settings service and pulls in no other types from this class.
        /// </summary>
        public static void SettingsService(IUnityContainer container)
        {
            if (container.IsRegistered<ISettingsService>())
                return;

            container.RegisterType<ISettingsService, SettingsService>(new ContainerControlledLifetimeManager());
        }
        #endregion

        #region GL

        /// <summary>
        /// Registers the GL settings service under the name "GLApplicationSettingsSQLService". All
        /// ten settings services share IApplicationSettingsSQLService, and the name keeps this
        /// mapping apart from the other nine.
        /// </summary>
        public static void GLApplicationSettingsSQLService(IUnityContainer container)
        {
            // The named IsRegistered overload checks only this exact name, so an unnamed mapping,
            // or a mapping under another name, does not stop this registration.
            if (container.IsRegistered<IApplicationSettingsSQLService>("GLApplicationSettingsSQLService"))
                return;

            // This name string must stay identical to the one in the guard above and to the value
            // under "GL" in ApplicationSettingsRegistrations. If they differ, the guard misses an
            // existing mapping, or the dictionary points at a name that has no mapping.
            container.RegisterType<IApplicationSettingsSQLService, GLApplicationSettingsSQLService>("GLApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            GLSettingsSQLRepository(container);
        }

        /// <summary>
        /// Repository behind the GL settings service. The repository mapping is unnamed and has its
        /// own guard.
        /// </summary>
        public static void GLSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IGLSettingsSQLRepository>())
                return;

            container.RegisterType<IGLSettingsSQLRepository, GLSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        #endregion

        #region BL

        /// <summary>
        /// Registers the BL settings service under its own name, followed by two repositories.
        /// </summary>
        public static void BLApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("BLApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, BLApplicationSettingsSQLService>("BLApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            // No other helper in this class calls these two repository helpers, so within this
            // class they are registered only through here.
            BLSettingsSQLRepository(container);
            BLPrintSettingsSQLRepository(container);
        }
        
        public static void BLSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IBLSettingsSQLRepository>())
                return;

            container.RegisterType<IBLSettingsSQLRepository, BLSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void BLPrintSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IBLPrintSettingsSQLRepository>())
                return;

            container.RegisterType<IBLPrintSettingsSQLRepository, BLPrintSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        #endregion

        #region AR

        /// <summary>
        /// Registers the AR settings service under its own name, then its repository.
        /// </summary>
        public static void ARApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("ARApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, ARApplicationSettingsSQLService>("ARApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            ARSettingsSQLRepository(container);
        }

        public static void ARSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IARSettingsSQLRepository>())
                return;

            container.RegisterType<IARSettingsSQLRepository, ARSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        #endregion

        #region CM

        /// <summary>
        /// Declared before the service that uses it. Where a helper sits in the class has no
        /// effect; only the order of calls inside a helper matters for the guards.
        /// </summary>
        public static void CMSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<ICMSettingsSQLRepository>())
                return;

            container.RegisterType<ICMSettingsSQLRepository, CMSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers the CM settings service under its own name, then CMSettingsSQLRepository.
        /// </summary>
        public static void CMApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("CMApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, CMApplicationSettingsSQLService>("CMApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            CMSettingsSQLRepository(container);
        }

        #endregion

        #region Email
        /// <summary>
        /// Mapped without a lifetime manager, so Unity's default transient lifetime applies and
        /// each resolve builds a new instance. The guard still stops a second call from replacing
        /// the mapping.
        /// </summary>
        public static void ReplicatorNotificationService(IUnityContainer container)
        {
            if (container.IsRegistered<IReplicatorNotificationService>())
                return;

            container.RegisterType<IReplicatorNotificationService, ReplicatorNotificationService>();
        }
        /// <summary>
        /// Maps the email service, then its validator and the global settings repository, plus
        /// three chains set up through ServiceConfiguration and ReportServiceConfiguration.
        /// </summary>
        public static void EmailService(IUnityContainer container)
        {
            if (container.IsRegistered<IEmailService>())
                return;

            container.RegisterType<IEmailService, EmailService>(new ContainerControlledLifetimeManager());

            EmailServiceValidator(container);
            // These calls into the other configuration classes run only when the email service has
            // just been mapped here. If the email service was already registered, none of them run
            // from this helper.
            ServiceConfiguration.PJRFIFullService(container);
            GlobalSettingsRepository(container);
            ServiceConfiguration.ABContactService(container);
            ReportServiceConfiguration.AttachmentSQLService(container,false);
        }

        /// <summary>
        /// Global settings repository; in this class, EmailService is the helper that calls it.
        /// </summary>
        public static void GlobalSettingsRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IGlobalSettingsRepository>())
                return;

            container.RegisterType<IGlobalSettingsRepository, GlobalSettingsRepository>(new ContainerControlledLifetimeManager());
        }
        /// <summary>
        /// Email validator; it registers no further types from here.
        /// </summary>
        public static void EmailServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IEmailServiceValidator>())
                return;

            container.RegisterType<IEmailServiceValidator, EmailServiceValidator>(new ContainerControlledLifetimeManager());
        }
        #endregion

        #region PJ

        /// <summary>
        /// Change request repository, shared by PJChangeRequestSQLService and its validator.
        /// Whichever runs first maps it, and the other returns at the guard.
        /// </summary>
        public static void PJChangeRequestSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestSQLRepository>())
                return;

            container.RegisterType<IPJChangeRequestSQLRepository, PJChangeRequestSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers its dependencies before its own mapping, so its guard stays false until the
        /// last line. None of the three calls below lead back into this helper, so the late mapping
        /// does not cause re-entry.
        /// </summary>
        public static void PJChangeRequestSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestSQLServiceValidator>())
                return;

            // The job service chain maps PJMJobSQLService, its repository and
            // PJJobSQLServiceValidator.
            PJMJobSQLService(container);
            PJChangeRequestSQLRepository(container);
            SQLCustomDescriptionService(container);


            container.RegisterType<IPJChangeRequestSQLServiceValidator, PJChangeRequestSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the detail service first, then the parent change request chain, the detail
        /// repository and the detail validator.
        /// </summary>
        public static void PJChangeRequestDetailSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestDetailSQLService>())
                return;

            container.RegisterType<IPJChangeRequestDetailSQLService, PJChangeRequestDetailSQLService>(new ContainerControlledLifetimeManager());

            // Worked example on an empty container. This one call maps the change request service,
            // its repository, its validator, PJMJobSQLService with its repository and validator,
            // the custom description service with its repository, and the add-on repository. Only
            // then does it return to map the detail repository and detail validator.
            PJChangeRequestSQLService(container);
            PJChangeRequestDetailSQLRepository(container);
            PJChangeRequestDetailSQLServiceValidator(container);
        }

        public static void PJChangeRequestDetailSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestDetailSQLRepository>())
                return;

            container.RegisterType<IPJChangeRequestDetailSQLRepository, PJChangeRequestDetailSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the service before its dependencies, so its guard is already true while they are
        /// being registered.
        /// </summary>
        public static void PJChangeRequestSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestSQLService>())
                return;

            container.RegisterType<IPJChangeRequestSQLService, PJChangeRequestSQLService>(new ContainerControlledLifetimeManager());

            PJChangeRequestSQLRepository(container);
            PJChangeRequestSQLServiceValidator(container);
            PJDAddonSQLRepository(container);
            // On a fresh container, the validator call above has already done this, so this call
            // returns at the guard. It still registers the description service when the validator
            // had been mapped earlier without going through this chain.
            SQLCustomDescriptionService(container);
        }

        /// <summary>
        /// The interface is spelled IPJDAddOnSQLRepository, while this helper is named with
        /// "Addon". Keep that in mind when searching for it.
        /// </summary>
        public static void PJDAddonSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDAddOnSQLRepository>())
                return;

            container.RegisterType<IPJDAddOnSQLRepository, PJDAddOnSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Detail validator; it pulls in nothing else from here.
        /// </summary>
        public static void PJChangeRequestDetailSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJChangeRequestDetailSQLServiceValidator>())
                return;

            container.RegisterType<IPJChangeRequestDetailSQLServiceValidator, PJChangeRequestDetailSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Drawing log repository, pulled in by PJDrawingLogSQLService.
        /// </summary>
        public static void PJDrawingLogSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDrawingLogSQLRepository>())
                return;

            container.RegisterType<IPJDrawingLogSQLRepository, PJDrawingLogSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Drawing log validator. Unlike the job-aware validators, it registers no other types.
        /// </summary>
        public static void PJDrawingLogSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDrawingLogSQLServiceValidator>())
                return;

            container.RegisterType<IPJDrawingLogSQLServiceValidator, PJDrawingLogSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the field report service, then its repository and its validator. Five of the
        /// observation services below call this helper as their last step.
        /// </summary>
        public static void PJFieldReportSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFieldReportSQLService>())
                return;

            container.RegisterType<IPJFieldReportSQLService, PJFieldReportSQLService>(new ContainerControlledLifetimeManager());

            // When this is reached from an observation service, PJFieldReportSQLServiceValidator
            // has already mapped this repository and itself. Both calls here then return at the
            // guard.
            PJFieldReportSQLRepository(container);
            PJFieldReportSQLServiceValidator(container);
        }

        /// <summary>
        /// Maps the spec section service, then its repository and validator. The validator calls
        /// the repository helper again, which returns at the guard.
        /// </summary>
        public static void PJSpecSectionSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJSpecSectionSQLService>())
                return;

            container.RegisterType<IPJSpecSectionSQLService, PJSpecSectionSQLService>(new ContainerControlledLifetimeManager());

            PJSpecSectionSQLRepository(container);
            PJSpecSectionSQLServiceValidator(container);
        }

        /// <summary>
        /// Maps the RFI service, then its repository and validator.
        /// </summary>
        public static void PJRFISQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJRFISQLService>())
                return;

            container.RegisterType<IPJRFISQLService, PJRFISQLService>(new ContainerControlledLifetimeManager());

            PJRFISQLRepository(container);
            // The validator's chain also brings in PJMJobSQLService, so setting up RFI maps the
            // job service as well.
            PJRFISQLServiceValidator(container);
        }

        /// <summary>
        /// Registers dependencies before its own mapping: first the RFI repository, then the job
        /// service chain.
        /// </summary>
        public static void PJRFISQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJRFISQLServiceValidator>())
                return;

            PJRFISQLRepository(container);
            PJMJobSQLService(container);

            container.RegisterType<IPJRFISQLServiceValidator, PJRFISQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Field report validator shared by every observation validator below. Each observation
        /// validator calls it after mapping itself, so the first observation type registered also
        /// brings in the job service chain and the field report repository.
        /// </summary>
        public static void PJFieldReportSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFieldReportSQLServiceValidator>())
                return;

            PJMJobSQLService(container);
            PJFieldReportSQLRepository(container);

            container.RegisterType<IPJFieldReportSQLServiceValidator, PJFieldReportSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        public static void PJDrawingLogSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDrawingLogSQLService>())
                return;

            container.RegisterType<IPJDrawingLogSQLService, PJDrawingLogSQLService>(new ContainerControlledLifetimeManager());

            PJDrawingLogSQLRepository(container);
            PJDrawingLogSQLServiceValidator(container);
        }
        public static void PJSpecSectionSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJSpecSectionSQLServiceValidator>())
                return;

            container.RegisterType<IPJSpecSectionSQLServiceValidator, PJSpecSectionSQLServiceValidator>(new ContainerControlledLifetimeManager());

            PJSpecSectionSQLRepository(container);
        }

        /// <summary>
        /// Generic validator closed over a row type; TSUDA must implement IPOCOCommon.
        /// </summary>
        public static void PJFRObservationSQLServiceValidator<TSUDA>(IUnityContainer container) where TSUDA : IPOCOCommon
        {
            // Unity treats each closed generic type as a separate interface, so the guard tells
            // IPJFRObservationSQLServiceValidator<A> and <B> apart. For example, the subcontractor
            // and equipment services each get their own validator mapping, while a second call
            // with the same row type returns here.
            if (container.IsRegistered<IPJFRObservationSQLServiceValidator<TSUDA>>())
                return;

            // Maps the closed interface to the matching closed implementation, giving one
            // singleton per row type.
            container.RegisterType<IPJFRObservationSQLServiceValidator<TSUDA>, PJFRObservationSQLServiceValidator<TSUDA>>(new ContainerControlledLifetimeManager());

            PJFieldReportSQLServiceValidator(container);
        }

        /// <summary>
        /// Follows the same pattern as PJFRObservationSQLServiceValidator&lt;TSUDA&gt;. Callers
        /// close this one over a prefill row type instead of the list row type they use there.
        /// </summary>
        public static void PJFRObservationPrefillSQLServiceValidator<TSUDA>(IUnityContainer container) where TSUDA : IPOCOCommon
        {
            if (container.IsRegistered<IPJFRObservationPrefillSQLServiceValidator<TSUDA>>())
                return;

            container.RegisterType<IPJFRObservationPrefillSQLServiceValidator<TSUDA>, PJFRObservationPrefillSQLServiceValidator<TSUDA>>(new ContainerControlledLifetimeManager());

            PJFieldReportSQLServiceValidator(container);
        }

        /// <summary>
        /// This is the full observation pattern: map the service and its repository, then a list
        /// validator closed over the list row type, then a prefill validator closed over the
        /// prefill row type, and finally the field report service.
        /// </summary>
        public static void PJFRSubcontractorSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRSubcontractorSQLService>())
                return;

            container.RegisterType<IPJFRSubcontractorSQLService, PJFRSubcontractorSQLService>(new ContainerControlledLifetimeManager());

            PJFRSubcontractorSQLRepository(container);
            // Worked example on an empty container. The list validator maps itself, then
            // PJFieldReportSQLServiceValidator, which maps PJMJobSQLService with its repository
            // and validator and then the field report repository. The prefill validator on the
            // next line maps only itself, because its call to PJFieldReportSQLServiceValidator now
            // returns at the guard.
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>(container);
            PJFRObservationPrefillSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>(container);
            
            // Runs last, so the field report repository and validator it asks for are already
            // mapped and return at once. Only the field report service itself is new.
            PJFieldReportSQLService(container);
        }

        /// <summary>
        /// Full pattern, as for subcontractors, using the equipment row types.
        /// </summary>
        public static void PJFREquipmentSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFREquipmentSQLService>())
                return;

            container.RegisterType<IPJFREquipmentSQLService, PJFREquipmentSQLService>(new ContainerControlledLifetimeManager());

            PJFREquipmentSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT>(container);
            PJFRObservationPrefillSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>(container);

            PJFieldReportSQLService(container);
        }

        /// <summary>
        /// Full pattern, as for subcontractors, using the labor row types.
        /// </summary>
        public static void PJFRLaborSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRLaborSQLService>())
                return;

            container.RegisterType<IPJFRLaborSQLService, PJFRLaborSQLService>(new ContainerControlledLifetimeManager());

            PJFRLaborSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_WITH_CONTACT>(container);
            PJFRObservationPrefillSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>(container);

            PJFieldReportSQLService(container);
        }

        /// <summary>
        /// Reduced pattern: the repository and list validator only, with no prefill validator and
        /// no PJFieldReportSQLService call. The validator chain still maps
        /// PJFieldReportSQLServiceValidator, the job service chain and the field report repository.
        /// </summary>
        public static void PJFREventSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFREventSQLService>())
                return;

            container.RegisterType<IPJFREventSQLService, PJFREventSQLService>(new ContainerControlledLifetimeManager());

            PJFREventSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>(container);            
        }

        /// <summary>
        /// Same reduced pattern as the event service: the repository and list validator, without a
        /// prefill validator or the field report service.
        /// </summary>
        public static void PJFRExtraSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRExtraSQLService>())
                return;

            container.RegisterType<IPJFRExtraSQLService, PJFRExtraSQLService>(new ContainerControlledLifetimeManager());

            PJFRExtraSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>(container);            
        }

        /// <summary>
        /// Journal entries follow the reduced pattern: the repository and list validator only.
        /// </summary>
        public static void PJFRJournalEntrySQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRJournalEntrySQLService>())
                return;

            container.RegisterType<IPJFRJournalEntrySQLService, PJFRJournalEntrySQLService>(new ContainerControlledLifetimeManager());

            PJFRJournalEntrySQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST>(container);
        }

        /// <summary>
        /// Full pattern using the work-activity row types, ending with the field report service.
        /// </summary>
        public static void PJFRWorkActivitiesSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWorkActivitiesSQLService>())
                return;

            container.RegisterType<IPJFRWorkActivitiesSQLService, PJFRWorkActivitiesSQLService>(new ContainerControlledLifetimeManager());

            PJFRWorkActivitiesSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>(container);
            PJFRObservationPrefillSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>(container);

            PJFieldReportSQLService(container);
        }

        /// <summary>
        /// Reduced pattern using the weather list row type. The weather-observation data service
        /// and the weather service are registered by separate helpers, not through this one.
        /// </summary>
        public static void PJFRWeatherSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWeatherSQLService>())
                return;

            container.RegisterType<IPJFRWeatherSQLService, PJFRWeatherSQLService>(new ContainerControlledLifetimeManager());

            PJFRWeatherSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>(container);
        }

        /// <summary>
        /// Prefill service for subcontractors. It pulls in the subcontractor SQL service chain, a
        /// matching service from ServiceConfiguration, the prefill-previous validator and a parent
        /// context repository from ServiceConfiguration.
        /// </summary>
        public static void PJFRSubcontractorPrefillService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRSubcontractorPrefillService>())
                return;

            container.RegisterType<IPJFRSubcontractorPrefillService, PJFRSubcontractorPrefillService>(new ContainerControlledLifetimeManager());



            // Runs the whole subcontractor SQL chain, so a caller does not need to call
            // PJFRSubcontractorSQLService separately beforehand.
            PJFRSubcontractorSQLService(container);
            ServiceConfiguration.PJFRSubcontractorFullService(container);
            PJFRObservationPrefillPreviousServiceValidator(container);
            // All five prefill helpers end with this same call into ServiceConfiguration.
            ServiceConfiguration.PJFRFieldReportParentContextRepository(container);
        }

        /// <summary>
        /// Same shape as the subcontractor prefill service, built on the labor SQL chain.
        /// </summary>
        public static void PJFRLaborPrefillService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRLaborPrefillService>())
                return;

            container.RegisterType<IPJFRLaborPrefillService, PJFRLaborPrefillService>(new ContainerControlledLifetimeManager());

            PJFRLaborSQLService(container);
            ServiceConfiguration.PJFRLaborFullService(container);
            PJFRObservationPrefillPreviousServiceValidator(container);
            ServiceConfiguration.PJFRFieldReportParentContextRepository(container);
        }

        /// <summary>
        /// Same shape as the subcontractor prefill service, built on the equipment SQL chain.
        /// </summary>
        public static void PJFREquipmentPrefillService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFREquipmentPrefillService>())
                return;

            container.RegisterType<IPJFREquipmentPrefillService, PJFREquipmentPrefillService>(new ContainerControlledLifetimeManager());

            PJFREquipmentSQLService(container);
            ServiceConfiguration.PJFREquipmentFullService(container);
            PJFRObservationPrefillPreviousServiceValidator(container);
            ServiceConfiguration.PJFRFieldReportParentContextRepository(container);
        }

        /// <summary>
        /// Builds on PJFRPayrollSQLService. The helper names differ ("PayrollTime" here, "Payroll"
        /// there), but the chain has the same shape as the other prefill services.
        /// </summary>
        public static void PJFRPayrollTimePrefillService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRPayrollTimePrefillService>())
                return;

            container.RegisterType<IPJFRPayrollTimePrefillService, PJFRPayrollTimePrefillService>(new ContainerControlledLifetimeManager());

            PJFRPayrollSQLService(container);
            ServiceConfiguration.PJFRPayrollTimeFullService(container);
            PJFRObservationPrefillPreviousServiceValidator(container);
            ServiceConfiguration.PJFRFieldReportParentContextRepository(container);
        }
        /// <summary>
        /// Same shape as the subcontractor prefill service, built on the work-activity SQL chain.
        /// </summary>
        public static void PJFRWorkActivitiesPrefillService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWorkActivitiesPrefillService>())
                return;

            container.RegisterType<IPJFRWorkActivitiesPrefillService, PJFRWorkActivitiesPrefillService>(new ContainerControlledLifetimeManager());

            PJFRWorkActivitiesSQLService(container);
            ServiceConfiguration.PJFRWorkActivitiesFullService(container);
            PJFRObservationPrefillPreviousServiceValidator(container);
            ServiceConfiguration.PJFRFieldReportParentContextRepository(container);
        }

        /// <summary>
        /// Reduced pattern for materials: the repository and list validator, without a prefill
        /// validator or the field report service.
        /// </summary>
        public static void PJFRMaterialsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRMaterialsSQLService>())
                return;

            container.RegisterType<IPJFRMaterialsSQLService, PJFRMaterialsSQLService>(new ContainerControlledLifetimeManager());

            PJFRMaterialsSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>(container);            
        }

        /// <summary>
        /// Reduced pattern for visitors: the repository and list validator, without a prefill
        /// validator or the field report service.
        /// </summary>
        public static void PJFRVisitorSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRVisitorSQLService>())
                return;

            container.RegisterType<IPJFRVisitorSQLService, PJFRVisitorSQLService>(new ContainerControlledLifetimeManager());

            PJFRVisitorSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>(container);            
        }

        /// <summary>
        /// Full pattern using the payroll time row types, ending with PJFieldReportSQLService.
        /// PJFRPayrollTimePrefillService builds on this chain.
        /// </summary>
        public static void PJFRPayrollSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRPayrollSQLService>())
                return;

            container.RegisterType<IPJFRPayrollSQLService, PJFRPayrollSQLService>(new ContainerControlledLifetimeManager());

            PJFRPayrollSQLRepository(container);
            PJFRObservationSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>(container);
            PJFRObservationPrefillSQLServiceValidator<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>(container);

            PJFieldReportSQLService(container);
        }

        /// <summary>
        /// Validator shared by the five prefill services. It maps itself, then
        /// PJFieldReportSQLServiceValidator, then a validator from ServiceConfiguration.
        /// </summary>
        public static void PJFRObservationPrefillPreviousServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRObservationPrefillPreviousServiceValidator>())
                return;

            container.RegisterType<IPJFRObservationPrefillPreviousServiceValidator, PJFRObservationPrefillPreviousServiceValidator>(new ContainerControlledLifetimeManager());

            // On each prefill path this returns at the guard, because the SQL service chain called
            // just before has already mapped it through its list validator.
            PJFieldReportSQLServiceValidator(container);
            ServiceConfiguration.PJFRFieldReportFullServiceValidator(container);
        }

        #endregion

        #region PR

        /// <summary>
        /// Maps the employee service, then its repository.
        /// </summary>
        public static void PREmployeeSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPREmployeeSQLService>())
                return;

            container.RegisterType<IPREmployeeSQLService, PREmployeeSQLService>(new ContainerControlledLifetimeManager());

            PREmployeeSQLRepository(container);
        }

        #endregion

        #region AB

        /// <summary>
        /// Address book repository; AddressBookSQLService is the helper in this class that calls
        /// it.
        /// </summary>
        public static void AddressBookSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IAddressBookSQLRepository>())
                return;

            container.RegisterType<IAddressBookSQLRepository, AddressBookSQLRepository>(new ContainerControlledLifetimeManager());
        }
        /// <summary>
        /// The guard checks only IAddressBookSQLService. The validator mapped alongside it has no
        /// guard of its own.
        /// </summary>
        public static void AddressBookSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IAddressBookSQLService>())
                return;

            container.RegisterType<IAddressBookSQLService, AddressBookSQLService>(new ContainerControlledLifetimeManager());
            // Mapped in the same step as the service, so a container that already has the service
            // mapped gets no validator from this helper.
            container.RegisterType<IAddressBookSQLServiceValidator, AddressBookSQLServiceValidator>(new ContainerControlledLifetimeManager());

            AddressBookSQLRepository(container);
        }

        #endregion

        #region AP

        /// <summary>
        /// AP settings repository; APApplicationSettingsSQLService is its caller in this class.
        /// </summary>
        public static void APSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IAPSettingsSQLRepository>())
                return;

            container.RegisterType<IAPSettingsSQLRepository, APSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Tax group repository, pulled in by APTaxGroupSQLService.
        /// </summary>
        public static void APTaxGroupSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IAPTaxGroupSQLRepository>())
                return;

            container.RegisterType<IAPTaxGroupSQLRepository, APTaxGroupSQLRepository>(new ContainerControlledLifetimeManager());
        }


        /// <summary>
        /// The AP settings service is mapped twice: under its name on the shared interface, and
        /// unnamed under IAPApplicationSettingsSQLService. It can therefore be resolved either by
        /// name or through its own interface.
        /// </summary>
        public static void APApplicationSettingsSQLService(IUnityContainer container)
        {
            // Only the named mapping is checked, so an earlier unnamed
            // IAPApplicationSettingsSQLService mapping is not seen by this guard.
            if (container.IsRegistered<IApplicationSettingsSQLService>("APApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, APApplicationSettingsSQLService>("APApplicationSettingsSQLService", new ContainerControlledLifetimeManager());
            container.RegisterType<IAPApplicationSettingsSQLService, APApplicationSettingsSQLService>(new ContainerControlledLifetimeManager());

            APSettingsSQLRepository(container);
        }

        /// <summary>
        /// Maps the tax group service, then its repository.
        /// </summary>
        public static void APTaxGroupSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IAPTaxGroupSQLService>())
                return;

            container.RegisterType<IAPTaxGroupSQLService, APTaxGroupSQLService>(new ContainerControlledLifetimeManager());

            APTaxGroupSQLRepository(container);
        }

        #endregion

        #region CN
        /// <summary>
        /// Registers the CN settings service under its own name, then its repository.
        /// </summary>
        public static void CNApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("CNApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, CNApplicationSettingsSQLService>("CNApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            CNSettingsSQLRepository(container);
        }

        /// <summary>
        /// Maps the contract item service, then the contract service chain, its own validator, its
        /// own repository, the job repository and the custom description service.
        /// </summary>
        public static void CNCContractItemSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<ICNCContractItemSQLService>())
                return;

            container.RegisterType<ICNCContractItemSQLService, CNCContractItemSQLService>(new ContainerControlledLifetimeManager());

            // Shows the guard cutting repeat work. This call maps the contract service;
            // CNCContractItemSQLServiceValidator, called next, calls CNCContractSQLService again
            // and returns at once.
            CNCContractSQLService(container);
            CNCContractItemSQLServiceValidator(container);
            CNCContractItemSQLRepository(container);
            // On a fresh container, the contract service chain above has already mapped the job
            // repository, so this call returns at the guard.
            JCMJobSQLRepository(container);
            SQLCustomDescriptionService(container);
        }
        /// <summary>
        /// Maps the contract service, then its validator, its repository, the job repository and
        /// the PJMJobSQLService chain.
        /// </summary>
        public static void CNCContractSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<ICNCContractSQLService>())
                return;

            container.RegisterType<ICNCContractSQLService, CNCContractSQLService>(new ContainerControlledLifetimeManager());

            CNCContractSQLServiceValidator(container);
            CNCContractSQLRepository(container);
            JCMJobSQLRepository(container);
            // Brings in the job service, its repository and PJJobSQLServiceValidator, so contract
            // setup also prepares the job chain.
            PJMJobSQLService(container);
        }

        /// <summary>
        /// CN settings repository, reached from CNApplicationSettingsSQLService.
        /// </summary>
        public static void CNSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<ICNSettingsSQLRepository>())
                return;

            container.RegisterType<ICNSettingsSQLRepository, CNSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }


        /// <summary>
        /// Contract item repository, pulled in by CNCContractItemSQLService.
        /// </summary>
        public static void CNCContractItemSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<ICNCContractItemSQLRepository>())
                return;

            container.RegisterType<ICNCContractItemSQLRepository, CNCContractItemSQLRepository>(new ContainerControlledLifetimeManager());
        }
        /// <summary>
        /// Contract repository, pulled in by CNCContractSQLService.
        /// </summary>
        public static void CNCContractSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<ICNCContractSQLRepository>())
                return;

            container.RegisterType<ICNCContractSQLRepository, CNCContractSQLRepository>(new ContainerControlledLifetimeManager());

        }


        /// <summary>
        /// Maps the contract item validator, then the contract service chain. When reached from
        /// CNCContractItemSQLService, that chain is already mapped and returns at the guard.
        /// </summary>
        public static void CNCContractItemSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<ICNCContractItemSQLServiceValidator>())
                return;

            container.RegisterType<ICNCContractItemSQLServiceValidator, CNCContractItemSQLServiceValidator>(new ContainerControlledLifetimeManager());

            CNCContractSQLService(container);
        }

        /// <summary>
        /// Contract validator; it registers nothing further.
        /// </summary>
        public static void CNCContractSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<ICNCContractSQLServiceValidator>())
                return;

            container.RegisterType<ICNCContractSQLServiceValidator, CNCContractSQLServiceValidator>(new ContainerControlledLifetimeManager());

        }
        #endregion

        #region EQ
        /// <summary>
        /// Registers the EQ settings service under its own name, then EQSettingsSQLRepository.
        /// </summary>
        public static void EQApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("EQApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, EQApplicationSettingsSQLService>("EQApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            EQSettingsSQLRepository(container);
        }

        /// <summary>
        /// Equipment list repository, pulled in by EQEquipmentListSQLService.
        /// </summary>
        public static void EQEquipmentListSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IEQEquipmentListSQLRepository>())
                return;

            container.RegisterType<IEQEquipmentListSQLRepository, EQEquipmentListSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void EQSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IEQSettingsSQLRepository>())
                return;

            container.RegisterType<IEQSettingsSQLRepository, EQSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the equipment list service and its repository. It shares no helper with the field
        /// report equipment chain.
        /// </summary>
        public static void EQEquipmentListSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IEQEquipmentListSQLService>())
                return;

            container.RegisterType<IEQEquipmentListSQLService, EQEquipmentListSQLService>(new ContainerControlledLifetimeManager());

            EQEquipmentListSQLRepository(container);
        }
        #endregion

        #region JC

        /// <summary>
        /// Maps the cost code service, then the standard cost code repository, the cost code
        /// repository and the validator chain.
        /// </summary>
        public static void JCMCostCodeSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCostCodeSQLService>())
                return;

            container.RegisterType<IJCMCostCodeSQLService, JCMCostCodeSQLService>(new ContainerControlledLifetimeManager());

            JCMStandardCostCodeSQLRepository(container);
            JCMCostCodeSQLRepository(container);
            JCMCostCodeSQLServiceValidator(container);
        }

        /// <summary>
        /// The cost code validator brings in the custom description service, the extra repository
        /// and the job repository.
        /// </summary>
        public static void JCMCostCodeSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCostCodeSQLServiceValidator>())
                return;

            container.RegisterType<IJCMCostCodeSQLServiceValidator, JCMCostCodeSQLServiceValidator>(new ContainerControlledLifetimeManager());

            SQLCustomDescriptionService(container);
            JCMExtraSQLRepository(container);
            JCMJobSQLRepository(container);
        }

        /// <summary>
        /// Maps the JC job service, then its repository and validator.
        /// </summary>
        public static void JCMJobSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMJobSQLService>())
                return;

            container.RegisterType<IJCMJobSQLService, JCMJobSQLService>(new ContainerControlledLifetimeManager());

            JCMJobSQLRepository(container);
            JCMJobSQLServiceValidator(container);
        }

        /// <summary>
        /// Maps the extra service, then its repository, the job repository and the private extra
        /// validator.
        /// </summary>
        public static void JCMExtraSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMExtraSQLService>())
                return;

            container.RegisterType<IJCMExtraSQLService, JCMExtraSQLService>(new ContainerControlledLifetimeManager());

            JCMExtraSQLRepository(container);
            JCMJobSQLRepository(container);
            JCMExtraSQLServiceValidator(container);
        }

        /// <summary>
        /// Maps the category service and makes seven helper calls after it. Repeated ones, such as
        /// the job and cost code repositories, return at the guard if other JC services ran first.
        /// </summary>
        public static void JCMCategorySQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCategorySQLService>())
                return;

            container.RegisterType<IJCMCategorySQLService, JCMCategorySQLService>(new ContainerControlledLifetimeManager());

            JCMCategorySQLRepository(container);
            SQLCustomDescriptionService(container);
            PJMJobSQLRepository(container);
            JCMExtraSQLRepository(container);
            JCMCostCodeSQLRepository(container);
            // The standard category service and the category validator are private, so they can be
            // registered only through this method.
            JCMStandardCategorySQLService(container);
            JCMCategorySQLServiceValidator(container);
        }

        /// <summary>
        /// Private and reached only from JCMCategorySQLService. Maps the standard category service,
        /// then its repository.
        /// </summary>
        private static void JCMStandardCategorySQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMStandardCategorySQLService>())
                return;

            container.RegisterType<IJCMStandardCategorySQLService, JCMStandardCategorySQLService>(new ContainerControlledLifetimeManager());

            JCMStandardCategorySQLRepository(container);
        }

        /// <summary>
        /// Private; only JCMStandardCategorySQLService calls it.
        /// </summary>
        private static void JCMStandardCategorySQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMStandardCategorySQLRepository>())
                return;

            container.RegisterType<IJCMStandardCategorySQLRepository, JCMStandardCategorySQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers the JC settings service under its own name, then its repository.
        /// </summary>
        public static void JCApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("JCApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, JCApplicationSettingsSQLService>("JCApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            JCSettingsSQLRepository(container);
        }

        /// <summary>
        /// Private and reached only from JCMExtraSQLService. Its interface is spelled with "Sql"
        /// rather than "SQL", so a search for "SQLServiceValidator" will not find it.
        /// </summary>
        private static void JCMExtraSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMExtraSqlServiceValidator>())
                return;

            container.RegisterType<IJCMExtraSqlServiceValidator, JCMExtraSqlServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Private and reached only from JCMCategorySQLService; its interface is also spelled with
        /// "Sql".
        /// </summary>
        private static void JCMCategorySQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCategorySqlServiceValidator>())
                return;

            container.RegisterType<IJCMCategorySqlServiceValidator, JCMCategorySqlServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// JC settings repository, reached from JCApplicationSettingsSQLService.
        /// </summary>
        public static void JCSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCSettingsSQLRepository>())
                return;

            container.RegisterType<IJCSettingsSQLRepository, JCSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Standard cost code repository, called by JCMCostCodeSQLService.
        /// </summary>
        public static void JCMStandardCostCodeSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMStandardCostCodeSQLRepository>())
                return;

            container.RegisterType<IJCMStandardCostCodeSQLRepository, JCMStandardCostCodeSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Job repository shared by the contract, contract item, cost code validator, extra, job
        /// and commitment list view helpers. One singleton serves all of them.
        /// </summary>
        public static void JCMJobSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMJobSQLRepository>())
                return;

            container.RegisterType<IJCMJobSQLRepository, JCMJobSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Extra repository, shared by the extra service, the cost code validator and the category
        /// service.
        /// </summary>
        public static void JCMExtraSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMExtraSQLRepository>())
                return;

            container.RegisterType<IJCMExtraSQLRepository, JCMExtraSQLRepository>(new ContainerControlledLifetimeManager());
        }
    

        /// <summary>
        /// Commitment list view repository, pulled in by JCMCommitmentListViewSQLService.
        /// </summary>
        public static void JCMCommitmentListViewSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCommitmentListViewSQLRepository>())
                return;

            container.RegisterType<IJCMCommitmentListViewSQLRepository, JCMCommitmentListViewSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the commitment list view service, then the PJMJobSQLService chain, the private
        /// validator, its repository and the job repository.
        /// </summary>
        public static void JCMCommitmentListViewSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCommitmentListViewSQLService>())
                return;

            container.RegisterType<IJCMCommitmentListViewSQLService, JCMCommitmentListViewSQLService>(new ContainerControlledLifetimeManager());

            PJMJobSQLService(container);
            JCMCommitmentListViewSQLServiceValidator(container);
            JCMCommitmentListViewSQLRepository(container);
            JCMJobSQLRepository(container);    
        }
        #endregion

        #region PJ

        /// <summary>
        /// Job service that many validators and services in this class call. It maps itself, then
        /// its repository and PJJobSQLServiceValidator.
        /// </summary>
        public static void PJMJobSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJMJobSQLService>())
                return;

            container.RegisterType<IPJMJobSQLService, PJMJobSQLService>(new ContainerControlledLifetimeManager());

            PJMJobSQLRepository(container);
            PJJobSQLServiceValidator(container);
        }

        /// <summary>
        /// Job repository used by the job service, the category service and the distribution list
        /// service.
        /// </summary>
        public static void PJMJobSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJMJobSQLRepository>())
                return;

            container.RegisterType<IPJMJobSQLRepository, PJMJobSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Payroll time repository, pulled in by PJFRPayrollSQLService.
        /// </summary>
        public static void PJFRPayrollSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRPayrollSQLRepository>())
                return;

            container.RegisterType<IPJFRPayrollSQLRepository, PJFRPayrollSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// PJ settings repository, called from PJApplicationSettingsSQLService.
        /// </summary>
        public static void PJSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJSettingsSQLRepository>())
                return;

            container.RegisterType<IPJSettingsSQLRepository, PJSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Weather observation repository, pulled in by PJFRWeatherSQLService.
        /// </summary>
        public static void PJFRWeatherSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWeatherSQLRepository>())
                return;

            container.RegisterType<IPJFRWeatherSQLRepository, PJFRWeatherSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Spec section repository, called by both the spec section service and its validator;
        /// whichever runs first maps it.
        /// </summary>
        public static void PJSpecSectionSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJSpecSectionSQLRepository>())
                return;

            container.RegisterType<IPJSpecSectionSQLRepository, PJSpecSectionSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// RFI repository, called by both the RFI service and its validator.
        /// </summary>
        public static void PJRFISQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJRFISQLRepository>())
                return;

            container.RegisterType<IPJRFISQLRepository, PJRFISQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Field report repository, called by both the field report service and its validator.
        /// </summary>
        public static void PJFieldReportSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFieldReportSQLRepository>())
                return;

            container.RegisterType<IPJFieldReportSQLRepository, PJFieldReportSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers the PJ settings service under its own name, then its repository.
        /// </summary>
        public static void PJApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("PJApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, PJApplicationSettingsSQLService>("PJApplicationSettingsSQLService", new ContainerControlledLifetimeManager());

            PJSettingsSQLRepository(container);
        }

        /// <summary>
        /// Standalone repository for observation counts; it registers nothing else. Its interface
        /// name uses "Counts", unlike the helper's name.
        /// </summary>
        public static void PJFieldReportObservationCountSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFieldReportObservationCountsSQLRepository>())
                return;

            container.RegisterType<IPJFieldReportObservationCountsSQLRepository, PJFieldReportObservationCountsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Observation repositories such as this one are each pulled in by the matching observation
        /// service in the first PJ region.
        /// </summary>
        public static void PJFRMaterialsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRMaterialsSQLRepository>())
                return;

            container.RegisterType<IPJFRMaterialsSQLRepository, PJFRMaterialsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFRVisitorSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRVisitorSQLRepository>())
                return;

            container.RegisterType<IPJFRVisitorSQLRepository, PJFRVisitorSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Standalone payroll time counts repository; it registers nothing else.
        /// </summary>
        public static void PJFRPayrollTimeCountsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRPayrollTimeCountsSQLRepository>())
                return;

            container.RegisterType<IPJFRPayrollTimeCountsSQLRepository, PJFRPayrollTimeCountsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFRSubcontractorSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRSubcontractorSQLRepository>())
                return;

            container.RegisterType<IPJFRSubcontractorSQLRepository, PJFRSubcontractorSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFREquipmentSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFREquipmentSQLRepository>())
                return;

            container.RegisterType<IPJFREquipmentSQLRepository, PJFREquipmentSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFRLaborSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRLaborSQLRepository>())
                return;

            container.RegisterType<IPJFRLaborSQLRepository, PJFRLaborSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFREventSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFREventSQLRepository>())
                return;

            container.RegisterType<IPJFREventSQLRepository, PJFREventSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFRExtraSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRExtraSQLRepository>())
                return;

            container.RegisterType<IPJFRExtraSQLRepository, PJFRExtraSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFRJournalEntrySQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRJournalEntrySQLRepository>())
                return;

            container.RegisterType<IPJFRJournalEntrySQLRepository, PJFRJournalEntrySQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PJFRWorkActivitiesSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJFRWorkActivitiesSQLRepository>())
                return;

            container.RegisterType<IPJFRWorkActivitiesSQLRepository, PJFRWorkActivitiesSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the distribution list service, then its repository, its validator and the job
        /// repository.
        /// </summary>
        public static void PJJobDistributionListSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJJobDistributionListSQLService>())
                return;

            container.RegisterType<IPJJobDistributionListSQLService, PJJobDistributionListSQLService>(new ContainerControlledLifetimeManager());

            PJJobDistributionListSQLRepository(container);
            PJJobDistributionListSQLServiceValidator(container);
            PJMJobSQLRepository(container);
        }

        public static void PJJobDistributionListSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJJobDistributionListSQLRepository>())
                return;

            container.RegisterType<IPJJobDistributionListSQLRepository, PJJobDistributionListSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Distribution list validator; it registers nothing further.
        /// </summary>
        public static void PJJobDistributionListSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJJobDistributionListSQLServiceValidator>())
                return;

            container.RegisterType<IPJJobDistributionListSQLServiceValidator, PJJobDistributionListSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// The implementation type's name differs from the interface's name. Both the guard and the
        /// mapping use IPJJobSQLServiceValidator.
        /// </summary>
        public static void PJJobSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJJobSQLServiceValidator>())
                return;

            container.RegisterType<IPJJobSQLServiceValidator, PJMJobSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Private; reached only from JCMCommitmentListViewSQLService.
        /// </summary>
        private static void JCMCommitmentListViewSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCommitmentListViewSQLServiceValidator>())
                return;

            container.RegisterType<IJCMCommitmentListViewSQLServiceValidator, JCMCommitmentListViewSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Cost code repository, shared by the cost code service and the category service.
        /// </summary>
        public static void JCMCostCodeSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCostCodeSQLRepository>())
                return;

            container.RegisterType<IJCMCostCodeSQLRepository, JCMCostCodeSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Category repository, pulled in by JCMCategorySQLService.
        /// </summary>
        public static void JCMCategorySQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMCategorySQLRepository>())
                return;

            container.RegisterType<IJCMCategorySQLRepository, JCMCategorySQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// JC job validator, pulled in by JCMJobSQLService.
        /// </summary>
        public static void JCMJobSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMJobSQLServiceValidator>())
                return;

            container.RegisterType<IJCMJobSQLServiceValidator, JCMJobSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }
       
        /// <summary>
        /// Maps the change order service, then its repository.
        /// </summary>
        public static void PJDChangeOrderSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDChangeOrderSQLService>())
                return;

            container.RegisterType<IPJDChangeOrderSQLService, PJDChangeOrderSQLService>(new ContainerControlledLifetimeManager());
            PJDChangeOrderSQLRepository(container);
        }

        public static void PJDChangeOrderSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDChangeOrderSQLRepository>())
                return;

            container.RegisterType<IPJDChangeOrderSQLRepository, PJDChangeOrderSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the commitment change order detail service, then its validator and repository. Both
        /// come after the service's own mapping.
        /// </summary>
        public static void PJDCommitmentChangeOrderDetailSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderDetailSQLService>())
                return;

            container.RegisterType<IPJDCommitmentChangeOrderDetailSQLService, PJDCommitmentChangeOrderDetailSQLService>(new ContainerControlledLifetimeManager());
            PJDCommitmentChangeOrderDetailSQLServiceValidator(container);
            PJDCommitmentChangeOrderDetailSQLRepository(container);
        }

        public static void PJDCommitmentChangeOrderDetailSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderDetailSQLServiceValidator>())
                return;

            container.RegisterType<IPJDCommitmentChangeOrderDetailSQLServiceValidator, PJDCommitmentChangeOrderDetailSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        public static void PJDCommitmentChangeOrderDetailSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderDetailSQLRepository>())
                return;

            container.RegisterType<IPJDCommitmentChangeOrderDetailSQLRepository, PJDCommitmentChangeOrderDetailSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the commitment change order service, then its validator and repository.
        /// </summary>
        public static void PJDCommitmentChangeOrderSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderSQLService>())
                return;

            container.RegisterType<IPJDCommitmentChangeOrderSQLService, PJDCommitmentChangeOrderSQLService>(new ContainerControlledLifetimeManager());
            PJDCommitmentChangeOrderSQLServiceValidator(container);
            PJDCommitmentChangeOrderSQLRepository(container);
        }

        public static void PJDCommitmentChangeOrderSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderSQLServiceValidator>())
                return;

            container.RegisterType<IPJDCommitmentChangeOrderSQLServiceValidator, PJDCommitmentChangeOrderSQLServiceValidator>(new ContainerControlledLifetimeManager());

        }

        public static void PJDCommitmentChangeOrderSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPJDCommitmentChangeOrderSQLRepository>())
                return;

            container.RegisterType<IPJDCommitmentChangeOrderSQLRepository, PJDCommitmentChangeOrderSQLRepository>(new ContainerControlledLifetimeManager());
        }
        #endregion

        #region PR

        /// <summary>
        /// Maps the pay ID service, then its repository.
        /// </summary>
        public static void PRPayIDSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IPRPayIDSQLService>())
                return;

            container.RegisterType<IPRPayIDSQLService, PRPayIDSQLService>(new ContainerControlledLifetimeManager());

            PRPayIDSQLRepository(container);
        }
        
        /// <summary>
        /// Registers the PR settings service under its own name, followed by seven repositories. No
        /// other helper in this class calls those seven.
        /// </summary>
        public static void PRApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService"))
                return;

            container.RegisterType<IApplicationSettingsSQLService, PRApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ContainerControlledLifetimeManager());
        
            // Each of these seven calls guards a different interface, so their order does not
            // affect the result.
            PRSettingsSQLRepository(container);
            PRGLEntrySettingsSQLRepository(container);
            PRJCEntrySettingsSQLRepository(container);
            PRAutoOvertimeSettingsSQLRepository(container);
            PREQEntrySettingsSQLRepository(container);
            PRBLDistSettingsSQLRepository(container);
            PRCMEntrySettingsSQLRepository(container);
        }

        public static void PRSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPRSettingsSQLRepository>())
                return;

            container.RegisterType<IPRSettingsSQLRepository, PRSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PRPayIDSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPRPayIDSQLRepository>())
                return;

            container.RegisterType<IPRPayIDSQLRepository, PRPayIDSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PREmployeeSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPREmployeeSQLRepository>())
                return;

            container.RegisterType<IPREmployeeSQLRepository, PREmployeeSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PRGLEntrySettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPRGLEntrySettingsSQLRepository>())
                return;

            container.RegisterType<IPRGLEntrySettingsSQLRepository, PRGLEntrySettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        public static void PRJCEntrySettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPRJCEntrySettingsSQLRepository>())
                return;

            container.RegisterType<IPRJCEntrySettingsSQLRepository, PRJCEntrySettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }
        
        public static void PRAutoOvertimeSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPRAutoOvertimeSettingsSQLRepository>())
                return;

            container.RegisterType<IPRAutoOvertimeSettingsSQLRepository, PRAutoOvertimeSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }
        
        public static void PREQEntrySettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPREQEntrySettingsSQLRepository>())
                return;

            container.RegisterType<IPREQEntrySettingsSQLRepository, PREQEntrySettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }
        
        public static void PRBLDistSettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPRBLDistSettingsSQLRepository>())
                return;

            container.RegisterType<IPRBLDistSettingsSQLRepository, PRBLDistSettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }
        
        public static void PRCMEntrySettingsSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IPRCMEntrySettingsSQLRepository>())
                return;

            container.RegisterType<IPRCMEntrySettingsSQLRepository, PRCMEntrySettingsSQLRepository>(new ContainerControlledLifetimeManager());
        }

        #endregion

        #region PUP

        /// <summary>
        /// Maps the replicator state service as a singleton, unlike ReplicatorNotificationService,
        /// which gets a new instance on each resolve.
        /// </summary>
        public static void ReplicatorStateService(IUnityContainer container)
        {
            if (container.IsRegistered<IReplicatorStateService>())
                return;

            container.RegisterType<IReplicatorStateService, ReplicatorStateService>(new ContainerControlledLifetimeManager());
        }



        #endregion

        #region RS

        /// <summary>
        /// Tag repository, pulled in by TagSQLService.
        /// </summary>
        public static void TagSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<ITagSQLRepository>())
                return;
            
            container.RegisterType<ITagSQLRepository, TagSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the tag service, then its repository and the private tag validator.
        /// </summary>
        public static void TagSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<ITagSQLService>())
                return;

            container.RegisterType<ITagSQLService, TagSQLService>(new ContainerControlledLifetimeManager());

            TagSQLRepository(container);
            TagSQLServiceValidator(container);
        }

        /// <summary>
        /// Private; reached only from TagSQLService.
        /// </summary>
        private static void TagSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<ITagSQLServiceValidator>())
                return;

            container.RegisterType<ITagSQLServiceValidator, TagSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Favorite report repository, pulled in by UserFavoriteReportSQLService.
        /// </summary>
        public static void UserFavoriteReportSQLRepository(IUnityContainer container)
        {
            if (container.IsRegistered<IUserFavoriteReportSQLRepository>())
                return;

            container.RegisterType<IUserFavoriteReportSQLRepository, UserFavoriteReportSQLRepository>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Maps the favorite report service, then its repository and the private validator.
        /// </summary>
        public static void UserFavoriteReportSQLService(IUnityContainer container)
        {
            if (container.IsRegistered<IUserFavoriteReportSQLService>())
                return;

            container.RegisterType<IUserFavoriteReportSQLService, UserFavoriteReportSQLService>(new ContainerControlledLifetimeManager());

            UserFavoriteReportSQLRepository(container);
            UserFavoriteReportSQLServiceValidator(container);
        }

        /// <summary>
        /// Private; reached only from UserFavoriteReportSQLService.
        /// </summary>
        private static void UserFavoriteReportSQLServiceValidator(IUnityContainer container)
        {
            if (container.IsRegistered<IUserFavoriteReportSQLServiceValidator>())
                return;

            container.RegisterType<IUserFavoriteReportSQLServiceValidator, UserFavoriteReportSQLServiceValidator>(new ContainerControlledLifetimeManager());
        }

        #endregion

        /// <summary>
        /// Maps the job contact list service and pulls in no further types from here.
        /// </summary>
        public static void JobContactListService(IUnityContainer container)
        {
            if (container.IsRegistered<IJobContactListService>())
                return;
            // The type is qualified as JobContactListService.JobContactListService because a bare
            // name in this namespace resolves to the imported namespace
            // VelreLor.Mobile.JobContactListService, not to the class inside it.
            container.RegisterType<IJobContactListService, JobContactListService.JobContactListService>(new ContainerControlledLifetimeManager());
        }

    }
}
