/*
 * Lists PJFRFieldReport records, record number 1 of FIELDREPORTS.PJF, either as a sorted, paged
 * list of all reports or filtered by job. The public overloads funnel into two private workers.
 * GetList(int?) supplies a descending date sort with no skip and hands off to the four-argument
 * GetList, which leaves paging and sorting to the base class. GetListByJob(string, int?) walks key
 * 1 itself, starting from the first record at or after the job. Both refuse to run while the file
 * number is 0.
 */
using System;
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJFRFieldReportRepository : EnhancedRepositoryBase<PJFRFieldReport, PJFRFieldReportKey>, IPJFRFieldReportRepository
    {
        /// <summary>
        /// Created lazily by EnhancedDataMapper and reused afterwards.
        /// </summary>
        private PJFRFieldReportDataMapper _dataMapper;

        public IEnumerable<PJFRFieldReport> GetList()
        {
            return GetList(null);
        }

        /// <summary>
        /// The cast to int? binds the private overload; passing the int as it is would resolve back
        /// to this method and recurse.
        /// </summary>
        public IEnumerable<PJFRFieldReport> GetList(int take)
        {
            return GetList((int?) take);
        }

        public IEnumerable<PJFRFieldReport> GetListByJob(string job)
        {
            return GetListByJob(job, null);
        }

        /// <summary>
        /// As in GetList(int), the cast selects the private overload rather than this one.
        /// </summary>
        public IEnumerable<PJFRFieldReport> GetListByJob(string job, int take)
        {
            return GetListByJob(job, (int?) take);
        }

        private IEnumerable<PJFRFieldReport> GetList(int? take)
        {
            return GetList(take, 0, SortDirection.Descending, PJFieldReportSortOptions.Date);
        }

        public IEnumerable<PJFRFieldReport> GetList(int? take, int skip, SortDirection sortDirection, PJFieldReportSortOptions sortKey)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var gRecord = new GenericRecord<PJFRFieldReport>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRFieldReport()
            };

            // The sort option is passed to the base GetList as its int value.
            return GetList(gRecord, take, skip, sortDirection, (int)sortKey);
        }

        /// <summary>
        /// Collects reports whose Job equals the argument, stopping at the first other job, the end
        /// of the key, or the take limit, whichever comes first.
        /// </summary>
        private IEnumerable<PJFRFieldReport> GetListByJob(string job, int? take)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var returnValue = new List<PJFRFieldReport>();

            var gRecord = new GenericRecord<PJFRFieldReport>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRFieldReport
                {
                    Job = job
                }
            };

            var stat = gRecord.FetchGE(1, /* isUpdatable */ false);
            while (stat)
            {
                // take is tested before it is decremented, so take = 2 admits two records and
                // breaks on the third pass; take = 0 returns an empty list, and null means no
                // limit.
                if (take.HasValue && take-- <= 0)
                    break;

                // string.Equals is ordinal and case-sensitive, so a job differing only in case
                // counts as beyond the search.
                if (gRecord.Data.Job.Equals(job))
                {
                    returnValue.Add(gRecord.Data);
                    // A fresh object keeps the report just added from being reused by the next
                    // fetch.
                    gRecord.Data = new PJFRFieldReport();

                    stat = gRecord.FetchNext(1, /* isUpdatable */ false);
                }
                else
                {
                    // stop loop if we are beyond the value being searched for
                    break;
                }
            }

            return returnValue;
        }

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new PJFRFieldReportDataMapper(GetFieldDef));

        protected override int RecordNum => 1;

        public PJFRFieldReportRepository()
        {
        }

        public PJFRFieldReportRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// Sets the file number and folder without OpenSession; a null connection or folder throws
        /// ArgumentNullException.
        /// </summary>
        public PJFRFieldReportRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
    }
}
