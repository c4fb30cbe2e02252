using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// An enhanced version of the original repository base that uses enhanced data mappers.
    /// </summary>
    /// <typeparam name="TEntity">The entity type</typeparam>
    /// <typeparam name="TPrimaryKey">The primary key for the entiy type</typeparam>
    public abstract class EnhancedRepositoryBase<TEntity, TPrimaryKey> : RepositoryBase<TEntity, TPrimaryKey>
        where TEntity : class, IEntityBase<TPrimaryKey>, new()
    {
        /// <summary>
        /// Record number of the entity record.
        /// </summary>
        protected abstract int RecordNum { get; }
        /// <summary>
        /// Enhanced Data Mapper.
        /// </summary>
        protected abstract IEnhancedDataMapper EnhancedDataMapper { get; }
        /// <summary>
        /// Data Mapper.
        /// </summary>
        protected IDataMapper DataMapper
        {
            // Every GenericRecord is built with the enhanced mapper through this property, so both
            // names give the same instance.
            get { return EnhancedDataMapper; }
        }

        /// <summary>
        /// Initalize the repository.
        /// </summary>
        /// <param name="dataFolder">The data folder used for accessing database.</param>
        /// <param name="fileNum">The file for accessing database.</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opens its own data folder in exclusive cursor mode; subclasses here override this
            // with the same steps in the other order.
            _fileNum = fileNum;
            _dataFolder = new DataFolder(dataFolder, CursorMode.Exclusive, string.Empty, string.Empty);
        }

        /// <summary>
        /// Return true if the entity exists in the database, otherwise false.
        /// </summary>
        /// <param name="key">Entity key used to overwrite the CueExpr. Note that the current GenericRecord's CueExpr is used if no key is passed into the key parameter.</param>
        public bool Exists(TPrimaryKey key)
        {
            // Reports false with no session, so "not connected" looks the same as "not found".
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return false; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }
            GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);
            record.Data = new TEntity
            {
                PrimaryKey = key
            };
            return record.Exists();
        }

        /// <summary>
        /// Get an entity from the entity store.
        /// </summary>
        /// <param name="key">Entity key that is used to retrieve a single entity from the store.</param>
        /// <returns>Returns the entity with the corresponding key.</returns>
        public override TEntity Get(TPrimaryKey key)
        {
            if (_fileNum != 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);
                record.Data = new TEntity
                {
                    PrimaryKey = key
                };
                if (record.FetchEQ())
                {
                    // Stamps the repository name so later calls on the entity can find where it
                    // came from.
                    record.Data.RepositoryQualifiedName = QualifiedName;
                    return record.Data;
                }
            }
            return null;
        }
        /// <summary>
        /// Add entity into entity store.
        /// </summary>
        /// <param name="entity">Entity object with data.</param>
        public override void Add(TEntity entity)
        {
            // Discards the returned copy; with no session this is a silent no-op.
            AddWithReturn(entity);
        }
        /// <summary>
        /// Add entity into entity store.
        /// </summary>
        /// <param name="entity">Entity object with data.</param>
        public override TEntity AddWithReturn(TEntity entity)
        {
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return null; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }

            // Clearing Row_ID makes the insert compute a new primary key, so any key set on the
            // entity is ignored.
            entity.Row_ID = null; // Force primary key calcs

            GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);
            record.Data = entity;
            record.Insert();

            // The read-back replaces record.Data with the stored row, including generated key and
            // timestamp.
            if (!record.FetchEQ())
            {
                throw new DataException(String.Format("Data Conflict: {0} could not be added.", typeof(TEntity).Name));
            }
            return record.Data;
        }
        /// <summary>
        /// Update an entity in the data store.
        /// </summary>
        /// <param name="entity">Entity containing data to update the entity store.</param>
        public override void Update(TEntity entity)
        {
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }

            GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);
            record.Data = new TEntity { PrimaryKey = entity.PrimaryKey };
            // Fetching with a lock holds the row between the check and the write.
            if (record.FetchEQ(0, true))
            {
                // We must check for a concurrency conflict thrown by Pervasive. When the Pervasive DB has different revs, the .NET object and, in process memory, must ALSO save 
                // the latest rev (saved/brought down in localDate. With a new temporary date from the newly saved object, we can detect a concurrency conflict, else you'll 
                // write to a new record in the database.
                if (!DateTime.Equals(record.Data.DateTimeStamp, entity.DateTimeStamp))
                {
                    // Locks are released before throwing so a failed update does not leave the row
                    // held.
                    record.UnlockAllRecords();
                    // The current stored row travels with the exception so the caller can reload
                    // or merge.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }
                else if (!string.Equals(record.Data.Row_ID, entity.Row_ID))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }
                // From here the caller's object is the record's data, so the update and the
                // re-fetch below write into it.
                record.Data = entity; // Work on "entity" now if you want to change contents safely. 
                record.Update();
                // Re-reading gives the caller's object the new DateTimeStamp; without it the next
                // Update would fail the timestamp check.
                record.FetchEQ(); // Call the 'get' ourselves, so the repository caller has the latest copy of the object saved!!!!!!
            }
            else
            {
                // A missing row is treated as a conflict, not a silent insert.
                throw new DataConflictWithObjectException($"Data Conflict:  {typeof(TEntity).Name} does not exist.", null);
            }
        }
        /// <summary>
        /// Returns all entities in the entity store.
        /// </summary>
        /// <returns>Returns a list of entities in the entity store.</returns>
        public override IEnumerable<TEntity> GetAll()
        {
            List<TEntity> entities = new List<TEntity>();
            if (_fileNum != 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);
                record.Data = new TEntity();
                // Reads the whole record type in key order; returns an empty list, never null,
                // when empty or not connected.
                bool exists = record.FetchFirst();
                while (exists)
                {
                    entities.Add(record.Data);
                    // A new object per row keeps each list entry separate from the next fetch.
                    record.Data = new TEntity();
                    exists = record.FetchNext();
                }
            }
            return entities;
        }
        /// <summary>
        /// Returns all entities in the entity store.
        /// </summary>
        /// <returns>Returns a list of entities in the entity store.</returns>
        public override IEnumerable<TEntity> GetAll(string[] properties)
        {
            List<string> fields = new List<string>();
            // A null array throws here; names are mapped to field names before the session check,
            // so an empty array still returns every row.
            for (int i = 0; i < properties.Length; i++)
            {
                fields.Add(EnhancedDataMapper.GetFieldMapping(properties[i]));
            }

            List<TEntity> entities = new List<TEntity>();
            if (_fileNum != 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                // Only the listed fields are read; other properties of the returned entities keep
                // default values.
                GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper, fields);
                record.Data = new TEntity();
                bool exists = record.FetchFirst();
                while (exists)
                {
                    entities.Add(record.Data);
                    record.Data = new TEntity();
                    exists = record.FetchNext();
                }
            }
            return entities;
        }
        /// <summary>
        /// Remove an entity from the entity store.
        /// </summary>
        /// <param name="key">Entity key to be removed.</param>
        public override void Remove(TPrimaryKey key)
        {
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }
            GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);
            record.Data = new TEntity
            {
                PrimaryKey = key
            };
            // A missing key is ignored, not an error.
            if (record.Exists(0, true))
            {
                record.Delete();
            }
        }

        /// <summary>
        /// Initalize the entity.
        /// </summary>
        /// <param name="entity">The entity to initalize.</param>
        public override void Initialize(TEntity entity)
        {
            // Initialize only tags the entity; it does not clear fields or assign keys.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Valid;
        }

        #region Metadata Methods
        /// <summary>
        /// Dictionary of all fielddefs cached for the entire application runtime.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
        /// <summary>
        /// Return the field def for the given field, propertyName. Return an empty field def if the field does not exist.
        /// </summary>
        /// <param name="propertyName">Property name to get the FieldDef for</param>
        public FieldDef GetFieldDef(string propertyName)
        {
            // The cache is per repository instance; an empty default returned with no session or
            // after an error is never cached, so the lookup is retried next time.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            FieldDef fieldDef = new FieldDef();
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return fieldDef; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }
            try
            {
                GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);

                // The property name is first mapped to the database field name, then to its
                // dictionary field number.
                string fieldName = EnhancedDataMapper.GetFieldMapping(propertyName);
                int fieldNum = record.Dictionary.GetFieldNum(fieldName);

                fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                _fieldDefs.Add(propertyName, fieldDef);
            }
            catch (Exception)
            { // This will occur for Intacct records (such as AccountBase). These do not have FieldDefs
                // Unsupported Intacct record errors are
                // System.NullReferenceException, Inner Exceprion: The remote server returned an error: (417)
            }
            return fieldDef;
        }
        /// <summary>
        /// Return the item alpha for the given item number, itemNumber from the field, propertyName.Return an empty item alpha if the field or item data do not exist.
        /// </summary>
        /// <param name="propertyName">Property name to get the item alpha for</param>
        /// <param name="itemNumber">Zero based index of the item whitin the field</param>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha itemAlpha = new ItemAlpha();
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return itemAlpha; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }
            try
            {
                GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);

                string fieldName = EnhancedDataMapper.GetFieldMapping(propertyName);
                int fieldNum = record.Dictionary.GetFieldNum(fieldName);

                // ID fields are filled in so the item can later be traced back to file, field and
                // item.
                itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                itemAlpha.FieldID = fieldNum;
                itemAlpha.FileID = _fileNum;
                itemAlpha.ItemID = itemNumber;
            }
            catch (Exception)
            { // This will occur for Intacct records (such as AccountBase). These do not have FieldDefs
                // Unsupported Intacct record errors are
                // System.NullReferenceException, Inner Exceprion: The remote server returned an error: (417)
            }
            return itemAlpha;
        }

        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> itemAlphas = new List<ItemAlpha>();
            if (_fileNum != 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                try
                {
                    GenericRecord<TEntity> record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    string fieldName = EnhancedDataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    FieldDef fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    string fieldType = fieldDef.FieldType;
                    // Only radio, list and combo fields have choices; other types give an empty
                    // list.
                    if (fieldType == "X_RADIO" || fieldType == "X_LIST" || fieldType == "X_COMBO")
                    {
                        // Items are read from 1 to NumItems inclusive, whereas GetItemAlpha passes
                        // the caller's index straight through.
                        for (int i = 1; i <= fieldDef.NumItems; i++)
                        {
                            ItemAlpha itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, i);
                            itemAlpha.FieldID = fieldNum;
                            itemAlpha.FileID = _fileNum;
                            itemAlpha.ItemID = i;
                            itemAlphas.Add(itemAlpha);
                        }
                    }
                }
                catch (Exception)
                { // This will occur for Intacct records (such as AccountBase). These do not have FieldDefs
                    // Unsupported Intacct record errors are
                    // System.NullReferenceException, Inner Exceprion: The remote server returned an error: (417)
                }
            }
            return itemAlphas;
        }

        /// <summary>
        /// Given a property name, returns the field the property is mapped to.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns> The name of the field the property is mapped to. Can be empty if there is no mapping.</returns>
        public string GetFieldNameForProperty(string propertyName)
        {
            return EnhancedDataMapper.GetFieldMapping(propertyName);
        }

        #endregion //Metadata Methods

        #region Custom Fields
        /// <summary>
        /// Generate the composit key for an entities custom fields
        /// </summary>
        /// <param name="primaryKey">The primary key of the entity</param>
        /// <returns>The custom field composit key based on the <paramref name="primaryKey"/></returns>
        protected virtual IDictionary<string, object> GenerateCustomFieldKey(string primaryKey)
        {
            // Subclasses with custom fields must override this and CustomFieldsRecordNum; in this
            // base, any custom field call throws NotImplementedException.
            throw new NotImplementedException();
        }

        /// <summary>
        /// The record number of the file that contains the entities custom fields
        /// </summary>
        protected virtual int CustomFieldsRecordNum
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Gets the repository for the entity's custom fields
        /// </summary>
        private ICustomFieldsRepository CustomFieldsRepository
        {
            get
            {
                // Built once and cached; a record number of zero or less leaves it null, and the
                // custom field methods then throw NullReferenceException.
                if (_customFieldsRepo == null && CustomFieldsRecordNum > 0)
                {
                    // Shares this repository's folder and file, so it must be used while the same
                    // session is open.
                    _customFieldsRepo = new CustomFieldsRepository(CustomFieldsRecordNum, _dataFolder, _fileNum);
                }
                return _customFieldsRepo;
            }
        }
        private ICustomFieldsRepository _customFieldsRepo;

        /// <summary>
        /// Retrieve the custom fields for an entity
        /// </summary>
        /// <param name="primaryKey">Primary key part for the composit key for the custom fields record</param>
        /// <returns>The custom fields for the entity. Will never be null.</returns>
        public CustomFields GetCustomFields(string primaryKey)
        {
            IDictionary<string, object> customFieldKey = GenerateCustomFieldKey(primaryKey);
            CustomFields result = CustomFieldsRepository.Get(customFieldKey);
            // With no stored record, a blank object shaped from the database metadata is returned,
            // so the result is never null.
            if (result == null)
            { // Create default custom fields object
                result = new CustomFields();
                // Need to get the metadata from the database because for some reason the format of the UD fields does not match that
                // defined by GetUserDefMetaData.
                IEnumerable<Sage.Data.MetaData.IDataField> fields = CustomFieldsRepository.FetchCustomFieldsMetaData();
                foreach (Sage.Data.MetaData.IDataField udd in fields)
                {
                    string fieldName = udd.FieldName;
                    // Merges metadata into any field already present rather than adding a
                    // duplicate key.
                    if (result.Fields.ContainsKey(fieldName))
                    {
                        result.Fields[fieldName].ApplyMetaData(udd);
                    }
                    else
                    {
                        result.Fields.Add(fieldName, new CustomFields.CustomFieldData(result, udd));
                    }
                }
                result.PrimaryKey = customFieldKey;
                // Marked read-only because it was synthesized, not loaded.
                result.EditedState = EditedState.ReadOnly;
            }
            return result;
        }

        /// <summary>
        /// Sets the current custom fields values to the entity
        /// </summary>
        /// <param name="primaryKey">Primary key part for the composit key for the custom fields record</param>
        /// <param name="customFields">The entities custom fields.</param>
        public void SetCustomFields(string primaryKey, CustomFields customFields)
        {
            // The key is always regenerated from primaryKey, overwriting whatever key the object
            // carried.
            customFields.PrimaryKey = GenerateCustomFieldKey(primaryKey);
            CustomFieldsRepository.Set(customFields);
        }

        /// <summary>
        /// Removes the entities custom fields.
        /// </summary>
        /// <param name="primaryKey">Primary key part for the composit key for the custom fields record</param>
        public void RemoveCustomFields(string primaryKey)
        {
            CustomFieldsRepository.Remove(GenerateCustomFieldKey(primaryKey));
        }
        #endregion //Custom Fields
    }
}
