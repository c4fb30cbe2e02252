using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service;

namespace VelreLor.AccountingServices.Interfaces.Service.EQ
{
    /// <summary>
    /// The members of EQService that its callers reach through the container.
    /// </summary>
    public interface IEQService
    {
        System.Threading.Tasks.Task<IEnumerable<EQStandardRevenueCodeList>> GetAllEQStandardRevenueCodeListAsync();
    }
}
