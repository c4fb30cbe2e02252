using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// The members of CMMPendingDepositService that its callers reach through the container.
    /// </summary>
    public interface ICMMPendingDepositService
    {
        bool ReserveDeposit(CMTTransaction cmtTransaction);
        void ReleaseDeposit(CMTTransaction cmtTransaction);
    }
}
