/*
 * Reads and writes PRXStatus records, record number 5, in the file the connection numbers as
 * TAX.PRX, and exposes field metadata from that file's dictionary. Every data method builds a
 * fresh GenericRecord from the stored data folder and file number, so OpenSession must run first,
 * either directly or through the connection constructor. While the file number is zero, Exists
 * returns false, Get and AddWithReturn return null, the metadata methods return defaults or an
 * empty list, and Add, Update and Remove do nothing. The data mapper is created lazily and handed
 * GetFieldDef, while GetFieldDef uses that same mapper to turn property names into field names and
 * caches the results. Update checks the stored DateTimeStamp and Row_ID against the caller's
 * entity before it overwrites the record.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;
    using System.Collections.Generic;

    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// Implements the methods for retrieving <see cref="PRXStatus"/> entities.
    /// </summary>
    public class PRXStatusRepository : RepositoryBase<PRXStatus, PRXStatusKey>, IPRXStatusRepository
    {
        /// <summary>
        /// Returned by QualifiedName and stamped onto each entity that Get returns.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRXStatusRepository";

        /// <summary>
        /// Passed to every GenericRecord built here; the PRXTax and PRXTaxTable repositories use 4
        /// and 6 with the same TAX.PRX file.
        /// </summary>
        private const int RecordNum = 5;

        /// <summary>
        /// Caches field definitions per property name; only successful lookups are added, so a
        /// failed lookup is tried again on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Provides a description for a given property, to provide a friendlier, more understandable name.
        /// </summary>
        /// <remarks>
        /// This dictionary will be used to retrieve a description if one is provided.  If the property 
        /// is not registered in this dictionary, no description is returned.
        /// </remarks>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Tax_ID", "Tax ID" },
            { "Status", "Status" },
            { "Description", "Description" },
            { "Exemption_Allowance", "Exemption Allowance" },
            { "Exemption_Credit", "Exemption Credit" },
            { "Deduction_Formula", "Deduction Formula" },
            { "Credit_Formula", "Credit Formula" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" }
        };
        // ReSharper restore InconsistentNaming

        #region Fields
        private PRXStatusDataMapper _dataMapper;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXStatusRepository"/> class.
        /// </summary>
        public PRXStatusRepository()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXStatusRepository"/> class.
        /// </summary>
        /// <param name="connection">
        /// The connection to use for repository operations.
        /// </param>
        public PRXStatusRepository(IPervasiveConnect connection)
        {
            // A zero result from GetFileNum leaves the repository inert, since every method checks
            // _fileNum before touching storage.
            OpenSession(connection.dataFolder, connection.GetFileNum("TAX.PRX", 0));
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The folder is opened with CursorMode.ReadOnly and empty strings for the last two
            // arguments; the file number is stored unchanged, zero included.
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadOnly, string.Empty, string.Empty);
            _fileNum = fileNum;
        }

        /// <inheritdoc />
        public bool Exists(PRXStatusKey key)
        {
            // Zero means there is no usable file number, so the lookup is skipped.
            if (_fileNum == 0)
            {
                return false;
            }

            GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper);
            // Only the primary key is set on the probe entity; Exists checks by that key.
            rec.Data = new PRXStatus { PrimaryKey = key };
            return rec.Exists((int)FileStatus.Success);
        }

        /// <inheritdoc />
        public override PRXStatus Get(PRXStatusKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper);
                rec.Data = new PRXStatus { PrimaryKey = key };
                // On success FetchEQ leaves the stored record in rec.Data; on a miss the method
                // falls through to return null.
                if (rec.FetchEQ((int)FileStatus.Success))
                {
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }
            }

            return null;
        }

        /// <inheritdoc />
        public override void Add(PRXStatus entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            // Row_ID is nulled on the caller's entity before the insert; the FetchEQ below then
            // reads the record back by its key.
            entity.Row_ID = null;
            GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };

            rec.Insert();
            // read the newly added record and populate the entity to support client consumption:
            if (!rec.FetchEQ((int)FileStatus.Success))
            {
                // Thrown after the insert when the record cannot be read back by key.
                throw new System.Data.DataException(string.Format("Data Conflict: PRXStatus could not be added."));
            }
        }

        /// <inheritdoc />
        public override PRXStatus AddWithReturn(PRXStatus entity)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            entity.Row_ID = null;
            GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };

            rec.Insert();
            // read the newly added record and populate the entity to support client consumption:
            if (!rec.FetchEQ((int)FileStatus.Success))
            {
                throw new System.Data.DataException(string.Format("Data Conflict: PRXStatus could not be added."));
            }

            // Returns whatever FetchEQ left in rec.Data after reading the new record back.
            return rec.Data;
        }

        /// <inheritdoc />
        public override void Remove(PRXStatusKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper);
                rec.Data = new PRXStatus { PrimaryKey = key };

                // The delete runs only when the keyed record is found; a key that does not exist
                // is ignored without error.
                if (rec.Exists((int)FileStatus.Success, true))
                {
                    rec.Delete();
                }
            }
        }

        /// <inheritdoc />
        public override void Update(PRXStatus entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper);
            rec.Data = new PRXStatus { PrimaryKey = entity.PrimaryKey };
            // The stored record is read by the caller's key into a separate probe entity, so its
            // values can be compared with the caller's.
            if (rec.FetchEQ((int)FileStatus.Success, true))
            {
                // Concurrency check: if the stored DateTimeStamp differs from the one the caller
                // holds, the record was saved elsewhere since it was read, and the exception
                // carries the stored record; records are unlocked before each throw here.
                if (!rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    rec.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), rec.Data);
                }

                // Row_ID must match too, so an entity cannot be written over a record with a
                // different row identity.
                if (!rec.Data.Row_ID.Equals(entity.Row_ID))
                {
                    rec.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), rec.Data);
                }

                // The caller's entity replaces the fetched data and becomes what is written.
                rec.Data = entity;
                rec.Update();
                // The result of this re-read is not checked.
                rec.FetchEQ((int)FileStatus.Success); // re-read to make sure save worked ok.
            }
            else
            {
                // No stored record for the key; the exception carries null instead of a record.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  PRXStatus does not exist."), null);
            }
        }

        ////
        //// Expose the field definitions
        ////
        
        /// <inheritdoc />
        public ushort GetFieldLength(string propertyName)
        {
            // When the lookup fails, the default FieldDef supplies the length, cast to ushort.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        /// <inheritdoc />
        public FieldDef GetFieldDef(string propertyName)
        {
            // A cache hit returns without touching the file.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            FieldDef fieldDef = default(FieldDef);
            if (_fileNum != 0)
            {
                // Any exception leaves fieldDef at its default and adds nothing to the cache.
                try
                {
                    GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    // The mapper translates the property name to the file's field name; the mapper
                    // was itself built with this method as its callback.
                    string propertyFieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = rec.Dictionary.GetFieldNum(propertyFieldName);
                    fieldDef = rec.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                { 
                }
            }
           
            return fieldDef;
        }

        /// <inheritdoc />
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            // Stays default when the file number is zero or any step below throws.
            ItemAlpha result = default(ItemAlpha);
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string propertyFieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = rec.Dictionary.GetFieldNum(propertyFieldName);
                    result = rec.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // The dictionary result is stamped with the field, file and item numbers that
                    // located it.
                    result.FieldID = fieldNum;
                    result.FileID = _fileNum;
                    result.ItemID = itemNumber;
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        /// <inheritdoc />
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> results = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PRXStatus> rec = new GenericRecord<PRXStatus>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string propertyFieldName = DataMapper.GetFieldMapping(propertyName);

                    var fieldNum = rec.Dictionary.GetFieldNum(propertyFieldName);
                    FieldDef f = rec.Dictionary.GetFieldDef(fieldNum);

                    // Items run from 1 to NumItems inclusive; for NumItems 3 the items 1, 2 and 3
                    // are added. If a later item throws, the items already added are still
                    // returned.
                    for (int i = 1; i <= f.NumItems; i++)
                    {
                        ItemAlpha itemAlpha = rec.Dictionary.GetItemAlpha(fieldNum, i);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;
                        results.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                }
            }

            return results;
        }

        /// <inheritdoc />
        public string GetHumanReadableDescription(string propertyName)
        {
            // Only null is rejected; an unknown name simply yields null below.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }

            string result;
            // TryGetValue leaves result null when the property has no entry.
            this.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);

            return result;
        }
        #endregion

        #region Update/Property Management/Entity Initialization

        /// <inheritdoc />
        public override void Initialize(PRXStatus entity)
        {
            // New entities get this repository's qualified name and the Active edited state.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Active;
        }

        /// <inheritdoc />
        public string GetFieldNameForProperty(string propertyName)
        {
            // Exposes the mapper's property-to-field translation without any file access.
            return DataMapper.GetFieldMapping(propertyName);
        }
        #endregion
        #region Properties

        /// <inheritdoc />
        public override string QualifiedName
        {
            get { return PRXStatusRepository.QName; }
        }

        /// <summary>
        /// Gets the data mapper.
        /// </summary>
        /// <value>The data mapper.</value>
        private PRXStatusDataMapper DataMapper
        {
            // Created on first use and then reused; the GetFieldDef method group becomes the
            // mapper's field-definition callback.
            get { return _dataMapper ?? (_dataMapper = new PRXStatusDataMapper(GetFieldDef)); }
        }
        #endregion
    }
}
