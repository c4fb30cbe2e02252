/*
 * Supplies check fringe records to the base repository with a data mapper built on first use and
 * record number 6. It also adds a lookup that gathers every fringe for one employee. The only
 * constructor is parameterless, so the file number and folder must be set through the base class
 * before any query runs.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRTCheckFringeRepository : EnhancedRepositoryBase<PRTCheckFringe, PRTCheckFringeKey>, IPRTCheckFringeRepository
    {
        public PRTCheckFringeRepository()
        {
        }

        /// <summary>
        /// FetchGE positions at the first record whose key is at or after the given employee, then
        /// the loop reads forward. A zero file number returns an empty list.
        /// </summary>
        public IEnumerable<PRTCheckFringe> GetEmployeeFringes(string employee)
        {
            List<PRTCheckFringe> result = new List<PRTCheckFringe>();
            if (_fileNum != 0)
            {
                var accessor = new GenericRecord<PRTCheckFringe>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRTCheckFringe { Employee = employee } };
                bool found = accessor.FetchGE();
                while (found)
                {
                    // Reading stops at the first record for a different employee, so only the run
                    // of matching records that starts at the FetchGE position is returned.
                    if (accessor.Data.Employee != employee) break;
                    result.Add(accessor.Data);
                    // A fresh entity is assigned before each FetchNext, so the objects already in
                    // the list are not refilled.
                    accessor.Data = new PRTCheckFringe();
                    found = accessor.FetchNext();
                }
            }
            return result;
        }

        private PRTCheckFringeDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PRTCheckFringeDataMapper(GetFieldDef));
            }
        }

        protected override int RecordNum
        {
            get { return 6; }
        }
    }
}
