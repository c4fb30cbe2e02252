using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for job records, stored as record number 1 of MASTER.JCM, using a reduced set of
    /// fields.
    /// </summary>
    public class JCJobThinRepository : RepositoryBase<JCJobThin, JCJobThinKey>, IJCJobThinRepository
    {
        #region Private Variables

        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCJobThinRepository";
        private JCJobThinDataMapper _dataMapper;
        private const int RecordNum = 1;

        /// <summary>
        ///   This property clashes with the human readable standards. 
        ///   Generation of this PropertyDescription dictionary for various Entities was done without due consideration 
        ///   which is causing issue during Investigation of Production Issues. 
        ///   To prevent business logic exception due to this current property we are adding a new dictionary.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Job","Job" },
            {"Description","Description" },
            {"Status","Status" },
            {"Use_PJ_Change_Management","Use PJ Change Management" },
            {"Extras", "Extras" },
            {"Daily_Entry_Control","Daily Entry Control" },
            {"Certified_Project","Certified Project" },
            {"Operator_Stamp","Operator Stamp" },
            {"Row_ID","Row ID" },
            {"Row_Version","Row Version" }
        };

        #endregion Private Variables

        #region Constructors

        public JCJobThinRepository()
        {
        }

        public JCJobThinRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }
        #endregion Constructors

        #region Public Methods

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public bool Exists(JCJobThinKey key)
        {
            if (_fileNum == 0)
            {
                return false;
            }

            var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCJobThin { PrimaryKey = key } };
            return record.Exists();
        }

        public override JCJobThin Get(JCJobThinKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCJobThin { PrimaryKey = key } };
                if (record.FetchEQ())
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public override void Add(JCJobThin entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            // Row_ID is cleared before inserting so the stored row does not take an identifier
            // carried on the caller's entity.
            entity.Row_ID = null;

            var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            record.Insert();
            if (!record.FetchEQ())
            {
                throw new DataException(string.Format("Data Conflict: {0} could not be added.", typeof(JCJobThin).Name));
            }
        }

        public override void Remove(JCJobThinKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCJobThin { PrimaryKey = key } };
                // Takes a lock when the record exists, then deletes it. A missing job is ignored
                // without an error.
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(JCJobThin entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCJobThin { PrimaryKey = entity.PrimaryKey } };
            if (record.FetchEQ(0, true))
            {
                // Optimistic concurrency check. A changed DateTimeStamp means the record was saved
                // since the caller read it. The lock taken by the fetch is released before
                // throwing.
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }

                // Row_ID must match the stored row, so an update cannot move data onto a different
                // row's identity. Equals is called on the stored value, so that value must not be
                // null.
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }

                record.Data = entity;
                record.Update();
                // The record is re-read after writing so it holds what was actually stored.
                record.FetchEQ();
            }
            else
            {
                // Unlike the batch repository, a missing job is reported as not existing rather
                // than as changed.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} does not exist.", typeof(JCJobThin).Name), null);
            }
        }

        /// <summary>
        ///   Returns the defined length of a field of type Alpha.  The length returned does not include the byte for null character.
        /// </summary>
        public ushort GetFieldLength<JCJobThin>(string propertyName)
        {
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            // Unlike the base class, nothing is cached here, so the data dictionary is read again
            // on every call.
            FieldDef fieldDef = new FieldDef();

            if (_fileNum != 0)
            {
                // The following will throw an exception in the event that the property name is not found.  In cases where an exception is thrown, we 
                // will ignore the exception and return the default fieldDef with LengthValue of zero. This is indicative of a case where the
                // property is not a valid field.  For example, in 'AccountWithUserFieldsExtended" we have added "IsChanged", "IsValid", and 
                // "IsDeleted" properties which are not valid fields in the account file.
                try
                {
                    var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldname = DataMapper.GetFieldMapping(propertyName);
                    int fieldnum = record.Dictionary.GetFieldNum(fieldname);
                    fieldDef = record.Dictionary.GetFieldDef(fieldnum);
                }
                catch (Exception)
                {
                    // There are properties in the entities that do not map back to a field in the file.  For those, return the default fieldDef
                    // indicating that it is not a valid field definition.
                }
            }

            return fieldDef;
        }

        /// <summary>
        ///   Returns the growable Alpha Field Item for the given itemNumber of the
        ///   field for the given propertyName.  Useful for masking and combos.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha itemDef = new ItemAlpha();

            if (_fileNum != 0)
            {
                // The following will throw an exception in the event that the property name is not found.  In cases where an exception is thrown, we 
                // will ignore the exception and return the default fieldDef with LengthValue of zero. This is indicative of a case where the
                // property is not a valid field.  For example, in 'AccountWithUserFieldsExtended" we have added "IsChanged", "IsValid", and 
                // "IsDeleted" properties which are not valid fields in the account file.
                try
                {
                    var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldname = DataMapper.GetFieldMapping(propertyName);
                    int fieldnum = record.Dictionary.GetFieldNum(fieldname);
                    itemDef = record.Dictionary.GetItemAlpha(fieldnum, itemNumber);
                    // Stamps the item with its file, field and item number so a caller can tell
                    // where the item came from.
                    itemDef.FieldID = fieldnum;
                    itemDef.FileID = _fileNum;
                    itemDef.ItemID = itemNumber;
                }
                catch (Exception)
                {
                    // There are properties in the entities that do not map back to a field in the file.  For those, return the default 
                    // itemDef indicating that it is not a valid item definition.
                }
            }

            return itemDef;
        }

        /// <summary>
        ///   Returns a list of growable Alpha Field Items for the given propertyName.  
        ///   Useful for masking and combos.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> itemList = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                // The following will throw an exception in the event that the property name is not found.  In cases where an exception is thrown, we 
                // will ignore the exception and return the default fieldDef with LengthValue of zero. This is indicative of a case where the
                // property is not a valid field.  For example, in 'AccountWithUserFieldsExtended" we have added "IsChanged", "IsValid", and 
                // "IsDeleted" properties which are not valid fields in the account file.
                try
                {
                    // We will open the record to the primary index.  This doesn't really matter since we don't use it anyway.  We just need an instance of a
                    // record so we can extract the data dictionary.
                    var record = new GenericRecord<JCJobThin>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldname = DataMapper.GetFieldMapping(propertyName);
                    int fieldnum = record.Dictionary.GetFieldNum(fieldname);

                    FieldDef field = record.Dictionary.GetFieldDef(fieldnum);
                    // Item numbers run from 1 to NumItems inclusive. A field with no items gives
                    // an empty list.
                    for (int itemNumber = 1; itemNumber <= field.NumItems; itemNumber++)
                    {
                        ItemAlpha itemDef = record.Dictionary.GetItemAlpha(fieldnum, itemNumber);
                        itemDef.FieldID = fieldnum;
                        itemDef.FileID = _fileNum;
                        itemDef.ItemID = itemNumber;
                        itemList.Add(itemDef);
                    }
                }
                catch (Exception)
                {
                    // There are properties in the entities that do not map back to a field in the file.  For those, return the default fieldDef
                    // indicating that it is not a valid field definition.
                }
            }

            return itemList;
        }
        /// <summary>
        /// Return the description of the db.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            // TryGetValue would itself throw on a null key. This check only makes the failure
            // explicit.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string descriptionOut;
            // An unknown property name gives null, not an exception.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out descriptionOut);
            return descriptionOut;
        }

        public override void Initialize(JCJobThin entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Add;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            throw new NotImplementedException();
        }
        #endregion Public Methods

        #region Public Properties

        public override string QualifiedName => QName;

        private JCJobThinDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCJobThinDataMapper());

        #endregion Public Properties
    }
}
