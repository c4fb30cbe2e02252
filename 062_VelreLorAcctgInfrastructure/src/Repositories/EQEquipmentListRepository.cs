/*
 * Reads, inserts, updates, deletes and lists equipment list records stored as record 1 of the file
 * whose number the connection returns for "MASTER.EQM". Every data call builds a new GenericRecord
 * from the data folder and file number that OpenSession stores, plus a data mapper that is created
 * once and then reused, so OpenSession has to run before any lookup. When the file number is 0,
 * Get and GetList return null and Add, Remove and Update do nothing. Update refuses to overwrite a
 * record whose stored timestamp differs from the caller's. GetFieldLength and
 * GetHumanReadableDescription translate entity property names into storage field lengths and
 * display text.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using AcctgInfra = VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class EQEquipmentListRepository : RepositoryBase<EQEquipmentList, EQEquipmentListKey>, IEQEquipmentListRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.EQEquipmentListRepository";
        private const int RecordNum = 1;

        /// <summary>
        /// Lookup table for GetHumanReadableDescription; a property name not listed here gives null
        /// there, not an error.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Equipment", "Equipment"},
            {"Description", "Description"}
        }
            ;

        private AcctgInfra.EQEquipmentListDataMapper _dataMapper;

        public EQEquipmentListRepository() : base() { }

        public EQEquipmentListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.EQM", 0));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Manual, "", "");
            _fileNum = fileNum;
        }

        public override EQEquipmentList Get(EQEquipmentListKey key)
        {
            // A file number of 0 means no file was opened, so no record is looked up.
            if (_fileNum == 0) return null;

            // Open up the equipment master file
            GenericRecord<EQEquipmentList> eqListRecord = new GenericRecord<EQEquipmentList>(_fileNum, _dataFolder, RecordNum, DataMapper)
            { Data = new EQEquipmentList() { PrimaryKey = key } };

            // The key placed on the empty entity drives the match on index 0; the qualified name
            // is stamped only on a record that was found.
            if (eqListRecord.FetchEQ(0, false))
            {
                eqListRecord.Data.RepositoryQualifiedName = QName;
                return eqListRecord.Data;
            }

            return null;
        }

        public override void Add(EQEquipmentList entity)
        {

            if (_fileNum != 0)
            {
                GenericRecord<EQEquipmentList> eqListRecord = new GenericRecord<EQEquipmentList>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};

                eqListRecord.Insert();
                // The inserted record is read back by the entity's own key, and if it can't be
                // found a DataException is thrown.
                if (!eqListRecord.FetchEQ(0, false))
                {
                    throw new DataException(string.Format("Data Conflict: EQEquipmentList could not be added."));
                }
            }
        }

        public override void Remove(EQEquipmentListKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<EQEquipmentList> eqListRecord = new GenericRecord<EQEquipmentList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                { Data = new EQEquipmentList() { PrimaryKey = key } };

                // When no record matches the key, nothing is deleted and no error is raised.
                if (eqListRecord.FetchEQ(0, true))
                {
                    eqListRecord.Delete();
                }
            }
        }

        public IEnumerable<EQEquipmentList> GetList()
        {
            if (_fileNum == 0) return null;

            List<EQEquipmentList> eqlist = new List<EQEquipmentList>();

            GenericRecord<EQEquipmentList> gcrec = new GenericRecord<EQEquipmentList>(_fileNum, _dataFolder, RecordNum, DataMapper)
            { Data = new EQEquipmentList() };

            // The loop runs for as long as each fetch finds a record. Data gets a fresh entity
            // after every add, so the next fetch fills a new object instead of overwriting the one
            // already in the list.
            bool isLast = gcrec.FetchFirst(0, false);
            while (isLast)
            {
                gcrec.Data.RepositoryQualifiedName = QName;
                eqlist.Add(gcrec.Data);
                gcrec.Data = new EQEquipmentList();

                isLast = gcrec.FetchNext(0, false);
            }

            return eqlist;
        }

        public override void Update(EQEquipmentList entity)
        {

            if (_fileNum != 0)
            {
                GenericRecord<EQEquipmentList> eqListRecord = new GenericRecord<EQEquipmentList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                { Data = new EQEquipmentList() { PrimaryKey = entity.PrimaryKey } };

                // Concurrency check: the stored timestamp must equal the entity's. On a match the
                // entity replaces the stored data and is written, then the record is read again
                // without checking the result. On a mismatch the locks are released and the stored
                // copy is attached to the exception. A missing key throws with no object.
                if (eqListRecord.FetchEQ(0, true))
                {
                    // Concurrency Check
                    if (eqListRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        eqListRecord.Data = entity;
                        eqListRecord.Update();
                        eqListRecord.FetchEQ(0, false);
                    }
                    else
                    {
                        eqListRecord.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  EQEquipmentList has changed."), eqListRecord.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  EQEquipmentList has changed."), null);
                }
            }
        }

        /// <summary>
        /// Turns the property name into a field name through the data mapper, then reads the
        /// field's length from the file dictionary. A file number of 0, or any exception along the
        /// way, returns 0.
        /// </summary>
        public ushort GetFieldLength<EQEquipmentList>(string propertyName)
        {
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<EQEquipmentList> _rec = new GenericRecord<EQEquipmentList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int _fieldNum = _rec.Dictionary.GetFieldNum(fieldName);
                    fieldLength = (ushort)_rec.Dictionary.GetFieldDef(_fieldNum).FieldLength;
                }
                catch (Exception)
                {
                }
            }
            return fieldLength;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            string value;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out value);
            return value;
        }

        /// <summary>
        /// Marks a new entity as belonging to this repository and puts it in the Initialize edited
        /// state.
        /// </summary>
        public override void Initialize(EQEquipmentList entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Initialize;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Created on first use and then shared by every later call on this instance.
        /// </summary>
        private AcctgInfra.EQEquipmentListDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new AcctgInfra.EQEquipmentListDataMapper());
            }
        }
    }
}
