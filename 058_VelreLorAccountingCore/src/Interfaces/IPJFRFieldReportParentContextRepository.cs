/*
 * Plain repository for field report parent context records, adding field length and human readable
 * description lookups by property name.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRFieldReportParentContextRepository : IRepository<PJFRFieldReportParentContext, PJFRFieldReportParentContextKey>
    {
        ushort GetFieldLength<PJFRFieldReportParentContext>(string propertyName);
        string GetHumanReadableDescription(string propertyName);
    }
}
