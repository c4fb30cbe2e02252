/*
 * Untyped repository contract that returns an int initial list index for extra setup, by key.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Utilities;

namespace VelreLor.AccountingCore.Repositories
{
    public interface IJCExtraSetupInitialListIndexRepository : IRepository
    {
        int GetInitialIndexValue(string key);
    }
}
