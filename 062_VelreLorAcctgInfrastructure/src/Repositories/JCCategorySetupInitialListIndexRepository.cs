/*
 * Fills a table when a session opens, mapping each job-category field name the data mapper reports
 * to that field's initial value in the MASTER.JCM record dictionary, and answers lookups from it.
 * OpenSession stores the folder and file number and then builds the table. Lookups made before
 * that, or after opening with file number 0 on a fresh instance, find nothing and return 0.
 */
using System.Collections;
using System.Linq;
using DataFolder = Sage.Data.CRE.Transactional.DataFolder;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCCategorySetupInitialListIndexRepository : RepositoryBase<JCJobCategory, JCJobCategoryKey>, IJCCategorySetupInitialListIndexRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCCategorySetupInitialListIndexRepository";

        private JCJobCategoryDataMapper _dataMapper = new JCJobCategoryDataMapper();

        /// <summary>
        /// Maps each field name to its initial value; only BuildInitialIndexValueCollection fills
        /// it.
        /// </summary>
        private Hashtable _initialValue = new Hashtable();

        public JCCategorySetupInitialListIndexRepository() : base()
        {
        }

        public JCCategorySetupInitialListIndexRepository(IPervasiveConnect connection) : this()
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read, string.Empty, string.Empty);
            _fileNum = fileNum;
            BuildInitialIndexValueCollection();
        }

        public override void Initialize(JCJobCategory entity)
        {
        }

        public int GetInitialIndexValue(string key)
        {
            // Unknown keys return 0; otherwise the stored value is unboxed as int.
            return !_initialValue.ContainsKey(key) ? 0 : (int)_initialValue[key];
        }


        #region HelperMethods

        private void BuildInitialIndexValueCollection()
        {
            //Build the initial values dictionary
            if (_initialValue == null)
                _initialValue = new Hashtable();

            if (_fileNum == 0)
                return;

            // The table is cleared first so a reopened session rebuilds it from the new file; the
            // Where filter then only skips names the mapper lists more than once.
            _initialValue.Clear();
            var myRecord = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, 4, _dataMapper);
            foreach (var field in _dataMapper.GetFields().Where(field => !_initialValue.ContainsKey(field)))
            {
                // Each field name is resolved to its number in the record dictionary, and that
                // number's definition supplies the initial value stored under the name.
                var fieldNum = myRecord.Dictionary.GetFieldNum(field);
                var fieldDef = myRecord.Dictionary.GetFieldDef(fieldNum);
                _initialValue.Add(field, fieldDef.InitialValue);
            }
        }

        #endregion
    }
}
