using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

using VelreLor.AcctgInfrastructure.DataMappers;

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Settings repository over the SYSTEM.PRS file, record number 10. Opening the session is left
	/// to the caller when the parameterless constructor is used.
	/// </summary>
	public class PRSSTPSpecialPaysSettingsRepository
		: HeaderRepositoryBase<PRSSTPSpecialPaysSettings>,
		  IPRSSTPSpecialPaysSettingsRepository
	{
		private PRSSTPSpecialPaysSettingsDataMapper _dataMapper;

		/// <summary>
		/// Defines the data mapper object used by the repository.
		/// </summary>
		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			get
			{
				return this._dataMapper ??
						(this._dataMapper = new PRSSTPSpecialPaysSettingsDataMapper(this.GetFieldDef));
			}
		}

		/// <summary>
		/// Defines the record number for the data mapper.
		/// </summary>
		protected override int RecordNum { get { return 10; } }


		public PRSSTPSpecialPaysSettingsRepository()
		{
		}

		public PRSSTPSpecialPaysSettingsRepository(IPervasiveConnect connection)
		{
			// Takes the data folder and file number from the connection. A file number of 0 makes
			// reads in the base do nothing.
			this.OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS"));
		}
	}
}
