using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// The members of CMTCashDetailService that its callers reach through the container.
    /// </summary>
    public interface ICMTCashDetailService
    {
        Tuple<string, bool> AddCashDetailForTransaction(CMTTransaction cmtTran, CMTCashDetail cmtCashDetail);
    }
}
