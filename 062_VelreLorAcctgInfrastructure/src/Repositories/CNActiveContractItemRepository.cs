/*
 * Reads active contract items from record number 10 of the file looked up as ACTIVE.CNC, on top of
 * EnhancedRepositoryBase with a mapper built once on first use. Two queries list the items of one
 * job or of one contract. Each positions on a key with a greater-or-equal fetch and walks forward
 * until the value changes. Both return null rather than a list when the file number is 0.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE;
using VelreLor.AcctgInfrastructure.DataMappers;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CNActiveContractItemRepository : EnhancedRepositoryBase<CNActiveContractItem, CNActiveContractItemKey>, ICNActiveContractItemRepository
    {
        public CNActiveContractItemRepository() { }

        public CNActiveContractItemRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("ACTIVE.CNC"));
        }

        //Dependency Injection capable constructors.
        public CNActiveContractItemRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException(nameof(connect));
            }

            _fileNum = connect.GetFileNum("ACTIVE.CNC");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
        private CNActiveContractItemDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new CNActiveContractItemDataMapper(GetFieldDef));

        protected override int RecordNum
        {
            get { return 10; }
        }

        public IEnumerable<CNActiveContractItem> GetByJob(string job)
        {
            var result = new List<CNActiveContractItem>();

            if (_fileNum == 0)
            {
                return null;
            }

            // Only Job is set, so FetchGE on key 7 lands on the first item whose job sorts at or
            // after it, and the loop ends at the first different job: searching job "100" stops on
            // reaching "101".
            var record = new GenericRecord<CNActiveContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new CNActiveContractItem() { Job = job } };

            //Pervasive SQL does not implement this properly (NOT IGNORING CASE) which leads to incorrect some results in a GTE fetch.
            for (var fetch = record.FetchGE(7, false); fetch && record.Data.Job.Equals(job, StringComparison.OrdinalIgnoreCase); 
                fetch = record.FetchNext(7, false))
            {
                result.Add(record.Data);
                // Gives the next fetch its own object, so the item just added to the list is not
                // reused.
                record.Data = new CNActiveContractItem();
            }

            return result;
        }
        
        public IEnumerable<CNActiveContractItem> GetByContract(string contract)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            var result = new List<CNActiveContractItem>();

            var record = new GenericRecord<CNActiveContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper) 
                { Data = new CNActiveContractItem() {PrimaryKey = new CNActiveContractItemKey {Contract = contract}}};

            // Passes key 8 and two predicates to GetList: one that becomes true once an item's
            // Contract differs from the argument, compared case-sensitively unlike GetByJob, and
            // one that accepts every item.
            return GetList(record, record.FetchGE, record.FetchNext, null, 0, 8,
                c => c.Contract != contract, c=>true);
        }
    }
}
