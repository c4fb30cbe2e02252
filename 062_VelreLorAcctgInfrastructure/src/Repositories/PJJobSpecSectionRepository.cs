/*
 * Reads and writes job spec section records in the master.PJM file, using record number 6 with
 * GenericRecord and a lazily created mapper. Every data method returns null or does nothing when
 * the file number is 0. Single records are found by exact key-0 match, while Get(key, take) scans
 * key 0 forward from a key seeded only with JobIndex. Update writes only when the stored
 * DateTimeStamp matches the caller's and otherwise throws DataConflictWithObjectException.
 */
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
    public class PJJobSpecSectionRepository : RepositoryBase<PJJobSpecSection, PJJobSpecSectionKey>, IPJJobSpecSectionRepository
    {
        /// <summary>
        /// Value of QualifiedName and of RepositoryQualifiedName on each returned or initialized
        /// entity.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.IPJJobSpecSectionRepository";
        /// <summary>
        /// Passed as the record number to each GenericRecord; the job dropdown and job list
        /// repositories pass 1 on the same file.
        /// </summary>
        private const int RecordNum = 6;
        private PJJobSpecSectionDataMapper _dataMapper;

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Created on first use and reused for every later record access in this instance.
        /// </summary>
        private PJJobSpecSectionDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PJJobSpecSectionDataMapper());
            }
        }

        /// <summary>
        /// Inserts and then verifies by an exact key-0 read; if the record cannot be found, throws
        /// DataException.
        /// </summary>
        public override void Add(PJJobSpecSection entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJJobSpecSection> PJJobSpecSectionTransfer = new GenericRecord<PJJobSpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                PJJobSpecSectionTransfer.Insert();
                if (!PJJobSpecSectionTransfer.FetchEQ(0, false))
                {
                    throw new DataException(string.Format("Data Conflict: PJJobSpecSection could not be added."));
                }
            }
        }

        /// <summary>
        /// Returns null when the key is absent or the file number is 0.
        /// </summary>
        public override PJJobSpecSection Get(PJJobSpecSectionKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJJobSpecSection> PJJobSpecSectionTransfer = new GenericRecord<PJJobSpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobSpecSection
                    {
                        PrimaryKey = key
                    }
                };

                //Eq key = 0, Eq key = 1
                if (PJJobSpecSectionTransfer.FetchEQ(0, false))
                {
                    PJJobSpecSectionTransfer.Data.RepositoryQualifiedName = QName;
                    return (PJJobSpecSectionTransfer.Data);
                }
            }

            return null;
        }

        /// <summary>
        /// Tags a new entity with this repository's name and marks it for Add.
        /// </summary>
        public override void Initialize(PJJobSpecSection entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.Add;
        }

        /// <summary>
        /// Keeps a DataFolder in CursorMode.Browse with two empty strings, plus the file number
        /// that every method checks.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            this._dataFolder = new DataFolder(dataFolder, CursorMode.Browse, string.Empty, string.Empty);
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Deletes when an exact key-0 match exists; a missing key is ignored.
        /// </summary>
        public override void Remove(PJJobSpecSectionKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJJobSpecSection> PJJobSpecSectionTransfer = new GenericRecord<PJJobSpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobSpecSection
                    {
                        PrimaryKey = key
                    }
                };

                if (PJJobSpecSectionTransfer.FetchEQ(0, true))
                {
                    PJJobSpecSectionTransfer.Delete();
                }
            }
        }

        /// <summary>
        /// The stored record is read by key 0 with the flag set to true, compared by DateTimeStamp,
        /// and on a match replaced and read again. On a mismatch UnlockAllRecords runs before
        /// throwing with the stored record attached; if the key is gone, it throws with null.
        /// </summary>
        public override void Update(PJJobSpecSection entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJJobSpecSection> PJJobSpecSectionTransfer = new GenericRecord<PJJobSpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobSpecSection
                    {
                        PrimaryKey = entity.PrimaryKey
                    }
                };

                if (PJJobSpecSectionTransfer.FetchEQ(0, true))
                {
                    if (PJJobSpecSectionTransfer.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        PJJobSpecSectionTransfer.Data = entity;
                        PJJobSpecSectionTransfer.Update();
                        PJJobSpecSectionTransfer.FetchEQ(0, false);
                    }
                    else
                    {
                        PJJobSpecSectionTransfer.UnlockAllRecords();
                        throw new DataConflictWithObjectException("Data Conflict:  PJJobSpecSection has changed.", PJJobSpecSectionTransfer.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException("Data Conflict:  PJJobSpecSection has changed.", null);
                }
            }
        }


        public PJJobSpecSectionRepository()
        {

        }
        /// <summary>
        /// Opens a browse-mode session on the file number looked up for master.PJM.
        /// </summary>
        public PJJobSpecSectionRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM"));
        }

        /// <summary>
        /// Seeds only JobIndex, so FetchGE on key 0 lands on the first record at or after that
        /// job's lowest key. It collects up to take records while JobIndex stays equal; take is
        /// tested before JobIndex, so take = 2 gives at most two records and take = 0 gives an
        /// empty list.
        /// </summary>
        public IEnumerable<PJJobSpecSection> Get(PJJobSpecSectionKey key, int take)
        {
            // Returns null rather than an empty list when the file number is 0.
            if (_fileNum == 0)
                return null;

            List<PJJobSpecSection> list = new List<PJJobSpecSection>();

            GenericRecord<PJJobSpecSection> PJJobSpecProgram = new GenericRecord<PJJobSpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJJobSpecSection
                {
                    JobIndex = key.JobIndex
                }
            };

            bool isSuccessful = PJJobSpecProgram.FetchGE(0, false);

            while (isSuccessful && take-- > 0 && PJJobSpecProgram.Data.JobIndex == key.JobIndex)
            {
                PJJobSpecProgram.Data.RepositoryQualifiedName = QName;
                list.Add(PJJobSpecProgram.Data);
                // Gives the next fetch a new object so the record already in the list is not
                // reused.
                PJJobSpecProgram.Data = new PJJobSpecSection();

                isSuccessful = PJJobSpecProgram.FetchNext(0, false);
            }

            return list;
        }
    }
}
