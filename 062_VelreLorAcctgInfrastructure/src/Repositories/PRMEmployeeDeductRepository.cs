/*
 * Reads employee deduction records (record number 5) from MASTER.PRM through GenericRecord and a
 * lazily built data mapper. GetEmployeeDeductions walks the whole file from the first record and
 * keeps those whose Employee equals the argument. The work therefore grows with the file rather
 * than with one employee's deductions. An empty list comes back when no file number was set by the
 * connection constructor, or when nothing matches.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Provides access to PRM Employee Deductions data.
    /// </summary>
    public class PRMEmployeeDeductRepository : EnhancedRepositoryBase<PRMEmployeeDeduct, PRMEmployeeDeductKey>,
        IPRMEmployeeDeductRepository
    {
        #region Private Fields
        private PRMEmployeeDeductDataMapper _dataMapper;
        #endregion

        #region Overridden Implementations
        /// <summary>
        /// Built on first access, then reused; it receives the repository's GetFieldDef.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMEmployeeDeductDataMapper(this.GetFieldDef)); }
        }

        protected override int RecordNum
        {
            get { return 5; }
        }
        #endregion

        #region Constructors
        /// <inheritdoc />
        public PRMEmployeeDeductRepository()
        { }

        /// <inheritdoc />
        public PRMEmployeeDeductRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        #endregion

        #region IPRMEmployeeDeductRepository Implementation
        /// <summary>
        /// Returns all the employees' deductions
        /// </summary>
        public IEnumerable<PRMEmployeeDeduct> GetEmployeeDeductions(string employee)
        {
            var deductions = new List<PRMEmployeeDeduct>();

            if (_fileNum != 0)
            {
                var record = new GenericRecord<PRMEmployeeDeduct>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRMEmployeeDeduct()
                };

                // Starting at the first record rather than seeking by key means a match is found
                // wherever it sits in the file.
                bool fetched = record.FetchFirst();
                while (fetched)
                {
                    // This is an exact, case-sensitive string comparison, so a value differing in
                    // case or padding does not match.
                    if (record.Data.Employee == employee)
                    {
                        deductions.Add(record.Data);
                        // Only a kept record gets a fresh Data object, so later fetches do not
                        // fill an instance already in the list; skipped records just reuse the
                        // same object.
                        record.Data = new PRMEmployeeDeduct();
                    }
                    fetched = record.FetchNext();
                }
            }

            return deductions;
        }
        #endregion
    }
}
