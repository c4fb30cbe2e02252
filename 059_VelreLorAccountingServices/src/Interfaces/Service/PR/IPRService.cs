/*
 * Declares three asynchronous lookups, each a Task wrapping a list: state tax groups, workers comp
 * cost code groups and local tax groups.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    public interface IPRService : IService
    {
        Task<IEnumerable<PRXStateTaxGroup>> GetAllPRTaxStateListAsync();

        Task <IEnumerable<PRSCostCodeWC>> GetAllPRWorkersCompGroupListAsync();

        Task<IEnumerable<PRXLocalTaxGroup>> GetAllPRLocalTaxGroupListAsync();
    }
}
