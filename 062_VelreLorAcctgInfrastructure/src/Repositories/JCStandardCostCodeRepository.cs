/*
 * Reads and writes standard cost code records of the MASTER.JCM file through GenericRecord
 * cursors, using JCStandardCostCodeDataMapper to move fields between the record and the
 * JCStandardCostCode entity. A connection is given either through OpenSession or through the
 * two-argument constructor, and every public method first checks that _fileNum is non-zero, doing
 * nothing (or returning null or an empty list) otherwise. Update uses the entity's DateTimeStamp
 * as an optimistic concurrency check and holds a record lock only while it compares and writes.
 * RemoveStandardCategoryFromAllStandardCostCodes bypasses the mapper and edits raw fields by
 * number, clearing a category and its paired SPUD field on every record that uses it.
 */
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.Accounting;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Class JCStandardCostCodeRepository.
    /// </summary>
    public class JCStandardCostCodeRepository : RepositoryBase<JCStandardCostCode,string>, IJCStandardCostCodeRepository
    {
        /// <summary>
        /// Stamped onto each entity this repository returns or initializes and exposed through
        /// QualifiedName, so Create-Change-Delete processing can route the entity's changes back to
        /// this repository.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCStandardCostCodeRepository";
        /// <summary>
        /// Record number passed to every GenericRecord built here; it selects which record type
        /// inside MASTER.JCM these methods read and write.
        /// </summary>
        private const int RecordNum = 16;
        /// <summary>
        /// Created on first use by the DataMapper property and then reused for every record this
        /// instance builds.
        /// </summary>
        private JCStandardCostCodeDataMapper _dataMapper;
        /// <summary>
        /// Sets no connection; OpenSession must be called before any method does work, since each
        /// one checks _fileNum first.
        /// </summary>
        public JCStandardCostCodeRepository()
        {
        }

        public JCStandardCostCodeRepository(IPervasiveConnect connection)
        {
            // The file number is looked up by name from the connection, and OpenSession builds a
            // multi-cursor DataFolder from the connection's folder path.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", Sage.Accounting.Database.DATABASE_LOCATION.DATABASE_ENTVAR));
        }

        /// <summary>
        /// Constructor - connect parameter is used to find fileNum &amp; dataFolder is used for the dataFolder.
        /// </summary>
        /// <param name="connect"></param>
        /// <param name="dataFolder"></param>
        public JCStandardCostCodeRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            // Unlike the single-argument constructor, this one uses the supplied data folder as is
            // instead of creating a new DataFolder, and it does not go through OpenSession.
            if (connect == null)
                throw new ArgumentNullException(nameof(connect));
            _fileNum = connect.GetFileNum("MASTER.JCM", Sage.Accounting.Database.DATABASE_LOCATION.DATABASE_ENTVAR);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // CursorMode.Multiple lets the loops below keep walking a file while records are
            // fetched, locked and updated through it.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Multiple);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Function that allows client code to retrieve a business object instance from a repository. 
        /// Takes key as Input parameter, returns instance of business object.
        /// </summary>
        /// <param name="key">primaryKey of the JCStandardCostCode Entity</param>
        /// <returns>returns an instance of the JCStandardCostCode Entity</returns>
        public override JCStandardCostCode Get(string key)
        {
            // A repository with no file number returns null here, the same result as a missing
            // key.
            if (_fileNum != 0) // ensure repository is open.
            {
                // Only PrimaryKey is set on the probe entity; FetchEQ on key 0 fills the rest of
                // Data from the matching record.
                var r = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCostCode { PrimaryKey = key } };
                // The false argument reads without locking, so the returned entity carries no lock
                // the caller must release.
                if (r.FetchEQ(0, false))
                {
                    r.Data.RepositoryQualifiedName = QName;
                    return r.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Function that Adds a unit of work (business object) to the Repository.
        /// Takes an instance of the JCStandardCostCode Entity
        /// </summary>
        /// <param name="entity">Instance of JCStandardCostCode Entity class.</param>
        public override void Add(JCStandardCostCode entity)
        {
            // When the repository is not open the entity is silently dropped rather than raising
            // an error.
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
                r.Insert();
                // The record is read back by its key after Insert; if it cannot be found, the add
                // is reported as a DataException.
                if (!r.FetchEQ(0, false))
                    throw new DataException("Data Conflict: JCStandardCostCode could not be added.");
            }
        }

        /// <summary>
        /// Removes a JCStandardCostCode business object in the unit of work (UOW).
        /// </summary>
        /// <param name="key">primaryKey of the JCStandardCostCode Entity</param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                // Only the key is needed to locate the record to delete.
                var r = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCostCode { PrimaryKey = key } };
                // Fetching with a lock both checks that the record exists and holds it for Delete;
                // a key that does not exist is ignored without error.
                if (r.FetchEQ(0, true))  // make sure record exists
                {
                    r.Delete();
                }
            }
        }
        /// <summary>
        /// Sends changes from the UOW to the underlying data.
        /// Takes an instance of the JCStandardCostCode Entity, will lock JCStandardCostCode record, will throw on conflict with current db version.
        /// </summary>
        /// <param name="entity">Instance of JCStandardCostCode Entity class.</param>
        public override void Update(JCStandardCostCode entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCostCode { PrimaryKey = entity.PrimaryKey } };
                // The stored record is fetched with a lock so nothing can change it between the
                // timestamp comparison and the write.
                if (r.FetchEQ(0, true))
                {
                    // Matching DateTimeStamp values mean nobody has changed the record since the
                    // caller read it; for example, a caller holding a stale timestamp falls into
                    // the else branch.
                    if (r.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        r.Data = entity;
                        r.Update();
                        // Re-reading the same key without a lock is how the lock taken at the
                        // fetch is released after the write.
                        r.FetchEQ(0, false); // unlocks record.
                    }
                    else // record has changed - unlock record, throw
                    {
                        // The lock must be dropped before throwing, and the exception carries the
                        // current database copy in r.Data so the caller can see what changed.
                        r.UnlockAllRecords();
                        throw new DataConflictWithObjectException("Data Conflict:  JCStandardCostCode has changed.", r.Data);  // throw Database Conflict.
                    }
                }
                else throw new DataConflictWithObjectException("Data Conflict:  JCStandardCostCode has changed.");        // this will force the UOW to call add on the repository
            }
        }

        /// <summary>
        /// Initializes (sets default values) an entity before inserting it into the repository.
        /// </summary>
        /// <param name="entity">Instance of JCStandardCostCode Entity class, set to default values of the entity supplied by the underlying DB.</param>
        public override void Initialize(JCStandardCostCode entity)
        {
            // A null entity is ignored rather than rejected.
            if (entity != null)
            {
                entity.RepositoryQualifiedName = QualifiedName;
                // Marking the entity as Added tells the unit of work to insert it rather than
                // update it.
                entity.EditedState = EditedState.Added;
            }
        }

        /// <summary>
        /// This QualifiedName is used to determine which Entity/Repository should handle the XML Fragment in the Create-Change-Delete.
        /// </summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Lazy data mapper initialization
        /// </summary>
        private JCStandardCostCodeDataMapper DataMapper
        {
            // The mapper is created on the first access and then reused by every record built from
            // this instance.
            get { return _dataMapper ?? (_dataMapper = new JCStandardCostCodeDataMapper()); }
        }

        /// <summary>
        /// Additional methods over and above Get, Add, Remove and Update.
        /// </summary>
        public IEnumerable<JCStandardCostCode> GetAllStandardCostCode()
        {
            // Returns an empty list, never null, when the repository is not open or the file has
            // no records.
            var result = new List<JCStandardCostCode>();
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCostCode() };
                var haveData = r.FetchFirst(0, false);
                while (haveData)
                {
                    r.Data.RepositoryQualifiedName = QName;
                    result.Add(r.Data);
                    // A fresh entity is assigned before each FetchNext so the next record is read
                    // into a new object instead of overwriting the one already added to the list.
                    r.Data = new JCStandardCostCode();
                    haveData = r.FetchNext(0, false);
                }
            }

            return result;
        }
        /// <summary>
        /// Function that removes a Standard Cost Codes Category from all Standard Cost Codes.
        /// </summary>
        /// <param name="category">the Standard Category to remove</param>
        public void RemoveStandardCategoryFromAllStandardCostCodes(string category)
        {
            if (_fileNum != 0) // ensure repository is open.
            {
                const string unitDscPrefix = "SPUD";
                // No data mapper is passed because this method works on raw fields by number
                // through GetField and PutField instead of on entity properties.
                var r = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum);
                // Field numbers for the twelve SPCAT and SPUD columns are looked up by name once,
                // before the loop, and reused for every record.
                var categoryFieldNums = GetStandardCostCodeCategoryFieldNums(r);
                var categoryUnitDscFieldNums = GetStandardCostCodeCategoryUnitDscFieldNums(r);

                var hasItem = r.FetchFirst(0, false);
                while (hasItem)
                {
                    foreach (var scc in categoryFieldNums)
                    {
                        // A null field value is skipped; any other value is compared as a string
                        // with exact, case-sensitive equality.
                        var value = r.GetField(scc.Value);
                        if (value == null)
                            continue;

                        if (value.ToString() != category)
                            continue;

                        // The change is made only in the record buffer; nothing reaches the file
                        // until Update below.
                        r.PutField(scc.Value, string.Empty);
                        
                        switch (scc.Key)
                        {
                            case "SPCAT1":
                                // fieldNum is declared in this first section and reused by the
                                // later ones, because all sections of a switch share one scope.
                                var fieldNum = 0;
                                // Each SPCATn is paired with SPUDn; for example, when SPCAT3 holds
                                // the category, both SPCAT3 and SPUD3 are cleared. Both
                                // dictionaries are built with all twelve keys, so this lookup
                                // finds the field.
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}1", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT2":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}2", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT3":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}3", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT4":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}4", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT5":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}5", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT6":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}6", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT7":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}7", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT8":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}8", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT9":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}9", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT10":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}10", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT11":
                                fieldNum = 0;
                                if (!categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}11", out fieldNum))
                                    break;
                                r.PutField(fieldNum, string.Empty);
                                break;
                            case "SPCAT12":
                                fieldNum = 0;
                                if (categoryUnitDscFieldNums.TryGetValue($"{unitDscPrefix}12", out fieldNum))
                                {
                                    r.PutField(fieldNum, string.Empty);
                                }
                                break;
                        }

                        // The record was read without a lock, so it is locked here before writing;
                        // if the lock fails, the loop is left and the buffered changes to this
                        // record are not written.
                        if (!r.LockRecord())
                            break;

                        r.Update();
                        // Leaving the loop after the first matching slot means at most one
                        // category slot per record is cleared and written in each pass.
                        break;
                    }
                    
                    // Moving on to the next record happens whether this record was updated,
                    // skipped or could not be locked.
                    hasItem = r.FetchNext(0, false);
                }
            }
        }


        /// <summary>
        /// Maps each category column name, SPCAT1 through SPCAT12, to its field number in the
        /// record's table.
        /// </summary>
        private Dictionary<string, int> GetStandardCostCodeCategoryFieldNums(GenericRecord<JCStandardCostCode> r)
        {
            return new Dictionary<string, int>()
            {
                {"SPCAT1",r.GetFieldNum("SPCAT1")},
                {"SPCAT2",r.GetFieldNum("SPCAT2")},
                {"SPCAT3",r.GetFieldNum("SPCAT3")},
                {"SPCAT4",r.GetFieldNum("SPCAT4")},
                {"SPCAT5",r.GetFieldNum("SPCAT5")},
                {"SPCAT6",r.GetFieldNum("SPCAT6")},
                {"SPCAT7",r.GetFieldNum("SPCAT7")},
                {"SPCAT8",r.GetFieldNum("SPCAT8")},
                {"SPCAT9",r.GetFieldNum("SPCAT9")},
                {"SPCAT10",r.GetFieldNum("SPCAT10")},
                {"SPCAT11",r.GetFieldNum("SPCAT11")},
                {"SPCAT12",r.GetFieldNum("SPCAT12")},
            };
        }

        /// <summary>
        /// Maps each unit description column name, SPUD1 through SPUD12, to its field number; the
        /// switch above looks these up by the same suffix as the category column.
        /// </summary>
        private Dictionary<string, int> GetStandardCostCodeCategoryUnitDscFieldNums(GenericRecord<JCStandardCostCode> r)
        {
            return new Dictionary<string, int>()
            {
                {"SPUD1",r.GetFieldNum("SPUD1")},
                {"SPUD2",r.GetFieldNum("SPUD2")},
                {"SPUD3",r.GetFieldNum("SPUD3")},
                {"SPUD4",r.GetFieldNum("SPUD4")},
                {"SPUD5",r.GetFieldNum("SPUD5")},
                {"SPUD6",r.GetFieldNum("SPUD6")},
                {"SPUD7",r.GetFieldNum("SPUD7")},
                {"SPUD8",r.GetFieldNum("SPUD8")},
                {"SPUD9",r.GetFieldNum("SPUD9")},
                {"SPUD10",r.GetFieldNum("SPUD10")},
                {"SPUD11",r.GetFieldNum("SPUD11")},
                {"SPUD12",r.GetFieldNum("SPUD12")},
            };
        }

    }
}
