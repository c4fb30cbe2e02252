/*
 * Declares one read returning the equipment master rows in list form.
 */
using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IEQEquipmentListSQLService
    {
        IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList();
    }
}
