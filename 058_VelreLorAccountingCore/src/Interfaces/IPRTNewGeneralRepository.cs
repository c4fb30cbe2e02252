/*
 * Repository contract whose only member advances a last-run counter and returns an int.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Utilities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPRTNewGeneralRepository
    {
        int IncrementAndReturnLastRun();
    }
}
