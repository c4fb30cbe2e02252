/*
 * Declares a single lookup that returns a contract's description as a string, given the contract.
 */
using VelreLor.AccountingCore.Services;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface ICNContractDescriptionService
    {
        string GetContractDescriptionByContract(string contract);
    }
}
