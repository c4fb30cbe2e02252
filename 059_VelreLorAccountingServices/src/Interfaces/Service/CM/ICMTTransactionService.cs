using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// The members of CMTTransactionService that its callers reach through the container.
    /// </summary>
    public interface ICMTTransactionService
    {

    }
}
