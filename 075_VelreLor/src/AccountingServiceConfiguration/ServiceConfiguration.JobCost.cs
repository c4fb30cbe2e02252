/*
 * Registers the job cost services in a Unity container, each as one instance per container, along
 * with the repositories and helpers they take. Each public method returns at once when its service
 * interface already has an unnamed registration, so a caller may invoke several of them in any
 * order. The category, cost code and extra services share repositories through Repository, which
 * keeps the first mapping made, and through the private JobAndExtraExistence and JCMasterService
 * helpers. Registration only records mappings, so nothing is built until the container resolves a
 * service.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Services.JC;
using VelreLor.AccountingServices.Services.JC.Validator;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// The job cost services: categories, cost codes, extras, commitment settings and percent complete.
    /// </summary>
    public partial class ServiceConfiguration
    {
        public static void JCCategoryService(IUnityContainer container)
        {
            // Only the service interface is checked. When it is already registered, the validator,
            // repositories and helpers below are not rechecked; they are taken to be there from
            // the call that registered the service.
            if (container.IsRegistered<IJCCategoryService>()) return;
            container.RegisterType<IJCCategoryService, JCCategoryService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IJCCategoryServiceValidator, JCCategoryServiceValidator>(new ContainerControlledLifetimeManager());
            // The cost code existence-check repository is also registered by JCCostCodeService and
            // PJDCRPriceCostSectionService. Whichever of those runs first makes the mapping, and
            // the later Repository calls return at once, so every service shares one instance per
            // container.
            Repository<IJCMCategoryRepository, JCMCategoryRepository>(container);
            Repository<IJCMCategoryListForPJFRepository, JCMCategoryListForPJFRepository>(container);
            Repository<IJCStandardCategoryRepository, JCStandardCategoryRepository>(container);
            Repository<IJCMCostCodeForExistenceCheckRepository, JCMCostCodeForExistenceCheckRepository>(container);
            // These helper calls come after the service registration, so a repeated
            // JCCategoryService call never reaches them. If JCExtraService runs after this method,
            // it finds IJCMasterService and IMetadataValidator already registered and skips them.
            JobAndExtraExistence(container);
            JCMasterService(container);
            MetadataValidator(container);
        }

        public static void JCCostCodeService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCCostCodeService>()) return;
            container.RegisterType<IJCCostCodeService, JCCostCodeService>(new ContainerControlledLifetimeManager());
            Repository<IJCMCostCodeRepository, JCMCostCodeRepository>(container);
            Repository<IJCMCostCodeListForPJFRepository, JCMCostCodeListForPJFRepository>(container);
            Repository<IJCMCostCodeForExistenceCheckRepository, JCMCostCodeForExistenceCheckRepository>(container);
            Repository<IJCStandardCostCodeRepository, JCStandardCostCodeRepository>(container);
            // The cost code service takes the job and extra existence checks, but not
            // JCMasterService or MetadataValidator.
            JobAndExtraExistence(container);
        }

        public static void JCExtraService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCExtraService>()) return;
            container.RegisterType<IJCExtraService, JCExtraService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IJCExtraServiceValidator, JCExtraServiceValidator>(new ContainerControlledLifetimeManager());
            Repository<IJCMExtraRepository, JCMExtraRepository>(container);
            Repository<IJCMExtraListForPJFRepository, JCMExtraListForPJFRepository>(container);
            Repository<IJCJobThinRepository, JCJobThinRepository>(container);
            JobAndExtraExistence(container);
            // JCMasterService is shared with JCCategoryService, and the second of the two callers
            // returns at its guard.
            JCMasterService(container);
            MetadataValidator(container);
        }

        public static void JCCommitmentSettingsService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCCommitmentSettingsService>()) return;
            container.RegisterType<IJCCommitmentSettingsService, JCCommitmentSettingsService>(new ContainerControlledLifetimeManager());
            Repository<IJCCommitmentSettingsRepository, JCCommitmentSettingsRepository>(container);
        }

        public static void JCPercentCompleteAndProductionUnitsInPlaceService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCPercentCompleteAndProductionUnitsInPlaceService>()) return;
            container.RegisterType<IJCPercentCompleteAndProductionUnitsInPlaceService, JCPercentCompleteAndProductionUnitsInPlaceService>(new ContainerControlledLifetimeManager());
            // There are four percent complete repositories: by job, by extra, by cost code and by
            // category.
            Repository<IJCPercentCompleteByJobRepository, JCPercentCompleteByJobRepository>(container);
            Repository<IJCPercentCompleteByExtraRepository, JCPercentCompleteByExtraRepository>(container);
            Repository<IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository, JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository>(container);
            Repository<IJCPercentCompleteByCategoryRepository, JCPercentCompleteByCategoryRepository>(container);
        }

        public static void JCCommitmentService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCCommitmentService>()) return;
            container.RegisterType<IJCCommitmentService, JCCommitmentService>(new ContainerControlledLifetimeManager());
            Repository<IJCMCommitmentRepository, JCMCommitmentRepository>(container);
            Repository<IJCMCommitmentItemForListRepository, JCMCommitmentItemForListRepository>(container);
        }

        /// <summary>
        /// This is private and reached only from the category and extra services. It has its own
        /// guard, so only the first of the two callers registers anything.
        /// </summary>
        private static void JCMasterService(IUnityContainer container)
        {
            if (container.IsRegistered<IJCMasterService>()) return;
            container.RegisterType<IJCMasterService, JCMasterService>(new ContainerControlledLifetimeManager());
            // IJCCostControlSettingsRepository is also taken by PJDCRPriceCostSectionService, and
            // that registration goes through the same Repository check.
            Repository<IJCCostControlSettingsRepository, JCCostControlSettingsRepository>(container);
        }

        /// <summary>
        /// This helper has no guard of its own and may be called repeatedly, because each
        /// Repository call returns when its interface is already mapped.
        /// </summary>
        private static void JobAndExtraExistence(IUnityContainer container)
        {
            Repository<IJCMJobForExistenceCheckRepository, JCMJobForExistenceCheckRepository>(container);
            Repository<IJCMExtraForExistenceCheckRepository, JCMExtraForExistenceCheckRepository>(container);
        }
    }
}
