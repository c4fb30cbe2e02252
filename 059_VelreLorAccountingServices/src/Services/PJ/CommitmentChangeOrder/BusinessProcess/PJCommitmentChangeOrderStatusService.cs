/*
 * Decides whether the current user may only read a given commitment change order. It uses the
 * roles provider for two task checks and the repository for the order's release flag. The
 * commitment change order task is checked first, and without it the answer is true with no
 * repository read.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.CommitmentChangeOrder.BusinessProcess
{
    /// <summary>
    /// Whether the current user may only read a commitment change order: without the commitment change order task,
    /// every one is read-only; one already released to accounting is read-only without the release task.
    /// </summary>
    public class PJCommitmentChangeOrderStatusService : IPJCommitmentChangeOrderStatusService
    {
        private const string CommitmentCOsTask = "MP > Commitment COs";
        private const string ReleaseCommitmentCOsTask = "MP > Release Commitment COs to Accounting";

        private readonly IPJDCommitmentChangeOrderRepository _commitmentChangeOrderRepository;
        private readonly IRolesProviderService _rolesProviderService;

        public PJCommitmentChangeOrderStatusService(IPJDCommitmentChangeOrderRepository commitmentChangeOrderRepository, IRolesProviderService rolesProviderService)
        {
            _commitmentChangeOrderRepository = commitmentChangeOrderRepository ?? throw new ArgumentNullException("commitmentChangeOrderRepository");
            _rolesProviderService = rolesProviderService ?? throw new ArgumentNullException("rolesProviderService");
        }

        public bool IsReadOnlyForCurrentUser(double ccoIndex)
        {
            if (!_rolesProviderService.AuthorizeForCurrentUser(CommitmentCOsTask))
            {
                return true;
            }
            var cco = _commitmentChangeOrderRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = ccoIndex });
            // A missing order gives false. The result is true only when the order exists, is
            // released to accounting and the user lacks the release task; for example, a released
            // order and a user holding only the first task gives true.
            return cco != null && cco.Release_to_Accounting && !_rolesProviderService.AuthorizeForCurrentUser(ReleaseCommitmentCOsTask);
        }
    }
}
