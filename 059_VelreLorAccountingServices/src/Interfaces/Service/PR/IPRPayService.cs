/*
 * Extends the CRUD service for pay records and marks both GetList declarations new, so any
 * inherited members with the same signature are hidden.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    public interface IPRPayService : ICRUDService<PRSPay, PRSPayKey>
    {
        new IEnumerable<PRSPay> GetList();

        new IEnumerable<PRSPay> GetList(int take);
    }
}
