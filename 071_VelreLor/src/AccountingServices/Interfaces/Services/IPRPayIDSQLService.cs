/*
 * Declares two reads of thin pay rows: the full list and a list for field reports.
 */
using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IPRPayIDSQLService
    {
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetList();
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports();
    }
}
