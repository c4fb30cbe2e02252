/*
 * Reads and writes equipment records in the "MASTER.EQM" data file through GenericRecord, always
 * using record number 1. The constructors that take a connection, and OpenSession, set _fileNum
 * and _dataFolder. When _fileNum is 0, every data method returns a default instead: false, null,
 * no change, or an empty result. Each operation opens a short-lived GenericRecord, seeds it with a
 * key or an entity, and converts fields through a lazily built data mapper. The mapper is handed
 * GetFieldDef, and GetFieldDef in turn asks the mapper for field names, so field definitions are
 * looked up and cached per property name. Update refuses to overwrite a row whose DateTimeStamp or
 * Row_ID differs from the caller's copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class EQMEquipmentRepository : RepositoryBase<EQMEquipment, EQMEquipmentKey>, IEQMEquipmentRepository
    {                
        /// <summary>
        /// Stamped onto each fetched entity as RepositoryQualifiedName and returned by
        /// QualifiedName, so an entity can be matched back to this repository.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.EQMEquipmentRepository";
        
        /// <summary>
        /// Passed as the record number to every GenericRecord this class creates; the GLM
        /// repositories show several entity types sharing one file under different numbers.
        /// </summary>
        private const int RecordNum = 1;

        /// <summary>
        /// Built on first use by the DataMapper property; do not read it directly.
        /// </summary>
        private EQMEquipmentDataMapper _dataMapper;
        
        /// <summary>
        /// A dictionary that caches the fieldDef for specified properties.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
                                
        /// <summary>
        /// Maps property names to display labels for GetHumanReadableDescription; a property
        /// missing here yields null rather than an error.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
                                            {"Equipment", "Equipment"}, 
                                            {"Description", "Description"}, 
                                            {"Operator_Stamp", "Operator Stamp"}, 
                                            {"Row_ID", "Row ID"}, 
                                            {"Row_Version", "Row Version"}
                                            };        
                                             
        /// <summary>
        /// Sets nothing, so OpenSession must be called before any data method can reach a file.
        /// </summary>
        public EQMEquipmentRepository()
        {
        }

        public EQMEquipmentRepository(IPervasiveConnect connection)
        {
            // The string folder path is wrapped by OpenSession in a DataFolder with standard
            // cursor mode.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.EQM"));
        }

        /// <summary>
        /// Reuses a caller-supplied virtual data folder instead of opening one from a path; both
        /// arguments must be non-null.
        /// </summary>
        public EQMEquipmentRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            _fileNum = connect.GetFileNum("MASTER.EQM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        
        /// <summary>
        /// Replaces both the folder and the file number; passing a fileNum of 0 turns every data
        /// method into a no-op.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Standard);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Does the entity with the specified key exist?
        /// </summary>
        /// <param name="key">primary key for the item whose existence you need to check.</param>
        /// <returns></returns>
        public bool Exists(EQMEquipmentKey key)
        {
            if (_fileNum == 0)
            {
                return false;
            }

            // The seeded entity carries only the primary key, which is all the lookup needs.
            using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new EQMEquipment() {PrimaryKey = key} })
            {
                return (record.Exists(0));
            }
           
        }
        
        public override EQMEquipment Get(EQMEquipmentKey key)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new EQMEquipment() {PrimaryKey = key}})
            {
                if (record.FetchEQ(0))
                {
                    // Only entities that are actually found get the qualified name; a miss returns
                    // null.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }

                return null;
            }
        }     
        
        public override void Add(EQMEquipment entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            // Blank out any of auto-populated fields that might currently have some information in it... e.g. Row_ID!
            entity.Row_ID = null;
            using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity})
            {
                // After inserting, the row is read back by its key; if that read fails, the insert
                // is reported as a DataException.
                record.Insert();
                if (!record.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: EQMEquipment could not be added."));
                }
            }
        }

        public override void Remove(EQMEquipmentKey key)
        {
             if (_fileNum == 0)
             {
                return;
             }

            using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new EQMEquipment() {PrimaryKey = key} })
            {
                // The true flag matches the read Update makes before changing a row; a missing key
                // is ignored, with nothing removed and no error.
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }   
         
        public override void Update(EQMEquipment entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            // The stored row is fetched into a fresh entity so that it can be compared with the
            // caller's copy before anything is written.
            using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new EQMEquipment() { PrimaryKey = entity.PrimaryKey } })
            {
                if (record.FetchEQ(0, true))
                {                    
                    // Optimistic check: if the caller loaded the row at stamp T1 and someone else
                    // has since saved it at T2, T1 no longer equals T2 and the update is refused;
                    // the stored row goes back in the exception.
                    if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        // Records are unlocked before each throw, so a refused update does not
                        // leave the row held after the fetch-for-change.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                    }
                    // Row_ID identifies the physical row, so an entity whose Row_ID differs from
                    // the stored one cannot be written over it.
                    if (!record.Data.Row_ID.Equals(entity.Row_ID))
                    {
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                    }
                    
                    // The caller's entity replaces the fetched data, so every field it holds is
                    // written.
                    record.Data = entity;
                    record.Update();
                    // Re-reads the row after the write; the result of this read is not checked.
                    record.FetchEQ(0);
                }
                else
                {
                    // A missing row is an error here, unlike Remove, and no stored object
                    // accompanies it.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  EQMEquipment does not exist."), null);
                }
            }            
        }
        
        /// <summary>
        /// Narrows the field length to ushort; if the definition could not be loaded, this is
        /// whatever a new FieldDef holds.
        /// </summary>
        public ushort GetFieldLength(string propertyName)
        {
            var field = GetFieldDef(propertyName);
            return (ushort)field.FieldLength;
        }
        
        /// <summary>
        /// Successful lookups are cached by property name, so later calls skip the file. Failures
        /// are not cached and are retried on the next call; they return an unfilled FieldDef rather
        /// than throwing.
        /// </summary>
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
                    // The record carries no Data; it is opened only to reach the file's field
                    // dictionary.
                    using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper))
                    {
                        var fieldMapping = DataMapper.GetFieldMapping(propertyName);
                        // Resolves in two steps, property name to field name through the mapper,
                        // then field name to field number in the dictionary.
                        int fieldNum = record.Dictionary.GetFieldNum(fieldMapping);
                        fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                        _fieldDefs.Add(propertyName, fieldDef);
                    }
                }
                catch (Exception)
                {
                }
            }

            return fieldDef;
        }
        
        /// <summary>
        /// Fetches the text of one numbered item of a field and stamps it with the field, file and
        /// item numbers, so a caller can tell where it came from. Any failure yields an empty
        /// ItemAlpha.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {            
            ItemAlpha itemAlpha = new ItemAlpha();            
            if (_fileNum != 0)
            {
                try
                {
                    using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper))
                    {
                        var fieldMapping = DataMapper.GetFieldMapping(propertyName);
                        int fieldNum = record.Dictionary.GetFieldNum(fieldMapping);
                        itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = itemNumber;
                    }
                }
                catch (Exception)
                {
                    //default empty result due to exception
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
                    using (var record = new GenericRecord<EQMEquipment>(_fileNum, _dataFolder, RecordNum, DataMapper))
                    {
                        var fieldMapping = DataMapper.GetFieldMapping(propertyName);
                        int fieldNum = record.Dictionary.GetFieldNum(fieldMapping);
                        FieldDef fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                        // Item numbers run from 1 through NumItems inclusive; for example,
                        // NumItems 3 yields items 1, 2 and 3.
                        for (int itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
                        {
                            ItemAlpha itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNum);
                            itemAlpha.FieldID = fieldNum;
                            itemAlpha.FileID = _fileNum;
                            itemAlpha.ItemID = itemNum;
                            itemAlphas.Add(itemAlpha);
                        }
                    }
                }
                catch (Exception)
                {
                    //default empty result due to exception
                }
            }
                      
            return itemAlphas;
         }
         
        /// <summary>
        /// A null name throws. An unknown name returns null; for example, "Operator_Stamp" returns
        /// "Operator Stamp".
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
                throw new System.ArgumentNullException(nameof(propertyName));
            
            
            string returnValue;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out returnValue);
            
            return returnValue;
        }
        
        public override void Initialize(EQMEquipment entity)
        {
            // Marks a new entity as an insert candidate tied to this repository.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.InsertCandidate;
        }
        
        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }
		
        /// <summary>
        /// Needs no open file, since it asks only the mapper.
        /// </summary>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        /// <summary>
        /// The mapper receives GetFieldDef, so it can ask for field definitions, and GetFieldDef
        /// uses this property in turn; the first call from either side creates the mapper.
        /// </summary>
        private EQMEquipmentDataMapper DataMapper => _dataMapper ?? (_dataMapper = new EQMEquipmentDataMapper(GetFieldDef));
    }
}
