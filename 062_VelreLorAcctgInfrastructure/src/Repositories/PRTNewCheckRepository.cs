/*
 * Check repository fixed to NEW.PRT with file code 1, which both constructors hand to the matching
 * PRTCheckRepository constructor.
 */
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class PRTNewCheckRepository : PRTCheckRepository
	{
		public PRTNewCheckRepository(IPervasiveConnect connection)
			: base(connection, "NEW.PRT", 1) { }

		public PRTNewCheckRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
			: base(connection, dataFolder, "NEW.PRT", 1) { }
	}
}
