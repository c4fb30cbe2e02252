/*
 * Repository contract with a single member, GetAll, that returns SPSPaymentType records.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface ISPSPaymentTypeRepository
    {
        IEnumerable<SPSPaymentType> GetAll();
    }
}
