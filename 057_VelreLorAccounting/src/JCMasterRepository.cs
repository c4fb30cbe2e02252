using System;
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;
using VelreLor.Accounting.DAL;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Reads the job records of MASTER.JCM (record JCMasterDefs.JobRecordNum) through GenericRecord.
    /// Holds only the members of IJCMasterRepository that its callers use.
    /// </summary>
    public class JCMasterRepository : IDisposable
    {
        DataFolder _dataFolder;

        /// <summary>
        /// Zero until OpenSession is called; every query then returns 0 or an empty list.
        /// </summary>
        int _fileNum;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read);
            _fileNum = fileNum;
        }

        /// <summary>
        /// The jobs that are not closed, in job order.
        /// </summary>
        public IEnumerable<IJobComboItem> GetAllJobComboItems()
        {
            List<IJobComboItem> jobs = new List<IJobComboItem>();
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JobComboItem>(_fileNum, _dataFolder, JCMasterDefs.JobRecordNum, new JobComboItemDataMapper());
                r.Data = new JobComboItem();
                for (bool goodFetch = r.FetchFirst(0); goodFetch; goodFetch = r.FetchNext(0))
                {
                    if (r.Data.Status != JCMasterDefs.JOB_STATUS_CLOSED)
                    {
                        jobs.Add(r.Data);
                        r.Data = new JobComboItem();
                    }
                }
            }
            return jobs;
        }

        public int GetClosedJobCount()
        {
            int count = 0;
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JobComboItem>(_fileNum, _dataFolder, JCMasterDefs.JobRecordNum, new JobComboItemDataMapper());
                r.Data = new JobComboItem();
                for (bool goodFetch = r.FetchFirst(0); goodFetch; goodFetch = r.FetchNext(0))
                {
                    if (r.Data.Status == JCMasterDefs.JOB_STATUS_CLOSED)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        public void Dispose()
        {
        }
    }
}
