using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;


namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Reads and writes worker-compensation lines of new checks as record type 7 of the NEW.PRT
	/// file; every operation is a no-op, false, null or empty result while the file number is 0.
	/// </summary>
	public class PRTNewCheckWorkersCompRepository : RepositoryBase<PRTCheckWorkersComp, PRTCheckWorkersCompKey>, IPRTCheckWorkersCompRepository
	{
        // Define the Repository Qualified Name and RecordNumber here 
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRTNewCheckWorkersCompRepository";
        private const int RecordNum = 7;

        // Define the data mapper as well as a cache for the field defs
        private PRTNewCheckWorkersCompDataMapper _dataMapper;
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        // dictionary of property (field) names to create nonfield labels.
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Employee", "Employee"},
            {"Period_End_Date", "Period End Date"},
            {"Check_Sequence", "Check Sequence"},
            {"Tax_ID", "Tax ID"},
            {"Fringe_ID", "Fringe ID"},
            {"State", "State"},
            {"WC_Code", "WC Code"},
            {"Amount", "Amount"},
            {"Basis", "Basis"},
            {"Source", "Source"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"},
        };

        /// <summary>
		/// Constructor
		/// </summary>
		public PRTNewCheckWorkersCompRepository()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public PRTNewCheckWorkersCompRepository(IPervasiveConnect connection)
		{
			// The file number comes from the connection for NEW.PRT with code 1, the same file the
			// new general and new time repositories open.
			OpenSession(connection.dataFolder, connection.GetFileNum("NEW.PRT", 1));
		}

		/// <summary>
		/// OpenSession
		/// </summary>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// Each session gets its own data folder in auto-commit mode, so every insert, update
			// and delete is committed on its own call.
			_dataFolder = new DataFolder(dataFolder, CursorMode.AutoCommit, "", "");
			_fileNum = fileNum;
		}

        /// <summary>
        /// Check if PRTNewCheckWorkersComp exist.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Exists(PRTCheckWorkersCompKey key)
        {
            // A file number of 0 means no file was opened; report absence rather than touching the
            // engine.
            if (_fileNum == 0) return false;

            var record = new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PRTCheckWorkersComp() { PrimaryKey = key }
            };

            // Key 0 is the primary key; no lock is taken because nothing is written afterwards.
            return record.Exists(0, false);
        }

		/// <summary>
		/// Retrieve PRTNewCheckWorkersComp
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public override PRTCheckWorkersComp Get(PRTCheckWorkersCompKey key)
		{
			if (_fileNum != 0)
			{
                var record = new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRTCheckWorkersComp() { PrimaryKey = key }
                };

                // Returns null both when the file is not open and when no record matches the key,
                // so callers cannot tell those cases apart.
                if (record.FetchEQ(0, false))
				{

                    // Tags the fetched entity with this repository's name so later saves can be
                    // routed back here.
                    record.Data.RepositoryQualifiedName = QName;
					return record.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Add
		/// </summary>
		public override void Add(PRTCheckWorkersComp entity)
		{
			if (_fileNum == 0) return;

			// Row_ID is cleared before insert so the engine assigns a fresh one; any value the
			// caller set is discarded.
			entity.Row_ID = null;
			var record = new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
			record.Insert();

            // Re-reading by primary key after insert confirms the row landed and loads
            // engine-assigned values into the record; failure is treated as a conflict.
            if (!record.FetchEQ(0, false))
            {
                var errorMessage = string.Format("Data Conflict: PRTNewCheckWorkersComp could not be added.");
                throw new DataException(errorMessage);
            }
		}

		/// <summary>
		/// Remove
		/// </summary>
		public override void Remove(PRTCheckWorkersCompKey key)
		{
			if (_fileNum != 0)
			{
                var record = new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRTCheckWorkersComp() { PrimaryKey = key }
                };

                // Exists is called with the lock flag set so the row stays held until Delete runs;
                // a missing key is silently ignored.
                if (record.Exists(0, true))
				{
					record.Delete();
				}
			}
		}

		/// <summary>
		/// Update
		/// </summary>
		public override void Update(PRTCheckWorkersComp entity)
		{
			// Update requires the caller's copy to carry the DateTimeStamp and Row_ID last read
			// from the file.
			if (_fileNum == 0) return;
            var record = new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PRTCheckWorkersComp() { PrimaryKey = entity.PrimaryKey }
            };

            // fetch with lock
            if (record.FetchEQ(0, true))
            {
                // Optimistic concurrency check: if another writer changed the row since it was
                // read, the lock is released and the current stored record is handed back in the
                // exception.
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    // The lock taken by the fetch must be released before throwing, otherwise the
                    // row would stay locked.
                    record.UnlockAllRecords();

                    var errorMessage =
                        string.Format("Data Conflict:  DateTimeStamp has changed.");
                    throw new DataConflictWithObjectException(errorMessage, record.Data);
                }

                // Row_ID identifies the physical row and must not change through an update.
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    record.UnlockAllRecords();

                    var errorMessage =
                        string.Format("Data Conflict:  Row_ID cannot be changed.");
                    throw new DataConflictWithObjectException(errorMessage, record.Data);
                }
      
                record.Data = entity;
                record.Update();
                // Re-fetching without a lock releases the update position and reloads the stored
                // values.
                record.FetchEQ(0, false);
			}
			else
            {
                var errorMessage =
                    string.Format("Data Conflict:  PRTNewCheckWorkersComp does not exist.");
                // Updating a key that is not present is reported as a conflict with no current
                // object.
                throw new DataConflictWithObjectException(errorMessage, null);
			}
		}

        /// <summary>
        /// Repository Qualified Name for this repository.
        /// </summary>
        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }



		#region helper functions/classes

		/// <summary>
		/// Gets the data mapper.
		/// </summary>
		/// <value>
		/// The data mapper.
		/// </value>
		private PRTNewCheckWorkersCompDataMapper DataMapper
		{
			// Created lazily and handed GetFieldDef so the mapper can ask for field definitions
			// through this repository's cache.
			get { return _dataMapper ?? (_dataMapper = new PRTNewCheckWorkersCompDataMapper(GetFieldDef)); }
		}

        /// <summary>
        /// Gets the Pervasive length of the sql string for the specified 
        /// property.
        /// </summary>
        /// <remarks>
        /// This is based on the first item of the Pervasive field definition.
        /// This is a JIT method; that is, the field length is retrieved from
        /// the server once per field and cached locally thereafter.
        /// </remarks>
        /// <param name="propertyName">Name of the property (field).</param>
        /// <returns>The Pervasive length of the sql string.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown when 
        /// propertyName is null</exception>
        public ushort GetFieldLength(string propertyName)
        {
            // A failed lookup yields the default FieldDef, so the length comes back as that
            // default rather than raising an error.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// Gets the FieldDef from the Pervasive engine for the 
        /// specified property.
        /// </summary>
        /// <remarks>
        /// A just-in-time method, pervasive is accessed only once.
        /// The FieldDef is cached locally in a dictionary.
        /// Exceptions return a default/Empty FieldDef.
        /// </remarks>
        /// <param name="propertyName">Name of the property (field).</param>
        /// <returns>a FieldDef structure </returns>
        public FieldDef GetFieldDef(string propertyName)
        {
            // Only successful lookups are cached, so a failed lookup is retried on the next call.
            if (_fieldDefs.ContainsKey(propertyName)) return _fieldDefs[propertyName];

            FieldDef fDef = new FieldDef();
            // With no open file the default FieldDef is returned and nothing is cached.
            if (_fileNum!=0)
            {
                try
                {
                    GenericRecord<PRTCheckWorkersComp> record = new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string propertyFieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(propertyFieldName);
                    fDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Any failure in mapping the property or reading the dictionary leaves fDef at
                    // its default value.
                    _fieldDefs.Add(propertyName, fDef);
                }
                catch (Exception)
                {
                    // return empty FieldDef if we fail.
                }
            }
            return fDef;
        }


        /// <summary>
        /// Gets the ItemAlpha physical characteristics from the Pervasive engine 
        /// for the specified property and the item ID (combo id from the cac) 
        /// </summary>
        /// <remarks>
        /// A just-in-time method, the dictionary is accessed each time this method is 
        /// called.
        /// Exceptions return a default/Empty ItemAlpha.
        /// </remarks>
        /// <param name="propertyName">Name of the property (field).</param>
        /// <param name="itemNumber">Item number of the property item </param>
        /// <returns>a ITemAlpha struct containing alias, default, etc.</returns>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            // Not cached: the dictionary is read on every call, and any failure returns a default
            // ItemAlpha without field, file or item IDs.
            ItemAlpha itemAlpha = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PRTCheckWorkersComp> record =
                        new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string propertyFieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(propertyFieldName);

                    itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // The engine result does not identify its source, so field, file and item
                    // numbers are stamped on for the caller.
                    itemAlpha.FieldID = fieldNum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                    // return ItemAlpha
                }
            }
            return itemAlpha;
        }

        /// <summary>
        /// Gets all the combo items from the dictionary for the specified propertyName
        /// </summary>
        /// <remarks>
        /// NB - This is an expensive operation.
        /// A just-in-time method, the dictionary is accessed each time this method is 
        /// called.
        /// Exceptions will result in an empty list being returned.
        /// </remarks>
        /// <param name="propertyName">Name of the property (field).</param>
        /// <returns>and IEnumerable of combo items</returns>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var comboItems = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PRTCheckWorkersComp> record =
                        new GenericRecord<PRTCheckWorkersComp>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string propertyFieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(propertyFieldName);
                    FieldDef fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    // Items are numbered from 1 to NumItems inclusive; a field with no items
                    // yields an empty list.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, i);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;
                        comboItems.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                    // return empty list
                }
            }
            return comboItems;
        }

        /// <summary>
        /// Returns the HumanReadable description from the CAC for the specified property
        /// </summary>
        /// <param name="propertyName">Name of the property (field).</param>
        /// <returns>human readable string for the specified property</returns>
        /// <exception cref="T:System.ArgumentNullException">Thrown when a propertyName is null</exception>
        public string GetHumanReadableDescription(string propertyName)
        {
            // Unknown property names return null rather than throwing; only a null name throws.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string humanReadableString;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out humanReadableString);
            return humanReadableString;
        }

        /// <summary>
        /// Initializes the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Initialize(PRTCheckWorkersComp entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            // Marks the entity as new so a later save is treated as an add.
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// Gets the field name for property.
        /// </summary>
        /// <param name="propertyName">Name of the property (field).</param>
        /// <returns>the name of the datamapped field for the given property</returns>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        #endregion
    }
}
