/*
 * Check repository fixed to CURRENT.PRT with file code 2, which both constructors hand to the
 * matching PRTCheckRepository constructor.
 */
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class PRTCurrentCheckRepository : PRTCheckRepository
	{
		public PRTCurrentCheckRepository(IPervasiveConnect connection)
			: base(connection, "CURRENT.PRT", 2) { }

		public PRTCurrentCheckRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
			: base(connection, dataFolder, "CURRENT.PRT", 2) { }
	}
}
