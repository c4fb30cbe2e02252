/*
 * Declares mapping of one PRTransaction into a new PRTCheck.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRTransactionCheckDataMapper
    {
        PRTCheck MapToCheck(PRTransaction transaction);
    }
}
