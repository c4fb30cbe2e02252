using System.Collections;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Repositories;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.Accounting;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Class JCStandardCostCodeSetupInitialListIndexRepository.
    /// </summary>
    public class JCStandardCostCodeSetupInitialListIndexRepository : RepositoryBase<JCStandardCostCode, string>, IJCStandardCostCodeSetupInitialListIndexRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCStandardCostCodeSetupInitialListIndexRepository";

        public override string QualifiedName { get {return _qualifiedName;} }
        private JCStandardCostCodeDataMapper _dataMapper = new JCStandardCostCodeDataMapper();
        private Hashtable _initialValue = new Hashtable();

        public JCStandardCostCodeSetupInitialListIndexRepository()
        {
        }

        public JCStandardCostCodeSetupInitialListIndexRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", Sage.Accounting.Database.DATABASE_LOCATION.DATABASE_ENTVAR));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The two trailing empty strings are passed through to DataFolder unchanged.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Multiple, string.Empty, string.Empty);
            _fileNum = fileNum;
            // The cache is filled once per session; later changes to the table definition are not
            // seen until OpenSession runs again.
            BuildInitialIndexValueCollection();
        }

        /// <summary>
        /// No initialization is performed by this repository.
        /// </summary>
        /// <param name="entity">Instance of JCStandardCostCode Entity class.</param>
        public override void Initialize(JCStandardCostCode entity)
        {
            
        }

        /// <summary>
        /// Uses the field name to lookup the cache containing the initial index value for a particular field.
        /// </summary>
        /// <param name="key">The dictionary key for the field's initial index value.</param>
        /// <returns></returns>
        public int GetInitialIndexValue(string key)
        {
            // An unknown field name yields 0 instead of throwing.
            if (!_initialValue.ContainsKey(key)) return 0;
            else return (int) _initialValue[key];
        }

        /// <summary>
        /// Builds the list containing the initial index values for the fields in the Standard Cost Code entity.
        /// </summary>
        private void BuildInitialIndexValueCollection()
        {
            // The field initializer already creates the table; this guard only matters if the
            // field was set to null.
            if (_initialValue == null)
                _initialValue = new Hashtable();
            
            if (_fileNum != 0)
            {
                // The cache is cleared only when a file is open, so a reopen with file number 0
                // keeps the old entries.
                _initialValue.Clear();
                // Record type 16 is the standard cost code record, so the initial values are read
                // from that record's field definitions.
                var gr = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, 16, _dataMapper);

                // Gets the dictionary information of the fields in our entity from the table definition.
                foreach (var field in _dataMapper.GetFields())
                {
                    // Duplicate field names from the mapper are added once, because Hashtable.Add
                    // throws on a repeated key.
                    if (!_initialValue.ContainsKey(field))
                    {
                        var fieldNum = gr.Dictionary.GetFieldNum(field);
                        var fieldDef = gr.Dictionary.GetFieldDef(fieldNum);
                        _initialValue.Add(field, fieldDef.InitialValue);
                    }
                }
            }
        }
    }
}
