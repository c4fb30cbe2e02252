using VelreLor.AcctgInfrastructure.DataMappers;

#region

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    ///   This class provides the ability to obtain the initial list
    ///   index for a particular field.  The initial list index
    ///   designates which word in the list of words associated with
    ///   an alpha field is to be used in constructing the index key.
    /// </summary>
    public class JCJobSetupInitialListIndexRepository : RepositoryBase<JobAllFields, string>,
        IJCJobSetupInitialListIndexRepository
    {
        #region Public Constructors

        public JCJobSetupInitialListIndexRepository()
        {
        }

        public JCJobSetupInitialListIndexRepository(IPervasiveConnect connection)
        {
            // Opening a session builds the initial index cache right away, so this constructor
            // reads the data dictionary of MASTER.JCM.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }
        #endregion Public Constructors

        #region Public Properties

        public override string QualifiedName => _qualifiedName;

        #endregion Public Properties

        #region Public Methods

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;

            // The cache is rebuilt on every call to OpenSession so that it matches the newly
            // opened file.
            BuildInitialIndexValueCollection();
        }

        public override void Initialize(JobAllFields entity)
        {
        }

        public int GetInitialIndexValue(string key)
        {
            if (!_initialValue.ContainsKey(key))
            {
                // A field name with no entry gives 0. The same happens for every key when the file
                // number is zero, because the cache is then left empty.
                return 0;
            }

            // Keys are data file field names from the mapper, not entity property names.
            return (int)_initialValue[key];
        }

        #endregion Public Methods

        #region Private Methods

        private void BuildInitialIndexValueCollection()
        {
            if (_initialValue == null)
            {
                _initialValue = new Hashtable();
            }

            if (_fileNum != 0)
            {
                // The cache is cleared only when a file is open. With a file number of zero, any
                // earlier values are kept.
                _initialValue.Clear();

                // Hardcode the RecordNum to 1 since it does not really matter what record number is used to extract the dictionary from.
                var record = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, 1, _dataMapper);
                IList<string> fieldNames = (IList<string>)_dataMapper.GetFields();

                foreach (string fieldName in fieldNames)
                {
                    // Guards against duplicate names from GetFields, which would make
                    // Hashtable.Add throw.
                    if (!_initialValue.ContainsKey(fieldName))
                    {
                        var fieldNum = record.Dictionary.GetFieldNum(fieldName);

                        FieldDef fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                        _initialValue.Add(fieldName, fieldDef.InitialValue);
                    }
                }
            }
        }

        #endregion Private Methods

        #region Private Fields

        private const string _qualifiedName =
            "VelreLor.AcctgInfrastructure.Repositories.JCJobSetupInitialListIndexRepository";

        private JobAllFieldsDataMapper _dataMapper = new JobAllFieldsDataMapper();
        private Hashtable _initialValue = new Hashtable();

        #endregion Private Fields
    }
}
