using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// The change request and commitment change order services.
    /// </summary>
    public partial class ServiceConfiguration
    {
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
            container.RegisterType<IPJCommitmentChangeOrderStatusService, PJCommitmentChangeOrderStatusService>(new ContainerControlledLifetimeManager());
            Repository<IPJDCommitmentChangeOrderRepository, PJDCommitmentChangeOrderRepository>(container);
            RolesProviderService(container);
        }
    }
}
