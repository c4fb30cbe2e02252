/*
 * Reads, writes and lists the cost code list rows for PJF in the "MASTER.JCM" file through
 * GenericRecord. The single-row methods follow the same pattern as the single cost code
 * repository: FetchEQ by key, a DateTimeStamp check before Update, and no effect while the file
 * number is 0. The listing method seeds a record with job, extra and group flag and positions it
 * with FetchGE. It then walks forward with FetchNext and collects rows while Job and Extra still
 * match. Its two public overloads differ only in whether the number of rows scanned is capped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMCostCodeListForPJFRepository : RepositoryBase<JCMCostCodeListForPJF, JCMCostCodeListForPJFKey>, IJCMCostCodeListForPJFRepository
    {
        #region constants & readonly
        const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCostCodeListForPJFRepository";
        const Int32 RecordNum = 3;
        #endregion

        #region members
        JCMCostCodeListForPJFDataMapper _dataMapper;
        #endregion

        #region constructor
        public JCMCostCodeListForPJFRepository()
        { }

        //1. Call the constructor with an IPervasiveConnect object
        // This constructor use case is when the DataFolder does not already exist
        public JCMCostCodeListForPJFRepository(IPervasiveConnect connection)
        {
            // Looks up the file number of "MASTER.JCM" and builds a new DataFolder from the
            // connection's path.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        //2. Call the constructor with an IPervasiveConnect object and a IVirtualDataFolder
        // This constructor use case is when the DataFolder *_does_* already exist
        public JCMCostCodeListForPJFRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("MASTER.JCM", 0);
            // Uses the folder the caller passes in, not a new one, and rejects a null connection
            // or folder before any state is set.
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);

            _fileNum = fileNum;
        }

    	#endregion

        #region IRepository Members
        public override JCMCostCodeListForPJF Get(JCMCostCodeListForPJFKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCMCostCodeListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCMCostCodeListForPJF()
                    {
                        PrimaryKey = key
                    }
                };

                // On a hit the entity is tagged with this repository's qualified name. A miss, or
                // a file number of 0, gives null.
                if (record.FetchEQ((UInt32)0, false))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public override void Add(JCMCostCodeListForPJF entity)
		{
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCMCostCodeListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                record.Insert();

                // Reads the inserted row back by key; a miss raises DataException.
                if (!record.FetchEQ((UInt32)0, false))
                {
                    throw new DataException(string.Format("Data Conflict: JCMCostCodeListForPJF could not be added."));
                }
            }
		}

        public override void Remove(JCMCostCodeListForPJFKey key)
		{
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCMCostCodeListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCMCostCodeListForPJF() 
                    { 
                        PrimaryKey = key 
                    }
                };

                // Deletes only when the keyed row is found and locked; a missing key does nothing.
                if (record.FetchEQ((UInt32)0, true)) //lock on get
                {
                    record.Delete();
                }
            }

		}

        public override void Update(JCMCostCodeListForPJF entity)
		{
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCMCostCodeListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCMCostCodeListForPJF()
                    {
						PrimaryKey = entity.PrimaryKey
                    }
                };

                if (record.FetchEQ((UInt32)0, true)) //lock on get
				{
					// Writes only when the stored stamp equals the caller's. If they differ, the
					// lock is released and the current row travels in the exception; a missing row
					// gives a conflict with a null object.
					if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp)) //autosave and long running transaction pattern
					{
						record.Data = entity;
						record.Update();
						record.FetchEQ((UInt32) 0, false);
					}
					else
					{
                        record.UnlockAllRecords();

						throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCostCodeListForPJF has changed."), record.Data);
					}
				}
				else
				{
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCostCodeListForPJF has changed."), null);
				}
			}
		}

		#endregion

        #region GetFieldLength<JCMCostCodeListForPJF>()
        public ushort GetFieldLength<JCMCostCodeListForPJF>(string propertyName)
		{
			ushort fieldLength = 0;
			if (_fileNum != 0)
			{
				try
				{
					var r = new GenericRecord<JCMCostCodeListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper);
					// Maps the property name to its field, then reads the field's length from the
					// record dictionary. Any exception gives 0, and so does a file number of 0.
					var dbFieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = r.Dictionary.GetFieldNum(dbFieldName);
					fieldLength = (ushort)r.Dictionary.GetFieldDef(fieldNum).FieldLength;
				}
				catch (Exception)
				{ }
			}
			return fieldLength;
		}
		#endregion

        #region Initialize JCMCostCodeListForPJF
        public override void Initialize(JCMCostCodeListForPJF entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Unchanged; //trigger IsChanged via IChangeTracking to false
        }
        #endregion

        #region QualifiedName
        public override string QualifiedName
        {
            get { return QName; }
        }
        #endregion	
        #region DataMapper
        private JCMCostCodeListForPJFDataMapper DataMapper
        {
            get 
            {
                // Created on first use and kept for later calls.
                return _dataMapper ?? (_dataMapper = new JCMCostCodeListForPJFDataMapper());
            }
        }
        #endregion

        #region Implementation of IJCMCostCodeListForPJFRepository interface
        public IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(String job, String extra, bool groupcostcode)
        {
            // A null take means no limit: every row from the start position onward is examined
            // until Job or Extra changes.
            return GetListByJobAndExtraAndGroupCostCode(job, extra, groupcostcode, null);
        }

        public IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(String job, String extra, bool groupcostcode, int take)
        {
            return GetListByJobAndExtraAndGroupCostCode(job, extra, groupcostcode, (int?)take);
        }

        private IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(String job, String extra, bool groupcostcode, int? take)
        {
            if (_fileNum == 0)
            {
                // Unlike the single-row methods, listing throws when the file number is 0 instead
                // of returning an empty result.
                throw new NotImplementedException();
            }

            List<JCMCostCodeListForPJF> results = new List<JCMCostCodeListForPJF>();

            // Job, extra and group flag seed the key that FetchGE starts from.
            var record = new GenericRecord<JCMCostCodeListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCMCostCodeListForPJF()
                {
                    Job = job,
                    Extra = extra,
                    Group_Cost_Code = groupcostcode
                }
            };

            // FetchGE places the record at the first row at or after the seed, and FetchNext
            // advances it. The loop ends when either returns false.
            for (bool gr = record.FetchGE((uint)0, false); 
                gr; 
                gr = record.FetchNext((uint)0, false))
            {
                // take counts rows examined, not rows returned, because the check runs before the
                // group filter. Example with take = 2: the first row sees 2 and leaves 1, the
                // second sees 1 and leaves 0, and the third sees 0 and breaks. At most two rows
                // are examined, and fewer may be returned. A take of 0 returns an empty list.
                if (take != null && take-- <= 0)
                {
                    break;
                }

                // The first row whose Job or Extra differs ends the scan. Only the run of matching
                // rows that starts at the FetchGE position is collected.
                if (record.Data.Job.Equals(job) && record.Data.Extra.Equals(extra))
                {
                    // Rows with the matching job and extra but the other group flag are skipped
                    // without ending the scan.
                    if (record.Data.Group_Cost_Code.Equals(groupcostcode))
                    {
                        results.Add(record.Data);
                    }
                }
                else
                {
                    break;
                }

                // Gives the next fetch a fresh Data object, so the entity just added to results is
                // not the instance the cursor fills next.
                record.Data = new JCMCostCodeListForPJF();
            }

            return results;
        }
        #endregion
    }
}
