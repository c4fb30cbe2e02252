/*
 * Reads ACA dependent records for payroll employees from the MASTER.PRM file through
 * GenericRecord, using record number 14 and a data mapper built on first use.
 * GetEmployeeDependents seeks to one employee and walks forward while the employee still matches.
 * GetNameLength reads the DPNAME field width from the record dictionary. Both need a file number
 * set by OpenSession, which the connection constructor does. Without one, they return an empty
 * list or 0.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRMEmployeeACADependentRepository : EnhancedRepositoryBase<PRMEmployeeACADependent, PRMEmployeeACADependentKey>,
        IPRMEmployeeACADependentRepository
    {
        #region Private Fields
        private PRMEmployeeACADependentDataMapper _dataMapper;
        #endregion

        #region Overridden Implementations
        /// <summary>
        /// Created on the first read and reused after that; the repository's GetFieldDef is handed
        /// to the mapper's constructor.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMEmployeeACADependentDataMapper(GetFieldDef)); }
        }

        /// <summary>
        /// Passed to each GenericRecord built in this class to select this record within the opened
        /// file.
        /// </summary>
        protected override int RecordNum
        {
            get { return 14; }
        }
        #endregion

        #region Constructors
        /// <inheritdoc />
        public PRMEmployeeACADependentRepository()
        { }

        /// <inheritdoc />
        public PRMEmployeeACADependentRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        #endregion

        #region IPRMEmployeeACADependentRepository Implementation
        /// <summary>
        /// Returns all the employees' Dependents
        /// </summary>
        /// <param name="employeeId">employee number</param>
        /// <returns>list of employee dependents</returns>
        public IEnumerable<PRMEmployeeACADependent> GetEmployeeDependents(string employeeId)
        {
            var dependents = new List<PRMEmployeeACADependent>();

            if (_fileNum != 0)
            {
                var record = new GenericRecord<PRMEmployeeACADependent>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRMEmployeeACADependent()
                };
                // Only Employee is set on the search key, so FetchGE lands on the first record at
                // or after that employee.
                record.Data.Employee = employeeId;
                bool fetched = record.FetchGE();
                // The loop stops at the first record whose Employee differs, so only the run of
                // matches right after the seek point is returned. An employee with no dependents
                // gives an empty list.
                while (fetched && record.Data.Employee == employeeId)
                {
                    dependents.Add(record.Data);
                    // A new object for each fetch keeps the instance just added to the list from
                    // being the one the next FetchNext fills.
                    record.Data = new PRMEmployeeACADependent();
                    fetched = record.FetchNext();
                }
            }

            return dependents;
        }

        /// <summary>
        /// Returns name length of Dependent
        /// </summary>
        /// <returns>name length</returns>
        public ushort GetNameLength()
        {
            ushort nameLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    // No Data is assigned here because only the record dictionary is read.
                    var record = new GenericRecord<PRMEmployeeACADependent>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    var nameFieldNum = record.Dictionary.GetFieldNum("DPNAME");
                    // FieldLength is narrowed to ushort. Any exception from the lookup is
                    // swallowed, leaving the result at 0.
                    nameLength = (ushort) record.Dictionary.GetFieldDef(nameFieldNum).FieldLength;
                }
                catch (System.Exception)
                { }
            }

            return nameLength;
        }
        #endregion
    }
}
