/*
 * Reads and writes job list records, keyed by a double, in the master.PJM file using GenericRecord
 * with record number 1 and a lazily created mapper. Every data method checks the file number first
 * and does nothing when it is 0. Get, Add and Remove work by exact key-0 access, while Update and
 * Initialize throw NotSupportedException. GetAllPJJobList walks key 0 from the first record, and
 * PJJobExists tests key 1 for an exact job.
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
	public class PJJobListRepository : RepositoryBase<PJJobList, double>, IPJJobListRepository
	{
		/// <summary>
		/// Assigned to RepositoryQualifiedName on each entity returned and exposed through
		/// QualifiedName.
		/// </summary>
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJJobListRepository";
		private const int RecordNum = 1;
		private PJJobListDataMapper _dataMapper;

        public PJJobListRepository()
        {

        }
        /// <summary>
        /// Opens a browse-mode session on the file number looked up for master.PJM.
        /// </summary>
        public PJJobListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM"));
        }
		public override string QualifiedName
		{
			get { return QName; }
		}

		/// <summary>
		/// Created on first use and then shared by every GenericRecord in this instance.
		/// </summary>
		private PJJobListDataMapper DataMapper
		{
			get
			{
				return _dataMapper ?? (_dataMapper = new PJJobListDataMapper());
			}
		}

		/// <summary>
		/// Stores a browse-mode DataFolder and the file number that every method checks against 0.
		/// </summary>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			this._dataFolder = new DataFolder(dataFolder, CursorMode.Browse, string.Empty, string.Empty);
			this._fileNum = fileNum;
		}

		/// <summary>
		/// Exact lookup on key 0 by the double key; returns null when not found or when the file
		/// number is 0.
		/// </summary>
		public override PJJobList Get(double key)
		{
            if (_fileNum != 0)
            {
                GenericRecord<PJJobList> PJJobListJCtransfer = new GenericRecord<PJJobList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobList
                    {
                        PrimaryKey = key
                    }
                };

                //Eq key = 0, Eq key = 1
                if (PJJobListJCtransfer.FetchEQ(0, false))
                {
                    PJJobListJCtransfer.Data.RepositoryQualifiedName = QName;
                    return (PJJobListJCtransfer.Data);
                }
            }

            return null;
		}

		/// <summary>
		/// Inserts, then confirms by reading back on key 0; throws DataException if that read
		/// fails.
		/// </summary>
		public override void Add(PJJobList entity)
		{
            if (_fileNum != 0)
            {
                GenericRecord<PJJobList> PJJobListJCtransfer = new GenericRecord<PJJobList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                PJJobListJCtransfer.Insert();
                if (!PJJobListJCtransfer.FetchEQ(0, false))
                {
                    throw new DataException(string.Format("Data Conflict: PJJobList could not be added."));
                }
            }
		}

		/// <summary>
		/// Deletes the record with this key if present; otherwise does nothing.
		/// </summary>
		public override void Remove(double key)
		{
            if (_fileNum != 0)
            {
                GenericRecord<PJJobList> PJJobListJCtransfer = new GenericRecord<PJJobList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobList
                    {
                        PrimaryKey = key
                    }
                };

                if (PJJobListJCtransfer.FetchEQ(0, true))
                {
                    PJJobListJCtransfer.Delete();
                }
            }
		}

		public override void Update(PJJobList entity)
		{
			throw new NotSupportedException();
		}

		public override void Initialize(PJJobList entity)
		{
			throw new NotSupportedException();
		}


		/// <summary>
		/// Returns an empty list, not null, when the file number is 0; otherwise every record in
		/// key-0 order, each in its own object.
		/// </summary>
		public IEnumerable<PJJobList> GetAllPJJobList()
		{
            List<PJJobList> list = new List<PJJobList>();
            if (_fileNum != 0)
            {
                GenericRecord<PJJobList> PJJobListJCtransfer = new GenericRecord<PJJobList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                PJJobListJCtransfer.Data = new PJJobList();

                bool isSuccessful = PJJobListJCtransfer.FetchFirst(0, false);

                while (isSuccessful)
                {   
                    PJJobListJCtransfer.Data.RepositoryQualifiedName = QName;
                    list.Add(PJJobListJCtransfer.Data);
                    PJJobListJCtransfer.Data = new PJJobList();
                    isSuccessful = PJJobListJCtransfer.FetchNext(0, false); 
                }
            }
            return (list);
		}

        /// <summary>
        /// Exact match on key 1 seeded only with the job; returns false when not found or when the
        /// file number is 0.
        /// </summary>
        public bool PJJobExists(string job)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJJobList> PJJobListJCtransfer = new GenericRecord<PJJobList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                PJJobListJCtransfer.Data = new PJJobList() { Job = job };
                return PJJobListJCtransfer.FetchEQ(1, false);
            }

            return false;
        }
	}
}
