/*
 * Extends the CRUD service for pay records with lists filtered by a pay type threshold and a
 * salary flag, optionally capped by take, plus a select list.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    public interface IPRPayIDService : ICRUDService<PRSPay, PRSPayKey>
    {
        IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary);

        IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary, int take);

        IEnumerable<PRPayIDListItem> GetPayIDSelectList();
    }
}
