/*
 * Reads and rewrites the single current header record of a file through `GenericHeader`, and looks
 * up field definitions through `GenericRecord`. `OpenSession` must run first, because every method
 * reads `_dataFolder` and `_fileNum`. A file number of 0 makes each method return null, an empty
 * `FieldDef`, or do nothing. Subclasses supply the record number and the mapper, which is used
 * both to read and write data and to turn property names into field names.
 */
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public abstract class HeaderRepositoryBase<TEntity> : IHeaderRepository<TEntity> where TEntity : class, IEntityBase, new()
    {
        #region Private Variables          
        /// <summary>
        /// Both fields are set only by `OpenSession`. They are protected so that subclass
        /// constructors can assign them directly.
        /// </summary>
        protected IVirtualDataFolder _dataFolder;
        protected int _fileNum;
        /// <summary>
        /// Caches field definitions by property name. Only lookups that succeeded are stored, so
        /// unmapped properties are looked up again on every call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
        #endregion Private Variables       

        #region Protected Functions
        protected abstract int RecordNum { get; }
        #endregion Protected Functions

        #region Public Properties
        public virtual string QualifiedName => GetType().FullName;
        /// <summary>
        /// Exposes the subclass's enhanced mapper under the narrower interface that the
        /// `GenericHeader` and `GenericRecord` constructors take.
        /// </summary>
        protected IDataMapper DataMapper => EnhancedDataMapper;
        protected abstract IEnhancedDataMapper EnhancedDataMapper { get; }
        #endregion Public Properties

        #region Public methods
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public TEntity Get()
        {
            if (_fileNum != 0)
            {
                // The new `TEntity` gives the fetch an object to load the header into.
                GenericHeader<TEntity> header = new GenericHeader<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TEntity() };
                if (header.FetchCurrent(false))
                {
                    //Set RepositoryQualifiedName for working with BMS variable headers.            
                    header.Data.RepositoryQualifiedName = QualifiedName;
                    return header.Data;
                }
            }

            return null;
        }

        public void Update(TEntity entity)
        {
            if (_fileNum != 0)
            {
                GenericHeader<TEntity> header = new GenericHeader<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TEntity() };
                // `Get` passes false here and `Update` passes true.
                if (header.FetchCurrent(true))
                {
                    // The caller's entity replaces the fetched data wholesale. No timestamp is
                    // compared first.
                    header.Data = entity;
                    header.Update();
                    // Re-reads the header after writing it.
                    header.FetchCurrent();
                }
                else
                {
                    // Raised with a null object when the current header cannot be fetched.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict: record has changed."), null);
                }
            }
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            FieldDef fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<TEntity> sample = new GenericRecord<TEntity>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldname = EnhancedDataMapper.GetFieldMapping(propertyName);
                    int fieldnum = sample.Dictionary.GetFieldNum(fieldname);
                    fieldDef = sample.Dictionary.GetFieldDef(fieldnum);
                    // An exception from `GetFieldMapping`, `GetFieldNum` or `GetFieldDef` skips
                    // this line, so failures never reach the cache.
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                    // There are properties in the entities that do not map back to a field in the file.  For those, return the default fieldDef
                    // indicating that it is not a valid field definition.
                }
            }

            return fieldDef;
        }
        #endregion Public methods
    }
}
