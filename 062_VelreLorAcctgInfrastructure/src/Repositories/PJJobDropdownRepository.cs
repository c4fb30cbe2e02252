/*
 * Reads and writes job dropdown records in the master.PJM file through GenericRecord. Each method
 * builds a new GenericRecord from the shared file number and data folder, record number 1 and a
 * lazily created data mapper. A file number of 0 makes every operation do nothing and return null
 * where it returns anything. The list readers walk key 0 with FetchFirst or FetchGE and then
 * FetchNext, tagging each record with QName, while GetByJCJob searches key 1 by job. Update writes
 * only when the stored DateTimeStamp matches the caller's entity.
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
	public class PJJobDropdownRepository : RepositoryBase<PJJobDropdown, PJJobDropdownKey>, IPJJobDropdownRepository
	{
		/// <summary>
		/// Stamped onto RepositoryQualifiedName of every entity this repository returns or
		/// initializes, and also returned by QualifiedName.
		/// </summary>
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJJobDropdownRepository";
		/// <summary>
		/// Passed as the record number to each GenericRecord built here.
		/// </summary>
		private const int RecordNum = 1;
		private PJJobDropdownDataMapper _dataMapper;

        /// <summary>
        /// Opens no session, so OpenSession must supply the folder and file number that the data
        /// methods check.
        /// </summary>
        public PJJobDropdownRepository()
        {

        }
        /// <summary>
        /// Looks up the file number for master.PJM and opens a browse-mode folder through
        /// OpenSession.
        /// </summary>
        public PJJobDropdownRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM"));
        }
        /// <summary>
        /// Stores the file number and the caller's folder directly instead of going through
        /// OpenSession, so the folder keeps whatever cursor mode the caller gave it; either
        /// argument being null throws ArgumentNullException.
        /// </summary>
        public PJJobDropdownRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException(nameof(connect));
            _fileNum = connect.GetFileNum("master.PJM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        /// <summary>
        /// Returns records that share key.JobIndex, starting at the first key-0 record at or after
        /// key. The loop stops at a failed fetch, at a record with another JobIndex, or when the
        /// take test fails; that test is take + 1 &gt; 0 before the decrement, so take = 2 passes
        /// at 2, 1 and 0 and admits up to three records, take = 0 admits one, and take = -1 admits
        /// none.
        /// </summary>
        public IEnumerable<PJJobDropdown> Get(PJJobDropdownKey key, int take)
        {
            // Returns null, not an empty list, when the file number is 0.
            if (_fileNum == 0)
                return null;

            List<PJJobDropdown> list = new List<PJJobDropdown>();

            GenericRecord<PJJobDropdown> revenueCheck = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJJobDropdown
                {
                    PrimaryKey = key
                }
            };

            bool isSuccessful = revenueCheck.FetchGE(0, false);

            while(isSuccessful && revenueCheck.Data.PrimaryKey.JobIndex.Equals(key.JobIndex) && (take-- + 1) > 0)
            {
                revenueCheck.Data.RepositoryQualifiedName = QName;
                list.Add(revenueCheck.Data);
                // Gives the next fetch a fresh object so the one already added to the list is not
                // reused.
                revenueCheck.Data = new PJJobDropdown();

                isSuccessful = revenueCheck.FetchNext(0, false);
            }

            return list;
        }

        /// <summary>
        /// Reads every record in key-0 order, from the first to the end of the file.
        /// </summary>
        public IEnumerable<PJJobDropdown> Get()
        {
            if (_fileNum == 0)
                return null;

            List<PJJobDropdown> list = new List<PJJobDropdown>();

            GenericRecord<PJJobDropdown> PJJobDropdownTransfer = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJJobDropdown ()
            };

            bool isSuccessful = PJJobDropdownTransfer.FetchFirst(0, false);

            while (isSuccessful)
            {
                PJJobDropdownTransfer.Data.RepositoryQualifiedName = QName;
                list.Add(PJJobDropdownTransfer.Data);
                PJJobDropdownTransfer.Data = new PJJobDropdown();

                isSuccessful = PJJobDropdownTransfer.FetchNext(0, false);
            }

            return list;
        }

        /// <summary>
        /// Reads at most take records in key-0 order, starting at or after an empty key; take = 3
        /// yields up to three, and a take of zero or less yields an empty list.
        /// </summary>
        public IEnumerable<PJJobDropdown> Get(int take)
        {
            if (_fileNum == 0)
                return null;

            List<PJJobDropdown> list = new List<PJJobDropdown>();

            GenericRecord<PJJobDropdown> PJJobDropdownTransfer = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJJobDropdown()
            };

            bool isSuccessful = PJJobDropdownTransfer.FetchGE(0, false);

            while (isSuccessful && take-- > 0)
            {
                PJJobDropdownTransfer.Data.RepositoryQualifiedName = QName;
                list.Add(PJJobDropdownTransfer.Data);
                PJJobDropdownTransfer.Data = new PJJobDropdown();

                isSuccessful = PJJobDropdownTransfer.FetchNext(0, false);
            }

            return list;
        }

        /// <summary>
        /// Positions on key 1 at the first job at or above jcJob and returns it only when its Job
        /// equals jcJob exactly; otherwise, or with a file number of 0, returns null.
        /// </summary>
        public PJJobDropdown GetByJCJob(string jcJob)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJJobDropdown> PJJobDropdownTransfer = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobDropdown
                    {
                        Job = jcJob
                    }
                };

                //Eq key = 0, Eq key = 1
                if (PJJobDropdownTransfer.FetchGE(1, false) && PJJobDropdownTransfer.Data.Job.Equals(jcJob))
                {
                    PJJobDropdownTransfer.Data.RepositoryQualifiedName = QName;
                    return (PJJobDropdownTransfer.Data);
                }
            }

            return null;
        }

		public override string QualifiedName
		{
			get { return QName; }
		}

		/// <summary>
		/// Created on first use and reused by every later GenericRecord in this instance.
		/// </summary>
		private PJJobDropdownDataMapper DataMapper
		{
			get
			{
				return _dataMapper ?? (_dataMapper = new PJJobDropdownDataMapper());
			}
		}

		/// <summary>
		/// Inserts the entity, then reads it back by key 0 and throws DataException if it cannot be
		/// found.
		/// </summary>
		public override void Add(PJJobDropdown entity)
		{
            if (_fileNum != 0)
            {
                GenericRecord<PJJobDropdown> PJJobDropdownTransfer = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                PJJobDropdownTransfer.Insert();
                if (!PJJobDropdownTransfer.FetchEQ(0, false))
                {
                    throw new DataException(string.Format("Data Conflict: PJJobDropdown could not be added."));
                }
            }
		}

		/// <summary>
		/// Exact match on key 0; returns null when the key is absent or the file number is 0.
		/// </summary>
		public override PJJobDropdown Get(PJJobDropdownKey key)
		{
            if (_fileNum != 0)
            {
                GenericRecord<PJJobDropdown> PJJobDropdownTransfer = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobDropdown
                    {
                        PrimaryKey = key
                    }
                };

                //Eq key = 0, Eq key = 1
                if (PJJobDropdownTransfer.FetchEQ(0, false))
                {
                    PJJobDropdownTransfer.Data.RepositoryQualifiedName = QName;
                    return (PJJobDropdownTransfer.Data);
                }
            }

            return null;
		}

		/// <summary>
		/// Marks a new entity as belonging to this repository and pending Add.
		/// </summary>
		public override void Initialize(PJJobDropdown entity)
		{
			entity.RepositoryQualifiedName = this.QualifiedName;
			entity.EditedState = EditedState.Add;
		}

		/// <summary>
		/// Wraps the path in a DataFolder opened in CursorMode.Browse with two empty strings, and
		/// keeps the file number that every method checks.
		/// </summary>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			this._dataFolder = new DataFolder(dataFolder, CursorMode.Browse, string.Empty, string.Empty);
			this._fileNum = fileNum;
		}

		/// <summary>
		/// Deletes only when the exact key exists; a missing key is ignored.
		/// </summary>
		public override void Remove(PJJobDropdownKey key)
		{
            if (_fileNum != 0)
            {
                GenericRecord<PJJobDropdown> PJJobDropdownTransfer = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobDropdown
                    {
                        PrimaryKey = key
                    }
                };

                if (PJJobDropdownTransfer.FetchEQ(0, true))
                {
                    PJJobDropdownTransfer.Delete();
                }
            }
		}

		/// <summary>
		/// Reads the stored record by key 0 with the flag set to true and overwrites it only if its
		/// DateTimeStamp equals the entity's, then reads it again by key 0. A timestamp mismatch
		/// calls UnlockAllRecords and throws with the stored record attached; a missing record
		/// throws with null.
		/// </summary>
		public override void Update(PJJobDropdown entity)
		{
            if (_fileNum != 0)
            {
                GenericRecord<PJJobDropdown> PJJobDropdownTransfer = new GenericRecord<PJJobDropdown>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobDropdown
                    {
                        PrimaryKey = entity.PrimaryKey
                    }
                };

                if (PJJobDropdownTransfer.FetchEQ(0, true))
                {
                    if(PJJobDropdownTransfer.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        PJJobDropdownTransfer.Data = entity;
                        PJJobDropdownTransfer.Update();
                        PJJobDropdownTransfer.FetchEQ(0, false);
                    }
                    else
                    {
                        PJJobDropdownTransfer.UnlockAllRecords();
                        throw new DataConflictWithObjectException("Data Conflict:  PJJobDropdown has changed.", PJJobDropdownTransfer.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException("Data Conflict:  PJJobDropdown has changed.", null);
                }
            }
		}
	}
}
