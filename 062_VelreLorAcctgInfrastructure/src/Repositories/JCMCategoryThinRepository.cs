/*
 * Reads and writes JCMCategoryThin records through GenericRecord cursors over a file opened by
 * OpenSession. Each operation builds a fresh GenericRecord with record number 4 and the lazily
 * created data mapper. A file number of zero means no session: GetListByJob throws, and every
 * other data operation returns a default or does nothing. Field definitions found through the
 * record dictionary are cached per property name, and the mapper is handed GetFieldDef as a
 * callback. Update guards writes by comparing DateTimeStamp values before overwriting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMCategoryThinRepository : RepositoryBase<JCMCategoryThin, JCMCategoryThinKey>, IJCMCategoryThinRepository
    {
		private const string QName = @"VelreLor.AcctgInfrastructure.Repositories.JCMCategoryThinRepository";
		
		/// <summary>
		/// Passed as the record number to every GenericRecord this repository creates.
		/// </summary>
		private const int RecordNum = 4;
		
        private JCMCategoryThinDataMapper _dataMapper;

        /// <summary>
        /// Seeks the first record whose key is at or after job, then steps forward while Job still
        /// equals job. It stops at the first mismatch or when a fetch fails, so only the run of
        /// matching records that starts at the seek point is returned.
        /// </summary>
        public IEnumerable<JCMCategoryThin> GetListByJob(string job)
        {
            if (_fileNum == 0) { throw new NotImplementedException(); }
            List<JCMCategoryThin> jCMCategoryThinList = new List<JCMCategoryThin>();
            var record = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper) { Data = new JCMCategoryThin() { Job = job } };

            for (var ok = record.FetchGE(); ok && record.Data.Job.Equals(job); ok = record.FetchNext())
            {
                jCMCategoryThinList.Add(record.Data);
                // Gives the cursor a new object so each list entry is a separate instance rather
                // than one object refilled by the next fetch.
                record.Data = new JCMCategoryThin();
            }
            return jCMCategoryThinList;
        }
        readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
        /// <summary>
        /// Backs GetHumanReadableDescription; keys are entity property names, values are display
        /// text.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> { { "Job", "Job" }, { "Extra", "Extra" }, { "Cost_Code", "Cost Code" }, { "Category", "Category" }, { "Accumulate_As", "Accumulate As" } };
        /// <summary>
        /// Leaves _fileNum at zero until OpenSession is called, so the repository stays inert.
        /// </summary>
        public JCMCategoryThinRepository () {}
        public JCMCategoryThinRepository(IPervasiveConnect connection)
        {
            // The file number comes from the connection's lookup of MASTER.JCM; if that yields
            // zero, every data operation is skipped or defaulted.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Standard);
            _fileNum = fileNum;
        }

        public bool Exists(JCMCategoryThinKey key)
        {
            if (_fileNum == 0) { return false; }
            // Only the primary key is set on the probe entity before the existence check.
            return new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper) { Data = new JCMCategoryThin(){PrimaryKey = key} }.Exists();
        }
        public override JCMCategoryThin Get(JCMCategoryThinKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper) { Data = new JCMCategoryThin { PrimaryKey = key } };
                if (record.FetchEQ())
                {
                    // Stamps the fetched entity with this repository's name before handing it out.
                    record.Data.RepositoryQualifiedName = JCMCategoryThinRepository.QName;
                    return record.Data;
                }
            }
            return null;
        }
        public override void Add(JCMCategoryThin entity)
        {
            if (_fileNum == 0) { return; }
            var record = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper) { Data = entity };
            // Insert's result is not checked; the fetch by key afterwards decides success, and a
            // miss raises DataException.
            record.Insert();
            if (!record.FetchEQ())
            {
                throw new DataException(string.Format("Data Conflict: JCMCategoryThin could not be added."));
            }
        }
        public override void Remove(JCMCategoryThinKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper) { Data = new JCMCategoryThin { PrimaryKey = key } };
                // A key that is not found is ignored, with no error.
                if (record.Exists(0, true)) record.Delete();
            }
        }

        public override void Update(JCMCategoryThin entity)
        {
            if (_fileNum == 0) { return; }
            var record = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper) { Data = new JCMCategoryThin { PrimaryKey = entity.PrimaryKey } };
            // On a stamp mismatch, locks are released before throwing, and the stored record goes
            // with the exception so the caller can see the current data. For example, if the
            // stored stamp differs from the one the entity was read with, no write happens.
            if (record.FetchEQ(0, true))
            {
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }

                record.Data = entity;
                record.Update();
                // Re-reads the record after writing; the result of this fetch is ignored.
                record.FetchEQ();
            }
            else
            {
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCategoryThin does not exist."), null);
            }
        }
        /// <summary>
        /// For an unknown property this returns the length of an empty FieldDef, not an error.
        /// </summary>
        public ushort GetFieldLength(string propertyName)
        {
            return (ushort)(GetFieldDef(propertyName).FieldLength);
        }
        /// <summary>
        /// Only successful lookups are cached. A bad property name is retried on every call,
        /// returns a new empty FieldDef, and its exception is swallowed.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }
            var fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    var micro = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper);
                    var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = micro.Dictionary.GetFieldNum(mappedFieldName);
                    fieldDef = micro.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception){ /* an invalid field name was specified as a string */}
            }
            return fieldDef;
        }
        /// <summary>
        /// Any failure returns the empty ItemAlpha created first. On success, the item is tagged
        /// with its field, file and item numbers.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var item = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    var micro = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper);
                    var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = micro.Dictionary.GetFieldNum(mappedFieldName);
                    item = micro.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    item.FieldID = fieldNum;
                    item.FileID = _fileNum;
                    item.ItemID = itemNumber;
                }
                catch (Exception) { }
            }
            return item;
        }
        /// <summary>
        /// Items are numbered from 1 to NumItems inclusive. If a lookup throws partway through, the
        /// items already collected are still returned.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var list = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var micro = new GenericRecord<JCMCategoryThin>(_fileNum, _dataFolder, JCMCategoryThinRepository.RecordNum, DataMapper);
                    var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = micro.Dictionary.GetFieldNum(mappedFieldName);
                    var fieldDef = micro.Dictionary.GetFieldDef(fieldNum);
                    for (var i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var item = micro.Dictionary.GetItemAlpha(fieldNum, i);
                        item.FieldID = fieldNum;
                        item.FileID = _fileNum;
                        item.ItemID = i;
                        list.Add(item);
                    }
                }
                catch (Exception) { }
            }
            return list;
        }
        /// <summary>
        /// TryGetValue leaves description null for an unmapped name, so unknown properties yield
        /// null; only a null name throws.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string description;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }
        /// <summary>
        /// Marks a freshly built entity as new and ties it to this repository's name.
        /// </summary>
        public override void Initialize(JCMCategoryThin entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }
        public override string QualifiedName
        {
            get { return QName; }
        }
		/// <summary>
		/// Created once on first use. The mapper receives GetFieldDef so it can resolve field
		/// definitions through this repository's cache.
		/// </summary>
		private JCMCategoryThinDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new JCMCategoryThinDataMapper(GetFieldDef));
            }
        }
    }
}
