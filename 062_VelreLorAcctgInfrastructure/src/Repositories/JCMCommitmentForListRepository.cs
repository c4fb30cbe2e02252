/*
 * Reads, adds, removes and updates commitment list records in MASTER.JCM with the same pattern: a
 * probe keyed by the primary key, a read-back after each insert, and a timestamp check on update.
 * Each call builds a new GenericRecord over one data mapper created on first use. The class also
 * walks the file from FetchFirst through FetchNext into a list and reports a field's stored length
 * from the record dictionary. Without an opened session the CRUD methods return null or do
 * nothing, GetFieldLength returns 0 and GetList throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMCommitmentForListRepository : RepositoryBase<JCMCommitmentForList, JCMCommitmentForListKey>, IJCMCommitmentForListRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCommitmentForListRepository";
        private DataMappers.JCMCommitmentForListDataMapper _dataMapper;
        private const int RecordNum = 12;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Returns null when no session is open or no record matches; a match is stamped with
        /// QName.
        /// </summary>
        public override JCMCommitmentForList Get(JCMCommitmentForListKey key)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                var var = new GenericRecord<JCMCommitmentForList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCommitmentForList { PrimaryKey = key } };
                if (var.FetchEQ(0))
                {
                    var.Data.RepositoryQualifiedName = QName;
                    return var.Data;
                }
            }
            return null;
        }


        /// <summary>
        /// Inserts the entity and confirms it by reading it back on its key. A DataException is
        /// thrown if it is not found.
        /// </summary>
        public override void Add(JCMCommitmentForList entity)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                var var = new GenericRecord<JCMCommitmentForList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                var.Insert();
                if (!var.FetchEQ(0)) { throw new DataException(string.Format("Data Conflict: JCMCommitmentForList could not be added.")); }
            }
        }

        public override void Remove(JCMCommitmentForListKey key)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                var var = new GenericRecord<JCMCommitmentForList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCommitmentForList { PrimaryKey = key } };
                // A key with no matching record is skipped without error.
                if (var.FetchEQ(0, true))
                {
                    var.Delete();
                }
            }
        }

        public override void Update(JCMCommitmentForList entity)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                var var = new GenericRecord<JCMCommitmentForList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCommitmentForList { PrimaryKey = entity.PrimaryKey } };
                if (var.FetchEQ(0, true))
                {
                    // Only a record whose DateTimeStamp still equals the caller's is overwritten
                    // and fetched again. Otherwise UnlockAllRecords runs and the stored copy is
                    // returned in the conflict exception. A record that no longer exists raises
                    // the same exception with null.
                    if (var.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        var.Data = entity;
                        var.Update();
                        var.FetchEQ(0);
                    }
                    else
                    {
                        var.UnlockAllRecords();
                        throw new DataConflictWithObjectException("Data Conflict:  JCMCommitmentForList has changed.", var.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException("Data Conflict:  JCMCommitmentForList has changed.", null);
                }
            }
        }
        /// <summary>
        /// Maps the property name to a field name through the data mapper, finds that field's
        /// number and definition in the record dictionary, and returns its length as a ushort. Any
        /// exception along the way, and a missing session, both give 0, so a caller cannot tell a
        /// failure from a zero length.
        /// </summary>
        public ushort GetFieldLength<JCMCommitmentForList>(string propertyName)
        {
            ushort fieldlength = 0;
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                try
                {
                    var genericRecord = new GenericRecord<JCMCommitmentForList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldname = DataMapper.GetFieldMapping(propertyName);
                    var fieldNumber = genericRecord.Dictionary.GetFieldNum(fieldname);
                    var fieldDefinition = genericRecord.Dictionary.GetFieldDef(fieldNumber);

                    fieldlength = (ushort)fieldDefinition.FieldLength;
                }
                catch (Exception)
                {
                    // do nothing
                }
            }
            return fieldlength;
        }
        public override void Initialize(JCMCommitmentForList entity)
        {
            // Marks a new entity as belonging to this repository and as added.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }
        public override string QualifiedName { get { return QName; } }
        private DataMappers.JCMCommitmentForListDataMapper DataMapper { get { return _dataMapper ?? (_dataMapper = new DataMappers.JCMCommitmentForListDataMapper()); } }

        #region Additional Constructors
        /// <summary>
        /// default constructor for Codeabuse unit tests.
        /// </summary>
        public JCMCommitmentForListRepository()
        {
        }

        public JCMCommitmentForListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }
        #endregion
        /// <summary>
        /// Get all JCMCommitmentForLists.
        /// </summary>
        public IEnumerable<JCMCommitmentForList> GetList()
        {
            return GetList(null);
        }

        /// <summary>
        /// A null take returns every record. Otherwise the count check runs only after FetchNext
        /// succeeds, so take=2 yields three records: the first is added, 2&gt;0 adds the second
        /// (take becomes 1), 1&gt;0 adds the third (take becomes 0), and then 0&gt;0 stops.
        /// </summary>
        private IEnumerable<JCMCommitmentForList> GetList(int? take)
        {
            if (_fileNum == 0)
            {
                throw new NotImplementedException();
            }
            var list = new List<JCMCommitmentForList>();
            var var = new GenericRecord<JCMCommitmentForList>(_fileNum, _dataFolder, RecordNum, DataMapper){Data = new JCMCommitmentForList()};

            if (var.FetchFirst(0))
            {
                do
                {
                    list.Add(var.Data);
                    // Gives the next fetch a new object instead of the one already added to the
                    // list. Listed items are not stamped with QName.
                    var.Data = new JCMCommitmentForList();
                } while (var.FetchNext(0) && (take == null || take-- > 0));
            }
            return list;
        }
    }
}
