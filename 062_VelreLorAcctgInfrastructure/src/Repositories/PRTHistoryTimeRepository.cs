/*
 * Binds the shared time-record repository to the HISTORY.PRT data file, passing file code 4.
 */
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
   public class PRTHistoryTimeRepository : PRTTimeRepository
   {
      public PRTHistoryTimeRepository(IPervasiveConnect connection)
         : base(connection, "HISTORY.PRT", 4)
      {
      }
   }
}
