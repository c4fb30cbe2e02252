using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Represents the concrete implementation of a repository for the PJDCRHeader business object.
    /// </summary>
    public class PJDCRHeaderRepository : RepositoryBase<PJDCRHeader, PJDCRHeaderKey>, IPJDCRHeaderRepository
    {
        // ReSharper disable once InconsistentNaming
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDCRHeaderRepository";
        
        /// <summary>
        /// Record type within DOCUMENT.PJD that every GenericRecord in this class reads and writes;
        /// the add-on repository uses 20 in the same file.
        /// </summary>
        private const int RecordNum = 18;
        private PJDCRHeaderDataMapper _dataMapper;
		private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        #region Constructors

        public PJDCRHeaderRepository()
        { }

        public PJDCRHeaderRepository(IPervasiveConnect connection)
        {
            // Opens on the connection's data folder with a server cursor. The file number comes
            // from the connection's lookup of DOCUMENT.PJD.
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

		public PJDCRHeaderRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
		{
			if (connect == null) { throw new System.ArgumentNullException("connect"); }
			// The connection is used only to resolve the file number; all reads go through the
			// supplied folder.
			_fileNum = connect.GetFileNum("DOCUMENT.PJD", 0);
			_dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
		}
		#endregion

        #region Base Class Overrides - For Required Interface Methods

        public override void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder, CursorMode.Server, "", "");
            _fileNum = fileNum;
		}

        /// <summary>
        /// Determines whether or not a PJDCRHeader object with the primary key exists in the underlying database table.
        /// </summary>
		/// <param name="key">Composite primary key containing the Row_ID column as the primary.</param>
        public bool Exists(PJDCRHeaderKey key)
        {
            // A file number of 0 means no session was opened. Every method then reports nothing
            // rather than touching the database.
            if (_fileNum == 0) { return false; }
            return new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRHeader { PrimaryKey = key } }.Exists(0); //index matches the primary key field
        }

        /// <summary>
        /// Retrieves the PJDCRHeader with the given key.
        /// </summary>
		/// <param name="key">Composite primary key containing the Row_ID column as the primary.</param>
		/// <returns>Returns the retrieved PJDCRHeader.</returns>
        public override PJDCRHeader Get(PJDCRHeaderKey key)
        {
            if (_fileNum == 0) { return null; }
            GenericRecord<PJDCRHeader> r = new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRHeader { PrimaryKey = key } };

            //index matches the key field(s). if index corresponding to changed field(s) was used, data could be retrieved out of order
			if (r.FetchEQ(0)) //index matches the key field(s)
			{
			    r.Data.RepositoryQualifiedName = QName;
				return r.Data;
			}
            return null;
        }

        /// <summary>
        /// Adds a PJDCRHeader to the underlying database table.
        /// </summary>
		/// <param name="entity">PJDCRHeader that will be inserted.</param>
        public override void Add(PJDCRHeader entity)
        {
            if (_fileNum == 0) { return; }
            // Row_ID is cleared so the insert assigns a fresh one. A key copied from an existing
            // record can never be reinserted.
            entity.Row_ID = null; //we make sure creating a new entity always generates a brand new Row_ID

            GenericRecord<PJDCRHeader> r = new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            r.Insert(); // use NULLs as necessary for identity fields you want to insert
            // The read-back by index 0 confirms the insert landed and reloads generated values
            // such as Row_ID into the entity. A failed lookup is treated as a conflict.
            if (!r.FetchEQ(0)) { throw new DataException(string.Format("Data Conflict: PJDCRHeader could not be added.")); }
        }

        /// <summary>
        /// Removes a PJDCRHeader from the underlying database table.
        /// </summary>
		/// <param name="key">Composite primary key containing the Row_ID column as the primary.</param>
        public override void Remove(PJDCRHeaderKey key)
        {
            if (_fileNum == 0) { return; }
            GenericRecord<PJDCRHeader> r = new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRHeader { PrimaryKey = key } };

            // The second argument locks the record found, so the delete acts on the row just
            // checked.
            if (r.Exists(0, true))   // index matches the key field(s). 
                r.Delete();
        }

        /// <summary>
        /// Updates an existing PJDCRHeader using the Row_ID as the key.
        /// </summary>
		/// <param name="entity">PJDCRHeader that will be updated.</param>
        public override void Update(PJDCRHeader entity)
        {
            if (_fileNum == 0) { return; }
            GenericRecord<PJDCRHeader> r = new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRHeader { PrimaryKey = entity.PrimaryKey } };

            // Reads and locks the stored row by primary key so the stamp comparison and the write
            // see the same version.
            if (r.FetchEQ(0, true)) // index matches the key field(s) 
            {
                // Check for data conflicts
                if (!r.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    r.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), r.Data);
                }
                if (!r.Data.Row_ID.Equals(entity.Row_ID))
                {
                    r.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), r.Data);
                }
                // Populate all the fields of PJDCRHeader with the contents of PJDCRHeader
                r.Data = entity;

                r.Update();
				// Re-reads after the write so r.Data carries the values the database stored.
				r.FetchEQ(0); //index matches the key field(s)
            }
            else
            {
                // No lock is taken on this path, so none is released before throwing.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJDCRHeader does not exist."), null);
            }
        }

		public ushort GetFieldLength(string propertyName)
		{
			return (ushort)GetFieldDef(propertyName).FieldLength;
		}

		public FieldDef GetFieldDef(string propertyName)
		{
			// Definitions are cached per property name for the life of the repository, but only
			// successful lookups are stored. A name that fails to map is retried on every call and
			// yields the default FieldDef.
			if (_fieldDefs.ContainsKey(propertyName)) { return _fieldDefs[propertyName]; }

			FieldDef field = default(FieldDef);
			if (_fileNum != 0)
			{
				try
				{
					var record = new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper);
					var databaseFieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = record.Dictionary.GetFieldNum(databaseFieldName);
					field = record.Dictionary.GetFieldDef(fieldNum);

                    // Add only runs after the ContainsKey miss, so a property name is never added
                    // twice.
                    _fieldDefs.Add(propertyName, field);
				}
				catch (System.Exception)
				{
					// property name didn't map to a database field
				}
			}
			return field;
		}

		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			ItemAlpha itemAlpha = default(ItemAlpha);

			if (_fileNum != 0)
			{
				try
				{
					var record = new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper);
					var databaseFieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = record.Dictionary.GetFieldNum(databaseFieldName);
					itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
					// The ID fields are stamped after the lookup so each item records where it
					// came from: file, field and 1-based item number.
					itemAlpha.FieldID = fieldNum;
					itemAlpha.FileID = _fileNum;
					itemAlpha.ItemID = itemNumber;
				}
				catch (System.Exception)
				{
					// property name didn't map to a database field
				}
			}

			return itemAlpha;
		}

		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			List<ItemAlpha> itemAlphas = new List<ItemAlpha>();
			if (_fileNum != 0)
			{
				try
				{
					var record = new GenericRecord<PJDCRHeader>(_fileNum, _dataFolder, RecordNum, DataMapper);
					var databaseFieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = record.Dictionary.GetFieldNum(databaseFieldName);
					var fieldDef = record.Dictionary.GetFieldDef(fieldNum);
					// Choice-list items are numbered from 1 to NumItems inclusive. A field with 3
					// items yields items 1, 2 and 3.
					for (int i = 1; i <= fieldDef.NumItems; i++)
					{
						var itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, i);
						itemAlpha.FieldID = fieldNum;
						itemAlpha.FileID = _fileNum;
						itemAlpha.ItemID = i;
						itemAlphas.Add(itemAlpha);
					}
				}
				catch (System.Exception)
				{
					// property name didn't map to a database field
				}
			}

			return itemAlphas;
		}

		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null) { throw new System.ArgumentNullException("propertyName"); }

			string description;
			// Unknown names return null rather than throwing. Only a null name is rejected.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
			return description;
		}

		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{
			{"Change_Request_Index", "Change Request Index"},
			{"Type", "Type"},
			{"Job_Index", "Job Index"},
			{"Job", "Job"},
			{"Change_Order_Index", "Change Order Index"},
			{"Number", "Number"},
			{"Description", "Description"},
			{"Date", "Date"},
			{"SoV_Send_Date", "SoV Send Date"},
			{"Status", "Status"},
			{"Actual_Revenue_Status", "Actual Revenue Status"},
			{"Pricing_Method", "Pricing Method"},
			{"Total_Estimate", "Total Estimate"},
			{"Total_Price", "Total Price"},
			{"Estimate_Status", "Estimate Status"},
			{"Estimate_Send_Date", "Estimate Send Date"},
			{"Cc", "Cc"},
			{"Estimate_Path", "Estimate Path"},
			{"Operator_Stamp", "Operator Stamp"},
			{"Row_ID", "Row ID"},
			{"Row_Version", "Row Version"},
		};

        #endregion

        #region Mapping

        // Instantiated for performance reasons.
        private PJDCRHeaderDataMapper DataMapper
        {
            get {
                // Created lazily on first use and reused afterwards. It is given GetFieldDef so
                // mapping can consult the cached field definitions.
                return _dataMapper ?? (_dataMapper = new PJDCRHeaderDataMapper(this.GetFieldDef));
            }
        }

      
        #endregion

        #region Other Overrides

        public override void Initialize(PJDCRHeader entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.Unmodified;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        /// <summary>
        /// Returns the fully qualified name of the repository to be used for entity association. 
        /// </summary>
        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }
        #endregion
    }
}
