using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// The members of CMTBatchService that its callers reach through the container.
    /// </summary>
    public interface ICMTBatchService
    {
        bool CreateBatchForTransaction(CMTTransaction transaction, string sourceDescription);
        CMTBatch Get(CMTBatchKey key);
    }
}
