/*
 * Reads and writes cost-code records in the MASTER.JCM file through GenericRecord, locating rows
 * by key number 3, which the Get summary names as Job+Extra+Cost_Code. A constructor or
 * OpenSession sets _dataFolder and _fileNum. While _fileNum is zero, reads return null or false,
 * Add, Remove and Update do nothing, GetListByJob throws, and GetFieldDef, GetItemAlpha and
 * GetComboItems return unfilled objects or an empty list. Each operation builds its own
 * GenericRecord from the file number, folder, key number and the lazily created data mapper, and
 * that mapper is given GetFieldDef as a callback into this repository.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository class for working with JCMCostCodeForExistenceCheck records.
    /// </summary>
    public class JCMCostCodeForExistenceCheckRepository :
       RepositoryBase<JCMCostCodeForExistenceCheck, JCMCostCodeForExistenceCheckKey>,
       IJCMCostCodeForExistenceCheckRepository,
       IEnhancedRepository<JCMCostCodeForExistenceCheck, JCMCostCodeForExistenceCheckKey>
    {
        #region Private Fields

        /// <summary>
        /// Fully qualified name for this object, includes Full Namespace.
        /// </summary>
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCostCodeForExistenceCheckRepository";

        // This represents the related Pervasive 'Fast Path' Record we're interested in
        private const Int32 RecordNum = 3;

        /// <summary>
        ///     Once instantiated, the DataMapper stays with the class until it is disposed. Because it
        ///     can be instantiated on demand, it never needs to be created and does not require
        ///     reinstantiation.
        /// </summary>
        private JCMCostCodeForExistenceCheckDataMapper _dataMapper;
        #endregion Private Fields

        #region Routine methods

        /// <summary>
        /// Goes through Get, so it reads the full record by exact key rather than using the lighter
        /// gr.Exists check of the key overload below.
        /// </summary>
        public bool Exists(string job, string extra, string costCode)
        {
            return Get(new JCMCostCodeForExistenceCheckKey()
            { Job = job, Extra = extra, Cost_Code = costCode }) != null;
        }

        /// <summary>
        /// Returns every record whose Job equals the argument, in key order, as one materialized
        /// list rather than a lazy sequence.
        /// </summary>
        public IEnumerable<JCMCostCodeForExistenceCheck> GetListByJob(string job)
        {
            // Unlike the other members, which quietly return a default when no file is open,
            // listing without a session throws.
            if (_fileNum == 0) throw new NotImplementedException();

            var costCodes = new List<JCMCostCodeForExistenceCheck>();

            // Only Job is set, so the key is partial and serves as the starting point for the
            // greater-or-equal fetch below.
            var gr =
               new GenericRecord<JCMCostCodeForExistenceCheck>(
                  _fileNum,
                  _dataFolder,
                  RecordNum,
                  DataMapper
               )
            {Data = new JCMCostCodeForExistenceCheck { Job = job } };

            // FetchGE positions on the first key at or after the job, and the loop stops at the
            // first record with a different Job. For job "100" it collects every "100" row and
            // stops at the first "101" row, or when FetchNext reports no more records.
            for (var success = gr.FetchGE(0);
                    success && gr.Data.Job.Equals(job);
                    success = gr.FetchNext())
            {
                costCodes.Add(gr.Data);
                // Each fetch is given a new object, so the entries added to the list stay separate
                // instances instead of all referring to one object that later fetches refill.
                gr.Data = new JCMCostCodeForExistenceCheck();
            }

            return costCodes;
        }

        /// <summary>
        /// Caches field definitions by property name. Only successful lookups are stored, so a
        /// failed lookup is tried again on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        #endregion

        #region Constructors

        public JCMCostCodeForExistenceCheckRepository() { }

        public JCMCostCodeForExistenceCheckRepository(IPervasiveConnect connection)
        {
            // Opens the session on the file number that the connection reports for "MASTER.JCM".
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        /// <summary>
        /// Uses the given virtual folder as it is instead of building a DataFolder from a path as
        /// OpenSession does. Both arguments are required.
        /// </summary>
        public JCMCostCodeForExistenceCheckRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");

            _fileNum = connect.GetFileNum("MASTER.JCM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");

        }

        #endregion Constructors

        #region Public Methods

        public override void OpenSession(
          string dataFolder,
          Int32 fileNum)
        {
            // Wraps the path in a DataFolder. Later GenericRecord instances are built against this
            // folder.
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Checks for the key through gr.Exists without loading the record through the mapper, and
        /// returns false when no file is open.
        /// </summary>
        public bool Exists(JCMCostCodeForExistenceCheckKey key)
        {
            if (_fileNum == 0) return false;

            GenericRecord<JCMCostCodeForExistenceCheck> gr =
                   new GenericRecord<JCMCostCodeForExistenceCheck>(
                      _fileNum, _dataFolder,
                      RecordNum, DataMapper)
            { Data = new JCMCostCodeForExistenceCheck { PrimaryKey = key } };

            return gr.Exists();
        }

        /// <summary>
        /// Retrieves an JCMCostCodeForExistenceCheck object by using its 'MASTER.JCM' file's 'Fast Path'
        /// which is 'Job+Extra+Cost_Code'
        /// </summary>
        /// <param name="key">.</param>
        public override JCMCostCodeForExistenceCheck Get(JCMCostCodeForExistenceCheckKey key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<JCMCostCodeForExistenceCheck> gr =
                   new GenericRecord<JCMCostCodeForExistenceCheck>(
                      this._fileNum, this._dataFolder,
                      RecordNum, this.DataMapper)
                   { Data = new JCMCostCodeForExistenceCheck { PrimaryKey = key } };

                // An exact key match is required. On a match the record is stamped with this
                // repository's name before it is returned.
                if (gr.FetchEQ())
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }
            return null;
        }


        public override void Add(JCMCostCodeForExistenceCheck entity)
        {
            if (_fileNum == 0) return;

            var gr = new GenericRecord<JCMCostCodeForExistenceCheck>(
                _fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };

            // Re-reading by key after the insert confirms that the row can be found. If it cannot,
            // the add is reported as a data conflict.
            gr.Insert();
            if (gr.FetchEQ(0) == false)
            {
                throw new System.Data.DataException(
                   string.Format("Data Conflict: JCMCostCodeForExistenceCheck could not be added.")
                   );
            }
        }
        /// <summary>
        /// Deletes an JCMCostCodeForExistenceCheck object by finding it first using its 'MASTER.JCM' file's
        /// 'Fast Path' and deleting when found. Requires a lock on the row before delete.
        /// </summary>
        public override void Remove(JCMCostCodeForExistenceCheckKey key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<JCMCostCodeForExistenceCheck> gr =
                new GenericRecord<JCMCostCodeForExistenceCheck>(
                    this._fileNum, this._dataFolder,
                    RecordNum, this.DataMapper)
                { Data = new JCMCostCodeForExistenceCheck { PrimaryKey = key } };

                // Checks for the row and locks it (the second argument) before deleting. A missing
                // key is ignored without an error.
                if (gr.Exists(0, true))
                {
                    gr.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an JCMCostCodeForExistenceCheck object by finding it first using its 'MASTER.JCM' file's.
        ///  'Fast Path'.
        /// </summary>
        /// <param name="entity">.</param>
        public override void Update(JCMCostCodeForExistenceCheck entity)
        {
            if (_fileNum == 0) return;

            GenericRecord<JCMCostCodeForExistenceCheck> gr =
               new GenericRecord<JCMCostCodeForExistenceCheck>(
                  _fileNum, _dataFolder,
                  RecordNum, DataMapper)
               { Data = new JCMCostCodeForExistenceCheck { PrimaryKey = entity.PrimaryKey } };

            // Fetches and locks the stored row so that the timestamp comparison and the write see
            // the same version.
            if (gr.FetchEQ(0, true))
            {
                // Optimistic concurrency: the write goes ahead only when the caller's
                // DateTimeStamp matches the stored one, so an entity read before another change is
                // rejected.
                if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    gr.Data = entity;
                    gr.Update();
                    // Re-reads the row after the write so that gr.Data reflects what was stored.
                    gr.FetchEQ();
                }
                else
                {
                    // Releases the lock taken by the fetch before throwing. The exception carries
                    // the current stored record so the caller can see what changed.
                    gr.UnlockAllRecords();
                    throw new DataConflictWithObjectException(
                       string.Format("Data Conflict:  DateTimeStamp has changed."), gr.Data
                       );
                }
            }
            else
            {
                // A missing row also raises a data conflict, with no record attached.
                throw new DataConflictWithObjectException(
                   string.Format("Data Conflict:  JCMCostCodeForExistenceCheck does not exist."), null
                   );
            }
        }

        public ushort GetFieldLength(string propertyName)
        {
            // Truncates the definition's length to ushort. An unknown property yields whatever
            // length an unfilled FieldDef holds.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        #endregion Routine Methods

        /// <summary>
        /// Maps the property to a field name through the data mapper, then reads its definition
        /// from the file's dictionary. Any exception is swallowed, and the caller receives an
        /// unfilled FieldDef.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
                return _fieldDefs[propertyName];

            var fieldDef = new FieldDef();

            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<JCMCostCodeForExistenceCheck> gr =
                       new GenericRecord<JCMCostCodeForExistenceCheck>(
                          _fileNum, _dataFolder,
                          RecordNum,
                          DataMapper
                       );

                    var fieldMapping = DataMapper.GetFieldMapping(propertyName);

                    int fieldNum = gr.Dictionary.GetFieldNum(fieldMapping);
                    fieldDef = gr.Dictionary.GetFieldDef(fieldNum);

                    // Reached only after both dictionary lookups succeed, so only real definitions
                    // are cached.
                    _fieldDefs.Add(propertyName, fieldDef);

                }
                catch (Exception)
                {
                }
            }

            return fieldDef;
        }

        /// <summary>
        /// Looks up one list item of a field by its number and tags it with the field, file and
        /// item IDs. On an exception, it returns whatever item it had at that point.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var item = new ItemAlpha();

            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<JCMCostCodeForExistenceCheck> gr =
                       new GenericRecord<JCMCostCodeForExistenceCheck>(
                          _fileNum, _dataFolder,
                          RecordNum,
                          DataMapper
                       );

                    var fieldMapping = DataMapper.GetFieldMapping(propertyName);

                    int fieldNum = gr.Dictionary.GetFieldNum(fieldMapping);
                    item = gr.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    item.FieldID = fieldNum;
                    item.FileID = _fileNum;
                    item.ItemID = itemNumber;
                }
                catch (Exception)
                {
                }
            }

            return item;
        }

        /// <summary>
        /// Builds the full item list for a field. On an exception, the items gathered so far are
        /// returned.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var items = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                try
                {
                    var gr = new GenericRecord<JCMCostCodeForExistenceCheck>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldMapping = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = gr.Dictionary.GetFieldNum(fieldMapping);
                    var fieldDef = gr.Dictionary.GetFieldDef(fieldNum);

                    // Item numbers are 1-based and inclusive. NumItems 3 yields items 1, 2 and 3.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var item = gr.Dictionary.GetItemAlpha(fieldNum, i);
                        item.FieldID = fieldNum;
                        item.FileID = _fileNum;
                        item.ItemID = i;
                        items.Add(item);
                    }
                }
                catch (Exception)
                {
                }
            }

            return items;
        }

        /// <summary>
        /// Maps property names to display labels. For example, "Cost_Code" maps to "Cost Code".
        /// </summary>
        public readonly Dictionary<string, String> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            {"Job","Job"},
{"Extra","Extra"},
{"Cost_Code","Cost Code"},
{"Accumulate_As","Accumulate As"},
        };

        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            string description;
            // An unknown property leaves description at null, and that null is returned.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

            return description;
        }

        public override void Initialize(JCMCostCodeForExistenceCheck entity)
        {
            // Marks the entity as new and ties it to this repository by name.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// Returns the data mapper's field name for the property, even when no file is open.
        /// </summary>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        /// <summary>
        /// Name of the repository class.
        /// </summary>
        public override string QualifiedName { get { return QName; } }

        /// <summary>
        ///     This instantiates an JCMCostCodeForExistenceCheckDataMapper object only when it's needed.
        /// </summary>
        private JCMCostCodeForExistenceCheckDataMapper DataMapper =>
              _dataMapper ??
              (_dataMapper = new JCMCostCodeForExistenceCheckDataMapper(this.GetFieldDef));

    }
}
