/*
 * Untyped repository contract whose one added member returns a sequence of TXTaxGroupList records.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Utilities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface ITXTaxGroupListRepository : IRepository
    {
        IEnumerable<TXTaxGroupList> GetAllTXTaxGroupList();
    }
}
