using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.Business.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Repository for storing and retrieving ABCompany objects.
	/// </summary>
	/// <remarks>
	/// This class is 160 chars wide.
	/// </remarks>
	public class ABCompanyRepository : EnhancedRepositoryBase<ABCompany, ABCompanyKey>, IABCompanyRepository
	{
		private ABCompanyDataMapper _dataMapper;
		/// <summary>
		/// This holds the company data folder path. Upsert fills it from the current session the
		/// first time a region is needed, then reuses it.
		/// </summary>
		private string _dataFolderPath;

		/// <summary>
		/// Initializes a new instance of the <see cref="ABCompanyRepository" /> class.
		/// </summary>
		public ABCompanyRepository()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ABCompanyRepository" /> class and opens a session using
		/// the specified <paramref name="connection" />.
		/// </summary>
		/// <param name="connection">The <see cref="IPervasiveConnect" /> instance that contains the folder and file number.</param>
		public ABCompanyRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM", 0));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ABCompanyRepository" /> class and opens a session using
		/// the specified <paramref name="connection" />.
		/// </summary>
		/// <param name="connection">The <see cref="IPervasiveConnect" /> instance.</param>
		/// <param name="dataFolder">The dataFolder instance that contains the folder and file number.</param>
		public ABCompanyRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
		{
			if (connection == null)
			{
				throw new System.ArgumentNullException("connection");
			}

			_fileNum = connection.GetFileNum("MASTER.ABM", 0);
			// Unlike the other constructor, OpenSession is not called here; the supplied folder
			// object is used as given, and a null folder throws.
			_dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
		}

		/// <summary>
		/// Gets an EnhancedDataMapper.
		/// </summary>
		/// <value>An instance of <see cref="IEnhancedDataMapper" />.</value>
		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			get { return _dataMapper ?? (_dataMapper = new ABCompanyDataMapper(GetFieldDef)); }
		}

		/// <summary>
		/// Gets the record number of the database file.
		/// </summary>
		/// <value>The record number of the database file.</value>
		protected override int RecordNum
		{
			// This record number differs from the 5 that the address repository uses in the same
			// MASTER.ABM file.
			get { return 2; }
		}

		/// <summary>
		/// Retrieves an ABCompany instance from the Chainbase Repository.
		/// </summary>
		/// <param name="key">The primary key of the <see cref="ABCompany" /> instance to retrieve.</param>
		/// <returns>An instance of <see cref="ABCompany" />.</returns>
		/// <remarks>The primary key is comprised of the following properties: Contact_ID.</remarks>
		public ABCompany Get(string key)
		{
			if (_fileNum != 0)
			{
				GenericRecord<ABCompany> cre = new GenericRecord<ABCompany>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new ABCompany() { Contact_ID = key }
				};

				if (cre.FetchEQ())
				{
					return cre.Data;
				}
			}

			return null;
		}

		/// <summary>
		/// Removes the specified instance from the Chainbase file.
		/// </summary>
		/// <param name="key">The primary key of the <see cref="ABCompany" /> instance to remove.</param>
		/// <remarks>The primary key is comprised of the following properties: Contact_ID.</remarks>
		public void Remove(string key)
		{
			if (_fileNum != 0)
			{
				GenericRecord<ABCompany> cre = new GenericRecord<ABCompany>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new ABCompany() { Contact_ID = key }
				};

				// The fetch passes true before the delete. A missing key does nothing.
				if (cre.FetchEQ(0, true))
				{
					cre.Delete();
				}
			}
		}

		/// <summary>
		/// Updates or Inserts the specified entity in the Chainbase file.
		/// </summary>
		/// <param name="entity">The <see cref="ABCompany" /> instance to update in the database.</param>
		/// <remarks>This method throws an exception if the <see cref="ABCompany" /> cannot be updated.</remarks>
		/// <seealso cref="Microsoft.Practices.Prism.Data.IRepository" />
		public void Upsert(ABCompany entity)
		{
			if (_fileNum != 0)
			{
				GenericRecord<ABCompany> cre = new GenericRecord<ABCompany>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new ABCompany() { PrimaryKey = entity.PrimaryKey }
				};

				// If the record exists, the same DateTimeStamp and Row_ID checks as an update
				// apply. Otherwise the entity is inserted.
				if (cre.FetchEQ(0, true))
				{
					if (cre.Data.DateTimeStamp.Equals(entity.DateTimeStamp) == false)
					{
						cre.UnlockAllRecords();
						throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), cre.Data);
					}

					if (cre.Data.Row_ID.Equals(entity.Row_ID) == false)
					{
						cre.UnlockAllRecords();
						throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), cre.Data);
					}

					cre.Data = entity;
					cre.Update();
					cre.FetchEQ(0, false);
				}
				else
				{
					// I added the if here because if the database has a wrong region code in the Region 
					// field, SData throws a SEV-FATAL fatal level exception and crashes the entire 
					// CRE620 session. The way the service formatting layer reads the Custom list, 
					// only the region codes defined by the user in the Maintain Custom List passes 
					// the check. For this reason, we had to take the first one from the user-defined
					// regions so we won't get a Fatal error and crush down the whole CRE620 session.
					if (entity.Region == null)
					{
						// The folder path is looked up once per repository instance and reused on
						// later inserts.
						if (string.IsNullOrEmpty(_dataFolderPath))
						{
							var cs = CRESessionFactory.GetCRESession();
							_dataFolderPath = cs.CompanyDataFolder;
						}
						// A null Region is filled from column index 2 of the first row of the
						// custom list for field code 688. If the list has no rows, Rows[0] throws
						// before anything is inserted.
						var regionCode = new FormattingService(_dataFolderPath, "", "").GetSanitizedCustomListForFieldCode(688).Rows[0][2];
						entity.Region = regionCode.ToString();
					}
				   
					// The new record goes through Add only after Region has been set.
					Add(entity);
				}
			}
		}
	}
}
