/*
 * Generic record-file repository for string-keyed general-ledger account sections. Each call
 * builds a fresh GenericRecord from the subclass's file, record number and mapper, seeds it with a
 * key, and runs one fetch, insert, update or delete. OpenSession must run first: while the file
 * number is 0, reads return null or nothing and AddWithReturn returns null. Subclasses supply
 * DataMapper, RecordNum and ListDataMapper. To use the custom-field methods they also override
 * GenerateCustomFieldKey and CustomFieldsRecordNum, and those methods go through a lazily built
 * repository that shares this folder and file number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public abstract class GLAccountSectionRepositoryBase<TEntity, TListEntity>:RepositoryBase<TEntity, string>
        where TEntity : class, IEntityBase<string>, new()
        where TListEntity : IEntityBase<string>, new()
    {
        /// <summary>
        /// The folder is opened in forward-only cursor mode and kept with the file number for every
        /// later record call in this class.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _fileNum = fileNum;
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
        }

        /// <summary>
        /// Only the key is set on a blank entity, so existence is tested by primary key alone; with
        /// no open session the answer is false.
        /// </summary>
        public bool Exists(string key)
        {
            if (_fileNum == 0) return false;
            var record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TEntity { PrimaryKey = key } };
            return record.Exists();
        }

        /// <summary>
        /// A found entity is stamped with this repository's QualifiedName before it is returned; a
        /// missing key or a closed session gives null.
        /// </summary>
        public override TEntity Get(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TEntity { PrimaryKey = key } };
                if (record.FetchEQ())
                {
                    record.Data.RepositoryQualifiedName = QualifiedName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(TEntity entity)
        {
            AddWithReturn(entity);
        }

        public override TEntity AddWithReturn(TEntity entity)
        {
            if (_fileNum == 0) return null;
            // Clearing Row_ID means any row id carried on the passed entity is not sent with the
            // new row; the key refetch below loads what the store holds, and a failed refetch
            // becomes a DataException.
            entity.Row_ID = null;
            var record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            record.Insert();
            if (!record.FetchEQ()) // Get server side tracking data
            {
                throw new DataException(String.Format("Data Conflict: {0} could not be added.", "TEntity"));
            }
            return record.Data;
        }

        /// <summary>
        /// Optimistic concurrency: the stored row is read by key and its DateTimeStamp is compared
        /// with the caller's copy. Equal stamps write the caller's entity and reread it by key.
        /// Different stamps release the record locks and throw a DataConflictWithObjectException
        /// carrying the stored row. A missing row throws the same exception without a row.
        /// </summary>
        public override void Update(TEntity entity)
        {
            var record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TEntity { PrimaryKey = entity.PrimaryKey } };
            if (record.FetchEQ(0, true))
            {
                if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.Data = entity;
                    record.Update();
                    record.FetchEQ();
                }
                else
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  {0} has changed.", typeof(TEntity).Name), record.Data);
                }
            }
            else
            {
                throw new DataConflictWithObjectException(String.Format("Data Conflict:  {0} has changed.", typeof(TEntity).Name));
            }
        }

        public override IEnumerable<TEntity> GetAll()
        {
            var entities = new List<TEntity>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new TEntity()
                };
                var fetch = record.FetchFirst();
                while (fetch)
                {
                    entities.Add(record.Data);
                    // A new entity is set before each FetchNext so the one already added to the
                    // list is not overwritten by the next row.
                    record.Data = new TEntity();
                    fetch = record.FetchNext();
                }
            }

            return entities;
        }

        /// <summary>
        /// An absent key or a closed session is ignored without error.
        /// </summary>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TEntity { PrimaryKey = key } };
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }

        /// <summary>
        /// Iterator: rows are read through ListDataMapper into TListEntity objects only while the
        /// caller enumerates, and each yielded object is replaced before the next fetch.
        /// </summary>
        public IEnumerable<TListEntity> GetAllList()
        {
            var record = new GenericRecord<TListEntity>(_fileNum, _dataFolder, RecordNum, ListDataMapper)
            {
                Data = new TListEntity()
            };
            var fetch = record.FetchFirst();
            while (fetch)
            {
                yield return record.Data;
                record.Data = new TListEntity();
                fetch = record.FetchNext();
            }
        }

        protected abstract IDataMapper DataMapper { get; }
        protected abstract int RecordNum { get; }
        protected abstract GLDataMapperBase ListDataMapper { get; }

        /// <summary>
        /// The base throws NotImplementedException, so GetCustomFields, SetCustomFields and
        /// RemoveCustomFields fail unless a subclass overrides this.
        /// </summary>
        protected virtual IDictionary<string, object> GenerateCustomFieldKey(string primaryKey)
        {
            throw new NotImplementedException();
        }
        
        private ICustomFieldsRepository CustomFieldsRepository
        {
            get
            {
                return _customFieldsRepo ?? (_customFieldsRepo = new CustomFieldsRepository(CustomFieldsRecordNum, _dataFolder, _fileNum));
            }
        }
        
        protected virtual int CustomFieldsRecordNum { get; }
        
        /// <summary>
        /// When nothing is stored for the key, a blank set is built from the field metadata with
        /// one entry per field name. A repeated name reapplies metadata to the existing entry. The
        /// set is then given the generated key and marked Original.
        /// </summary>
        public CustomFields GetCustomFields(string primaryKey)
        {
            var customFieldsKey = GenerateCustomFieldKey(primaryKey);
            var customFields = CustomFieldsRepository.Get(customFieldsKey);
            if (customFields == null)
            {
                customFields = new CustomFields();
                var customFieldsMetaData = CustomFieldsRepository.FetchCustomFieldsMetaData();
                foreach (var field in customFieldsMetaData)
                {
                    var fieldName = field.FieldName;
                    if (customFields.Fields.ContainsKey(fieldName))
                    {
                        customFields.Fields[fieldName].ApplyMetaData(field);
                    }
                    else
                    {
                        customFields.Fields.Add(fieldName, new CustomFields.CustomFieldData(customFields, field));
                    }
                }
                customFields.PrimaryKey = customFieldsKey;
                customFields.EditedState = EditedState.Original;
            }
            return customFields;
        }


        public void SetCustomFields(string primaryKey, CustomFields customFields)
        {
            // The caller's object has its PrimaryKey overwritten with the generated key before it
            // is saved.
            customFields.PrimaryKey = GenerateCustomFieldKey(primaryKey);
            CustomFieldsRepository.Set(customFields);
        }

        public void RemoveCustomFields(string primaryKey)
        {
            CustomFieldsRepository.Remove(GenerateCustomFieldKey(primaryKey));
        }

        private ICustomFieldsRepository _customFieldsRepo;
    }
}
