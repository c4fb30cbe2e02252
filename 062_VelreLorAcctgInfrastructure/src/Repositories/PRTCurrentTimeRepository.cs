/*
 * Binds the shared time-record repository to the CURRENT.PRT data file, passing file code 2.
 */
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRTCurrentTimeRepository : PRTTimeRepository
    {
      public PRTCurrentTimeRepository(IPervasiveConnect connection)
         : base(connection, "CURRENT.PRT", 2)
      {
      }
    }
}
