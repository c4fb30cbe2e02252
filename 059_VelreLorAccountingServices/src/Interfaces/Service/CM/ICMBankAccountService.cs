using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// The members of CMBankAccountService that its callers reach through the container.
    /// </summary>
    public interface ICMBankAccountService
    {
        IEnumerable<CMBankList> GetAllList();
        Tuple<string, bool> GetGLCashAccount(string bankAccountKey, CMAppOfOrigin clientApp);
        CMMBankAccount Get(string key);
        void LoadBankForTransaction(CMTTransaction transaction);
    }
}
