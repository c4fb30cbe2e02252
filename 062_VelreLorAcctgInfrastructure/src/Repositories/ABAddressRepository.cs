/*
 * Gives access to ABAddress records under the MASTER.ABM file number, building on
 * EnhancedRepositoryBase and a data mapper that is created on first use and then reused. One
 * constructor opens a session at once, while another only stores the file number and a supplied
 * data folder.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
	using System;
	using Sage.Data.CRE;
	using VelreLor.AccountingCore.Entities;
	using VelreLor.AccountingCore.Interfaces;
	using VelreLor.AcctgInfrastructure.DataMappers;

	public class ABAddressRepository : EnhancedRepositoryBase<ABAddress, ABAddressKey>, IABAddressRepository
	{		
	    private ABAddressDataMapper _dataMapper;
		override protected IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new ABAddressDataMapper(GetFieldDef));
	
		override protected int RecordNum => 5;
#region Constructor
		public ABAddressRepository() : base()
		{
		}
		
		public ABAddressRepository(IPervasiveConnect connection) 
		{
		    OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM", 0));
		}

		/// <summary>
		/// Opens no session, unlike the single-argument constructor, and a null argument throws
		/// ArgumentNullException.
		/// </summary>
		public ABAddressRepository(IPervasiveConnect connection, Sage.Data.CRE.Transactional.IVirtualDataFolder dataFolder)
		{
		    if (connection == null) throw new ArgumentNullException(nameof(connection));
		    _fileNum = connection.GetFileNum("MASTER.ABM", 0);
		    _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
		}
#endregion //Constructor
	}
}
