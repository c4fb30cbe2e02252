using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CMTCashDetail records, as CMTCashDetailRepository implements it.
    /// </summary>
    public interface ICMTCashDetailRepository : IRepository<CMTCashDetail, CMTCashDetailKey>
    {
        /// <summary>
        /// All cash detail records.
        /// </summary>
        IEnumerable<CMTCashDetail> GetList();
    }
}
