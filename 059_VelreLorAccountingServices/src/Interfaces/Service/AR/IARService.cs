using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.AR
{
    /// <summary>
    /// The members of ARService that its callers reach through the container.
    /// </summary>
    public interface IARService
    {
        ARMSettings ARMSettings { get; }
        Task<IEnumerable<ARCustomerList>> GetSubsetARCustomerListAsync();
    }
}
