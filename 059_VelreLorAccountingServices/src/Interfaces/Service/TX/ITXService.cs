/*
 * Declares one asynchronous lookup of all tax group list entries, extending the shared service
 * base.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.TX
{
    public interface ITXService : IService
    {
        Task<IEnumerable<TXTaxGroupList>> GetAllTXTaxGroupListAsync();
    }
}
