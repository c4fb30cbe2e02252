/*
 * Check repository fixed to HISTORY.PRT with file code 4, which both constructors hand to the
 * matching PRTCheckRepository constructor.
 */
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class PRTHistoryCheckRepository : PRTCheckRepository
	{
		public PRTHistoryCheckRepository(IPervasiveConnect connection)
			: base(connection, "HISTORY.PRT", 4) {}

		public PRTHistoryCheckRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
			: base(connection, dataFolder, "HISTORY.PRT", 4) {}
	}
}
