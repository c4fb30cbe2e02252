using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Repository for storing and retrieving ABCompanyPersonAddress objects.
	/// </summary>
	/// <remarks>
	/// This class is 160 chars wide.
	/// </remarks>
	public class ABCompanyPersonAddressRepository : RepositoryBase<ABCompanyPersonAddress, ABCompanyPersonAddressKey>, IABCompanyPersonAddressRepository
	{
		/// <summary>
		/// Both Get and QualifiedName use this name, so an entity read here carries the same name
		/// the repository reports.
		/// </summary>
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.ABCompanyPersonAddressRepository";
		/// <summary>
		/// Every GenericRecord built in this class uses this record number, so reads, writes and
		/// field lookups all target the same record layout.
		/// </summary>
		private const int RecordNum = 5;
		/// <summary>
		/// Field definitions are cached by property name. Only lookups that succeed are stored, so
		/// a failed lookup is tried again on the next call.
		/// </summary>
		private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
		private ABCompanyPersonAddressDataMapper _dataMapper;

		/// <summary>
		/// Maps property name to description.
		/// </summary>
		/// <remarks>
		/// The description can be used in messages placed on the infobar.
		/// </remarks>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{{ "Contact_ID", "Contact ID" }, { "Address_Type", "Address Type" }, { "Address_1", "Address 1" }, { "Address_2", "Address 2" }, { "Address_3", "Address 3" }, { "Address_4", "Address 4" }, { "City", "City" }, { "State", "State" }, { "Postal_Code", "Postal Code" }, { "Country", "Country" }, { "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" } };

		/// <summary>
		/// Initializes a new instance of the <see cref="ABCompanyPersonAddressRepository" /> class.
		/// </summary>
		public ABCompanyPersonAddressRepository()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ABCompanyPersonAddressRepository" /> class and opens a session using
		/// the specified <paramref name="connection" />.
		/// </summary>
		/// <param name="connection">The <see cref="IPervasiveConnect" /> instance that contains the folder and file number.</param>
		public ABCompanyPersonAddressRepository(IPervasiveConnect connection)
		{
			// The file number comes from MASTER.ABM. If it is 0, every method below does nothing
			// or returns null, false or an empty result.
			OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM", 0));
		}

		/// <summary>
		/// Opens a session to its data folder and opens the file associated with this repository.
		/// </summary>
		/// <param name="dataFolder">A company's data folder path.</param>
		/// <param name="fileNum">The file number of the file for this repository.</param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// This only records the folder and file number. No record is read here.
			_dataFolder = new DataFolder(dataFolder, default(CursorMode), "", "");
			_fileNum = fileNum;
		}

		/// <summary>
		/// Determines if an ABCompanyPersonAddress with the supplied key/keys exists.
		/// </summary>
		/// <param name="key">The primary key of the <see cref="ABCompanyPersonAddress" /> instance to retrieve.</param>
		/// <returns>True if it exists; false if it does not.</returns>
		/// <remarks>The primary key is comprised of the following properties: Contact_ID.</remarks>
		public bool Exists(ABCompanyPersonAddressKey key)
		{
			bool retval = false;

			// A file number of 0 means no session, so the result stays false.
			if (_fileNum != 0)
			{
				GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new ABCompanyPersonAddress() { PrimaryKey = key }
				};

				retval = cre.Exists();
			}

			return retval;
		}
        /// <summary>
		/// Retrieves an ABCompanyPersonAddress instance from the Chainbase Repository.
		/// </summary>
		/// <param name="key">The primary key of the <see cref="ABCompanyPersonAddress" /> instance to retrieve.</param>
		/// <returns>An instance of <see cref="ABCompanyPersonAddress" />.</returns>
		/// <remarks>The primary key is comprised of the following properties: Contact_ID.</remarks>
		public override ABCompanyPersonAddress Get(ABCompanyPersonAddressKey key)
		{
			if (_fileNum != 0)
			{
				GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new ABCompanyPersonAddress() { PrimaryKey = key }
				};

				// This is an exact key fetch. If no record is found, the method falls through and
				// returns null.
				if (cre.FetchEQ())
				{
					// The name is stamped on the entity so callers can tell which repository
					// produced it.
					cre.Data.RepositoryQualifiedName = QName;
					return cre.Data;
				}
			}

			return null;
		}

		/// <summary>
		/// Saves the specified <see cref="ABCompanyPersonAddress" /> instance to the Chainbase file.
		/// </summary>
		/// <param name="entity">The entity to save to the file.</param>
		/// <remarks>
		/// This method throws an exception if the record being added cannot be added.
		/// </remarks>
		/// <seealso cref="Microsoft.Practices.Prism.Data.IRepository" />
		public override void Add(ABCompanyPersonAddress entity)
		{
			if (_fileNum == 0)
			{
				return;
			}

			// Row_ID is cleared before the insert, so any Row_ID the caller set is discarded. This
			// changes the caller's own object.
			entity.Row_ID = null;

			GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = entity
			};

			// The record is read back by key after the insert. If it cannot be found, the add is
			// reported as a conflict even though Insert returned.
			cre.Insert();

			if (cre.FetchEQ() == false)
			{
				throw new DataException(string.Format("Data Conflict: ABCompanyPersonAddress could not be added."));
			}
		}

		/// <summary>
		/// Removes the specified instance from the Chainbase file.
		/// </summary>
		/// <param name="key">The primary key of the <see cref="ABCompanyPersonAddress" /> instance to remove.</param>
		///  <remarks>The primary key is comprised of the following properties: Contact_ID.</remarks>
		public override void Remove(ABCompanyPersonAddressKey key)
		{
			if (_fileNum != 0)
			{
				GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new ABCompanyPersonAddress() { PrimaryKey = key }
				};

				// The existence check passes true as its second argument, and the delete runs only
				// when the record is found. A missing key does nothing.
				if (cre.Exists(0, true))
				{
					cre.Delete();
				}
			}
		}

		/// <summary>
		/// Updates the specified entity in its Chainbase file.
		/// </summary>
		/// <param name="entity">The <see cref="ABCompanyPersonAddress" /> instance to update in the database.</param>
		/// <remarks>This method throws an exception if the <see cref="ABCompanyPersonAddress" /> cannot be updated.</remarks>
		/// <seealso cref="Microsoft.Practices.Prism.Data.IRepository" />
		/// <exception cref="DataConflictWithObjectException">Thrown when the stored record has changed or does not exist.</exception>
		public override void Update(ABCompanyPersonAddress entity)
		{
			if (_fileNum == 0)
			{
				return;
			}

			GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new ABCompanyPersonAddress() { PrimaryKey = entity.PrimaryKey }
			};

			// The fetch passes true so the record is held while the stamps are compared and the
			// new data is written.
			if (cre.FetchEQ(0, true))
			{
				// The caller must send back the DateTimeStamp it read. A different stamp means the
				// stored record changed in the meantime. Each conflict path releases the locks
				// before throwing.
				if (cre.Data.DateTimeStamp.Equals(entity.DateTimeStamp) == false)
				{
					cre.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), cre.Data);
				}

				// Row_ID must match the stored value, so an update cannot give the record a
				// different row identity.
				if (cre.Data.Row_ID.Equals(entity.Row_ID) == false)
				{
					cre.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), cre.Data);
				}

				// The whole entity replaces the stored data, so every mapped field is written, not
				// only the changed ones.
				cre.Data = entity;
				cre.Update();
				// The record is fetched again with false as the second argument after the write.
				cre.FetchEQ(0, false);
			}
			else
			{
				// A missing record throws with null in place of a stored object.
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  ABCompanyPersonAddress does not exist."), null);
			}
		}

		/// <summary>
		/// Gets the length of the field that corresponds with the property name.
		/// </summary>
		/// <param name="propertyName">The name of the desired property.</param>
		/// <returns>The length of the field that corresponds with the property name.</returns>
		public ushort GetFieldLength(string propertyName)
		{
			// If the lookup failed, this reads the length from an empty FieldDef.
			return (ushort)GetFieldDef(propertyName).FieldLength;
		}

		/// <summary>
		/// Retrieves the field definition that corresponds with the property name.
		/// </summary>
		/// <param name="propertyName">The name of the desired property.</param>
		/// <returns>An instance of <see cref="FieldDef" />.</returns>
		public FieldDef GetFieldDef(string propertyName)
		{
			if (_fieldDefs.ContainsKey(propertyName))
			{
				return _fieldDefs[propertyName];
			}

			var fieldDef = new FieldDef();

			if (_fileNum != 0)
			{
				// Any failure in the mapping or dictionary lookup is swallowed. An empty FieldDef
				// is returned and is not cached.
				try
				{
					GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper);
					string fieldMapping = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = cre.Dictionary.GetFieldNum(fieldMapping);
					fieldDef = cre.Dictionary.GetFieldDef(fieldNum);
					_fieldDefs.Add(propertyName, fieldDef);
				}
				catch
				{
				}
			}

			return fieldDef;
		}

		/// <summary>
		/// Retrieves an list item that corresponds with the desired property name.
		/// </summary>
		/// <param name="propertyName">The name of the desired property.</param>
		/// <param name="itemNumber">The desired item number.</param>
		/// <returns>An instance of <see cref="ItemAlpha" />.</returns>
		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			ItemAlpha item = new ItemAlpha();

			if (_fileNum != 0)
			{
				try
				{
					GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper);
					string fieldMapping = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = cre.Dictionary.GetFieldNum(fieldMapping);
					// The IDs are set explicitly so the item refers back to this file, field and
					// item number.
					item = cre.Dictionary.GetItemAlpha(fieldNum, itemNumber);

					// The GenericRecord's dictionary returns an object with conrtols that are disabled.
					item.FieldID = fieldNum;
					item.FileID = _fileNum;
					item.ItemID = itemNumber;
				}
				catch
				{
				}
			}

			return item;
		}

		/// <summary>
		/// Gets a list of item codes available for the desired property.
		/// </summary>
		/// <param name="propertyName">The name of the desired property.</param>
		/// <returns>An <see cref="IEnumerable{ItemAlpha}" /> instance.</returns>
		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			var items = new List<ItemAlpha>();

			if (_fileNum != 0)
			{
				try
				{
					GenericRecord<ABCompanyPersonAddress> cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper);
					string fieldMapping = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = cre.Dictionary.GetFieldNum(fieldMapping);
					var fieldDef = cre.Dictionary.GetFieldDef(fieldNum);

					// Item numbers run from 1 to NumItems inclusive, so NumItems 3 gives items 1,
					// 2 and 3. If a lookup fails partway, the items gathered so far are returned.
					for (var itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
					{
						var item = cre.Dictionary.GetItemAlpha(fieldNum, itemNum);

						// The GenericRecord's dictionary returns an object with conrtols that are disabled.
						item.FieldID = fieldNum;
						item.FileID = _fileNum;
						item.ItemID = itemNum;
						items.Add(item);
					}
				}
				catch
				{
				}
			}

			return items;
		}

		/// <summary>
		/// Gets the human readable description for the desired property.
		/// </summary>
		/// <param name="propertyName">The name of the desired property.</param>
		/// <returns>A string.</returns>
		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
			{
				throw new System.ArgumentNullException("propertyName");
			}

			string propertyDescription;
			// An unknown property name returns null rather than throwing. Only a null name throws.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);

			return propertyDescription;
		}

		/// <summary>
		/// Names a database file record with its qualified class name and its editing state.
		/// </summary>
		/// <param name="entity">
		/// An instance of the database file record to name.
		/// The record is named with its qualified name and editing state.
		/// </param>
		public override void Initialize(ABCompanyPersonAddress entity)
		{
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.NotEdited;
		}

		/// <summary>
		/// Gets the field name for the corresponding property in the entity.
		/// </summary>
		/// <param name="propertyName">The name used in the entity.</param>
		/// <returns>The field name.</returns>
		public string GetFieldNameForProperty(string propertyName)
		{
			return DataMapper.GetFieldMapping(propertyName);
		}

		/// <summary>
		/// Gets the qualified namespace of the repository including its class name.
		/// </summary>
		/// <remarks>
		/// This value is used in rare cases where the context of a repository must be determined.
		/// </remarks>
		/// <seealso cref="Microsoft.Practices.Prism.Data.IRepository" />
		public override string QualifiedName
		{
			get
			{
				return QName;
			}
		}

		/// <summary>
		/// Retrieves the data mapper.
		/// </summary>
		/// <value>The data mapper.</value>
		private ABCompanyPersonAddressDataMapper DataMapper
		{
			get
			{
				// The mapper is created on first use and given GetFieldDef, so its field lookups
				// go through this repository's cache.
				return _dataMapper ?? (_dataMapper = new ABCompanyPersonAddressDataMapper(GetFieldDef));
			}
		}
        /// <summary>
		/// Retrieves a collection of ABCompanyPersonAddress objects that exists in the repository and match the provided contactID.
		/// </summary>
		/// <param name="contactID">The contact ID of the company, person, etc.</param>
		/// <returns>A collection of <see cref="ABCompanyPersonAddress" /> objects.</returns>
		public IEnumerable<ABCompanyPersonAddress> GetByContactID(string contactID)
		{
			// With no session this returns null, not an empty list, so callers must check for
			// null.
			if (_fileNum == 0)
			{
				return null;
			}

			var addresses = new List<ABCompanyPersonAddress>();
			var cre = new GenericRecord<ABCompanyPersonAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new ABCompanyPersonAddress()
				{
					Contact_ID = contactID
				}
			};

			// FetchGE positions at the first key at or after contactID. Records are then read
			// forward until one has a different Contact_ID or the file ends, so only the run
			// starting at that position is returned.
			for (bool isRecordFound = cre.FetchGE(); isRecordFound && cre.Data.Contact_ID.Equals(contactID); isRecordFound = cre.FetchNext())
			{
				addresses.Add(cre.Data);
				// Each following fetch gets a new Data object, so the instance just added to the
				// list is not overwritten.
				cre.Data = new ABCompanyPersonAddress();
			}

			return addresses;
		}
	}
}
