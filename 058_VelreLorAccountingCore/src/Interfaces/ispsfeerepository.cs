/*
 * Repository contract with a single member, GetAll, that returns SPSFee records.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface ISPSFeeRepository
    {
        IEnumerable<SPSFee> GetAll();
    }
}
