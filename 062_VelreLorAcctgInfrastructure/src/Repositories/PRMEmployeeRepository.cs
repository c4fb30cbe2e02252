using System;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Provide strictly CRUD operations on Employees.
    /// </summary>
    public class PRMEmployeeRepository : EnhancedRepositoryBase<PRMEmployee, string>, IPRMEmployeeRepository, ICustomLabelsRepository
    {
        private PRMEmployeeDataMapper _dataMapper;
        private CustomLabelsRepository<PRMEmployee, string> _customLabels;

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            // The mapper receives GetFieldDef so field definitions come from the base repository;
            // it is created on first use and then reused.
            get { return _dataMapper ?? (_dataMapper = new PRMEmployeeDataMapper(GetFieldDef)); }
        }
        
        protected override int RecordNum
        {
            get { return 1; }
        }

        #region Constructors
        /// <summary>
        /// A default constructor.
        /// </summary>
        public PRMEmployeeRepository() { }
        /// <summary>
        /// A creation constructor where the caller already has a connection to Pervasive.
        /// </summary>
        public PRMEmployeeRepository(IPervasiveConnect connection)
        {
            // The employee master file is found by name on the caller's connection; that
            // connection must already have it open.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM"));
        }
        #endregion

        #region Constructors (for use in C/AL)
        /// <summary>
        /// A Constructor that takes the file from an existing connection and uses the given data folder.
        /// </summary>
        public PRMEmployeeRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            // The file comes from the connection but the folder is supplied separately, so both
            // are required.
            if (connect == null) throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("MASTER.PRM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion

        #region Custom Labels

        /// <summary>
        /// Gets a label given its source.
        /// </summary>
        /// <param name="source">The source of the custom label.</param>
        /// <returns>The text of the custom field label.</returns>
        public string GetLabel(string source)
        {
            return CustomLabelsRepository.GetLabel(source);
        }
        /// <summary>
        /// Sets a label given it's source and new text.
        /// </summary>
        /// <param name="source">The source of the custom label.</param>
        /// <param name="value">The text of the custom field label.</param>
        public void SetLabel(string source, string value)
        {
            CustomLabelsRepository.SetLabel(source, value);
        }
        private CustomLabelsRepository<PRMEmployee, string> CustomLabelsRepository
        {
            get
            {
                // Created lazily on first use with the session's file and folder, so the label
                // methods must not run before a session or constructor has set them.
                return _customLabels ?? (_customLabels = new CustomLabelsRepository<PRMEmployee, string>(RecordNum, DataMapper, _dataFolder, _fileNum));
            }
        }
        #endregion
        /// <summary>
        /// Gets an Employee by Employee ID.
        /// </summary>
        /// <param name="employee">The Employee.</param>
        /// <returns>The requested Employee.</returns>
        public PRMEmployee GetEmployeeById(string employee)
        {
            if (_fileNum != 0)
            {
                // Looks up by employee ID only; returns null when no session is open or there is
                // no match.
                var recEjHeader = new GenericRecord<PRMEmployee>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRMEmployee() { Employee = employee } };
                if (recEjHeader.FetchEQ())
                {
                    return recEjHeader.Data;
                }
            }
            return null;
        }
    }
}
