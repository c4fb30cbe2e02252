using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Repository for the AR Global Settings entity .
	/// </summary>
	/// <seealso cref="VelreLor.AccountingCore.Entities.ARTGeneralSettings" />
	/// <seealso cref="VelreLor.AccountingCore.Interfaces.IARTGeneralSettingsRepository" />
	public class ARTGeneralSettingsRepository : RepositoryBase<ARTGeneralSettings, short>, IARTGeneralSettingsRepository
	{
		/// <summary>
		/// The qualified name
		/// </summary>
		private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARTGeneralSettingsRepository";
		/// <summary>
		/// The data mapper
		/// </summary>
		private ARTGeneralSettingsDataMapper _dataMapper;
		/// <summary>
		/// Initializes this instance with specified data folder and file number;
		/// </summary>
		/// <param name="dataFolder">The data folder.</param>
		/// <param name="fileNum">The file number.</param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			this._dataFolder = new DataFolder(dataFolder, CursorMode.ObjectLevel);
			this._fileNum = fileNum;
		}

		#region Properties
		/// <summary>
		/// Gets the data mapper for the general settings.
		/// </summary>
		private ARTGeneralSettingsDataMapper DataMapper
		{
			get
			{
				if (this._dataMapper == null)
				{
					this._dataMapper = new ARTGeneralSettingsDataMapper();
				}
				return this._dataMapper;
			}
		}
		#endregion Properties



		/// <summary>
		/// Increments the last run number by one and returns the next number.
		/// </summary>
		/// <returns>Returns the next incremented run number.</returns>
		public uint IncrementAndReturnLastRun()
		{
			uint lastRun = 0;
			if (this._fileNum != 0)
			{
				// Can only have one instance of the general settings
				GenericHeader<ARTGeneralSettings> gHead = new GenericHeader<ARTGeneralSettings>(this._fileNum, this._dataFolder, 1, this.DataMapper);
				gHead.Data = new ARTGeneralSettings();
				// lock the record, for update.
				bool isOk = gHead.FetchCurrent(true);
				if (isOk)
				{
					// The run number wraps after 999999999 back to 1, never to 0. For example,
					// 999999999 becomes 1 and 5 becomes 6.
					if (gHead.Data.LastRun >= 999999999u)
					{
						gHead.Data.LastRun = 0;
					}
					gHead.Data.LastRun++;
					lastRun = gHead.Data.LastRun;
					gHead.Update();
					// release the record
					gHead.ReleaseCurrent();
				}
				else
				{
					throw new DataException("Data Conflict:  Cannot retrieve last run.");
				}
			}
			// A return value of 0 means only that no file number was set; a failed read throws
			// instead.
			return lastRun;
		}
		#region IRepository Members
		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		public override string QualifiedName { get { return _qualifiedName; } }
		#endregion
	}
}
