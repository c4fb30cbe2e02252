/*
 * Reads employee fringe records (record number 6) from MASTER.PRM, using a data mapper created on
 * first use. GetEmployeeFringes runs a full pass from FetchFirst to the last FetchNext, collecting
 * every record whose Employee equals the given value. Matches are returned in file order. When the
 * session was never opened with a file number, or no record matches, the result is an empty list.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRMEmployeeFringeRepository : EnhancedRepositoryBase<PRMEmployeeFringe, PRMEmployeeFringeKey>,
        IPRMEmployeeFringeRepository
    {
        #region Private Fields
        private PRMEmployeeFringeDataMapper _dataMapper;
        #endregion

        #region Overridden Implementations
        /// <summary>
        /// Created lazily on first read and kept for the repository's lifetime, with GetFieldDef
        /// passed in.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMEmployeeFringeDataMapper(this.GetFieldDef)); }
        }

        protected override int RecordNum
        {
            get { return 6; }
        }
        #endregion

        #region Constructors
        /// <inheritdoc />
        public PRMEmployeeFringeRepository()
        { }

        /// <inheritdoc />
        public PRMEmployeeFringeRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        #endregion

        #region IPRMEmployeeFringeRepository Implementation
        /// <summary>
        /// Returns all the employees' fringes
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public IEnumerable<PRMEmployeeFringe> GetEmployeeFringes(string employee)
        {
            var Fringes = new List<PRMEmployeeFringe>();

            if (_fileNum != 0)
            {
                var record = new GenericRecord<PRMEmployeeFringe>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRMEmployeeFringe()
                };

                // The scan starts from the first record instead of a keyed seek, so every record
                // in the file is visited.
                bool fetched = record.FetchFirst();
                while (fetched)
                {
                    // The string equality here is ordinal and case-sensitive, so only identical
                    // employee values are collected.
                    if (record.Data.Employee == employee)
                    {
                        Fringes.Add(record.Data);
                        // Swapping in a new object after each match stops the next fetch from
                        // filling the instance just stored. Records that do not match keep reusing
                        // the current object.
                        record.Data = new PRMEmployeeFringe();
                    }
                    fetched = record.FetchNext();
                }
            }
      
            return Fringes;
        }
        #endregion
    }
}
