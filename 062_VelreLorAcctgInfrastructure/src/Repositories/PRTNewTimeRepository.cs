/*
 * Binds the shared time-record repository to the NEW.PRT data file, passing file code 1 to the
 * file-number lookup.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRTNewTimeRepository : PRTTimeRepository
    {
      public PRTNewTimeRepository(IPervasiveConnect connection)
         : base(connection, "NEW.PRT", 1)
      {
      }
    }
}
