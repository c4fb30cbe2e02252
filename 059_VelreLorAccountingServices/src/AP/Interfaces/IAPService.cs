using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.AP.Interfaces
{
    /// <summary>
    /// The members of APService that its callers reach through the container.
    /// </summary>
    public interface IAPService
    {
        Task<IEnumerable<APApprovalList>> GetSubsetAPApprovalListAsync();
    }
}
