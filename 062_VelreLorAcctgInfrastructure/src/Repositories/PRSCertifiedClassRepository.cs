/*
 * Reads and writes certified-class rows in record type 17 of the file that the connection resolves
 * for "SYSTEM.PRS", and exposes field metadata for those rows. Each data and metadata method
 * builds a fresh GenericRecord from the shared file number, data folder, record number and lazily
 * built data mapper, so a session must be opened or supplied through a constructor first. A file
 * number of 0 means no file is open: reads return false, null or defaults, and writes return
 * without doing anything. Field definitions are cached per property name after the first
 * successful lookup, and the data mapper receives GetFieldDef so it reads through that cache.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using VelreLor.AccountingCore.Interfaces;
    public class PRSCertifiedClassRepository : RepositoryBase<VelreLor.AccountingCore.Entities.PRSCertifiedClass, VelreLor.AccountingCore.Entities.PRSCertifiedClassKey>, VelreLor.AccountingCore.Interfaces.IPRSCertifiedClassRepository
    {
        /// <summary>
        /// Stamped onto fetched and initialized entities as RepositoryQualifiedName, and returned
        /// by QualifiedName.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRSCertifiedClassRepository";
        /// <summary>
        /// Passed as the record number to every GenericRecord built in this class.
        /// </summary>
        private const int RecordNum = 17;
        private VelreLor.AcctgInfrastructure.DataMappers.PRSCertifiedClassDataMapper _dataMapper;
        /// <summary>
        /// Filled only by GetFieldDef after a lookup succeeds; failed lookups are never stored, so
        /// they are tried again on the next call.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, Sage.Data.CRE.Transactional.FieldDef> _fieldDefs = new System.Collections.Generic.Dictionary<string, Sage.Data.CRE.Transactional.FieldDef>();

        /// <summary>
        /// Read by GetHumanReadableDescription; keys are property names with underscores and values
        /// are their display text, e.g. "Row_ID" maps to "Row ID".
        /// </summary>
        public readonly System.Collections.Generic.Dictionary<string, string> PropertyDescriptionMappingDictionary = new System.Collections.Generic.Dictionary<string, string>() { { "Certified_Class", "Certified Class" }, { "Description", "Description" }, { "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" } };

        /// <summary>
        /// Constructor
        /// </summary>
        public PRSCertifiedClassRepository()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PRSCertifiedClassRepository(VelreLor.AccountingCore.Interfaces.IPervasiveConnect connection)
        {
            // Opens its own read-only data folder at the connection's path through OpenSession
            // instead of taking one from the caller.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PRSCertifiedClassRepository(VelreLor.AccountingCore.Interfaces.IPervasiveConnect connect, Sage.Data.CRE.Transactional.IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new System.ArgumentNullException("connect");
            }
            // Unlike the single-argument constructor, this skips OpenSession and uses the supplied
            // data folder as given; both arguments must be non-null.
            _fileNum = connect.GetFileNum("SYSTEM.PRS", 0);
            _dataFolder = (dataFolder ?? throw new System.ArgumentNullException("dataFolder"));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Each call replaces the current data folder with a new one in read-only cursor mode.
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.ReadOnly, "", "");
            _fileNum = fileNum;
        }

        public bool Exists(VelreLor.AccountingCore.Entities.PRSCertifiedClassKey key)
        {
            // With no open file, the row is reported absent and the data folder is not touched.
            if (_fileNum == 0)
            {
                return false;
            }
            // Only the key is set on the probe entity, because only the key is needed to look for
            // the row.
            Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new VelreLor.AccountingCore.Entities.PRSCertifiedClass { PrimaryKey = key } };
            return record.Exists(0, false);
        }

        public override VelreLor.AccountingCore.Entities.PRSCertifiedClass Get(VelreLor.AccountingCore.Entities.PRSCertifiedClassKey key)
        {
            if (_fileNum != 0)
            {
                Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new VelreLor.AccountingCore.Entities.PRSCertifiedClass { PrimaryKey = key } };
                // The fetched entity is tagged with QName before it is returned; no match, or no
                // open file, yields null.
                if (record.FetchEQ(0, false))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(VelreLor.AccountingCore.Entities.PRSCertifiedClass entity)
        {
            if (_fileNum == 0)
            {
                return;
            }
            // Clears any Row_ID the caller set before inserting, which changes the caller's own
            // entity object.
            entity.Row_ID = null;
            Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            record.Insert();
            // Reads the row back by key after inserting; if it cannot be found, the insert is
            // treated as failed and a DataException is raised.
            if (!record.FetchEQ(0, false))
            {
                throw new System.Data.DataException(string.Format("Data Conflict: PRSCertifiedClass could not be added."));
            }
        }

        public override void Remove(VelreLor.AccountingCore.Entities.PRSCertifiedClassKey key)
        {
            // Deletes only when the key is found; a missing key or no open file makes this call do
            // nothing.
            if (_fileNum != 0)
            {
                Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new VelreLor.AccountingCore.Entities.PRSCertifiedClass { PrimaryKey = key } };
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(VelreLor.AccountingCore.Entities.PRSCertifiedClass entity)
        {
            if (_fileNum == 0)
            {
                return;
            }
            // Fetches the currently stored row by the entity's key so it can be checked against
            // the caller's copy before anything is written.
            Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new VelreLor.AccountingCore.Entities.PRSCertifiedClass { PrimaryKey = entity.PrimaryKey } };
            if (record.FetchEQ(0, true))
            {
                // Optimistic concurrency check: a DateTimeStamp that differs from the caller's
                // means the row changed after the caller loaded it, so the write is refused and
                // the stored row travels in the exception.
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    // Releases record locks before throwing, so a rejected update does not leave
                    // the row held.
                    record.UnlockAllRecords();
                    throw new Sage.Data.CRE.DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }
                else if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    // Reached when the stamps match but Row_ID differs; Row_ID is treated as fixed
                    // for a row, so this write is refused as well.
                    record.UnlockAllRecords();
                    throw new Sage.Data.CRE.DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }
                else
                {
                    // The caller's entity replaces the record data as a whole, and is then written
                    // and fetched again by key.
                    record.Data = entity;
                    record.Update();
                    record.FetchEQ(0, false);
                    return;
                }
            }
            // Reached only when no row matches the key; the exception carries null because there
            // is no stored row to return.
            throw new Sage.Data.CRE.DataConflictWithObjectException(string.Format("Data Conflict:  PRSCertifiedClass does not exist."), null);
        }

        public ushort GetFieldLength(string propertyName)
        {
            // Casts the length from the cached or default definition to ushort; for a property
            // that cannot be resolved, this is the default FieldDef's length.
            return (ushort)(GetFieldDef(propertyName).FieldLength);
        }

        public Sage.Data.CRE.Transactional.FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }
            // This default is returned when no file is open or the lookup throws; it is not
            // cached, so the next call tries the lookup again.
            Sage.Data.CRE.Transactional.FieldDef fd = new Sage.Data.CRE.Transactional.FieldDef();
            if (this._fileNum != 0)
            {
                try
                {
                    Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> genericRecord = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    // Resolves the property name to its mapped field, then to the field number in
                    // the record's dictionary, then to its definition; any failure along this
                    // chain is swallowed.
                    var fieldMapping = this.DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = genericRecord.Dictionary.GetFieldNum(fieldMapping);
                    fd = genericRecord.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, fd);
                }
                catch (System.Exception)
                {
                }
            }
            return fd;
        }

        public Sage.Data.CRE.Transactional.ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            // Returned unchanged when no file is open or any lookup step throws.
            Sage.Data.CRE.Transactional.ItemAlpha itm = new Sage.Data.CRE.Transactional.ItemAlpha();
            if (this._fileNum != 0)
            {
                try
                {
                    Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldMapping = this.DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldMapping);
                    itm = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // Stamps the field, file and item ids onto the result so the item records
                    // where it came from.
                    itm.FieldID = fieldNum;
                    itm.FileID = this._fileNum;
                    itm.ItemID = itemNumber;
                }
                catch (System.Exception)
                {
                }
            }
            return itm;
        }

        public System.Collections.Generic.IEnumerable<Sage.Data.CRE.Transactional.ItemAlpha> GetComboItems(string propertyName)
        {
            System.Collections.Generic.List<Sage.Data.CRE.Transactional.ItemAlpha> items = new System.Collections.Generic.List<Sage.Data.CRE.Transactional.ItemAlpha>();
            if (this._fileNum != 0)
            {
                try
                {
                    Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCertifiedClass>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldMapping = this.DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldMapping);
                    Sage.Data.CRE.Transactional.FieldDef fdef = record.Dictionary.GetFieldDef(fieldNum);
                    // Item numbers run from 1 through NumItems inclusive; e.g. NumItems 3 gives
                    // items 1, 2 and 3, and 0 gives an empty list. If an exception is thrown
                    // partway through, the items already added stay in the returned list.
                    for (int i = 1; i <= fdef.NumItems; i++)
                    {
                        Sage.Data.CRE.Transactional.ItemAlpha itm = record.Dictionary.GetItemAlpha(fieldNum, i);
                        itm.FieldID = fieldNum;
                        itm.FileID = this._fileNum;
                        itm.ItemID = i;
                        items.Add(itm);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            return items;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }
            string descr;
            // TryGetValue leaves descr null for an unknown name, so an unknown property yields
            // null rather than an error.
            this.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out descr);
            return descr;
        }

        public override void Initialize(VelreLor.AccountingCore.Entities.PRSCertifiedClass entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            // Marks the entity as created but not yet written, and ties it to this repository
            // through its qualified name.
            entity.EditedState = EditedState.NewButNotCommitted;
        }

        public override string QualifiedName => QName;

        public string GetFieldNameForProperty(string propertyName)
        {
            throw new System.NotImplementedException();
        }

        private VelreLor.AcctgInfrastructure.DataMappers.PRSCertifiedClassDataMapper DataMapper
        {
            get
            {
                // Built on first use and then reused; GetFieldDef is passed as a delegate so the
                // mapper reads field definitions through this repository's cache.
                return this._dataMapper ?? (this._dataMapper = new VelreLor.AcctgInfrastructure.DataMappers.PRSCertifiedClassDataMapper(GetFieldDef));
            }
        }
    }
}
