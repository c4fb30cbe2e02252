/*
 * Reads and writes standard job-cost category records in the file that the connection resolves for
 * "MASTER.JCM". Each operation builds a fresh GenericRecord from the stored file number, data
 * folder, record number and a lazily created data mapper. A file number of zero makes every read
 * return nothing and every write do nothing. The connection constructors or OpenSession must set
 * that state before any data call. Field definitions come from the record dictionary and are
 * cached per property, and the data mapper is built around GetFieldDef.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCStandardCategoryThinRepository : RepositoryBase<JCStandardCategoryThin, JCStandardCategoryThinKey>, IJCStandardCategoryThinRepository
    {
        /// <summary>
        /// Stamped onto entities returned by Get and exposed through QualifiedName.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCStandardCategoryThinRepository";
        /// <summary>
        /// Caches field definitions by property name; only successful lookups are stored, so a
        /// failed lookup is retried on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
        /// <summary>
        /// Passed unchanged to every GenericRecord this class creates.
        /// </summary>
        private const int RecordNum = 17;
        private JCStandardCategoryThinDataMapper _dataMapper;
        /// <summary>
        /// This is a deferred iterator, so the zero file number check runs when enumeration starts,
        /// not when the method is called.
        /// </summary>
        public IEnumerable<JCStandardCategoryThin> GetAllStandardCategories()
        {
            if (_fileNum == 0)
            {
                yield break;
            }
            var category = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCStandardCategoryThin()
            };
            if (!category.FetchFirst()) yield break;
            while (true)
            {
                yield return category.Data;
                // Each fetched row gets its own entity, so objects already yielded are not
                // overwritten by the next FetchNext.
                category.Data = new JCStandardCategoryThin();
                if (!category.FetchNext()) break;
            }
        }
        /// <summary>
        /// Only the two keys listed here get a description; any other property yields null from
        /// GetHumanReadableDescription.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary =
            new Dictionary<string, string>
            {
                {"Category", "Category"},
                {"Accumulate_As", "Accumulate As"}
            };
        /// <summary>
        /// Leaves the file number at zero until OpenSession is called, so every data method stays
        /// inert until then.
        /// </summary>
        public JCStandardCategoryThinRepository()
        {
        }
        public JCStandardCategoryThinRepository(IPervasiveConnect connection)
        {
            // Wraps the connection's folder path in a new DataFolder through OpenSession.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }
        /// <summary>
        /// Uses the given virtual folder as is, rather than building a DataFolder from a path.
        /// </summary>
        public JCStandardCategoryThinRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException(nameof(connect));
            }
            _fileNum = connect.GetFileNum("MASTER.JCM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }
        /// <summary>
        /// Returns false both when no file is open and when the key is not found.
        /// </summary>
        public bool Exists(JCStandardCategoryThinKey key)
        {
            if (_fileNum == 0) return false;
            var category = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCStandardCategoryThin { PrimaryKey = key }
            };
            return category.Exists();
        }
        public override JCStandardCategoryThin Get(JCStandardCategoryThinKey key)
        {
            if (_fileNum != 0)
            {
                var info = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCStandardCategoryThin { PrimaryKey = key }
                };
                // The repository name is set only on a record that was found; a missing key or an
                // unopened file returns null.
                if (info.FetchEQ())
                {
                    info.Data.RepositoryQualifiedName = QName;
                    return info.Data;
                }
            }
            return null;
        }
        public override void Add(JCStandardCategoryThin entity)
        {
            if (_fileNum == 0) return;
            var info = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            // The record is read back by key after the insert, and a DataException is thrown if
            // that read fails.
            info.Insert();
            if (!info.FetchEQ())
            {
                throw new DataException(string.Format("Data Conflict: {1} could not be added.", entity.PrimaryKey, nameof(JCStandardCategoryThin)));
            }
        }
        public override void Remove(JCStandardCategoryThinKey key)
        {
            if (_fileNum != 0)
            {
                var info = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCStandardCategoryThin { PrimaryKey = key }
                };
                // Locks the record while checking it, and deletes only if it exists; a missing key
                // is silently ignored.
                if (info.Exists(doLock: true))
                {
                    info.Delete();
                }
            }
        }
        /// <summary>
        /// Applies optimistic concurrency: the stored record is locked and its DateTimeStamp must
        /// equal the caller's, otherwise the write is refused.
        /// </summary>
        public override void Update(JCStandardCategoryThin entity)
        {
            if (_fileNum == 0) return;
            var info = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCStandardCategoryThin {PrimaryKey = entity.PrimaryKey}
            };
            if (info.FetchEQ(doLock: true))
            {
                // On a mismatch the lock is released before the exception is thrown, and the
                // exception carries the currently stored record.
                if (!info.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    info.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), info.Data);
                }
                // The caller's entity replaces the fetched data, so every mapped field of the
                // entity is written, not just the changed ones.
                info.Data = entity;
                info.Update();
                info.FetchEQ();
            }
            else
            {
                // Unlike Remove, updating a missing key throws; the exception carries no object.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} does not exist.", nameof(JCStandardCategoryThin)), null);
            }
        }

        /// <summary>
        /// Return the length of the specified field.
        /// </summary>
        public ushort GetFieldLength(string propertyName)
        {
            // Casts the looked-up field length to ushort.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }
        /// <summary>
        ///     Return the FieldDef for the specified string.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            // Served from the cache when the property was resolved before.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }
            var def = default(FieldDef);
            if (_fileNum != 0)
            {
                try
                {
                    var info = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldMap = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = info.Dictionary.GetFieldNum(fieldMap);
                    def = info.Dictionary.GetFieldDef(fieldNum);
                    // Cached only after the dictionary lookup succeeds; any exception is swallowed
                    // and the default value is returned uncached.
                    _fieldDefs.Add(propertyName, def);
                }
                catch (Exception)
                {
                }
            }
            return def;
        }
        /// <summary>
        /// Return an ItemAlpha list for a given property based on the corresponding record field.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var itemAlpha = default(ItemAlpha);
            if (_fileNum != 0)
            {
                try
                {
                    var info = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldMap = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = info.Dictionary.GetFieldNum(fieldMap);
                    itemAlpha = info.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // The file, field and item numbers are stamped onto the returned item; on any
                    // exception the default value is returned instead.
                    itemAlpha.FieldID = fieldNum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                }
            }
            return itemAlpha;
        }
        /// <summary>
        /// Return a list of ItemAlpha for a given combo box propertyName based on the corresponding record field.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var records = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var info = new GenericRecord<JCStandardCategoryThin>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldMap = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = info.Dictionary.GetFieldNum(fieldMap);
                    var fieldDef = info.Dictionary.GetFieldDef(fieldNum);
                    // Item numbers run from 1 to NumItems inclusive, so a field with NumItems 3
                    // yields items 1, 2 and 3.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var itemAlpha = info.Dictionary.GetItemAlpha(fieldNum, i);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;
                        records.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                }
            }
            return records;
        }
        /// <summary>
        /// Return a human readable description for a given property.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            // A null name throws, while an unknown name returns null.
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
            
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var value);
            return value;
        }
        /// <summary>
        ///     Initialize is called to assign the state of a new standard category record
        /// </summary>
        public override void Initialize(JCStandardCategoryThin entity)
        {
            // Marks a new entity as belonging to this repository and flags it as edited.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.EDITED;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        public override string QualifiedName => QName;
        /// <summary>
        /// Created on first use; the mapper receives GetFieldDef as a callback, and GetFieldDef
        /// reads this property, so the mapper exists before its first GetFieldMapping call.
        /// </summary>
        private JCStandardCategoryThinDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCStandardCategoryThinDataMapper(GetFieldDef));
    }
}
