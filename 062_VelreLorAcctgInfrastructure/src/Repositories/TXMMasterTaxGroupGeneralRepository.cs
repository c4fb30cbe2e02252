/*
 * Reads and writes tax group records through GenericRecord, building a new record object on every
 * call. Each call uses the file number and data folder set by a constructor or by OpenSession; the
 * connection constructors get that number for MASTER.TXM. Every data method checks the file number
 * first and, when it is 0, does nothing and returns false, null, a default value or an empty list.
 * After an insert or update, the record is fetched again by its primary key, and an update is
 * rejected when the stored DateTimeStamp or Row_ID differs from the incoming entity. Field
 * metadata goes from property name to field name through the lazily built data mapper, then to a
 * field number and definition through the record's dictionary.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    public class TXMMasterTaxGroupGeneralRepository : RepositoryBase<TXMMasterTaxGroupGeneral, TXMMasterTaxGroupGeneralKey>, ITXMMasterTaxGroupGeneralRepository
    {
        #region Constants

        /// <summary>
        /// Returned by QualifiedName, and stamped onto entities fetched by Get, so both name the
        /// repository with the same string.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.TXMMasterTaxGroupGeneralRepository";
        /// <summary>
        /// Passed unchanged to every GenericRecord this class creates.
        /// </summary>
        private const int RecordNum = 2;

        #endregion Constants

        #region Fields

        private TXMMasterTaxGroupGeneralDataMapper _dataMapper;

        /// <summary>
        /// Caches field definitions by property name; an entry is added only after a lookup
        /// succeeds, so a failed lookup is tried again on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Read only by GetHumanReadableDescription; keys are property names, values are their
        /// display labels.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Tax_Group", "Tax Group"},
            {"Description", "Description"},
            {"Compound_Tax_Rates", "Compound Tax Rates"},
            {"Total_Group_Percent", "Total Group Percent"},
            {"State", "State"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"}
        };

        #endregion Fields

        #region Constructors

        public TXMMasterTaxGroupGeneralRepository()
        {
        }

        /// <summary>
        /// The data folder string and MASTER.TXM file number come from the connection and go
        /// through OpenSession, which wraps the folder in a new DataFolder.
        /// </summary>
        public TXMMasterTaxGroupGeneralRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.TXM", 0));
        }

        /// <summary>
        /// Unlike the single-argument constructor, this one keeps the supplied folder object as it
        /// is and does not call OpenSession.
        /// </summary>
        public TXMMasterTaxGroupGeneralRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }
            _fileNum = connect.GetFileNum("MASTER.TXM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        #endregion Constructors

        #region ITXMMasterTaxGroupGeneralRepository Implementation

        /// <summary>
        /// Opens the session.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Wraps the folder path in an engine-mode DataFolder; the file number is stored as
            // given, and 0 makes every data method below a no-op.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Engine, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// Exists the specified key.
        /// </summary>
        public bool Exists(TXMMasterTaxGroupGeneralKey key)
        {
            if (_fileNum == 0)
            {
                return false;
            }

            // Only the primary key is set, which gives the existence check the key value it looks
            // for.
            var specificRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
            {
                Data = new TXMMasterTaxGroupGeneral {PrimaryKey = key}
            };

            // Unlike Remove, this check passes false as its second argument.
            return specificRecord.Exists(0, false);
        }

        /// <summary>
        /// Gets the specified key.
        /// </summary>
        public override TXMMasterTaxGroupGeneral Get(TXMMasterTaxGroupGeneralKey key)
        {
            if (_fileNum != 0)
            {
                // A key-only entity is enough; on a match FetchEQ fills Data with the stored
                // values.
                var specificRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
                {
                    Data = new TXMMasterTaxGroupGeneral { PrimaryKey = key }
                };

                if (specificRecord.FetchEQ(0, false))
                {
                    specificRecord.Data.RepositoryQualifiedName = QName;
                    return specificRecord.Data;
                }
            }
            // Returned both when no file is open and when no record matches the key.
            return null;
        }

        /// <summary>
        /// Adds the specified entity.
        /// </summary>
        public override void Add(TXMMasterTaxGroupGeneral entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            entity.Row_ID = null;  // let RepositoryBase calculate

            var mainRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
            {
                Data = entity   //pass the data that we want to insert into our new record
            };

            // The fetch that follows confirms the insert by looking up the entity's key; if no
            // record is found, a DataException is thrown.
            mainRecord.Insert();
            if (!mainRecord.FetchEQ(0, false))
            {
                throw new DataException(string.Format("Data Conflict: TXMMasterTaxGroupGeneral could not be added."));
            }
        }

        /// <summary>
        /// Same steps as Add, but the record's Data is returned after the confirming fetch, and
        /// null is returned when no file is open.
        /// </summary>
        public override TXMMasterTaxGroupGeneral AddWithReturn(TXMMasterTaxGroupGeneral entity)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            entity.Row_ID = null;  // let RepositoryBase calculate

            var mainRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
            {
                Data = entity   //pass the data that we want to insert into our new record
            };

            mainRecord.Insert();
            if (!mainRecord.FetchEQ(0, false))
            {
                throw new DataException(string.Format("Data Conflict: TXMMasterTaxGroupGeneral could not be added."));
            }
            return mainRecord.Data;
           
        }
        /// <summary>
        /// Removes the specified key.
        /// </summary>
        public override void Remove(TXMMasterTaxGroupGeneralKey key)
        {
            // A missing key or a file number of 0 is ignored without error, so removing twice is
            // harmless.
            if (_fileNum != 0)
            {
                GenericRecord<TXMMasterTaxGroupGeneral> mainRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
                {
                    Data = new TXMMasterTaxGroupGeneral { PrimaryKey = key }
                };

                // Delete is reached only when the key is found, so it always acts on the record
                // this existence check matched.
                if (mainRecord.Exists(0, true))
                {
                    mainRecord.Delete();
                }
            }
        }
        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        public override void Update(TXMMasterTaxGroupGeneral entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            // The stored record is fetched first so its DateTimeStamp and Row_ID can be compared
            // with the incoming entity before anything is written.
            GenericRecord<TXMMasterTaxGroupGeneral> updateRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
            {
                Data = new TXMMasterTaxGroupGeneral { PrimaryKey = entity.PrimaryKey }
            };

            if (updateRecord.FetchEQ(0, true))
            {
                // If another writer saved the record after the caller read it, the timestamps
                // differ. The stored record goes with the exception so the caller can see the
                // current values.
                if (!updateRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    // This releases record locks before throwing, since the fetch above passed
                    // true and the method leaves without writing.
                    updateRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), updateRecord.Data);
                }

                // An entity that kept the key but carries a different Row_ID is refused, even when
                // its timestamp matches.
                if (!updateRecord.Data.Row_ID.Equals(entity.Row_ID))
                {
                    updateRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), updateRecord.Data);
                }

                updateRecord.Data = entity;   //just send the new data to the record handler
                updateRecord.Update();      //the write to disk
                updateRecord.FetchEQ(0, false);      //reposition to the record based on the new information
            }
            else
            {
                // Raised with a null object because there is no stored record to report.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  TXMMasterTaxGroupGeneral does not exist."), null);
            }
        }

        /// <summary>
        /// Follows the same checks and write as Update, then returns the record as re-read after
        /// the write rather than the entity passed in.
        /// </summary>
        public TXMMasterTaxGroupGeneral UpdateWithReturn(TXMMasterTaxGroupGeneral entity)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            GenericRecord<TXMMasterTaxGroupGeneral> updateRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
            {
                Data = new TXMMasterTaxGroupGeneral { PrimaryKey = entity.PrimaryKey }
            };

            if (updateRecord.FetchEQ(0, true))
            {
                if (!updateRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    updateRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), updateRecord.Data);
                }

                if (!updateRecord.Data.Row_ID.Equals(entity.Row_ID))
                {
                    updateRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), updateRecord.Data);
                }

                updateRecord.Data = entity;   //just send the new data to the record handler
                updateRecord.Update();      //the write to disk
                updateRecord.FetchEQ(0, false);      //reposition to the record based on the new information
                // This is the Data left by the re-fetch, so it shows the values as stored.
                return updateRecord.Data;
            }
            else
            {
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  TXMMasterTaxGroupGeneral does not exist."), null);
            }

        }

        /// <summary>
        /// Gets the length of the field.
        /// </summary>
        public ushort GetFieldLength(string propertyName)
        {
            // Narrows the definition's length to ushort.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// Gets the field def.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            // Cache hit; no record or dictionary lookup is made.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            var fieldDef = default(FieldDef);
            if (_fileNum != 0)
            {
                // Any exception in the mapping or dictionary lookup is caught. The default
                // FieldDef is then returned and the cache stays unchanged.
                try
                {
                    var mainRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null);

                    // The mapper turns the property name into a field name, and the record's
                    // dictionary then turns that into a field number.
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = mainRecord.Dictionary.GetFieldNum(fieldName);

                    fieldDef = mainRecord.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                }
            }
            return fieldDef;
        }

        /// <summary>
        /// Gets the item value.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            // Stays default when no file is open or any step throws.
            var itemAlpha = default(ItemAlpha);
            if (_fileNum != 0)
            {
                try
                {
                    var mainRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null);

                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = mainRecord.Dictionary.GetFieldNum(fieldName);

                    itemAlpha = mainRecord.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // The dictionary item is stamped with its field, file and item numbers so
                    // callers can tell where it came from.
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
        /// Gets all items.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var itemAlphaList = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var mainRecord = new GenericRecord<TXMMasterTaxGroupGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper, null);

                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = mainRecord.Dictionary.GetFieldNum(fieldName);
                    FieldDef fieldDef = mainRecord.Dictionary.GetFieldDef(fieldNum);

                    // Items are numbered from 1 to NumItems inclusive; for example, NumItems of 3
                    // yields items 1, 2 and 3, and NumItems of 0 yields an empty list.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        ItemAlpha itemAlpha = mainRecord.Dictionary.GetItemAlpha(fieldNum, i);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;

                        itemAlphaList.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                }
            }
            return itemAlphaList;
        }

        /// <summary>
        /// Gets the human readable description.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string value;
            // An unknown property leaves value null, so null is returned; for example, "Row_ID"
            // gives "Row ID" and "Foo" gives null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out value);
            return value;
        }

        /// <summary>
        /// Initializes the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Initialize(TXMMasterTaxGroupGeneral entity)
        {
            // Marks a fresh entity as NEW and tags it with the same qualified name that Get
            // applies to fetched entities.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.NEW;
        }

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        /// <summary>
        /// Gets the name of the qualified.
        /// </summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        #endregion ITXMMasterTaxGroupGeneralRepository Implementation

        #region Private Properties
        private TXMMasterTaxGroupGeneralDataMapper DataMapper
        {
            // Built on first use and reused afterwards; the mapper is given this repository's
            // GetFieldDef as a callback, and GetFieldDef in turn uses this property.
            get { return _dataMapper ?? (_dataMapper = new TXMMasterTaxGroupGeneralDataMapper(GetFieldDef)); }
        }
        #endregion Private Properties
    }
}
