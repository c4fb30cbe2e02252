/*
 * Stores and retrieves ABGroup records in the MASTER.ABM file, reading and writing each one
 * through a new GenericRecord built from the shared _fileNum, _dataFolder, RecordNum and a lazily
 * created ABGroupDataMapper. A constructor or OpenSession must set the folder and file number
 * first. Most operations do nothing, or return null or an empty value, while the file number is
 * zero. Update uses optimistic concurrency: it rejects an entity whose DateTimeStamp or Row_ID
 * differs from the stored record. The field-definition helpers map a property name to a CRE field
 * and read its metadata from the record's dictionary.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class ABGroupRepository : RepositoryBase<ABGroup, ABGroupKey>, IABGroupRepository
    {
        /// <summary>
        /// Stamped onto each fetched entity as RepositoryQualifiedName and returned by
        /// QualifiedName, so an entity can be traced back to this repository.
        /// </summary>
        const string QName = "VelreLor.AcctgInfrastructure.Repositories.ABGroupRepository";
        /// <summary>
        /// Passed to every GenericRecord this class builds, together with the file number, to
        /// select the ABGroup record within MASTER.ABM.
        /// </summary>
        const int RecordNum = 8;

        ABGroupDataMapper _dataMapper;
        /// <summary>
        /// Maps underscore property names to display text for GetHumanReadableDescription; the
        /// default string comparer is case-sensitive, so "Group_Name" gives "Group Name" but
        /// "group_name" finds nothing.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Contact_ID","Contact ID"},
            {"Group_Name","Group Name"},
            {"Operator_Stamp","Operator Stamp"},
            {"Row_ID","Row ID"},
            {"Row_Version","Row Version"},
        };

        /// <summary>
        /// Leaves the data folder and file number unset, so OpenSession has to be called before the
        /// guarded methods do any work.
        /// </summary>
        public ABGroupRepository()
        {

        }
        /// <summary>
        /// Looks up the MASTER.ABM file number and opens the session on the connection's folder
        /// path; a null connection fails here with a NullReferenceException.
        /// </summary>
        public ABGroupRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM"));
        }
        /// <summary>
        /// Uses the supplied virtual data folder as it is, instead of building a DataFolder from a
        /// path, and rejects a null for either argument.
        /// </summary>
        public ABGroupRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");

            _fileNum = connect.GetFileNum("MASTER.ABM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        /// <summary>
        /// Replaces both values; records built afterwards use the new folder and file.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }
        /// <summary>
        /// Copies the key into a blank entity and fetches the exact match on index 0; returns null
        /// when nothing matches or no file is open.
        /// </summary>
        public override ABGroup Get(ABGroupKey key)
        {

            if (_fileNum != 0)
            {
                var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new ABGroup { PrimaryKey = key }
                };
                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns silently when no file is open, unlike Update, which throws when its record is
        /// missing.
        /// </summary>
        public override void Add(ABGroup entity)
        {
            if (_fileNum == 0) return;

            // force a new Row ID
            entity.Row_ID = null;

            var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            // Inserts the record, then reads it back by key to confirm the write; if it cannot be
            // found, this becomes a DataException.
            record.Insert();
            var retrieved = record.FetchEQ(0);
            if (!retrieved)
            {
                throw new DataException(string.Format("Data Conflict: ABGroup could not be added."));
            }
        }

        public override void Remove(ABGroupKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new ABGroup { PrimaryKey = key }
                };
                // Fetches with the second argument set to true before deleting; a key that is not
                // found is ignored.
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(ABGroup entity)
        {
            if (_fileNum == 0) return;

            var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new ABGroup { PrimaryKey = entity.PrimaryKey }
            };
            // Fetches the stored copy by key with the second argument set to true, then checks it
            // against the caller's entity before writing.
            if (record.FetchEQ(0, true))
            {
                // If the stamps differ, another writer changed the record after the caller read
                // it. The stored record is attached to the exception so the caller can see the
                // current values. UnlockAllRecords runs first so the record does not stay locked.
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.UnlockAllRecords();
                    throw new Sage.Data.CRE.DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }

                // Row_ID is set on insert and cannot be changed; a mismatch is rejected in the
                // same way as a stale stamp.
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    record.UnlockAllRecords();
                    throw new Sage.Data.CRE.DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }

                // Only after both checks pass is the caller's entity written, then re-read by key.
                record.Data = entity;
                record.Update();
                record.FetchEQ(0);
            }
            else
            {
                throw new Sage.Data.CRE.DataConflictWithObjectException(string.Format("Data Conflict:  ABGroup does not exist."));
            }
        }


        #region Field Definitions

        /// <summary>
        /// Gets the field length of the property.
        /// </summary>
        /// <typeparam name="ABGroup">CRE file that contains the property.</typeparam>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The length of the field.</returns>
        public ushort GetFieldLength<ABGroup>(string propertyName)
        {
            // Narrows the dictionary's field length to ushort; when the lookup fails, this is the
            // length of a new, default FieldDef.
            return (ushort)GetFieldDef<ABGroup>(propertyName).FieldLength;
        }


        /// <summary>
        /// Gets the Pervasive definition of the field definition.
        /// </summary>
        /// <typeparam name="ABGroup">CRE file that contains the property.</typeparam>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The Pervasive field definition.</returns>
        public FieldDef GetFieldDef<ABGroup>(string propertyName)
        {
            // Starts with a blank FieldDef that is returned when no file is open or any step below
            // throws, so an unknown property and a failed lookup both give the same result.
            FieldDef fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    // Chain of lookups: property name to field name through the mapper, then to a
                    // field number, then to its definition.
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                }
                catch (Exception) { }
            }
            return fieldDef;
        }

        /// <summary>
        /// Gets the Pervasive definition of the combo item.
        /// </summary>
        /// <typeparam name="ABGroup">CRE file that contains the property.</typeparam>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="itemNumber">The number of the combo item.</param>
        /// <returns>The Pervasive field definition.</returns>
        public ItemAlpha GetItemAlpha<ABGroup>(string propertyName, int itemNumber)
        {
            // Same lookup chain as GetFieldDef. The returned item is then stamped with its field,
            // file and item numbers, so it carries where it came from.
            ItemAlpha itemAlpha = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);

                    itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    itemAlpha.FieldID = fieldNum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception) { }
            }
            return itemAlpha;
        }

        /// <summary>
        /// Gets all of the possible items in the combo box.
        /// </summary>
        /// <typeparam name="ABGroup">CRE file that contains the property.</typeparam>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>List of all of the possible items in the combo box.</returns>
        public IEnumerable<ItemAlpha> GetComboItems<ABGroup>(string propertyName)
        {
            List<ItemAlpha> comboItems = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    // Item numbers run from 1 to NumItems inclusive; for example, NumItems 3
                    // yields items 1, 2 and 3.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, i);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;

                        comboItems.Add(itemAlpha);
                    }

                }
                catch (Exception) { }
            }

            return comboItems;
        }


        public string GetHumanReadableDescription (string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            // TryGetValue leaves result null for an unknown property, so the method returns null
            // rather than throwing.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string result);

            return result;
        }

        #endregion

        /// <summary>
        /// Marks a new entity as belonging to this repository and as New; it does not check whether
        /// a file is open.
        /// </summary>
        public override void Initialize(ABGroup entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.New;
        }

        public override string QualifiedName => QName;

        ABGroupDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new ABGroupDataMapper()); }
        }

        /// <summary>
        /// Sets only Contact_ID on the blank entity and fetches on index 0 with the second argument
        /// set to false, returning null when nothing matches.
        /// </summary>
        public ABGroup Get(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new ABGroup { Contact_ID = key }
                };
                if (record.FetchEQ(0, false))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on Contact_ID alone, then deletes as Remove(ABGroupKey) does; a missing record
        /// is ignored.
        /// </summary>
        public void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ABGroup>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new ABGroup { Contact_ID = key }
                };
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }
    }
}
