using System;
using System.Collections.Generic;
using Accounting = Sage.Data.CRE.Transactional;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.MetaData;
using VelreLor.AcctgInfrastructure.DataMappers;
using System.Collections;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository implementation for Custom Fields Records
    /// </summary>
    public class CustomFieldsRepository : RepositoryBase<CustomFields, IDictionary<string, object>>, ICustomFieldsRepository, IRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.CustomFieldsRepository";
        /// <summary>
        /// Built once, on first use of DataMapper, from the field metadata. Later changes to the
        /// dictionary are not picked up by this instance.
        /// </summary>
        private CustomFieldsDataMapper _dataMapper = null;
        private IList<IDataField> _dataFields = null;

        /// <summary>
        /// record on the customer fields file MASTER.
        /// </summary>
        private int _customFieldTableNumber = -1;

        /// <summary>
        /// Constructor which requires the customer fields record number.
        /// </summary>
        /// <param name="customFieldTableNumber">record number</param>
        public CustomFieldsRepository(int customFieldTableNumber)
        {
            _customFieldTableNumber = customFieldTableNumber;
        }

        /// <summary>
        /// Constructor which requires two parameters dataFolder, fileNumber;that are used to open the session.
        /// </summary>
        /// <param name="customFieldTableNumber"></param>
        /// <param name="dataFolder"></param>
        /// <param name="fileNum"></param>
        public CustomFieldsRepository(int customFieldTableNumber, string dataFolder, int fileNum)
        {
            _customFieldTableNumber = customFieldTableNumber;
            OpenSession(dataFolder, fileNum);
        }

        /// <summary>
        /// Constructor which requires the data folder and file number used by the repository.
        /// </summary>
        /// <param name="customFieldTableNumber"></param>
        /// <param name="dataFolder"></param>
        /// <param name="fileNum"></param>
        public CustomFieldsRepository(int customFieldTableNumber, IVirtualDataFolder dataFolder, int fileNum)
        {
            _customFieldTableNumber = customFieldTableNumber;
            _dataFolder = dataFolder;
            _fileNum = fileNum;
        }

        /// <summary>
        ///  Sets the DataFolder and FileNumber values.
        /// </summary>
        /// <param name="datafolder">Path To DataFolder</param>
        /// <param name="fileNum">File Number</param>
        public override void OpenSession(string datafolder, int fileNum)
        {
            _dataFolder = new DataFolder(datafolder, CursorMode.Manual, String.Empty, String.Empty);
            _fileNum = fileNum;
        }

        /// <summary>
        /// The fully qualified name of the repository.
        /// </summary>
        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        ///  Gets all the customer fields for the supplied key.
        ///  The key is built from the primary key of the entity for which the custom fields are returned.
        /// </summary>
        /// <example>
        ///  The key for GLAccounts will contain {"Segment1" , "Segment2" , "Segment3" , "Segment4" , "Segment5" ,"Segment6" , AcctSegDelim}
        /// </example>
        public override CustomFields Get(IDictionary<string, object> key)
        {
            GenericRecord<CustomFields> _customFieldsRecord;

            // A file number of zero means no file is open. Every public operation then does
            // nothing, and Get returns null.
            if (_fileNum == 0)
            {
                return null;
            }

            _customFieldsRecord = new GenericRecord<CustomFields>(_fileNum, _dataFolder, _customFieldTableNumber, DataMapper);
            _customFieldsRecord.Data = new CustomFields(); _customFieldsRecord.Data.PrimaryKey = key;                   // set key equal to keys we want to search for.
            _customFieldsRecord.Data.RepositoryQualifiedName = QualifiedName;
            // BeginLoadData is paired with EndLoadData only when the fetch succeeds. When no
            // record is found, the entity is discarded unended.
            _customFieldsRecord.Data.BeginLoadData();

            // The second argument is false here, so the record is fetched without a lock; Set and
            // Remove pass true to lock it before writing.
            if (_customFieldsRecord.FetchEQ(0, false))
            {
                _customFieldsRecord.Data.EndLoadData();

                return _customFieldsRecord.Data;
            }
            return null;
        }

        /// <summary>
        /// Adds or updates a customer field record.
        /// </summary>
        /// <param name="customFields">Entity to be added or updated.</param>
        public void Set(CustomFields customFields)
        {
            GenericRecord<CustomFields> _customFieldsRecord;

            if (_fileNum == 0)
            {
                return;
            }

            _customFieldsRecord = new GenericRecord<CustomFields>(_fileNum, _dataFolder, _customFieldTableNumber, DataMapper);
            _customFieldsRecord.Data = new CustomFields(); _customFieldsRecord.Data.PrimaryKey = customFields.PrimaryKey;// set key equal to keys we want to search for.
            _customFieldsRecord.Data.RepositoryQualifiedName = QualifiedName;
            // Locks the existing record so the update that follows applies to the row just read.
            if (_customFieldsRecord.FetchEQ(0, true))
            {
                // The stored stamp is copied onto the caller's entity before the update. This
                // overwrites whatever stamp the caller held, so Set never reports a concurrent
                // change.
                customFields.DateTimeStamp = _customFieldsRecord.Data.DateTimeStamp; // set new entity dateTime stamp equal as the on loaded from database
                _customFieldsRecord.Data = customFields;                            // Set Entity to update in custom file
                _customFieldsRecord.Update();                                       // Update the record with new data
            }
            else
            {
                // A key that is not found means insert. Set therefore acts as an upsert, and
                // calling it twice with the same key leaves one record.
                _customFieldsRecord.Data = customFields;                            // Set Entity to insert into custom file
                _customFieldsRecord.Insert();                                       // Record with key does not exist, insert new record.
            }
        }

        /// <summary>
        /// Removes a customer field record.
        /// </summary>
        /// <param name="key">Key of the record to be removed.</param>
        public override void Remove(IDictionary<string, object> key)
        {
            GenericRecord<CustomFields> _customFieldsRecord;

            if (_fileNum == 0)
            {
                return;
            }

            _customFieldsRecord = new GenericRecord<CustomFields>(_fileNum, _dataFolder, _customFieldTableNumber, DataMapper);
            _customFieldsRecord.Data = new CustomFields(); _customFieldsRecord.Data.PrimaryKey = key;// set key equal to keys we want to remove.
            _customFieldsRecord.Data.RepositoryQualifiedName = QualifiedName;
            // Removing a key that does not exist is a silent no-op.
            if (_customFieldsRecord.FetchEQ(0, true))
            {
                _customFieldsRecord.Delete(); // Record with key exists, delete it.
            }
        }

        // Gathers information from the dictionary file
        public IList<IDataField> FetchCustomFieldsMetaData()
        {
            XioDictionary _dic;
            RecordDef _recDef;
            FieldDef _fDef;

            int startRecord;
            int numberOfFields;

            // The metadata is cached for the life of the repository. Only the first call reads the
            // dictionary file.
            if (_dataFields == null)
            {
                _dic = new XioDictionary(_dataFolder, _fileNum);
                _recDef = _dic.GetRecordDef(_customFieldTableNumber);

                startRecord = _recDef.StartField;
                numberOfFields = _recDef.NumFields;

                _dataFields = new List<IDataField>();

                // Field numbers run contiguously from StartField. For example, StartField 40 with
                // NumFields 5 visits fields 40 to 44.
                for (int i = startRecord; i < startRecord + numberOfFields; i++)
                {
                    _fDef = _dic.GetFieldDef(i);

                    // Fields flagged NoReport are left out of the list, and so are never given to
                    // the data mapper.
                    if (!_fDef.NoReport)
                    {
                        if ((_fDef.FieldType == "X_RADIO") ||
                            (_fDef.FieldType == "X_LIST") ||
                            (_fDef.FieldType == "X_COMBO"))
                        {
                            List<string> dropDownValues = new List<string>();

                            // Item indexes are 1-based and inclusive of NumItems.
                            for (int j = 1; j <= _fDef.NumItems; ++j)
                            {
                                ItemAlpha itemAlpha = _dic.GetItemAlpha(i, j);
                                dropDownValues.Add(itemAlpha.ItemDesc);
                            }

                            _dataFields.Add(new CustomField(_fDef, dropDownValues));
                        }
                        else
                        {
                            _dataFields.Add(new CustomField(_fDef));
                        }
                    }
                }
            }

            return _dataFields;
        }

        /// <summary>
        /// Gets a reference to the Data Mapper.
        /// </summary>
        public CustomFieldsDataMapper DataMapper
        {
            get
            {
                // Building the mapper triggers the metadata read. _fileNum and _dataFolder must
                // therefore be set before the first fetch.
                return _dataMapper ?? (_dataMapper = new CustomFieldsDataMapper(FetchCustomFieldsMetaData()));
            }
        }
    }
}
