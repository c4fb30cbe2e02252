using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// U.S. Payroll Employee Repository
    /// </summary>
    public class PREmployeeRepository: RepositoryBase<PREmployee, string>, IPREmployeeRepository
    {
        #region Private Constants
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PREmployeeRepository";
        private const int RecordNum = 1;

        #endregion

        #region Private Fields
        private PREmployeeDataMapper _dataMapper;

        #endregion Private Fields

        #region IPREmployeeRepository Implementation

        /// <summary>
        /// Gets employees
        /// </summary>
        /// <param name="defaultSettings">Default settings properties</param>
        /// <param name="selectedYear">return only employees with a termination date in or after this year.</param>
        /// <param name="includeTerminated">Include terminated employees</param>
        /// <returns>List of employees</returns>
        public IEnumerable<PREmployee> GetEmployees(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated)
        {
            List<PREmployee> employeeList = new List<PREmployee>();
            
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PREmployee>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    { Data = new PREmployee() };

                bool fetched = record.FetchFirst();
                while (fetched)
                {
                    // A null termination date means still employed, so the employee passes the
                    // termination filter regardless of year.
                    bool isTerminationEffectiveDateEmpty = record.Data.TerminationDate == null;
                    bool isTerminationEffectiveDateInValid = record.Data.TerminationDate != null;
                    // A missing termination date is treated as the current year, so the year test
                    // only narrows employees who have one; e.g. terminated in 2019 with
                    // selectedYear 2020 fails this test.
                    bool filterOn = (record.Data.TerminationDate ?? DateTime.Now).Year >= selectedYear;
                    bool isRehireValid = record.Data.RehireDate != null;
                    // A rehire only counts when both dates are present and the rehire is strictly
                    // later than the termination.
                    bool isRehireDateAfterTerminationDate = record.Data.RehireDate != null && record.Data.TerminationDate != null && 
                        record.Data.RehireDate.GetValueOrDefault() > record.Data.TerminationDate.GetValueOrDefault();
                    bool rehireDateFilterOn = (record.Data.RehireDate ?? DateTime.Now).Year <= selectedYear;
                    bool isHireDateValid = record.Data.HireDate != null;
                    // A missing hire date is read as the current year here, yet the record is
                    // still excluded because isHireDateValid is checked first.
                    bool hireDateFilterOn = (record.Data.HireDate ?? DateTime.Now).Year <= selectedYear;
                    
                    // include terminated OR terminationDate = null OR termination not null && in year!
                    if (isHireDateValid && hireDateFilterOn)
                    {
                        // Passes if terminated employees are wanted, or the employee was never
                        // terminated, or was terminated in or after the selected year, or was
                        // rehired after termination in or before the selected year.
                        if (includeTerminated || isTerminationEffectiveDateEmpty ||
                            (isTerminationEffectiveDateInValid && (filterOn ||
                            (isRehireValid && isRehireDateAfterTerminationDate && rehireDateFilterOn))))
                        {
                            // The list holds a reference, so the default substitutions below still
                            // land in the returned object.
                            employeeList.Add(record.Data);

                            // A stored coverage code of 1 is replaced by the master settings
                            // default; other values are kept.
                            if (record.Data.ACACoverageCode == 1) record.Data.ACACoverageCode = defaultSettings.ACACoverageCode;
                            // A zero premium share is replaced by the default, so a genuine zero
                            // share cannot be kept here.
                            if (record.Data.ACAPremiumShare.Equals(0)) record.Data.ACAPremiumShare = defaultSettings.ACAPremiumShare;
                            // A safe harbor code of 1 takes the default, matching the coverage
                            // code rule above.
                            record.Data.ACASafeHarborCode = record.Data.ACASafeHarborCode == Convert.ToByte(1) ? defaultSettings.ACASafeHarborCode : record.Data.ACASafeHarborCode;
                        }
                    }

                    // A fresh object is needed before each fetch, because the record instance is
                    // already in the returned list and would otherwise be overwritten by the next
                    // row.
                    record.Data = new PREmployee();
                    fetched = record.FetchNext();
                }
            }

            return employeeList;
        }

        /// <summary>
        /// Gets employees
        /// </summary>
        /// <param name="defaultSettings">Default settings properties</param>
        /// <param name="employeeID"> employee number</param>
        /// <returns>List of employees</returns>
        public IEnumerable<PREmployee> GetEmployee(PRMasterSettings defaultSettings, string employeeID)
        {
            List<PREmployee> employeeList = new List<PREmployee>();
            
            // A file number of 0 means no session was opened; the method then returns an empty
            // list instead of failing.
            if (_fileNum != 0)
            {
                GenericRecord<PREmployee> record = new GenericRecord<PREmployee>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PREmployee { Employee = employeeID }
                };

                // Exact-key lookup by employee number; the list has at most one entry.
                if (record.FetchEQ())
                {
                    employeeList.Add(record.Data);

                    // Same default substitution as GetEmployees, so both paths return consistent
                    // ACA values.
                    if (record.Data.ACACoverageCode == 1) record.Data.ACACoverageCode = defaultSettings.ACACoverageCode;
                    if (record.Data.ACAPremiumShare.Equals(0)) record.Data.ACAPremiumShare = defaultSettings.ACAPremiumShare;
                    record.Data.ACASafeHarborCode = record.Data.ACASafeHarborCode == Convert.ToByte(1) ? defaultSettings.ACASafeHarborCode : record.Data.ACASafeHarborCode;
                }
            }

            return employeeList;
        }

        #endregion IPREmployeeRepository Implementation

        #region Repository Initialization Implementation

        /// <summary>
        /// Default constructor
        /// </summary>
        public PREmployeeRepository()
        {  }

        /// <summary>
        /// Constructor using a Pervasive Connection
        /// </summary>
        /// <param name="connection"></param>
        public PREmployeeRepository(IPervasiveConnect connection)
        {
            // Employee records live in record 1 of MASTER.PRM, which is shared with other payroll
            // record types.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        /// <summary>
        /// Implements the OpenSession and replaces the [GenericRepository] contructor bodies
        /// </summary>
        /// <param name="dataFolder">Connection Points to the desired data path folder</param>
        /// <param name="fileNum">Numeric Value that points to the Master.PRM file</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        #endregion Repository Initialization Implementation

        #region IRepository Implementation

        /// <summary>
        /// Reads a object from the disk
        /// </summary>
        /// <param name="key">Employee Number String Object</param>
        /// <returns>Strongly typed PREmployee</returns>
        public override PREmployee Get(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PREmployee>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PREmployee { PrimaryKey = key }
                };

                if (record.FetchEQ())
                {
                    // Tags the entity with this repository's name; only Get does this, the list
                    // methods do not.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Determines if an employee record exists in the data set
        /// </summary>
        /// <param name="key">Employee number string object</param>
        /// <returns>True if the record exists, else false</returns>
        public bool Exists(string key)
        {
            // Without an open file no record can exist, so this returns false rather than
            // throwing.
            if (_fileNum == 0)
                return false;
            
            var record = new GenericRecord<PREmployee>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PREmployee { PrimaryKey = key }
            };

            return (record.Exists());
        }

        /// <summary>
        /// Qualified Name
        /// </summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        #region DataMappers

        /// <summary>
        /// Create/Retrieve the PREmployeeDataMapper
        /// </summary>
        private PREmployeeDataMapper DataMapper
        {
            // Created on first use and reused for every later read.
            get { return _dataMapper ?? (_dataMapper = new PREmployeeDataMapper()); }
        }

        #endregion DataMappers

        #endregion IRepository Implementation
   }
}
