/*
 * Declares mapping of one PRTransaction into a new PRTTime row.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRTransactionTimeDataMapper
    {
        PRTTime MapToTime(PRTransaction transaction);
    }
}
