using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// The members of CMService that its callers reach through the container.
    /// </summary>
    public interface ICMService
    {
        Task<IEnumerable<CMBankList>> GetCMBankListForAPAsync();
    }
}
