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
	/// <seealso cref="VelreLor.AccountingCore.Entities.ARMSettings" />
	/// <seealso cref="VelreLor.AccountingCore.Interfaces.IARMSettingsRepository" />
	public class ARMSettingsRepository : RepositoryBase<ARMSettings, short>, IARMSettingsRepository, IRepository
	{
		/// <summary>
		/// The qualified name
		/// </summary>
		private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARMSettingsRepository";
		/// <summary>
		/// The data mapper
		/// </summary>
		private ARMSettingsDataMapper _dataMapper;

		/// <summary>
		/// Constructor for <see cref="ARMSettingsRepository" />.
		/// </summary>
		public ARMSettingsRepository( ) : base( )
		{
			// Left blank intentionally.
		}

		/// <summary>
		/// Constructor for <see cref="ARMSettingsRepository" />.
		/// </summary>
		/// <param name="connection">The connection to the Pervasive Database Manager</param>
		public ARMSettingsRepository( IPervasiveConnect connection ) : base( )
		{
			// The settings live in the MASTER.ARM file; this constructor opens a session on it
			// straight away.
			this.OpenSession( connection.dataFolder, connection.GetFileNum( "MASTER.ARM", 0 ) );
		}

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

		/// <summary>
		/// Gets the data mapper for the settings.
		/// </summary>
		private ARMSettingsDataMapper DataMapper
		{
			get
			{
				if (this._dataMapper == null)
				{
					this._dataMapper = new ARMSettingsDataMapper();
				}
				return this._dataMapper;
			}
		}

		/// <summary>
		/// Gets the settings from the database.
		/// </summary>
		public ARMSettings GetSettings()
		{
			if (this._fileNum != 0)
			{
				// Settings are read from header 2 without a lock, because this path only reads.
				GenericHeader<ARMSettings> gHead = new GenericHeader<ARMSettings>(this._fileNum, this._dataFolder, 2, this.DataMapper);
				gHead.Data = new ARMSettings();
				bool isOk = gHead.FetchCurrent(false);
				if (isOk)
				{
					ARMSettings settings;
					settings = gHead.Data;
					// The current header is released before returning; the entity returned stays
					// usable after the release.
					gHead.ReleaseCurrent();
					return settings;
				}
				// With a valid file, a failed read throws instead of returning null, so a null
				// result only ever means that no file number is set.
				throw new DataException("Data Conflict:  Cannot retrieve ARM Settings.");
			}
			return null;
		}

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		#region IRepository Members
		public override string QualifiedName { get { return _qualifiedName; } }
		#endregion
	}
}
